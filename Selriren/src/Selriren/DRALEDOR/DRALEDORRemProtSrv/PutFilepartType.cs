/*
 * Models a put.filepart.type element carrying one piece of a file: a sequence child holding an
 * integer and a rawData child holding the bytes as text, typed as XMLObjBase64Binary. Parse reads
 * child nodes up to the end tag and hands each known element to a new stored child.
 * PrintChildrenOn writes the stored children in the order they arrived.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class PutFilepartType : XMLObjValue
    {
        /// <summary>
        /// Ordered list that printing uses; m_Sequence and m_RawData point at the most recent of
        /// each.
        /// </summary>
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public Sequence m_Sequence;
        public RawData m_RawData;

        public override bool isContainer() { return true; }
        public void AddChild(XMLObjValue child) { m_Children.Add(child); }

        public override string getElementName()
        {
            return "put.filepart.type";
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
                // Element names match case-sensitively, so "rawdata" or "RawData" is ignored like
                // any other unknown node.
                while (input.Read() && (input.NodeType != XmlNodeType.EndElement))
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("sequence"))
                    {
                        createSequence(true).Parse(input);
                    }
                    else if (input.Name.Equals("rawData"))
                    {
                        createRawData(true).Parse(input);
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

        /// <summary>
        /// A second sequence replaces m_Sequence but still appends to m_Children, so both print.
        /// </summary>
        public Sequence createSequence(Boolean bStoreChild)
        {
            Sequence child = new Sequence();
            if (bStoreChild)
            {
                m_Sequence = child;
                AddChild(child);
            }
            return child;
        }

        public RawData createRawData(Boolean bStoreChild)
        {
            RawData child = new RawData();
            if (bStoreChild)
            {
                m_RawData = child;
                AddChild(child);
            }
            return child;
        }

        /// <summary>
        /// Non-numeric text parses to 0 through XMLObjInteger.
        /// </summary>
        public class Sequence : XMLObjInteger
        {
            public override string getElementName()
            {
                return "sequence";
            }
        }

        /// <summary>
        /// Its base class adds no members to XMLObjString, so the content is handled like any
        /// string value.
        /// </summary>
        public class RawData : XMLObjBase64Binary
        {
            public override string getElementName()
            {
                return "rawData";
            }
        }

    } // end class PutFilepartType
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
