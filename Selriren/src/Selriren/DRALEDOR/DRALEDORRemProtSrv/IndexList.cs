/*
 * Holds an index.list element whose index children each carry one integer as text. Parse creates a
 * stored Index for each index element up to the list's end tag, and PrintChildrenOn writes them
 * back in creation order.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class IndexList : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        /// <summary>
        /// Holds the same Index objects as m_Children, kept for typed access, and is filled only by
        /// createIndex(true).
        /// </summary>
        public List<Index> m_Index = new List<Index>();

        public override bool isContainer() { return true; }
        public void AddChild(XMLObjValue child) { m_Children.Add(child); }

        public override string getElementName()
        {
            return "index.list";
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
                // Skipped for an empty element, which has no end tag. Text directly inside the
                // list becomes this object's value, and other nodes are ignored.
                while (input.Read() && (input.NodeType != XmlNodeType.EndElement))
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("index"))
                    {
                        createIndex(true).Parse(input);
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

        public Index createIndex(Boolean bStoreChild)
        {
            Index child = new Index();
            if (bStoreChild)
            {
                m_Index.Add(child);
                AddChild(child);
            }
            return child;
        }


        /// <summary>
        /// Integer conversion comes from XMLObjInteger: text such as "42" gives 42, while
        /// non-numeric text gives 0.
        /// </summary>
        public class Index : XMLObjInteger
        {
            public override string getElementName()
            {
                return "index";
            }
        }

    } // end class IndexList
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
