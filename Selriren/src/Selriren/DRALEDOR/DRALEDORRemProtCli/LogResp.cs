/*
 * Reads and writes a 'log.resp' element that carries an MSGID and a single entry string, both as
 * attributes; it holds no children.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class LogResp
		: XMLObjValue
	{
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		public XMLObjString		m_Entry	= new XMLObjString() ;

		public override string getElementName()
			{
			return( "log.resp" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Entry != null ) 
				output.WriteAttributeString( "entry", m_Entry.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			// Taken from the element node before the reader moves onto its attributes, where this
			// flag would read false.
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// Only exact, case-sensitive 'MSGID' and 'entry' are kept; other attributes are
				// ignored.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "entry" ) )
					{
					m_Entry.setValue( input.Value );
					}
				}
			}
	}
}
