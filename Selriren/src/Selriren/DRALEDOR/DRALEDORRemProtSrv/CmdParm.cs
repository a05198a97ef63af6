/*
 * Holds one cmd.parm element whose name and value live only in attributes: PrintOpenTagOn writes
 * them after the start tag, and Parse walks the reader's attributes to fill them back in.
 */
using System;
using System.Xml;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class CmdParm : XMLObjValue
    {
        public XMLObjString m_Name = new XMLObjString();
        public XMLObjString m_Value = new XMLObjString();
        public override string getElementName()
        {
            return "cmd.parm";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            // A null member omits its attribute rather than writing an empty one.
            if(m_Name != null)
              output.WriteAttributeString("name", m_Name.toString());
            if(m_Value != null)
              output.WriteAttributeString("value", m_Value.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Attributes other than name and value are skipped, and element content is not read
            // here.
            while (input.MoveToNextAttribute())
            {
                if(input.Name.Equals("name")) {
                    m_Name.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("value"))
                {
                    m_Value.setValue(input.Value);
                    continue;
                }
            }
        }
    } // end class CmdParm
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
