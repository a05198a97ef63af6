/*
 * Maps message elements to XMLObjValue subclasses that each write and read one XML element.
 * PrintOpenTagOn starts the element named by getElementName and writes MSGID and any other
 * attributes. Parse reads those attributes back by exact name. Container classes also report
 * isContainer, read child nodes up to the first end tag, and build each expected child through a
 * create method that stores it in a typed field and appends it to m_Children. PrintChildrenOn
 * writes m_Children in the order they were added, so a parsed message prints its children in
 * document order, while the other classes carry attributes only.
 */
using XMLObjectCS;
using System.Collections.Generic;
using System;
using System.Xml;
/* *******  file: CmdReq.cs ************* */
  namespace Selriren.DRALEDOR.DRALEDORRemProtSrv {
    /// <summary>
    /// Keeps each cmd.parm child twice: in m_CmdParm for typed access and in m_Children for
    /// printing. Only createCmdParm(true) adds to both lists, which keeps them in step.
    /// </summary>
    public class CmdReq : XMLObjValue {
        /// <summary>
        /// Printed by PrintChildrenOn in insertion order. An object added through AddChild alone is
        /// printed but does not appear in m_CmdParm.
        /// </summary>
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        /// <summary>
        /// Written and read as the MSGID attribute. Setting this field to null drops the attribute
        /// from the open tag, and Parse would then fail on an MSGID attribute because it calls
        /// setValue on the field.
        /// </summary>
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public XMLObjString m_Cmd = new XMLObjString();
        /// <summary>
        /// Gains one entry for every cmd.parm element that Parse meets, so repeated parameters are
        /// all kept, in document order.
        /// </summary>
        public List<CmdParm> m_CmdParm = new List<CmdParm>();

        /// <summary>
        /// Returns true because this element can carry nested cmd.parm children, which
        /// PrintChildrenOn writes from m_Children.
        /// </summary>
        public override bool isContainer() {
            return true;
        }

        /// <summary>
        /// Appends with no check, so adding the same object twice prints it twice.
        /// </summary>
        public void AddChild(XMLObjValue child) {
            m_Children.Add(child);
        }

        public override String getElementName() {
            return "cmd.req";
        }

        /// <summary>
        /// Writes MSGID first, then cmd, skipping any field that is null. If the two fields'
        /// toString gives 12 and reset, the output begins &lt;cmd.req MSGID="12" cmd="reset". This
        /// method does not close the element.
        /// </summary>
        public override void PrintOpenTagOn(XmlWriter output) {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            if (m_Cmd != null)
                output.WriteAttributeString("cmd", m_Cmd.toString());
        }

        public override void Parse(XmlReader input) {
            // Read before moving onto the attributes, because on an attribute node IsEmptyElement
            // reports false. Reading it later would make a self-closing <cmd.req/> look as if it
            // had content.
            bool isEmpty = input.IsEmptyElement;
            // Copies recognised attributes by exact, case-sensitive name and passes over all
            // others. When the loop ends, the reader sits on the last attribute, and the first
            // Read below moves into the element's content.
            while (input.MoveToNextAttribute()) {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("cmd"))
                    m_Cmd.setValue(input.Value);
            }
            if (!isEmpty) {
                // Stops at the first EndElement it reads and treats it as this element's own end
                // tag. A child's Parse must therefore not leave the reader before that child's own
                // end tag, or this loop would stop there instead.
                while (input.Read()) {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    // Sends text content to the inherited setValue. Whitespace nodes and elements
                    // with other names fall through and do nothing.
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("cmd.parm")) {
                        // Registers the new parameter before parsing it, so it is kept in both
                        // lists even if its own Parse reads nothing.
                        createCmdParm(true).Parse(input);
                    }  // if
                }
            }
        }

        /// <summary>
        /// Prints in the order the children were added, which after Parse is the order of the
        /// cmd.parm elements in the input.
        /// </summary>
        public override void PrintChildrenOn(XmlWriter output) {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// With bStoreChild false, the new CmdParm is returned detached: it is neither in m_CmdParm
        /// nor printed with this element.
        /// </summary>
        public CmdParm createCmdParm(bool bStoreChild) {
            CmdParm result = new CmdParm();
            if (bStoreChild) {
                m_CmdParm.Add(result);
                AddChild(result);
            }  // if
            return result;
        }
    } // class
  } // CmdReq


