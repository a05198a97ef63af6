/*
 * Builds a 'status.data.resp' element from an MSGID attribute and a sequence of 'field.data'
 * children, and writes it back. Each 'field.data' child is made by createFieldData(true) as a
 * FieldData, a StatusFldData renamed to that element. It is recorded in m_FieldData and m_Children
 * and parsed in place. Printing emits the MSGID and then the children in the order they were
 * parsed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class StatusDataResp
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
			return( "status.data.resp" ) ;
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
			// Taken before the attribute walk. Once the reader is on an attribute node it reports
			// false here, and an empty tag must skip the child loop.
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
				// The first EndElement read ends the loop, so a child's Parse must finish on its
				// own end tag. Text nodes go to setValue, and unknown element names are passed
				// over.
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "field.data" ) )
						{
						createFieldData( true ).Parse(input);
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
		public List<FieldData> m_FieldData = new List<FieldData>() ;
		//----------------
		public FieldData createFieldData( Boolean bStoreChild )
			{
			FieldData newel = new FieldData();

			if ( bStoreChild )
				{
				m_FieldData.Add( newel );
				AddChild( newel );
				}

			return newel ;
			}

		public class FieldData
			: StatusFldData
			{
			public override string getElementName()
				{
				return( "field.data" ) ;
				}
			}
	}
}
