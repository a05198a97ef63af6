/*
 * Carries a 'config.changed' element as three attributes, MSGID, name and value, which Parse reads
 * and PrintOpenTagOn writes back under the same names.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class ConfigChanged
		: XMLObjValue
	{
		/// <summary>
		/// All three fields start as fresh objects, so PrintOpenTagOn writes each attribute unless
		/// a caller has set that field to null.
		/// </summary>
		public XMLObjInteger		m_MSGID		= new XMLObjInteger() ;
		public XMLObjString		m_Name		= new XMLObjString() ;
		public XMLObjString		m_Value		= new XMLObjString() ;

		public override string getElementName()
			{
			return( "config.changed" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Name != null ) 
				output.WriteAttributeString( "name", m_Name.toString() ) ;
			if ( m_Value != null ) 
				output.WriteAttributeString( "value", m_Value.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// Matching is exact and case-sensitive; unrecognised attributes are ignored.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "name" ) )
					{
					m_Name.setValue( input.Value );
					}
				else if ( input.Name.Equals( "value" ) )
					{
					m_Value.setValue( input.Value );
					}
				}
			}
	}
}
