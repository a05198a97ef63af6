/*
 * Describes one status field by three attributes: an integer index, a name and a label.
 * PrintOpenTagOn writes the non-null ones after the start tag in the order index, name, label.
 * Parse reads them back from the reader's attributes in whatever order they appear.
 */
using System;
using System.Xml;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class StatusFldType : XMLObjValue
    {
        /// <summary>
        /// Parsed with Int32.TryParse through XMLObjInteger, so " 7 " gives 7 and "7a" gives 0.
        /// </summary>
        public XMLObjInteger m_Index = new XMLObjInteger();
        public XMLObjString m_Name = new XMLObjString();
        public XMLObjString m_Label = new XMLObjString();

        public override string getElementName()
        {
            return "status.fld.type";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if(m_Index != null)
              output.WriteAttributeString("index", m_Index.toString());

            if (m_Name != null )
              output.WriteAttributeString("name", m_Name.toString());
            if(m_Label != null)
              output.WriteAttributeString("label", m_Label.toString());

        }

        public override void Parse(XmlReader input)
        {
            // Names match exactly; other attributes and the element's content are not consumed.
            while (input.MoveToNextAttribute())
            {
                if(input.Name.Equals("index")) {
                    m_Index.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("name")) {
                    m_Name.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("label"))
                {
                    m_Label.setValue(input.Value);
                    continue;
                }
            }
        }
    } // end class StatusFldType


} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
