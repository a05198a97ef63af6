/*
 * Maps the adj.target XML element to three typed values, MSGID, az and el, which are written as
 * attributes of its opening tag and read back from the reader's attributes; no child content is
 * read.
 */
using System;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class AdjTarget : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjDecimal	m_Az	= new XMLObjectCS.XMLObjDecimal();
		public XMLObjectCS.XMLObjDecimal	m_El	= new XMLObjectCS.XMLObjDecimal();

		public override string getElementName() { return "adj.target"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Az != null) {
				output.WriteAttributeString("az", m_Az.toString());
			}
			if (m_El != null) {
				output.WriteAttributeString("el", m_El.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			// Attribute names are matched case-sensitively, and any unrecognized name falls into
			// the empty else and is skipped.
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("az")) { m_Az.setValue(input.Value); }
				else if (input.Name.Equals("el")) { m_El.setValue(input.Value); }

				else { }
			}
		}
	}
}
