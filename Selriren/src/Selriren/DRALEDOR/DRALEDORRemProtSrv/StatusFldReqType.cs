/*
 * Describes a requested status field by an integer index and a name, both kept as attributes:
 * PrintOpenTagOn writes them after the start tag, and Parse reads them back.
 */
using System;
using System.Xml;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class StatusFldReqType : XMLObjValue
    {
        /// <summary>
        /// Non-numeric index text becomes 0 through XMLObjInteger.
        /// </summary>
        public XMLObjInteger m_Index = new XMLObjInteger();
        public XMLObjString m_Name = new XMLObjString();

        public override string getElementName()
        {
            return "status.fld.req.type";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            // A null member leaves its attribute out.
            if(m_Index != null)
              output.WriteAttributeString("index", m_Index.toString());
            if (m_Name != null)
              output.WriteAttributeString("name", m_Name.toString());
        }

        public override void Parse(XmlReader input)
        {

            // Unknown attributes are skipped, and any content of the element is left unread.
            while (input.MoveToNextAttribute())
            {
                if(input.Name.Equals("index")) {
                    m_Index.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("name"))
                {
                    m_Name.setValue(input.Value);
                    continue;
                }
            }
        }
    } // end class StatusFldReqType
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
