/*
 * Holds a 'login.response' element as four attributes, MSGID, command, message and level. Parse
 * fills the matching fields through setValue, and PrintOpenTagOn writes them back under the same
 * names.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class LoginResponse
		: XMLObjValue
	{
		public XMLObjInteger		m_MSGID		= new XMLObjInteger() ;
		public XMLObjString		m_Command	= new XMLObjString() ;
		public XMLObjString		m_Message	= new XMLObjString() ;
		/// <summary>
		/// level is kept as an XMLObjInteger, so its text is handed to that type's setValue rather
		/// than stored as a string.
		/// </summary>
		public XMLObjInteger		m_Level		= new XMLObjInteger() ;

		public override string getElementName()
			{
			return( "login.response" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			// Each field starts non-null, so each of the four attributes is written unless a
			// caller has replaced that field with null.
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Command != null ) 
				output.WriteAttributeString( "command", m_Command.toString() ) ;
			if ( m_Message != null ) 
				output.WriteAttributeString( "message", m_Message.toString() ) ;
			if ( m_Level != null ) 
				output.WriteAttributeString( "level", m_Level.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "command" ) )
					{
					m_Command.setValue( input.Value );
					}
				else if ( input.Name.Equals( "message" ) )
					{
					m_Message.setValue( input.Value );
					}
				else if ( input.Name.Equals( "level" ) )
					{
					m_Level.setValue( input.Value );
					}
				}
			}
	}
}
