/*
 * Maps a 'user.data' element to three attributes, userid, level and active.count, which Parse
 * reads and PrintOpenTagOn writes back. It also consumes any content up to its end tag. This lets
 * it serve as the base of the 'users' children in UserDataList, whose loop stops at the first end
 * tag it reads.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class UserData
		: XMLObjValue
	{
		public XMLObjString		m_Userid	= new XMLObjString() ;
		public XMLObjInteger		m_Level		= new XMLObjInteger() ;
		/// <summary>
		/// level and active.count are XMLObjInteger fields, and userid is a string.
		/// </summary>
		public XMLObjInteger		m_ActiveCount	= new XMLObjInteger() ;

		public override string getElementName()
			{
			return( "user.data" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			if ( m_Userid != null ) 
				output.WriteAttributeString( "userid", m_Userid.toString() ) ;
			if ( m_Level != null ) 
				output.WriteAttributeString( "level", m_Level.toString() ) ;
			if ( m_ActiveCount != null ) 
				output.WriteAttributeString( "active.count", m_ActiveCount.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				// There is no MSGID here. Names match exactly and case-sensitively; others are
				// ignored.
				if ( input.Name.Equals( "userid" ) )
					{
					m_Userid.setValue( input.Value );
					}
				else if ( input.Name.Equals( "level" ) )
					{
					m_Level.setValue( input.Value );
					}
				else if ( input.Name.Equals( "active.count" ) )
					{
					m_ActiveCount.setValue( input.Value );
					}
				}

		// Consume any content up to this element's own end tag
			if ( isNotEmptyTag )
				SkipToEndElement( input ) ;
			}
	}
}
