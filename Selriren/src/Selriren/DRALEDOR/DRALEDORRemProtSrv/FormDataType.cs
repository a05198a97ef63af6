/*
 * Reads and writes a form.data.type element that has system and name attributes and any number of
 * data children. Parse fills the attributes, then passes each data element to createData, which
 * stores a new Data in m_Data and m_Children before that Data parses itself. PrintChildrenOn
 * writes those children back in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class FormDataType : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }


        public XMLObjString m_System = new XMLObjString();
        public XMLObjString m_Name = new XMLObjString();
        public List<Data> m_Data = new List<Data>();

        override public string getElementName()
        {
            return "form.data.type";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_System != null) output.WriteAttributeString("system", m_System.toString());
            if (m_Name != null) output.WriteAttributeString("name", m_Name.toString());
        }

        /// <summary>
        /// IsEmptyElement is read first because, on an attribute node, it reports false. Without
        /// this, an empty &lt;form.data.type .../&gt; would enter the content loop and consume the
        /// parent's nodes.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("system")) m_System.setValue(input.Value);
                else if (input.Name.Equals("name")) m_Name.setValue(input.Value);
            }

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("data")) createData(true).Parse(input);
                    else ; //Unknown
                }
            }
        }

        override public void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }

        /// <summary>
        /// Overrides only the element name, so it reuses what InputDataType reads and stores.
        /// </summary>
        public class Data : InputDataType
        {
            override public string getElementName()
            {
                return "data";
            }
        }

        /// <summary>
        /// With true, the new Data goes into both m_Data and m_Children and is printed. With false,
        /// it is returned unstored.
        /// </summary>
        public Data createData(bool bStoreChild)
        {
            Data obj = new Data();
            if (bStoreChild)
            {
                m_Data.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }
}
