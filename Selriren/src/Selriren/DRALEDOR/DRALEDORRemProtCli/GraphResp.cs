/*
 * Models a 'graph.resp' element as four attributes, MSGID, item, time and value. Parse copies them
 * into fields via setValue, and PrintOpenTagOn writes them back in that same order.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	//================
	public class GraphResp
		: XMLObjValue
	{
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		/// <summary>
		/// item is held in a GraphType, while time and value are XMLObjInteger fields. All four go
		/// through the same setValue and toString calls.
		/// </summary>
		public GraphType		m_Item	= new GraphType() ;
		public XMLObjInteger		m_Time	= new XMLObjInteger() ;
		public XMLObjInteger		m_Value	= new XMLObjInteger() ;

		public override string getElementName()
			{
			return( "graph.resp" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			// The start element is written first because XmlWriter only accepts attributes
			// directly after it.
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			if ( m_Item != null ) 
				output.WriteAttributeString( "item", m_Item.toString() ) ;
			if ( m_Time != null ) 
				output.WriteAttributeString( "time", m_Time.toString() ) ;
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
				// Attribute names must match exactly, case included; any other attribute is read
				// past without effect.
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				else if ( input.Name.Equals( "item" ) )
					{
					m_Item.setValue( input.Value );
					}
				else if ( input.Name.Equals( "time" ) )
					{
					m_Time.setValue( input.Value );
					}
				else if ( input.Name.Equals( "value" ) )
					{
					m_Value.setValue( input.Value );
					}
				}
			}
	}
}
