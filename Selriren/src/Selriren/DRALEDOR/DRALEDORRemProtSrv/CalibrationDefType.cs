/*
 * Maps a calibration.def.type element to two string fields: PrintOpenTagOn writes the start tag
 * with the system and menu.title attributes, and Parse fills both fields from the attributes of
 * the element the reader is on, skipping any other attribute name.
 */
using System;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class CalibrationDefType : XMLObjValue
    {
        public XMLObjString          m_System       = new XMLObjString();
        public XMLObjString          m_MenuTitle    = new XMLObjString();

        override public string getElementName()
        {
            return "calibration.def.type";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_System != null) output.WriteAttributeString("system", m_System.toString());
            if (m_MenuTitle != null) output.WriteAttributeString("menu.title", m_MenuTitle.toString());
        }

        /// <summary>
        /// Only attributes are read, so the reader ends on the last attribute, or on the element if
        /// it has none, and the caller's next Read steps past this start tag.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("system")) m_System.setValue(input.Value);
                else if (input.Name.Equals("menu.title")) m_MenuTitle.setValue(input.Value);
            }

        }
    }
}
