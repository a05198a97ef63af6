/*
 * Turns a 'variable.fld.list' element into an MSGID and a list of 'fields' children, and back
 * again. Each 'fields' element is created by createFields(true) as a Fields, a StatusFldType
 * renamed to 'fields'. It is recorded in m_Fields and m_Children before it parses itself. Writing
 * emits the MSGID attribute and then the children in arrival order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class VariableFldList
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
			return( "variable.fld.list" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			// Attributes are legal only straight after the start element, so MSGID is written here
			// before any child content.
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
				// Each child's Parse must leave the reader on the child's own end tag. The next
				// Read then moves on, and only this element's end tag stops the loop.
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
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		//----------------
		public List<Fields> m_Fields = new List<Fields>() ;
		//----------------
		public Fields createFields( Boolean bStoreChild )
			{
			Fields newel = new Fields();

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
