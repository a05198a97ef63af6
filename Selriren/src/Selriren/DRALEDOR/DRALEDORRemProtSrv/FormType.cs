/*
 * Models a form.type element built only from child elements. The system, name, title and
 * instructions children hold text, while each fields child is a full FieldType with its
 * attributes, choices and documentation under the element name fields. Parse dispatches each child
 * element to a create method that stores it, and PrintChildrenOn writes the stored children back
 * in the order they were read. The form's own attributes are neither read nor written.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class FormType : XMLObjValue
    {
        /// <summary>
        /// Single ordered record of every stored child, including superseded system, name, title
        /// and instructions entries, so all of them print.
        /// </summary>
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        /// <summary>
        /// Collects every fields child; unlike the single-value members, these accumulate in order.
        /// </summary>
        public List<Fields> m_Fields = new List<Fields>();

        public System m_System; // remember the last of each type
        public Name m_Name;
        public Title m_Title;
        public Instructions m_Instructions;

        public override bool isContainer() { return true; }
        public void AddChild(XMLObjValue child) { m_Children.Add(child); }

        public override string getElementName()
        {
            return "form.type";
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
                // An empty form.type has no content or end tag to read. Whitespace and unmatched
                // element names fall through to the empty branch.
                while (input.Read() && (input.NodeType != XmlNodeType.EndElement))
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("system"))
                    {
                        createSystem(true).Parse(input);
                    }
                    else if (input.Name.Equals("name"))
                    {
                        createName(true).Parse(input);
                    }
                    else if(input.Name.Equals("title"))
                    {
                        createTitle(true).Parse(input);
                    }
                    else if (input.Name.Equals("instructions"))
                    {
                        createInstructions(true).Parse(input);
                    }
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

        /// <summary>
        /// Each single-value create method replaces the member reference but appends to m_Children,
        /// so two system elements yield one m_System and two printed entries.
        /// </summary>
        public System createSystem(Boolean bStoreChild)
        {
            System child = new System();
            if(bStoreChild)
            {
                m_System = child;
                AddChild(child);
            }
            return child;
        }
        public Name createName(Boolean bStoreChild)
        {
            Name child = new Name();
            if (bStoreChild)
            {
                m_Name = child;
                AddChild(child);
            }
            return child;
        }
        public Title createTitle(Boolean bStoreChild)
        {
            Title child = new Title();
            if (bStoreChild)
            {
                m_Title = child;
                AddChild(child);
            }
            return child;
        }
        public Instructions createInstructions(Boolean bStoreChild)
        {
            Instructions child = new Instructions();
            if (bStoreChild)
            {
                m_Instructions = child;
                AddChild(child);
            }
            return child;
        }
        /// <summary>
        /// Each call appends, so n fields elements give n entries in both m_Fields and m_Children.
        /// </summary>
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
        /// Inside FormType the name System means this nested class, so framework types must be
        /// written without the System prefix or with global::System.
        /// </summary>
        public class System : XMLObjString
        {
            public override string getElementName()
            {
                return "system";
            }
        }

        public class Name : XMLObjString
        {
            public override string getElementName()
            {
                return "name";
            }
        }

        public class Title : XMLObjString
        {
            public override string getElementName()
            {
                return "title";
            }
        }

        public class Instructions : XMLObjString
        {
            public override string getElementName()
            {
                return "instructions";
            }
        }

        /// <summary>
        /// Reuses FieldType parsing and printing so that a form field keeps its attributes and
        /// children; only the element name differs.
        /// </summary>
        public class Fields : FieldType
        {
            public override string getElementName()
            {
                return "fields";
            }
        }
    } // end class FormType
} // end namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
