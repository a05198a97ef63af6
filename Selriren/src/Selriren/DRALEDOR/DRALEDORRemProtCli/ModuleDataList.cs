/*
 * Maps a 'module.data.list' element, which carries no attributes here, to a list of 'data'
 * children. Parse loops over the child nodes. For each 'data' element it creates a Data, a
 * ModuleData renamed to that element, via createData(true), stores it in m_Data and m_Children,
 * and lets it parse itself. Printing writes the bare start tag, then the children in order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class ModuleDataList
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
			return( "module.data.list" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			// Attributes are not read, so any attribute on this element is dropped and never
			// written back.
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the subelements of this element.
			if ( isNotEmptyTag )
				{
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "data" ) )
						{
						createData( true ).Parse(input);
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
		public List<Data> m_Data = new List<Data>() ;
		//----------------
		public Data createData( Boolean bStoreChild )
			{
			Data newel = new Data();

			// With false the Data is returned unattached: it is neither listed nor printed.
			if ( bStoreChild )
				{
				m_Data.Add( newel );
				AddChild( newel );
				}

			return newel ;
			}

		public class Data
			: ModuleData
			{
			public override string getElementName()
				{
				return( "data" ) ;
				}
			}
	}
}
