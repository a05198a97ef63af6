/*
 * Reads and writes a 'cmd.resp' element whose data lives only in six attributes: MSGID, command,
 * resp, msg, short.msg and msg.code. Parse copies each recognised attribute into its field through
 * setValue. PrintOpenTagOn writes every non-null field back under the same attribute name. The
 * element keeps no children.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class CmdResp
		: XMLObjValue
	{
		public override string getElementName()
			{
			return( "cmd.resp" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Command != null ) 
				output.WriteAttributeString( "command", m_Command.toString() ) ;
			if ( m_Resp != null ) 
				output.WriteAttributeString( "resp", m_Resp.toString() ) ;
			if ( m_Msg != null ) 
				output.WriteAttributeString( "msg", m_Msg.toString() ) ;
			if ( m_ShortMsg != null ) 
				output.WriteAttributeString( "short.msg", m_ShortMsg.toString() ) ;
			if ( m_MsgCode != null ) 
				output.WriteAttributeString( "msg.code", m_MsgCode.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			// Captured before the attribute walk, because the reader's empty-element flag reads
			// false once it is moved onto an attribute.
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// Names compare case-sensitively, so 'msgid' or 'Command' is not matched.
				// Attributes with other names are passed over.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "command" ) )
					{
					m_Command.setValue( input.Value );
					}
				else if ( input.Name.Equals( "resp" ) )
					{
					m_Resp.setValue( input.Value );
					}
				else if ( input.Name.Equals( "msg" ) )
					{
					m_Msg.setValue( input.Value );
					}
				else if ( input.Name.Equals( "short.msg" ) )
					{
					m_ShortMsg.setValue( input.Value );
					}
				else if ( input.Name.Equals( "msg.code" ) )
					{
					m_MsgCode.setValue( input.Value );
					}
				}
			}

		//----------------
		public XMLObjInteger		m_MSGID		= new XMLObjInteger() ;
		public XMLObjString		m_Command	= new XMLObjString() ;
		/// <summary>
		/// The resp attribute is held in a RespType rather than a plain string, but it is parsed
		/// and printed through the same setValue and toString calls.
		/// </summary>
		public RespType		m_Resp	= new RespType() ;
		public XMLObjString		m_Msg		= new XMLObjString() ;
		public XMLObjString		m_ShortMsg	= new XMLObjString() ;
		public XMLObjString		m_MsgCode	= new XMLObjString() ;

		//----------------
	}
}
