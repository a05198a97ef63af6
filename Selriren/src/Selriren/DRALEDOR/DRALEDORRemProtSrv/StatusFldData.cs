/*
 * Holds a status field's data as two attributes, an integer index and a text data value.
 * PrintOpenTagOn writes them after the start tag, and Parse reads them back from the reader's
 * attributes. FieldDataList reuses it under the name field.data.
 */
using System;
using System.Xml;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class StatusFldData : XMLObjValue
    {
        /// <summary>
        /// Attribute text that is not an integer, such as "x1", gives index 0.
        /// </summary>
        public XMLObjInteger m_Index = new XMLObjInteger();
        public XMLObjString m_Data = new XMLObjString();

        public override string getElementName()
        {
            return "status.fld.data";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if(m_Index != null)
              output.WriteAttributeString("index", m_Index.toString());
            if (m_Data != null)
                output.WriteAttributeString("data", m_Data.toString());

        }

        public override void Parse(XmlReader input)
        {
            // Only attributes are read; when any exist, the reader is left on the last one.
            while (input.MoveToNextAttribute())
            {
                if(input.Name.Equals("index")) {
                    m_Index.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("data")) {
                    m_Data.setValue(input.Value);
                    continue;
                }
            }
        }
    } // end class StatusFldData
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
