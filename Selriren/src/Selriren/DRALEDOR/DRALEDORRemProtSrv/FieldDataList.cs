/*
 * Holds a field.data.list element whose children are field.data entries, each carrying index and
 * data attributes through StatusFldData. Parse reads child nodes until the list's end tag,
 * creating and storing a FieldData for each field.data element, and PrintChildrenOn writes the
 * stored children back in the order they were added.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class FieldDataList : XMLObjValue
    {
        /// <summary>
        /// Keeps every stored child in document order for printing; m_FieldData holds the same
        /// objects for typed access.
        /// </summary>
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        public List<FieldData> m_FieldData = new List<FieldData>();

        public override bool isContainer() { return true; }
        public void AddChild(XMLObjValue child) { m_Children.Add(child); }

        public override string getElementName()
        {
            return "field.data.list";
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
                // An empty element has no end tag, so it is skipped above; whitespace and
                // unmatched names fall through to the empty branch.
                while (input.Read() && (input.NodeType != XmlNodeType.EndElement))
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("field.data"))
                    {
                        createFieldData(true).Parse(input);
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

        public FieldData createFieldData(Boolean bStoreChild)
        {
            FieldData child = new FieldData();
            // With false the entry is returned detached and is neither listed nor printed.
            if (bStoreChild)
            {
                m_FieldData.Add(child);
                AddChild(child);
            }
            return child;
        }


        public class FieldData : StatusFldData
        {
            public override string getElementName()
            {
                return "field.data";
            }
        }

    } // end class FieldDataList
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
