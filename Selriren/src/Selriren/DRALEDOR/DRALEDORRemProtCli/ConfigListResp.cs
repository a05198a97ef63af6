/*
 * Turns a 'config.list.resp' element into an MSGID plus a list of 'config.items' children, and
 * writes it back. Each 'config.items' child is built as a ConfigItems, which is a FieldType
 * renamed to that element. It is stored in both m_ConfigItems and m_Children, then parsed from the
 * same reader position. Printing writes the MSGID attribute and then every child in the order
 * created.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class ConfigListResp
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
			return( "config.list.resp" ) ;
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
			// Must be taken before MoveToFirstAttribute, since on an attribute node the reader
			// reports false for IsEmptyElement. For an empty tag the child loop is skipped
			// entirely.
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
				// Ends on the first EndElement read, which must be this element's own end tag, so
				// each child's Parse has to consume everything through its own end tag.
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "config.items" ) )
						{
						createConfigItems( true ).Parse(input);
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
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		//----------------
		public List<ConfigItems> m_ConfigItems = new List<ConfigItems>() ;
		//----------------
		public ConfigItems createConfigItems( Boolean bStoreChild )
			{
			ConfigItems newel = new ConfigItems();

			if ( bStoreChild )
				{
				m_ConfigItems.Add( newel );
				AddChild( newel );
				}

			return newel ;
			}

		public class ConfigItems
			: FieldType
			{
			public override string getElementName()
				{
				return( "config.items" ) ;
				}
			}
	}
}
