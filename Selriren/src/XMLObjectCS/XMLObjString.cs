/*
 * Holds a string value for an XML element. Every read runs MakeString first so subclasses can
 * rebuild m_strValue. Printing writes the element name as a start tag, then that rebuilt text as
 * content, then the end tag.
 */
using System;


namespace XMLObjectCS
{
	public class XMLObjString : XMLObjValue
	{
		protected string m_strValue = null;

		public override void setValue(string strValue)
		{
			m_strValue = strValue;
		}

		public string getValue()
		{
			MakeString();
			return m_strValue;
		}

		public virtual string toString(String pzFormat)
		{
			MakeString(pzFormat);
			return m_strValue;
		}

		public override string toString()
		{
			MakeString();
			return m_strValue;
		}

		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());
		}

		public override void PrintChildrenOn(System.Xml.XmlWriter output)
		{
			output.WriteString(toString());
		}

		public override void PrintCloseTagOn(System.Xml.XmlWriter output)
		{
			output.WriteEndElement();
		}
	}
}
