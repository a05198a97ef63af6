/*
 * Reads and writes a 'variable.data.resp' element: an MSGID attribute followed by 'field.data'
 * children. Each child becomes a FieldData, a StatusFldData renamed to that element, created by
 * createFieldData(true). It is kept in m_FieldData and m_Children and parsed from the same reader.
 * Output is the start tag with MSGID, then each child in the order created.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class VariableDataResp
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
			return( "variable.data.resp" ) ;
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
			// Recorded from the element node itself. After MoveToFirstAttribute the reader reports
			// false here, so reading the flag later would make an empty tag look open.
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

			// With true the same object goes into both lists; with false it is handed back
			// unlisted and is never printed. Calling AddChild alone would print a child without
			// listing it in m_FieldData.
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
