/*
 * Maps two request elements, req.graph and gps.scan, to objects whose values travel only as
 * attributes of the opening tag. Each class writes its attributes in a fixed order in
 * PrintOpenTagOn and fills the matching fields in Parse, which walks the reader's attributes and
 * reads no child content.
 */
using System;


namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class ReqGraph : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		/// <summary>
		/// Unlike the other fields, m_Item is a GraphType rather than a plain integer or string,
		/// yet it is still written through toString and filled through setValue as the attribute
		/// named item.
		/// </summary>
		public GraphType	m_Item	= new GraphType();
		public XMLObjectCS.XMLObjInteger	m_Interval	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "req.graph"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Item != null) {
				output.WriteAttributeString("item", m_Item.toString());
			}
			if (m_Interval != null) {
				output.WriteAttributeString("interval", m_Interval.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			// Each recognised attribute overwrites its field, and attributes missing from the
			// input leave their fields unchanged, so reusing one ReqGraph for several parses can
			// carry values over.
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("item")) { m_Item.setValue(input.Value); }
				else if (input.Name.Equals("interval")) { m_Interval.setValue(input.Value); }

				else { }
			}
		}
	}

	public class GpsScan : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjDecimal	m_Startaz	= new XMLObjectCS.XMLObjDecimal();
		public XMLObjectCS.XMLObjDecimal	m_Startel	= new XMLObjectCS.XMLObjDecimal();
		public XMLObjectCS.XMLObjDecimal	m_Scansize	= new XMLObjectCS.XMLObjDecimal();
		public XMLObjectCS.XMLObjString	m_Starttime	= new XMLObjectCS.XMLObjString();

		public override string getElementName() { return "gps.scan"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Startaz != null) {
				output.WriteAttributeString("startaz", m_Startaz.toString());
			}
			if (m_Startel != null) {
				output.WriteAttributeString("startel", m_Startel.toString());
			}
			if (m_Scansize != null) {
				output.WriteAttributeString("scansize", m_Scansize.toString());
			}
			if (m_Starttime != null) {
				output.WriteAttributeString("starttime", m_Starttime.toString());
			}
		}
		/// <summary>
		/// The reader ends on the last attribute it visited; gps.scan is treated as having no
		/// children, so this method does not consume any nested content.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("startaz")) { m_Startaz.setValue(input.Value); }
				else if (input.Name.Equals("startel")) { m_Startel.setValue(input.Value); }
				else if (input.Name.Equals("scansize")) { m_Scansize.setValue(input.Value); }
				else if (input.Name.Equals("starttime")) { m_Starttime.setValue(input.Value); }

				else { }
			}
		}
	}

}
