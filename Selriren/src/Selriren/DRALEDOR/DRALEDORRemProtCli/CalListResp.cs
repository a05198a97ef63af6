/*
 * Holds a 'cal.list.resp' element: an MSGID attribute plus any number of 'cal.items' children.
 * Parse reads the attribute. Each 'cal.items' child is then created by createCalItems(true), added
 * to both m_CalItems and m_Children, and parsed in place from the shared reader. Printing writes
 * the start tag with MSGID, then the children from m_Children in arrival order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class CalListResp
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
			return( "cal.list.resp" ) ;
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
				// Stops at the first end tag read, so each child's Parse must leave the reader on
				// its own end tag; otherwise that tag ends this loop early. Names that don't match
				// fall through with no action.
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "cal.items" ) )
						{
						createCalItems( true ).Parse(input);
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
		public List<CalItems> m_CalItems = new List<CalItems>() ;
		//----------------
		public CalItems createCalItems( Boolean bStoreChild )
			{
			CalItems newel = new CalItems();

			// With false the new item is returned detached: it goes into neither list and is not
			// printed.
			if ( bStoreChild )
				{
				m_CalItems.Add( newel );
				AddChild( newel );
				}

			return newel ;
			}

		public class CalItems
			: CalibrationDefType
			{
			public override string getElementName()
				{
				return( "cal.items" ) ;
				}
			}
	}
}
