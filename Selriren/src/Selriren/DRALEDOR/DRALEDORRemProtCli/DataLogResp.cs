using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class DataLogResp
		: XMLObjValue
	{
		/// <summary>
		/// Leaf element "data.log.resp". It has the same attributes as "log.resp" under a different
		/// element name.
		/// </summary>
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		public XMLObjString		m_Entry	= new XMLObjString() ;

		public override string getElementName()
			{
			return( "data.log.resp" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			// Fields set to null are skipped.
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Entry != null ) 
				output.WriteAttributeString( "entry", m_Entry.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// Exact names only. Absent attributes do not reset their fields.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "entry" ) )
					{
					m_Entry.setValue( input.Value );
					}
				}
			// A leaf with an explicit end tag: move past any content and stop on its end tag
			if ( isNotEmptyTag )
				SkipToEndElement( input ) ;
			}
	}
}
