/*
 * Models a 'version.resp' element as four attributes, MSGID, version, build.date and build.num.
 * Parse reads them into fields, and PrintOpenTagOn writes them back under the same names.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class VersionResp
		: XMLObjValue
	{
		public XMLObjInteger		m_MSGID		= new XMLObjInteger() ;
		public XMLObjString		m_Version	= new XMLObjString() ;
		/// <summary>
		/// build.date and build.num are XMLObjInteger fields, while version is kept as a string.
		/// </summary>
		public XMLObjInteger		m_BuildDate	= new XMLObjInteger() ;
		public XMLObjInteger		m_BuildNum	= new XMLObjInteger() ;

		public override string getElementName()
			{
			return( "version.resp" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			// Each field starts non-null, so each attribute is written unless a caller sets that
			// field to null.
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Version != null ) 
				output.WriteAttributeString( "version", m_Version.toString() ) ;
			if ( m_BuildDate != null ) 
				output.WriteAttributeString( "build.date", m_BuildDate.toString() ) ;
			if ( m_BuildNum != null ) 
				output.WriteAttributeString( "build.num", m_BuildNum.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// Attribute names are compared exactly, case included; any other attribute is left
				// unread.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "version" ) )
					{
					m_Version.setValue( input.Value );
					}
				else if ( input.Name.Equals( "build.date" ) )
					{
					m_BuildDate.setValue( input.Value );
					}
				else if ( input.Name.Equals( "build.num" ) )
					{
					m_BuildNum.setValue( input.Value );
					}
				}
			}
	}
}
