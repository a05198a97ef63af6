/*
 * Turns a 'status.fld.list' element into an MSGID plus a list of 'fields' children, and writes it
 * back out. Each 'fields' element is built by createFields(true) as a Fields, a StatusFldType
 * renamed to 'fields'. It is stored in m_Fields and m_Children before it parses itself from the
 * same reader. Output writes MSGID, then the children in creation order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class StatusFldList
		: XMLObjValue
	{
		public override bool isContainer()
			{
			return true;
			}
		//================
		public void AddChild( XMLObjValue child )
			{
			m_Children.Add( child );
			}
		//================
		public override string getElementName()
			{
			return( "status.fld.list" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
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
				}

		// Parse the subelements of this element.
			if ( isNotEmptyTag )
				{
				// The loop ends on the first end tag read. That is only this element's own end tag
				// if each child's Parse stops on its own end tag.
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "fields" ) )
						{
						createFields( true ).Parse(input);
						}
					else
						{
						}	// some new element type that we don't understand
					}
				}
			}
		//================
		public override void PrintChildrenOn( XmlWriter output )
			{
			foreach( XMLObjValue child in m_Children )
				{
				child.PrintOn( output );
				}
			}
		//================
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>() ;
		//----------------
		public List<Fields> m_Fields = new List<Fields>() ;
		//----------------
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		//----------------
		public Fields createFields( Boolean bStoreChild )
			{
			Fields newel = new Fields();

			// Called with false, the Fields is returned but kept in neither list, so printing
			// leaves it out.
			if ( bStoreChild )
				{
				m_Fields.Add( newel );
				AddChild( newel );
				}

			return newel ;
			}

		public class Fields
			: StatusFldType
			{
			public override string getElementName()
				{
				return( "fields" ) ;
				}
			}
	}
}
