/*
 * Models one field.type element, a form field described mostly by attributes (name, category,
 * label, type, value, minvalue, maxvalue, group and read.only), plus choices and documentation
 * child elements. Parse first copies the attributes into the typed members. For a non-empty
 * element it then reads child nodes up to the end tag and creates stored children for choices and
 * documentation. PrintOpenTagOn writes the attributes after the start tag, and PrintChildrenOn
 * writes the stored children in creation order. FormType.Fields inherits all of this under the
 * element name fields.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class FieldType : XMLObjValue
    {
        /// <summary>
        /// Holds all stored children in document order, mixing Choices and Documentation; only this
        /// list drives printing.
        /// </summary>
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        public XMLObjString m_Name = new XMLObjString();
        public XMLObjString m_Category = new XMLObjString();
        public XMLObjString m_Label = new XMLObjString();
        /// <summary>
        /// The type attribute is parsed into an InputFieldType enum, and text it does not recognise
        /// maps to _unknown.
        /// </summary>
        public InputFieldType m_Type = new InputFieldType(); // choice; default = string
        public XMLObjString m_Value = new XMLObjString();
        public XMLObjString m_Minvalue = new XMLObjString();
        public XMLObjString m_Maxvalue = new XMLObjString();
        public XMLObjString m_Group = new XMLObjString();
        public XMLObjBoolean m_ReadOnly = new XMLObjBoolean();

        /// <summary>
        /// Every choices child is kept here in order, so repeated elements accumulate.
        /// </summary>
        public List<Choices> m_Choices = new List<Choices>();

        /// <summary>
        /// Null until a documentation child is parsed or created. A later one replaces this
        /// reference, while the earlier one stays in m_Children and is still printed.
        /// </summary>
        public Documentation m_Documentation;

        public override bool isContainer() { return true; }
        public void AddChild(XMLObjValue child) { m_Children.Add(child); }

        public override string getElementName()
        {
            return "field.type";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            // Attributes must be written right after WriteStartElement and before any child
            // output; a null member omits its attribute.
            if(m_Name != null)
              output.WriteAttributeString("name", m_Name.toString());
            if (m_Category != null)
                output.WriteAttributeString("category", m_Category.toString());
            if (m_Label != null)
                output.WriteAttributeString("label", m_Label.toString());
            if(m_Type != null)
              output.WriteAttributeString("type", m_Type.toString());
            if(m_Value != null)
              output.WriteAttributeString("value", m_Value.toString());
            if(m_Minvalue != null)
              output.WriteAttributeString("minvalue", m_Minvalue.toString());
            if(m_Maxvalue != null)
              output.WriteAttributeString("maxvalue", m_Maxvalue.toString());
            if(m_Group != null)
              output.WriteAttributeString("group", m_Group.toString());
            if(m_ReadOnly != null)
              output.WriteAttributeString("read.only", m_ReadOnly.toString());

        }

        public override void Parse(XmlReader input)
        {
            // Captured before moving onto the attributes, because once the reader sits on an
            // attribute IsEmptyElement reports false.
            Boolean bIsEmpty = input.IsEmptyElement;

            // Attributes are matched by exact, case-sensitive name, and unknown ones are ignored.
            // When attributes exist the reader ends on the last one, and the following Read moves
            // into the element's content either way.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("name"))
                {
                    m_Name.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("category"))
                {
                    m_Category.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("label"))
                {
                    m_Label.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("type"))
                {
                    m_Type.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("value"))
                {
                    m_Value.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("minvalue"))
                {
                    m_Minvalue.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("maxvalue"))
                {
                    m_Maxvalue.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("group"))
                {
                    m_Group.setValue(input.Value);
                    continue;
                }
                if (input.Name.Equals("read.only"))
                {
                    m_ReadOnly.setValue(input.Value);
                    continue;
                }
            }
            if (bIsEmpty)
            {
            }
            else
            {
                // Each child element is parsed by its own object. Text directly inside field.type
                // becomes this object's value, and other element names are ignored.
                while (input.Read() && (input.NodeType != XmlNodeType.EndElement))
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("choices"))
                    {
                        createChoices(true).Parse(input);
                    }
                    else if (input.Name.Equals("documentation"))
                    {
                        createDocumentation(true).Parse(input);
                    }
                    else
                    { }
                } // end while
            } // end if        
      }

        public override void PrintChildrenOn(XmlWriter output)
        {
          foreach(XMLObjValue child in m_Children)
          {
            child.PrintOn(output);
          }
        }
        /// <summary>
        /// With true the Choices is both listed in m_Choices and added for printing; with false it
        /// is returned unattached.
        /// </summary>
        public Choices createChoices(Boolean bStoreChild)
        {
            Choices child = new Choices();
            if (bStoreChild)
            {
                m_Choices.Add(child);
                AddChild(child);
            }
            return child;
        }

        public Documentation createDocumentation(Boolean bStoreChild)
        {
            // Unlike createChoices, this stores into a single reference that each call overwrites.
            Documentation child = new Documentation();
            if (bStoreChild)
            {
                m_Documentation = child;
                AddChild(child);
            }
            return child;
        }

        public class Choices : XMLObjString
        {
            public override string getElementName()
            {
                return "choices";
            }
        }


        public class Documentation : XMLObjString
        {
            public override string getElementName()
            {
                return "documentation";
            }
        }

    } // end class FieldType
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
