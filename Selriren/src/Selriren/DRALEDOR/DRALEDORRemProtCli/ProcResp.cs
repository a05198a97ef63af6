/*
 * Represents a 'proc.resp' element through three attributes, MSGID, proc and msg. Parse copies
 * them into fields, and PrintOpenTagOn writes them back in that order.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class ProcResp
		: XMLObjValue
	{
		/// <summary>
		/// Fields are created up front, so their null checks pass unless a caller clears one.
		/// </summary>
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		public XMLObjString		m_Proc	= new XMLObjString() ;
		public XMLObjString		m_Msg	= new XMLObjString() ;

		public override string getElementName()
			{
			return( "proc.resp" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			// Attributes can only follow the start element, so it is written before any of them.
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Proc != null ) 
				output.WriteAttributeString( "proc", m_Proc.toString() ) ;
			if ( m_Msg != null ) 
				output.WriteAttributeString( "msg", m_Msg.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// Names are compared exactly and case-sensitively; anything else is skipped.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "proc" ) )
					{
					m_Proc.setValue( input.Value );
					}
				else if ( input.Name.Equals( "msg" ) )
					{
					m_Msg.setValue( input.Value );
					}
				}
			}
	}
}
