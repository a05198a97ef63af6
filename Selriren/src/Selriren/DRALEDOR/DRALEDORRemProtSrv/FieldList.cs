/*
 * Holds a field.list element whose fields children carry only text content. Parse turns each
 * fields element into a stored child, and PrintChildrenOn writes those children in the order they
 * were created, so parsing and then printing keeps their order.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class FieldList : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        /// <summary>
        /// Mirrors the Fields entries of m_Children; both are filled only through
        /// createFields(true).
        /// </summary>
        public List<Fields> m_Fields = new List<Fields>();

        public override bool isContainer() { return true; }
        public void AddChild(XMLObjValue child) { m_Children.Add(child); }

        public override string getElementName()
        {
            return "field.list";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        public override void Parse(XmlReader input)
        {
            if (input.IsEmptyElement)
            {
            }
            else
            {
                // Attributes of field.list itself are not read; text directly inside the list goes
                // to this object's own value.
                while (input.Read() && (input.NodeType != XmlNodeType.EndElement))
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("fields"))
                    {
                        createFields(true).Parse(input);
                    }
                    else
                    { }
                } // end while
            } // end if        
      }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
            {
                child.PrintOn(output);
            }
        }

        public Fields createFields(Boolean bStoreChild)
        {
            Fields child = new Fields();
            if (bStoreChild)
            {
                m_Fields.Add(child);
                AddChild(child);
            }
            return child;
        }


        /// <summary>
        /// Here a fields element is plain text, unlike the attribute-based fields types in FormType
        /// and StatusFldReqList.
        /// </summary>
        public class Fields : XMLObjString
        {
            public override string getElementName()
            {
                return "fields";
            }
        }

    } // end class FieldList
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
