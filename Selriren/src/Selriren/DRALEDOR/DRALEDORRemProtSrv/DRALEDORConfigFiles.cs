/*
 * Reads and writes a family of dot-named XML elements: sat entries, config file entries, layout
 * items, auto-config target, config and pair sets, module info, and config sets. Leaf classes such
 * as SatEntry hold only attributes, one XMLObj field per attribute. Container classes such as
 * Layout or AutoConfigFile walk their content in Parse and pass each known child element to a
 * create method, which builds the child and records it in a typed list and in m_Children; the
 * child then parses itself. Writing goes the other way: PrintOpenTagOn opens the element with its
 * attributes, and PrintChildrenOn hands every stored child to PrintOn in the order it was added.
 * Small nested classes reuse a leaf or container type under another tag, so the same attributes
 * appear under a name such as items or cs.sets.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// Attribute-only record for sat.entry. use, id and user go through XMLObjInteger and the other
    /// six through XMLObjString, and each field maps to the attribute with the matching lower-case
    /// name.
    /// </summary>
    public class SatEntry : XMLObjValue
    {
        public XMLObjInteger   m_Use           = new XMLObjInteger();
        public XMLObjInteger   m_Id            = new XMLObjInteger();
        public XMLObjString    m_Name          = new XMLObjString();
        public XMLObjString    m_Position      = new XMLObjString();
        public XMLObjString    m_Pol           = new XMLObjString();
        public XMLObjString    m_Inclination   = new XMLObjString();
        public XMLObjString    m_Tleline1      = new XMLObjString();
        public XMLObjString    m_Tleline2      = new XMLObjString();
        public XMLObjInteger   m_User          = new XMLObjInteger();

        override public string getElementName()
        {
            return "sat.entry";
        }

        /// <summary>
        /// Writes the start tag and then all nine attributes in a fixed order. Attributes have to
        /// follow WriteStartElement before any content, so nothing else may be written in between.
        /// A field a caller has set to null is left out rather than dereferenced. The element is
        /// not closed here.
        /// </summary>
        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_Use != null) output.WriteAttributeString("use", m_Use.toString());
            if (m_Id != null) output.WriteAttributeString("id", m_Id.toString());
            if (m_Name != null) output.WriteAttributeString("name", m_Name.toString());
            if (m_Position != null) output.WriteAttributeString("position", m_Position.toString());
            if (m_Pol != null) output.WriteAttributeString("pol", m_Pol.toString());
            if (m_Inclination != null) output.WriteAttributeString("inclination", m_Inclination.toString());
            if (m_Tleline1 != null) output.WriteAttributeString("tleline1", m_Tleline1.toString());
            if (m_Tleline2 != null) output.WriteAttributeString("tleline2", m_Tleline2.toString());
            if (m_User != null) output.WriteAttributeString("user", m_User.toString());
        }

        /// <summary>
        /// The reader must be on this element's start tag. Each attribute is matched by exact,
        /// case-sensitive name, so an unmatched or prefixed name is skipped. When the loop ends,
        /// the reader is on the last attribute, or on the element if there were none, so the
        /// parent's next Read continues after this start tag.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("use")) m_Use.setValue(input.Value);
                else if (input.Name.Equals("id")) m_Id.setValue(input.Value);
                else if (input.Name.Equals("name")) m_Name.setValue(input.Value);
                else if (input.Name.Equals("position")) m_Position.setValue(input.Value);
                else if (input.Name.Equals("pol")) m_Pol.setValue(input.Value);
                else if (input.Name.Equals("inclination")) m_Inclination.setValue(input.Value);
                else if (input.Name.Equals("tleline1")) m_Tleline1.setValue(input.Value);
                else if (input.Name.Equals("tleline2")) m_Tleline2.setValue(input.Value);
                else if (input.Name.Equals("user")) m_User.setValue(input.Value);
            }

        }
    }

    /// <summary>
    /// Container for sat.entry.list with no attributes of its own. Its children are items elements,
    /// kept in m_Items for typed access and in m_Children for output.
    /// </summary>
    public class SatEntryList : XMLObjValue
    {
        /// <summary>
        /// Holds every stored child in the order it was added. PrintChildrenOn writes from this
        /// list, and the typed list below holds the same objects.
        /// </summary>
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        /// <summary>
        /// Holds the same Items objects as m_Children. createItems(true) fills both lists together,
        /// so keep them in step if either is changed by hand.
        /// </summary>
        public List<Items> m_Items = new List<Items>();

        override public string getElementName()
        {
            return "sat.entry.list";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        /// <summary>
        /// On &lt;sat.entry.list/&gt; nothing more is read: with no end tag to stop at, the first
        /// Read would step out into the parent's content.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            if (bNonEmptyElement)
            {
                // Reads nodes until the first EndElement or the end of input. Text goes to
                // setValue, and each items element becomes a new Items that reads its own
                // attributes. Any other node, such as whitespace, a comment or an element with
                // another name, falls to the empty branch. Example: <sat.entry.list><items
                // id="1"/><items id="2"/></sat.entry.list> yields two Items, then stops on the
                // closing tag.
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("items")) createItems(true).Parse(input);
                    else ; //Unknown
                }
            }
        }

        /// <summary>
        /// Children are written in insertion order, which for parsed data is document order.
        /// </summary>
        override public void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }

        /// <summary>
        /// Carries exactly the attributes of SatEntry but is written under the tag items, because
        /// SatEntry's PrintOpenTagOn takes its tag from getElementName.
        /// </summary>
        public class Items : SatEntry
        {
            override public string getElementName()
            {
                return "items";
            }
        }

        /// <summary>
        /// With bStoreChild true, the new object goes into both m_Items and m_Children, so it can
        /// be found by type and is also printed. With false, it is returned detached and is neither
        /// listed nor printed. Each call creates a new object, so two calls with true add two
        /// entries.
        /// </summary>
        public Items createItems(bool bStoreChild)
        {
            Items obj = new Items();
            if (bStoreChild)
            {
                m_Items.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }

    /// <summary>
    /// Attribute-only name and value pair for config.file.entry. Both are strings, read and written
    /// just as SatEntry handles its attributes.
    /// </summary>
    public class ConfigFileEntry : XMLObjValue
    {
        public XMLObjString m_Name = new XMLObjString();
        public XMLObjString m_Value = new XMLObjString();

        override public string getElementName()
        {
            return "config.file.entry";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_Name != null) output.WriteAttributeString("name", m_Name.toString());
            if (m_Value != null) output.WriteAttributeString("value", m_Value.toString());
        }

        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("name")) m_Name.setValue(input.Value);
                else if (input.Name.Equals("value")) m_Value.setValue(input.Value);
            }
        }
    }

    /// <summary>
    /// Container for draledor.config.file whose only recognised children are config.items, each a
    /// ConfigFileEntry under another tag. It follows the same create, list and print pattern as
    /// SatEntryList.
    /// </summary>
    public class DraledorConfigFile : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        /// <summary>
        /// Holds the same objects as m_Children, typed as ConfigItems, and is filled only together
        /// with it through createConfigItems(true).
        /// </summary>
        public List<ConfigItems> m_ConfigItems = new List<ConfigItems>();

        override public string getElementName()
        {
            return "draledor.config.file";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        /// <summary>
        /// Reads nothing past the start tag of an empty element. Otherwise it loops to the first
        /// EndElement, sending config.items elements to createConfigItems(true) and text to
        /// setValue, and ignoring everything else.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("config.items")) createConfigItems(true).Parse(input);
                    else ; //Unknown
                }
            }
        }

        override public void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }

        public class ConfigItems : ConfigFileEntry
        {
            override public string getElementName()
            {
                return "config.items";
            }
        }

        /// <summary>
        /// With true, the item is stored in m_ConfigItems and m_Children. With false, it is only
        /// returned and is not printed by this container.
        /// </summary>
        public ConfigItems createConfigItems(bool bStoreChild)
        {
            ConfigItems obj = new ConfigItems();
            if (bStoreChild)
            {
                m_ConfigItems.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }

    /// <summary>
    /// Attribute-only name and label pair. It is the shared base for the status and command items
    /// of Layout.
    /// </summary>
    public class LayoutItem : XMLObjValue
    {
        public XMLObjString m_Name = new XMLObjString();
        public XMLObjString m_Label = new XMLObjString();

        override public string getElementName()
        {
            return "layout.item";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_Name != null) output.WriteAttributeString("name", m_Name.toString());
            if (m_Label != null) output.WriteAttributeString("label", m_Label.toString());
        }

        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("name")) m_Name.setValue(input.Value);
                else if (input.Name.Equals("label")) m_Label.setValue(input.Value);
            }
        }
    }

    /// <summary>
    /// Container with two child kinds. Each kind has its own typed list, while m_Children keeps
    /// both kinds interleaved in the order they were created.
    /// </summary>
    public class Layout : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        /// <summary>
        /// Together, m_StatusItems and m_CommandItems hold exactly the objects in m_Children, split
        /// by type.
        /// </summary>
        public List<StatusItems> m_StatusItems = new List<StatusItems>();
        public List<CommandItems> m_CommandItems = new List<CommandItems>();

        override public string getElementName()
        {
            return "layout";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        /// <summary>
        /// Example: &lt;layout&gt;&lt;status.items name="a"/&gt;&lt;command.items
        /// name="b"/&gt;&lt;status.items name="c"/&gt;&lt;/layout&gt; gives m_StatusItems [a, c],
        /// m_CommandItems [b] and m_Children [a, b, c], so writing the layout back keeps the
        /// original order.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("status.items")) createStatusItems(true).Parse(input);
                    else if (input.Name.Equals("command.items")) createCommandItems(true).Parse(input);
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
        /// A LayoutItem written as status.items.
        /// </summary>
        public class StatusItems : LayoutItem
        {
            override public string getElementName()
            {
                return "status.items";
            }
        }

        public StatusItems createStatusItems(bool bStoreChild)
        {
            StatusItems obj = new StatusItems();
            if (bStoreChild)
            {
                m_StatusItems.Add(obj);
                AddChild(obj);
            }
            return obj;
        }

        /// <summary>
        /// A LayoutItem written as command.items.
        /// </summary>
        public class CommandItems : LayoutItem
        {
            override public string getElementName()
            {
                return "command.items";
            }
        }

        /// <summary>
        /// Works like createStatusItems: true stores the item in m_CommandItems and m_Children,
        /// false returns it detached.
        /// </summary>
        public CommandItems createCommandItems(bool bStoreChild)
        {
            CommandItems abj = new CommandItems();
            if (bStoreChild)
            {
                m_CommandItems.Add(abj);
                AddChild(abj);
            }
            return abj;
        }
    }

    /// <summary>
    /// Attribute-only pair of ac.item.config and ac.item.value strings. It is the leaf at the
    /// bottom of the auto-config tree.
    /// </summary>
    public class AcItemPair : XMLObjValue
    {
        public XMLObjString m_AcItemConfig = new XMLObjString();
        public XMLObjString m_AcItemValue  = new XMLObjString();

        override public string getElementName()
        {
            return "ac.item.pair";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_AcItemConfig != null) output.WriteAttributeString("ac.item.config", m_AcItemConfig.toString());
            if (m_AcItemValue != null) output.WriteAttributeString("ac.item.value", m_AcItemValue.toString());
        }

        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("ac.item.config")) m_AcItemConfig.setValue(input.Value);
                else if (input.Name.Equals("ac.item.value")) m_AcItemValue.setValue(input.Value);
            }
        }
    }

    /// <summary>
    /// Carries one attribute, ac.target.value, and a list of ac.set.pairs children, so it is both a
    /// leaf-style attribute holder and a container.
    /// </summary>
    public class AcConfigSet : XMLObjValue
    {
        public XMLObjString m_AcTargetValue = new XMLObjString();

        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        /// <summary>
        /// Holds the same AcSetPairs objects as m_Children, filled together through
        /// createAcSetPairs(true).
        /// </summary>
        public List<AcSetPairs> m_AcSetPairs = new List<AcSetPairs>();

        override public string getElementName()
        {
            return "ac.config.set";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_AcTargetValue != null) output.WriteAttributeString("ac.target.value", m_AcTargetValue.toString());
        }

        /// <summary>
        /// IsEmptyElement is read before the attribute loop because, once the reader is on an
        /// attribute node, it reports false. Reading it later would send an empty &lt;ac.config.set
        /// .../&gt; into the child loop and consume the parent's content.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("ac.target.value")) m_AcTargetValue.setValue(input.Value);
            }

            // After the attribute loop, the reader is on the last attribute, and Read moves to the
            // element's first content node.
            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("ac.set.pairs")) createAcSetPairs(true).Parse(input);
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
        /// An AcItemPair written as ac.set.pairs.
        /// </summary>
        public class AcSetPairs : AcItemPair
        {
            override public string getElementName()
            {
                return "ac.set.pairs";
            }
        }

        /// <summary>
        /// With true, the pair is stored in m_AcSetPairs and m_Children. With false, it is returned
        /// without being stored or printed.
        /// </summary>
        public AcSetPairs createAcSetPairs(bool bStoreChild)
        {
            AcSetPairs obj = new AcSetPairs();
            if (bStoreChild)
            {
                m_AcSetPairs.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }

    /// <summary>
    /// Named by ac.target.name and holding ac.config.sets children, which are containers
    /// themselves. A nested Parse consumes through its own end tag, so this loop's next Read
    /// continues after that child.
    /// </summary>
    public class AcTargetSet : XMLObjValue
    {
        public XMLObjString m_AcTargetName = new XMLObjString();

        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        /// <summary>
        /// Holds the same AcConfigSets objects as m_Children, filled together through
        /// createAcConfigSets(true).
        /// </summary>
        public List<AcConfigSets> m_AcConfigSets = new List<AcConfigSets>();

        override public string getElementName()
        {
            return "ac.target.set";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_AcTargetName != null) output.WriteAttributeString("ac.target.name", m_AcTargetName.toString());
        }

        /// <summary>
        /// The attributes are read before the content, as in AcConfigSet, and IsEmptyElement is
        /// captured first for the same reason.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("ac.target.name")) m_AcTargetName.setValue(input.Value);
            }

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("ac.config.sets")) createAcConfigSets(true).Parse(input);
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
        /// An AcConfigSet, with its attribute and pair children, written under the tag
        /// ac.config.sets.
        /// </summary>
        public class AcConfigSets : AcConfigSet
        {
            override public string getElementName()
            {
                return "ac.config.sets";
            }
        }

        public AcConfigSets createAcConfigSets(bool bStoreChild)
        {
            AcConfigSets abj = new AcConfigSets();
            if (bStoreChild)
            {
                m_AcConfigSets.Add(abj);
                AddChild(abj);
            }
            return abj;
        }
    }

    /// <summary>
    /// Top container of the auto-config tree. Its two child kinds are both AcTargetSet under
    /// different tags, giving the nesting auto.config.file, then ac.sensor.based or
    /// ac.config.based, then ac.config.sets, then ac.set.pairs.
    /// </summary>
    public class AutoConfigFile : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public List<AcSensorBased> m_AcSensorBased = new List<AcSensorBased>();
        public List<AcConfigBased> m_AcConfigBased = new List<AcConfigBased>();

        override public string getElementName()
        {
            return "auto.config.file";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        /// <summary>
        /// Example: &lt;auto.config.file&gt;&lt;ac.sensor.based
        /// ac.target.name="t"&gt;&lt;ac.config.sets ac.target.value="v"&gt;&lt;ac.set.pairs
        /// ac.item.config="k"
        /// ac.item.value="x"/&gt;&lt;/ac.config.sets&gt;&lt;/ac.sensor.based&gt;&lt;/auto.config.file&gt;
        /// adds one AcSensorBased. That object holds one AcConfigSets, which in turn holds one
        /// AcSetPairs with k and x, and m_AcConfigBased stays empty.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("ac.sensor.based")) createAcSensorBased(true).Parse(input);
                    else if (input.Name.Equals("ac.config.based")) createAcConfigBased(true).Parse(input);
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
        /// An AcTargetSet written as ac.sensor.based.
        /// </summary>
        public class AcSensorBased : AcTargetSet
        {
            override public string getElementName()
            {
                return "ac.sensor.based";
            }
        }

        public AcSensorBased createAcSensorBased(bool bStoreChild)
        {
            AcSensorBased obj = new AcSensorBased();
            if (bStoreChild)
            {
                m_AcSensorBased.Add(obj);
                AddChild(obj);
            }
            return obj;
        }

        /// <summary>
        /// An AcTargetSet written as ac.config.based. It has the same shape as AcSensorBased and
        /// differs only in its tag.
        /// </summary>
        public class AcConfigBased : AcTargetSet
        {
            override public string getElementName()
            {
                return "ac.config.based";
            }
        }
        /// <summary>
        /// With true, the object is stored in m_AcConfigBased and m_Children. With false, it is
        /// returned detached.
        /// </summary>
        public AcConfigBased createAcConfigBased(bool bStoreChild)
        {
            AcConfigBased abj = new AcConfigBased();
            if (bStoreChild)
            {
                m_AcConfigBased.Add(abj);
                AddChild(abj);
            }
            return abj;
        }
    }

    /// <summary>
    /// Attribute-only record of four strings, read from and written to file.name, mod.type, mod.ver
    /// and mod.build.
    /// </summary>
    public class ModuleInfoType : XMLObjValue
    {
        public XMLObjString m_FileName         = new XMLObjString();
        public XMLObjString m_ModType          = new XMLObjString();
        public XMLObjString m_ModVer           = new XMLObjString();
        public XMLObjString m_ModBuild         = new XMLObjString();

        override public string getElementName()
        {
            return "module.info.type";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_FileName != null) output.WriteAttributeString("file.name", m_FileName.toString());
            if (m_ModType != null) output.WriteAttributeString("mod.type", m_ModType.toString());
            if (m_ModVer != null) output.WriteAttributeString("mod.ver", m_ModVer.toString());
            if (m_ModBuild != null) output.WriteAttributeString("mod.build", m_ModBuild.toString());
        }

        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("file.name")) m_FileName.setValue(input.Value);
                else if (input.Name.Equals("mod.type")) m_ModType.setValue(input.Value);
                else if (input.Name.Equals("mod.ver")) m_ModVer.setValue(input.Value);
                else if (input.Name.Equals("mod.build")) m_ModBuild.setValue(input.Value);
            }

        }
    }

    /// <summary>
    /// Container for module.list whose recognised children are modules elements, each a
    /// ModuleInfoType under another tag.
    /// </summary>
    public class ModuleList : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public List<Modules> m_Modules = new List<Modules>();

        override public string getElementName()
        {
            return "module.list";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        /// <summary>
        /// For a non-empty element, it loops to the first EndElement, sending modules elements to
        /// createModules(true) and text to setValue, and skipping other nodes.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("modules")) createModules(true).Parse(input);
                    else ; //Unknown
                }
            }
        }

        override public void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }

        public class Modules : ModuleInfoType
        {
            override public string getElementName()
            {
                return "modules";
            }
        }

        /// <summary>
        /// With true, the module is stored in m_Modules and m_Children. With false, it is only
        /// returned.
        /// </summary>
        public Modules createModules(bool bStoreChild)
        {
            Modules obj = new Modules();
            if (bStoreChild)
            {
                m_Modules.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }

    /// <summary>
    /// Attribute-only pair of cs.item.config and cs.item.value strings. It is the leaf of the
    /// config set tree.
    /// </summary>
    public class CsItemPair : XMLObjValue
    {
        public XMLObjString m_CsItemConfig = new XMLObjString();
        public XMLObjString m_CsItemValue = new XMLObjString();

        override public string getElementName()
        {
            return "cs.item.pair";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_CsItemConfig != null) output.WriteAttributeString("cs.item.config", m_CsItemConfig.toString());
            if (m_CsItemValue != null) output.WriteAttributeString("cs.item.value", m_CsItemValue.toString());
        }

        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("cs.item.config")) m_CsItemConfig.setValue(input.Value);
                else if (input.Name.Equals("cs.item.value")) m_CsItemValue.setValue(input.Value);
            }
        }
    }

    /// <summary>
    /// Named by cs.name and holding cs.pairs children.
    /// </summary>
    public class ConfigSet : XMLObjValue
    {
        public XMLObjString m_CsName = new XMLObjString();

        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        public List<CsPairs> m_CsPairs = new List<CsPairs>();

        override public string getElementName()
        {
            return "config.set";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());

            if (m_CsName != null) output.WriteAttributeString("cs.name", m_CsName.toString());
        }

        /// <summary>
        /// IsEmptyElement is captured before the attributes are read, because on an attribute node
        /// it reports false. The content is then walked only for a non-empty element.
        /// </summary>
        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            while (input.MoveToNextAttribute())
            {
                if (input.Name.Equals("cs.name")) m_CsName.setValue(input.Value);
            }

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("cs.pairs")) createCsPairs(true).Parse(input);
                    else ; //Unknown
                }
            }
        }

        override public void PrintChildrenOn(XmlWriter output)
        {
            foreach (XMLObjValue child in m_Children)
                child.PrintOn(output);
        }

        public class CsPairs : CsItemPair
        {
            override public string getElementName()
            {
                return "cs.pairs";
            }
        }

        /// <summary>
        /// With true, the pair is stored in m_CsPairs and m_Children. With false, it is returned
        /// without being printed.
        /// </summary>
        public CsPairs createCsPairs(bool bStoreChild)
        {
            CsPairs obj = new CsPairs();
            if (bStoreChild)
            {
                m_CsPairs.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }

    /// <summary>
    /// Top container of the config set tree, nesting config.set.file, then cs.sets, then cs.pairs.
    /// Each cs.sets child is a full ConfigSet whose own Parse reads its pairs.
    /// </summary>
    public class ConfigSetFile : XMLObjValue
    {
        protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

        override public bool isContainer() { return true; }

        public void AddChild(XMLObjValue child)
        {
            m_Children.Add(child);
        }

        /// <summary>
        /// Holds the same CsSets objects as m_Children, filled together through createCsSets(true).
        /// </summary>
        public List<CsSets> m_CsSets = new List<CsSets>();

        override public string getElementName()
        {
            return "config.set.file";
        }

        override public void PrintOpenTagOn(XmlWriter output)
        {
            output.WriteStartElement(getElementName());
        }

        override public void Parse(XmlReader input)
        {
            bool bNonEmptyElement = !input.IsEmptyElement;

            if (bNonEmptyElement)
            {
                while (input.Read() && input.NodeType != XmlNodeType.EndElement)
                {
                    if (input.NodeType == XmlNodeType.Text)
                        setValue(input.Value);
                    else if (input.Name.Equals("cs.sets")) createCsSets(true).Parse(input);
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
        /// A ConfigSet, with its cs.name and pairs, written under the tag cs.sets.
        /// </summary>
        public class CsSets : ConfigSet
        {
            override public string getElementName()
            {
                return "cs.sets";
            }
        }

        /// <summary>
        /// With true, the set is stored in m_CsSets and m_Children. With false, it is returned
        /// detached.
        /// </summary>
        public CsSets createCsSets(bool bStoreChild)
        {
            CsSets obj = new CsSets();
            if (bStoreChild)
            {
                m_CsSets.Add(obj);
                AddChild(obj);
            }
            return obj;
        }
    }
}