/* *******  file: UpdateCmdParam.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Carries a whole parameter change in four attributes (MSGID, cmd, parm and value) and has no
    /// child elements.
    /// </summary>
    public class UpdateCmdParm : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public XMLObjString m_Cmd = new XMLObjString();
        public XMLObjString m_Parm = new XMLObjString();
        public XMLObjString m_Value = new XMLObjString();

        public override String getElementName()
        {
            return "update.cmd.parm";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            // Writes the attributes in the order MSGID, cmd, parm, value, each only when its field
            // is not null.
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            if (m_Cmd != null)
                output.WriteAttributeString("cmd", m_Cmd.toString());
            if (m_Parm != null)
                output.WriteAttributeString("parm", m_Parm.toString());
            if (m_Value != null)
                output.WriteAttributeString("value", m_Value.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Reads attributes only. The reader is left on the last attribute, or on the element
            // itself when it has none, and any content inside the element is not consumed here.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("cmd"))
                    m_Cmd.setValue(input.Value);
                else if (input.Name.Equals("parm"))
                    m_Parm.setValue(input.Value);
                else if (input.Name.Equals("value"))
                    m_Value.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv


/* *******  file: LogReq.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Holds MSGID and level as attributes and reads no child content.
    /// </summary>
    public class LogReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public XMLObjString m_Level = new XMLObjString();

        public override String getElementName()
        {
            return "log.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            // Writes the level text exactly as m_Level renders it. No set of allowed levels is
            // checked on either the write or the read side.
            if (m_Level != null)
                output.WriteAttributeString("level", m_Level.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Ignores any attribute other than MSGID and level. XmlReader rejects an element that
            // repeats an attribute name, so each field is set at most once per element.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("level"))
                    m_Level.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv



/* *******  file: DataLogReq.cs ************* */
//   DRALEDOR data log request

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Holds MSGID and samples.per.second as attributes plus a field.list child. Only the latest
    /// field.list is held in m_FieldList, but every one that is read is printed.
    /// </summary>
    public class DataLogReq : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Filled from the attribute text through XMLObjInteger.setValue. No range or non-zero rule
        /// is applied here.
        /// </summary>
        public XMLObjInteger m_SamplesPerSecond = new XMLObjInteger();
        /// <summary>
        /// Stays null until createFieldList(true) runs, so code reading it after Parse must allow
        /// for a message without a field.list.
        /// </summary>
        public FieldList m_FieldList;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "data.log.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            // Written before any child, so both attributes land on the data.log.req start tag.
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            if (m_SamplesPerSecond != null)
                output.WriteAttributeString("samples.per.second", m_SamplesPerSecond.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Captured while the reader is still on the element node. For <data.log.req
            // MSGID="3"/> this is true and the child loop below is skipped entirely.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("samples.per.second"))
                    m_SamplesPerSecond.setValue(input.Value);
            }
            if (!isEmpty)
            {
                // Reads until the first end tag. A field.list that closes properly is handled by
                // its own Parse, so the end tag seen here belongs to data.log.req.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("field.list"))
                    {
                        // Creating with true stores the list before it parses itself, so a partly
                        // read list is still referenced and printed.
                        createFieldList(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            // Children print in insertion order, which matches input order after Parse.
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// When bStoreChild is true, sets m_FieldList and appends to m_Children together. A second
        /// such call replaces m_FieldList but leaves both lists in m_Children, so both print.
        /// </summary>
        public FieldList createFieldList(bool bStoreChild)
        {
            FieldList result = new FieldList();
            if (bStoreChild)
            {
                m_FieldList = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // DataLogReq



/* *******  file: ConfigListReq.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Consists of the config.list.req element and its MSGID attribute. Its Parse does not descend
    /// into content.
    /// </summary>
    public class ConfigListReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "config.list.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            // The null check lets a caller omit MSGID by setting the field to null.
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Any attribute other than MSGID is ignored, including misspelled or differently cased
            // names such as msgid.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv


/* *******  file: ConfigUpdate.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Wraps a form.data.type child. m_FormDataType points to the last one parsed, while m_Children
    /// keeps every one of them for printing.
    /// </summary>
    public class ConfigUpdate : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Null until createFormDataType(true) runs, for example when the input has no
        /// form.data.type element.
        /// </summary>
        public FormDataType m_FormDataType;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "config.update";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Must be read before MoveToNextAttribute moves the reader off the element node, or an
            // empty element would enter the read loop.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
            if (!isEmpty)
            {
                // Ends at the first EndElement, so an element with another name that has content
                // of its own would end this loop at that element's end tag.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("form.data.type"))
                    {
                        // Hands the reader, positioned on the form.data.type start tag, to the new
                        // child so that it reads its own attributes and content.
                        createFormDataType(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// Returns a new FormDataType on every call. Only with true is it kept and printed,
        /// replacing any earlier m_FormDataType reference.
        /// </summary>
        public FormDataType createFormDataType(bool bStoreChild)
        {
            FormDataType result = new FormDataType();
            if (bStoreChild)
            {
                m_FormDataType = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv



/* *******  file: SatListReq.cs ************* */
//  Get the DRALEDOR saturation list request

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute, with no child content read or written.
    /// </summary>
    public class SatListReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "sat.list.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        /// <summary>
        /// Reads attributes only and leaves any inner nodes unread.
        /// </summary>
        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // SatListReq


/* *******  file: SatListSave.cs ************* */
//   Save the DRALEDOR saturation list

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Wraps a sat.entry.list child. Parse adds every sat.entry.list it meets to m_Children, and
    /// m_SatEntryList points to the last.
    /// </summary>
    public class SatListSave : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Null until createSatEntryList(true) runs.
        /// </summary>
        public SatEntryList m_SatEntryList;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "sat.list.save";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            // A self-closing sat.list.save yields only MSGID and leaves m_SatEntryList null.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
            if (!isEmpty)
            {
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("sat.entry.list"))
                    {
                        // The list is stored before it parses, so it is printed even if its own
                        // content turns out to be empty.
                        createSatEntryList(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// Stores and appends only when bStoreChild is true. With false, the list is returned
        /// detached and not printed.
        /// </summary>
        public SatEntryList createSatEntryList(bool bStoreChild)
        {
            SatEntryList result = new SatEntryList();
            if (bStoreChild)
            {
                m_SatEntryList = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // SatListSave


/* *******  file: PutConfigFile.cs ************* */
//   Put the DRALEDOR configuration file

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Sends an MSGID, a config.type attribute and an optional config.file child, which uses the
    /// nested ConfigFile so that its element name matches the name Parse looks for.
    /// </summary>
    public class PutConfigFile : XMLObjValue
    {
        /// <summary>
        /// This nested type gives DraledorConfigFile the element name config.file, the same name Parse
        /// matches below, so a printed message reads back into m_ConfigFile.
        /// </summary>
        public class ConfigFile : DraledorConfigFile
        {
            public override string getElementName()
            {
                return "config.file";
            }
        }

        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Created up front, so Parse can call setValue on it directly. It is written as the
        /// config.type attribute through its toString.
        /// </summary>
        public ConfigFileType m_ConfigType = new ConfigFileType();
        /// <summary>
        /// Null until createConfigFile(true) runs. It then points to the last config.file parsed.
        /// </summary>
        public ConfigFile m_ConfigFile;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "put.config.file";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            // The config.type attribute follows MSGID on the start tag. It is omitted only if
            // m_ConfigType has been set to null.
            if (m_ConfigType != null)
                output.WriteAttributeString("config.type", m_ConfigType.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Taken before the attribute loop. For <put.config.file MSGID="5" config.type="x"/> it
            // is true, so no config.file is created and m_ConfigFile stays null.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("config.type"))
                    m_ConfigType.setValue(input.Value);
            }
            // Only non-empty elements are scanned for a config.file child.
            if (!isEmpty)
            {
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("config.file"))
                    {
                        // Uses the nested ConfigFile rather than DraledorConfigFile itself, so
                        // that printing writes config.file again.
                        createConfigFile(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// When bStoreChild is true, stores and appends together. A second config.file replaces
        /// m_ConfigFile, but both remain in m_Children and both print.
        /// </summary>
        public ConfigFile createConfigFile(bool bStoreChild)
        {
            ConfigFile result = new ConfigFile();
            if (bStoreChild)
            {
                m_ConfigFile = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // PutConfigFile


/* *******  file: GetConfigFile.cs ************* */
//   Get the DRALEDOR configuration file

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Has the same MSGID and config.type attributes as put.config.file, but no config.file child;
    /// its Parse does not read content.
    /// </summary>
    public class GetConfigFile : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public ConfigFileType m_ConfigType = new ConfigFileType();

        public override String getElementName()
        {
            return "get.config.file";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            // config.type comes after MSGID on the start tag. It is skipped only when m_ConfigType
            // is null.
            if (m_ConfigType != null)
                output.WriteAttributeString("config.type", m_ConfigType.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Reads attributes only. A config.type attribute goes through ConfigFileType.setValue,
            // just as it does in put.config.file.
            bool hasContent = !input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("config.type"))
                    m_ConfigType.setValue(input.Value);
            }
        }
    } // class
} // GetConfigFile


/* *******  file: AlarmReq.cs ************* */
//   DRALEDOR alarm request

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute. Its Parse stops after the attributes.
    /// </summary>
    public class AlarmReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "alarm.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Every attribute except MSGID is passed over.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // AlarmReq


/* *******  file: SpecAlarmReq.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Names one item through the name attribute next to MSGID, and has no child elements.
    /// </summary>
    public class SpecAlarmReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public XMLObjString m_Name = new XMLObjString();

        public override String getElementName()
        {
            return "spec.alarm.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            // The name attribute is written only when m_Name is not null, and always after MSGID.
            if (m_Name != null)
                output.WriteAttributeString("name", m_Name.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Matches attribute names exactly, so Name or NAME would be ignored.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("name"))
                    m_Name.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv



/* *******  file: LayoutReq.cs ************* */
//  Get the DRALEDOR layout request

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute, with no child content.
    /// </summary>
    public class LayoutReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "layout.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Reads attributes only and leaves the reader on the last attribute.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // LayoutReq


/* *******  file: LayoutSave.cs ************* */
//   Save the DRALEDOR layout

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Wraps a layout child. m_Layout holds the last one parsed, and m_Children holds all of them
    /// in input order.
    /// </summary>
    public class LayoutSave : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Null until createLayout(true) runs, for instance when the layout.save element is empty.
        /// </summary>
        public Layout m_Layout;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "layout.save";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Read first because it reports false once the reader moves onto an attribute.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
            if (!isEmpty)
            {
                // Reads until the first end tag. Text nodes and layout elements are the only nodes
                // acted on.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("layout"))
                    {
                        // The child is stored before it parses and is given the reader at its own
                        // start tag.
                        createLayout(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// With false, the Layout is returned without being kept or printed. With true, it replaces
        /// m_Layout and is appended for printing.
        /// </summary>
        public Layout createLayout(bool bStoreChild)
        {
            Layout result = new Layout();
            if (bStoreChild)
            {
                m_Layout = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // LayoutSave


/* *******  file: AutoConfigReq.cs ************* */
//   Request the DRALEDOR auto configuration file

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute. Its Parse reads nothing past the attributes.
    /// </summary>
    public class AutoConfigReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "auto.config.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // AutoConfigReq



/* *******  file: AutoConfigSave.cs ************* */
//   Save the DRALEDOR auto configuration file

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Wraps an auto.config.file child, kept in m_AutoConfigFile and, for printing, in m_Children.
    /// </summary>
    public class AutoConfigSave : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Null until createAutoConfigFile(true) runs.
        /// </summary>
        public AutoConfigFile m_AutoConfigFile;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "auto.config.save";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            // A self-closing auto.config.save skips the child loop and leaves m_AutoConfigFile
            // null.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
            if (!isEmpty)
            {
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("auto.config.file"))
                    {
                        // Builds and registers the child before letting it parse from its start
                        // tag.
                        createAutoConfigFile(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// Each true call appends a new AutoConfigFile for printing and repoints m_AutoConfigFile
        /// to it.
        /// </summary>
        public AutoConfigFile createAutoConfigFile(bool bStoreChild)
        {
            AutoConfigFile result = new AutoConfigFile();
            if (bStoreChild)
            {
                m_AutoConfigFile = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // AutoConfigSave


/* *******  file: ConfigSetReq.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute. It has no children and reads no content.
    /// </summary>
    public class ConfigSetReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "config.set.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Any attribute other than MSGID is ignored.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv


/* *******  file: ConfigSetSave.cs ************* */
//   Save the DRALEDOR configuration set

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Wraps a config.set.file child. Its shape matches sig.config.set.save and differs only in the
    /// outer element name.
    /// </summary>
    public class ConfigSetSave : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        /// <summary>
        /// Null until createConfigSetFile(true) runs.
        /// </summary>
        public ConfigSetFile m_ConfigSetFile;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "config.set.save";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Taken while the reader is still on the element, before the attributes are visited.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
            if (!isEmpty)
            {
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("config.set.file"))
                    {
                        // Registers the ConfigSetFile before it parses, so it is printed even if
                        // its content is empty.
                        createConfigSetFile(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// With true, the new file replaces m_ConfigSetFile and is appended to m_Children, so
        /// repeated children all print.
        /// </summary>
        public ConfigSetFile createConfigSetFile(bool bStoreChild)
        {
            ConfigSetFile result = new ConfigSetFile();
            if (bStoreChild)
            {
                m_ConfigSetFile = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // ConfigSetSave


/* *******  file: SigConfigSetReq.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute, under the element name sig.config.set.req.
    /// </summary>
    public class SigConfigSetReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "sig.config.set.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Reads attributes only. Any child content is left unread.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv


/* *******  file: SigConfigSetSave.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Uses the same child element name, config.set.file, and the same ConfigSetFile type as
    /// config.set.save. Only the outer name sig.config.set.save tells the two apart.
    /// </summary>
    public class SigConfigSetSave : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public ConfigSetFile m_ConfigSetFile;

        public override bool isContainer()
        {
            return true;
        }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public override String getElementName()
        {
            return "sig.config.set.save";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            // Captured before the attribute loop moves the reader off the element node.
            bool isEmpty = input.IsEmptyElement;
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
            if (!isEmpty)
            {
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.EndElement)
                        break;
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("config.set.file"))
                    {
                        // Matched by the same config.set.file name as in ConfigSetSave, so the
                        // child is parsed the same way in both messages.
                        createConfigSetFile(true).Parse(input);
                    }  // if
                }
            }
        }

        public override void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }
        /// <summary>
        /// Stores and appends only when bStoreChild is true. A later call with true repoints
        /// m_ConfigSetFile, but earlier files stay in m_Children and still print.
        /// </summary>
        public ConfigSetFile createConfigSetFile(bool bStoreChild)
        {
            ConfigSetFile result = new ConfigSetFile();
            if (bStoreChild)
            {
                m_ConfigSetFile = result;
                AddChild(result);
            }  // if
            return result;
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv


/* *******  file: ConfigSetSelect.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Picks an entry through the name attribute next to MSGID, with no child elements.
    /// </summary>
    public class ConfigSetSelect : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();
        public XMLObjString m_Name = new XMLObjString();

        public override String getElementName()
        {
            return "config.set.select";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
            // The name attribute is written after MSGID and is omitted when m_Name is null.
            if (m_Name != null)
                output.WriteAttributeString("name", m_Name.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Only MSGID and name are recognised. Each is matched by exact, case-sensitive name.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
                else if (input.Name.Equals("name"))
                    m_Name.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv


/* *******  file: ModuleListReq.cs ************* */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Contains only the MSGID attribute. Its Parse does not read into the element.
    /// </summary>
    public class ModuleListReq : XMLObjValue
    {
        public XMLObjInteger m_MSGID = new XMLObjInteger();

        public override String getElementName()
        {
            return "module.list.req";
        }

        public override void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
            if (m_MSGID != null)
                output.WriteAttributeString("MSGID", m_MSGID.toString());
        }

        public override void Parse(XmlReader input)
        {
            bool hasContent = !input.IsEmptyElement;
            // Every attribute other than MSGID is passed over, and the reader is left on the last
            // attribute.
            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("MSGID"))
                    m_MSGID.setValue(input.Value);
            }
        }
    } // class
} // Selriren.DRALEDOR.DRALEDORRemProtSrv
