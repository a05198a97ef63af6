/* 
**  ========================================================================
**
**     File Name   : "XMLClass.cs"
**
**     Description : XMLプロトコル定義クラスファイル
**                   （本ファイルは、XMLスキーマファイルから生成される）
**
**  ========================================================================
*/
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
/*---------------------------------------
**
**  class SatEntryList
**
**---------------------------------------
*/
   public class SatEntryList : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // sat.entry.list is a container for repeated items elements. Each parsed child is kept in
         // m_Children for output and also in the typed m_Items list. This returns true whatever
         // the contents, including when there are no children.
         return true;
      }
      /// <summary>
      /// Adds to the output list only. A child added here but not through createItems(true) is
      /// printed by PrintChildrenOn yet never appears in m_Items.
      /// </summary>
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         // PrintOpenTagOn calls this virtually, so subclasses that override it get their own tag
         // from the same printing code.
         return "sat.entry.list";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         // sat.entry.list has no attributes, so only the start tag is written; this method writes
         // no end tag.
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         // Taken while the reader is still on the start element. For a self-closing sat.entry.list
         // it is true and nothing below runs, so the reader stays on that element.
         bool isEmptyElem = input.IsEmptyElement;
         if (!isEmptyElem) {
            // Reads forward node by node and stops at the first EndElement it meets, leaving the
            // reader on it. If the input runs out first, Read returns false and the loop also
            // ends.
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               // Character content of the list itself goes to setValue. Whitespace between child
               // tags comes as Whitespace nodes, not Text, so it reaches the empty else branch and
               // is dropped, as are elements with any other name.
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("items")) {
                  createItems(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         // Writes children in the order they were added, which after Parse is the order they
         // appeared in the input.
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class Items : SatEntry
   **
   **---------------------------------------
   */
      public class Items : SatEntry { 
         /*virtual*/ public override string getElementName() {
            // Items inherits everything from SatEntry and changes only the tag name returned here.
            return "items";
         } 
      } /*Child class*/
      /// <summary>
      /// Always builds a new, empty Items. With bStoreChild true it goes into m_Items and
      /// m_Children, so it is reachable by type and printed. With false the caller gets a detached
      /// object that neither list holds and PrintChildrenOn will not write.
      /// </summary>
      public Items createItems(bool bStoreChild) {
         Items newChild = new Items();
         if (bStoreChild) {
            m_Items.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  SatEntryList Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Holds the same Items objects as m_Children, in the same order, when all were added through
      /// createItems(true). Adding to this public list alone does not make an item printable.
      /// </summary>
      public List<Items> m_Items = new List<Items>();
   }

/*---------------------------------------
**
**  class ConfigFileEntry
**
**---------------------------------------
*/
   public class ConfigFileEntry : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // A leaf element with no children; its data lives only in the name and value attributes.
         return "config.file.entry";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // Both fields are created non-null, so both attributes are written unless a caller has
         // set a field to null; an attribute whose field is null is left out.
         if (m_Name!=null) {
            output.WriteAttributeString("name", m_Name.toString());
         }
         if (m_Value!=null) {
            output.WriteAttributeString("value", m_Value.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Walks the attributes of the current element. name and value are stored, any other
         // attribute is ignored, and a missing attribute leaves its field unchanged. No child
         // nodes are read, so the reader ends on the last attribute and the enclosing container's
         // loop continues from there.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("name")) {
               // Stores into the existing XMLObjString object, so this needs m_Name to still be
               // non-null.
               m_Name.setValue(input.Value);
            } else if (input.Name.Equals("value")) {
               m_Value.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  ConfigFileEntry Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_Name = new XMLObjString();
      /// <summary>
      /// Paired with m_Name and written as the value attribute after name.
      /// </summary>
      public XMLObjString m_Value = new XMLObjString();
   }

/*---------------------------------------
**
**  class DraledorConfigFile
**
**---------------------------------------
*/
   public class DraledorConfigFile : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Root container of a config file. It holds config.items entries, each a ConfigFileEntry
         // with name and value attributes, and reports itself as a container even when empty.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         // Output list only; createConfigItems(true) also records the child in m_ConfigItems.
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "draledor.config.file";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         // draledor.config.file has no attributes here, so only the start tag is written.
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         // Read before anything else, so a self-closing draledor.config.file ends parsing without
         // reading past it.
         bool isEmptyElem = input.IsEmptyElement;
         if (!isEmptyElem) {
            // Example: for a root holding one self-closing config.items with name a and value 1,
            // the loop reaches config.items and parses one ConfigItems holding a and 1. The next
            // Read lands on the root's closing tag and the loop stops.
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("config.items")) {
                  createConfigItems(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         // Objects built in code print in the order createConfigItems(true) or AddChild was
         // called.
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class ConfigItems : ConfigFileEntry
   **
   **---------------------------------------
   */
      public class ConfigItems : ConfigFileEntry { 
         /*virtual*/ public override string getElementName() {
            // ConfigItems is a ConfigFileEntry under another tag. Parse and PrintOpenTagOn still
            // handle name and value, and the start tag becomes config.items because PrintOpenTagOn
            // asks getElementName.
            return "config.items";
         } 
      } /*Child class*/
      /// <summary>
      /// A stored child goes into both m_ConfigItems and m_Children; an unstored one goes into
      /// neither.
      /// </summary>
      public ConfigItems createConfigItems(bool bStoreChild) {
         ConfigItems newChild = new ConfigItems();
         if (bStoreChild) {
            m_ConfigItems.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  DraledorConfigFile Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Holds the same ConfigItems objects as m_Children when they were created through
      /// createConfigItems(true).
      /// </summary>
      public List<ConfigItems> m_ConfigItems = new List<ConfigItems>();
   }

/*---------------------------------------
**
**  class LayoutItem
**
**---------------------------------------
*/
   public class LayoutItem : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // Leaf element with name and label attributes; it is the base of both status.items and
         // command.items in Layout.
         return "layout.item";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // Both fields start non-null, so a freshly built LayoutItem writes name and label even if
         // neither was ever set.
         if (m_Name!=null) {
            output.WriteAttributeString("name", m_Name.toString());
         }
         if (m_Label!=null) {
            output.WriteAttributeString("label", m_Label.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Only attributes are read. Unknown ones are skipped and the reader is left on the last
         // attribute visited.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("name")) {
               m_Name.setValue(input.Value);
            } else if (input.Name.Equals("label")) {
               m_Label.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  LayoutItem Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_Name = new XMLObjString();
      public XMLObjString m_Label = new XMLObjString();
   }

/*---------------------------------------
**
**  class Layout
**
**---------------------------------------
*/
   public class Layout : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Container with two child kinds. Both go into the shared m_Children, so their relative
         // order survives a parse and print round trip. m_StatusItems and m_CommandItems split
         // them by kind.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "layout";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         // layout carries no attributes; only its start tag is written.
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         if (!isEmptyElem) {
            // Example: status.items a, command.items b and status.items c, in that order, give
            // m_StatusItems [a, c], m_CommandItems [b] and m_Children [a, b, c]. PrintChildrenOn
            // then writes them back as a, b, c.
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("status.items")) {
                  createStatusItems(true).Parse(input);        /* create new child, store it and parse */
               } else if (input.Name.Equals("command.items")) {
                  createCommandItems(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         // Interleaves the two kinds exactly as stored in m_Children.
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class StatusItems : LayoutItem
   **
   **---------------------------------------
   */
      public class StatusItems : LayoutItem { 
         /*virtual*/ public override string getElementName() {
            // The same LayoutItem name and label attributes, under the status.items tag.
            return "status.items";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the child to m_StatusItems and m_Children; passing false leaves both lists
      /// untouched.
      /// </summary>
      public StatusItems createStatusItems(bool bStoreChild) {
         StatusItems newChild = new StatusItems();
         if (bStoreChild) {
            m_StatusItems.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  class CommandItems : LayoutItem
   **
   **---------------------------------------
   */
      public class CommandItems : LayoutItem { 
         /*virtual*/ public override string getElementName() {
            // The same LayoutItem attributes, under the command.items tag.
            return "command.items";
         } 
      } /*Child class*/
      /// <summary>
      /// Same storing rule as createStatusItems, but into m_CommandItems.
      /// </summary>
      public CommandItems createCommandItems(bool bStoreChild) {
         CommandItems newChild = new CommandItems();
         if (bStoreChild) {
            m_CommandItems.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  Layout Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Only status.items children; the command.items children are kept apart in m_CommandItems.
      /// </summary>
      public List<StatusItems> m_StatusItems = new List<StatusItems>();
      public List<CommandItems> m_CommandItems = new List<CommandItems>();
   }

/*---------------------------------------
**
**  class AcItemPair
**
**---------------------------------------
*/
   public class AcItemPair : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // Leaf pair of two attributes, ac.item.config and ac.item.value. In AcConfigSet it is
         // reached through ac.set.pairs, which subclasses it.
         return "ac.item.pair";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // Each attribute is written only while its field is non-null, config first, then value.
         if (m_AcItemConfig!=null) {
            output.WriteAttributeString("ac.item.config", m_AcItemConfig.toString());
         }
         if (m_AcItemValue!=null) {
            output.WriteAttributeString("ac.item.value", m_AcItemValue.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Attributes may come in any order in the input; the output order is fixed by
         // PrintOpenTagOn.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("ac.item.config")) {
               m_AcItemConfig.setValue(input.Value);
            } else if (input.Name.Equals("ac.item.value")) {
               m_AcItemValue.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  AcItemPair Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_AcItemConfig = new XMLObjString();
      /// <summary>
      /// Written as the ac.item.value attribute.
      /// </summary>
      public XMLObjString m_AcItemValue = new XMLObjString();
   }

/*---------------------------------------
**
**  class AcConfigSet
**
**---------------------------------------
*/
   public class AcConfigSet : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Container that also has an attribute, ac.target.value, so its Parse reads attributes
         // first and then child nodes.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "ac.config.set";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // The attribute goes on the start tag, before any ac.set.pairs child is printed.
         if (m_AcTargetValue!=null) {
            output.WriteAttributeString("ac.target.value", m_AcTargetValue.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         // Must be read before MoveToNextAttribute. Once the reader sits on an attribute,
         // IsEmptyElement reports false, so a self-closing ac.config.set would otherwise be
         // treated as having content.
         bool isEmptyElem = input.IsEmptyElement;
         // Only ac.target.value is stored; other attributes are skipped.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("ac.target.value")) {
               m_AcTargetValue.setValue(input.Value);
            }
         }
         // From the last attribute, the first Read moves to the first node inside the element. The
         // loop therefore sees the content just as in the containers that have no attributes.
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("ac.set.pairs")) {
                  createAcSetPairs(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class AcSetPairs : AcItemPair
   **
   **---------------------------------------
   */
      public class AcSetPairs : AcItemPair { 
         /*virtual*/ public override string getElementName() {
            // AcSetPairs is an AcItemPair under the ac.set.pairs tag, so each pair child carries
            // ac.item.config and ac.item.value.
            return "ac.set.pairs";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the pair to m_AcSetPairs and m_Children; passing false returns it unattached.
      /// </summary>
      public AcSetPairs createAcSetPairs(bool bStoreChild) {
         AcSetPairs newChild = new AcSetPairs();
         if (bStoreChild) {
            m_AcSetPairs.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  AcConfigSet Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Written as the ac.target.value attribute of the start tag.
      /// </summary>
      public XMLObjString m_AcTargetValue = new XMLObjString();
      /// <summary>
      /// Typed view of the ac.set.pairs children that m_Children also holds.
      /// </summary>
      public List<AcSetPairs> m_AcSetPairs = new List<AcSetPairs>();
   }

/*---------------------------------------
**
**  class AcTargetSet
**
**---------------------------------------
*/
   public class AcTargetSet : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Container with the ac.target.name attribute and ac.config.sets children. Each child is
         // itself an AcConfigSet, so parsing goes one level further into ac.set.pairs.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "ac.target.set";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         if (m_AcTargetName!=null) {
            output.WriteAttributeString("ac.target.name", m_AcTargetName.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         // Taken on the start element. For a self-closing ac.target.set with ac.target.name t it
         // is true, so after t is stored the method returns without reading further.
         bool isEmptyElem = input.IsEmptyElement;
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("ac.target.name")) {
               m_AcTargetName.setValue(input.Value);
            }
         }
         // Content is read only for a non-empty element, after the name attribute has been taken.
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("ac.config.sets")) {
                  createAcConfigSets(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         // Each AcConfigSets child prints its own attribute and its own ac.set.pairs children.
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class AcConfigSets : AcConfigSet
   **
   **---------------------------------------
   */
      public class AcConfigSets : AcConfigSet { 
         /*virtual*/ public override string getElementName() {
            // AcConfigSets keeps all of AcConfigSet, including its attribute and its ac.set.pairs
            // children, and only changes the tag it writes.
            return "ac.config.sets";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the child to m_AcConfigSets and m_Children.
      /// </summary>
      public AcConfigSets createAcConfigSets(bool bStoreChild) {
         AcConfigSets newChild = new AcConfigSets();
         if (bStoreChild) {
            m_AcConfigSets.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  AcTargetSet Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Written as the ac.target.name attribute.
      /// </summary>
      public XMLObjString m_AcTargetName = new XMLObjString();
      public List<AcConfigSets> m_AcConfigSets = new List<AcConfigSets>();
   }

/*---------------------------------------
**
**  class AutoConfigFile
**
**---------------------------------------
*/
   public class AutoConfigFile : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Root of the auto config tree. Example: an auto.config.file holding an ac.sensor.based
         // with target name t, which holds an ac.config.sets with target value v, which holds a
         // self-closing ac.set.pairs with config c and value x. Parsing yields one AcSensorBased
         // named t, holding one AcConfigSets with value v, holding one AcSetPairs with c and x.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "auto.config.file";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // A self-closing auto.config.file yields an object with no children and empty typed
         // lists.
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("ac.sensor.based")) {
                  createAcSensorBased(true).Parse(input);        /* create new child, store it and parse */
               } else if (input.Name.Equals("ac.config.based")) {
                  createAcConfigBased(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         // Sensor-based and config-based children print interleaved in input order.
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class AcSensorBased : AcTargetSet
   **
   **---------------------------------------
   */
      public class AcSensorBased : AcTargetSet { 
         /*virtual*/ public override string getElementName() {
            // Sensor-based and config-based targets share AcTargetSet's attribute and children and
            // differ only in tag name. After parsing, the list an object sits in tells them apart.
            return "ac.sensor.based";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the child to m_AcSensorBased and m_Children.
      /// </summary>
      public AcSensorBased createAcSensorBased(bool bStoreChild) {
         AcSensorBased newChild = new AcSensorBased();
         if (bStoreChild) {
            m_AcSensorBased.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  class AcConfigBased : AcTargetSet
   **
   **---------------------------------------
   */
      public class AcConfigBased : AcTargetSet { 
         /*virtual*/ public override string getElementName() {
            return "ac.config.based";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the child to m_AcConfigBased and m_Children.
      /// </summary>
      public AcConfigBased createAcConfigBased(bool bStoreChild) {
         AcConfigBased newChild = new AcConfigBased();
         if (bStoreChild) {
            m_AcConfigBased.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  AutoConfigFile Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Holds only ac.sensor.based children; ac.config.based children sit in m_AcConfigBased.
      /// </summary>
      public List<AcSensorBased> m_AcSensorBased = new List<AcSensorBased>();
      public List<AcConfigBased> m_AcConfigBased = new List<AcConfigBased>();
   }

/*---------------------------------------
**
**  class ModuleInfoType
**
**---------------------------------------
*/
   public class ModuleInfoType : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // Leaf with four attributes, always written in the order file.name, mod.type, mod.ver,
         // mod.build, each only while its field is non-null.
         return "module.info.type";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         if (m_FileName!=null) {
            output.WriteAttributeString("file.name", m_FileName.toString());
         }
         if (m_ModType!=null) {
            output.WriteAttributeString("mod.type", m_ModType.toString());
         }
         if (m_ModVer!=null) {
            output.WriteAttributeString("mod.ver", m_ModVer.toString());
         }
         if (m_ModBuild!=null) {
            output.WriteAttributeString("mod.build", m_ModBuild.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Attributes are matched by exact, case-sensitive name through string Equals. An
         // attribute with different casing is ignored and leaves its field as before.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("file.name")) {
               m_FileName.setValue(input.Value);
            } else if (input.Name.Equals("mod.type")) {
               m_ModType.setValue(input.Value);
            } else if (input.Name.Equals("mod.ver")) {
               m_ModVer.setValue(input.Value);
            } else if (input.Name.Equals("mod.build")) {
               m_ModBuild.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  ModuleInfoType Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_FileName = new XMLObjString();
      public XMLObjString m_ModType = new XMLObjString();
      public XMLObjString m_ModVer = new XMLObjString();
      /// <summary>
      /// Like the other three fields, created non-null so the attribute is written by default.
      /// </summary>
      public XMLObjString m_ModBuild = new XMLObjString();
   }

/*---------------------------------------
**
**  class ModuleList
**
**---------------------------------------
*/
   public class ModuleList : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Container for repeated modules entries, each parsed as a ModuleInfoType with its four
         // attributes.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "module.list";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         // A self-closing module.list leaves m_Modules empty.
         bool isEmptyElem = input.IsEmptyElement;
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("modules")) {
                  createModules(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         // Prints modules in the order they were stored.
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class Modules : ModuleInfoType
   **
   **---------------------------------------
   */
      public class Modules : ModuleInfoType { 
         /*virtual*/ public override string getElementName() {
            // Modules is a ModuleInfoType under the modules tag, with the same four attributes.
            return "modules";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the child to m_Modules and m_Children; passing false builds one that is not
      /// printed.
      /// </summary>
      public Modules createModules(bool bStoreChild) {
         Modules newChild = new Modules();
         if (bStoreChild) {
            m_Modules.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  ModuleList Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Same objects as m_Children when built through createModules(true).
      /// </summary>
      public List<Modules> m_Modules = new List<Modules>();
   }

/*---------------------------------------
**
**  class CsItemPair
**
**---------------------------------------
*/
   public class CsItemPair : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // Leaf pair with cs.item.config and cs.item.value attributes, used through cs.pairs
         // inside ConfigSet.
         return "cs.item.pair";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // Each attribute is written only while its field is non-null.
         if (m_CsItemConfig!=null) {
            output.WriteAttributeString("cs.item.config", m_CsItemConfig.toString());
         }
         if (m_CsItemValue!=null) {
            output.WriteAttributeString("cs.item.value", m_CsItemValue.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Unknown attributes are skipped; an absent one leaves its field unchanged.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("cs.item.config")) {
               m_CsItemConfig.setValue(input.Value);
            } else if (input.Name.Equals("cs.item.value")) {
               m_CsItemValue.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  CsItemPair Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_CsItemConfig = new XMLObjString();
      /// <summary>
      /// Written as the cs.item.value attribute.
      /// </summary>
      public XMLObjString m_CsItemValue = new XMLObjString();
   }

/*---------------------------------------
**
**  class ConfigSet
**
**---------------------------------------
*/
   public class ConfigSet : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Container with the cs.name attribute and cs.pairs children. Like AcConfigSet, it reads
         // attributes before content.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "config.set";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         if (m_CsName!=null) {
            output.WriteAttributeString("cs.name", m_CsName.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         // Read before the attribute walk, because IsEmptyElement is false once the reader is on
         // an attribute.
         bool isEmptyElem = input.IsEmptyElement;
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("cs.name")) {
               m_CsName.setValue(input.Value);
            }
         }
         // Example: a config.set with cs.name n holding two cs.pairs leaves m_CsName set to n and
         // puts both pairs, in order, into m_CsPairs and m_Children.
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("cs.pairs")) {
                  createCsPairs(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class CsPairs : CsItemPair
   **
   **---------------------------------------
   */
      public class CsPairs : CsItemPair { 
         /*virtual*/ public override string getElementName() {
            // CsPairs is a CsItemPair under the cs.pairs tag.
            return "cs.pairs";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the pair to m_CsPairs and m_Children.
      /// </summary>
      public CsPairs createCsPairs(bool bStoreChild) {
         CsPairs newChild = new CsPairs();
         if (bStoreChild) {
            m_CsPairs.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  ConfigSet Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Written as the cs.name attribute of the start tag.
      /// </summary>
      public XMLObjString m_CsName = new XMLObjString();
      public List<CsPairs> m_CsPairs = new List<CsPairs>();
   }

/*---------------------------------------
**
**  class ConfigSetFile
**
**---------------------------------------
*/
   public class ConfigSetFile : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Root holding cs.sets, each a full ConfigSet, so parsing goes down through cs.sets into
         // cs.pairs.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "config.set.file";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Reading into content happens only for a non-empty element; this root has no attributes
         // to read first.
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("cs.sets")) {
                  createCsSets(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class CsSets : ConfigSet
   **
   **---------------------------------------
   */
      public class CsSets : ConfigSet { 
         /*virtual*/ public override string getElementName() {
            // CsSets keeps ConfigSet's cs.name attribute and cs.pairs children and writes the
            // cs.sets tag.
            return "cs.sets";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the set to m_CsSets and m_Children.
      /// </summary>
      public CsSets createCsSets(bool bStoreChild) {
         CsSets newChild = new CsSets();
         if (bStoreChild) {
            m_CsSets.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  ConfigSetFile Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Typed view of the cs.sets children, in input order after Parse.
      /// </summary>
      public List<CsSets> m_CsSets = new List<CsSets>();
   }

/*---------------------------------------
**
**  class DlItemInstance
**
**---------------------------------------
*/
   public class DlItemInstance : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // Leaf with four attributes: dl.item.name, dl.item.prompt, dl.item.module and
         // dl.item.endpoint.
         return "dl.item.instance";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // The attributes are written in this fixed order, each only while its field is non-null.
         if (m_DlItemName!=null) {
            output.WriteAttributeString("dl.item.name", m_DlItemName.toString());
         }
         if (m_DlItemPrompt!=null) {
            output.WriteAttributeString("dl.item.prompt", m_DlItemPrompt.toString());
         }
         if (m_DlItemModule!=null) {
            output.WriteAttributeString("dl.item.module", m_DlItemModule.toString());
         }
         if (m_DlItemEndpoint!=null) {
            output.WriteAttributeString("dl.item.endpoint", m_DlItemEndpoint.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Matching is by exact attribute name; unknown attributes are skipped and absent ones
         // leave fields unchanged.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("dl.item.name")) {
               m_DlItemName.setValue(input.Value);
            } else if (input.Name.Equals("dl.item.prompt")) {
               m_DlItemPrompt.setValue(input.Value);
            } else if (input.Name.Equals("dl.item.module")) {
               m_DlItemModule.setValue(input.Value);
            } else if (input.Name.Equals("dl.item.endpoint")) {
               m_DlItemEndpoint.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  DlItemInstance Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_DlItemName = new XMLObjString();
      public XMLObjString m_DlItemPrompt = new XMLObjString();
      public XMLObjString m_DlItemModule = new XMLObjString();
      /// <summary>
      /// Written last, as the dl.item.endpoint attribute.
      /// </summary>
      public XMLObjString m_DlItemEndpoint = new XMLObjString();
   }

/*---------------------------------------
**
**  class DeviceListFile
**
**---------------------------------------
*/
   public class DeviceListFile : XMLObjValue {
      /*virtual*/ public override bool isContainer() {
         // Root holding repeated dl.list entries, each a DlItemInstance with its four attributes.
         return true;
      }
      public void AddChild(XMLObjValue child) {
         m_Children.Add(child);
      }
      /*virtual*/ public override string getElementName() {
         return "device.list.file";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // A self-closing device.list.file yields no entries.
         if (!isEmptyElem) {
            while (input.Read()) {
               if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
               }
               if (input.NodeType == XmlNodeType.Text) {
                  setValue(input.Value);
               } else if (input.Name.Equals("dl.list")) {
                  createDlList(true).Parse(input);        /* create new child, store it and parse */
               } else { }
            } /*end while*/
         }
      }
      /*virtual*/ public override void PrintChildrenOn(XmlWriter output) {
         foreach (XMLObjValue child in m_Children) {
            child.PrintOn(output);
         }
      }

   /*---------------------------------------
   **
   **  class DlList : DlItemInstance
   **
   **---------------------------------------
   */
      public class DlList : DlItemInstance { 
         /*virtual*/ public override string getElementName() {
            // DlList is a DlItemInstance under the dl.list tag.
            return "dl.list";
         } 
      } /*Child class*/
      /// <summary>
      /// Storing adds the entry to m_DlList and m_Children; passing false returns it unattached.
      /// </summary>
      public DlList createDlList(bool bStoreChild) {
         DlList newChild = new DlList();
         if (bStoreChild) {
            m_DlList.Add(newChild);
            AddChild(newChild);
         }
         return(newChild);
      }

   /*---------------------------------------
   **
   **  DeviceListFile Class  Data
   **
   **---------------------------------------
   */
      protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
      /// <summary>
      /// Same entries as m_Children when built through createDlList(true).
      /// </summary>
      public List<DlList> m_DlList = new List<DlList>();
   }

/*---------------------------------------
**
**  class ModuleData
**
**---------------------------------------
*/
   public class ModuleData : XMLObjValue {
      /*virtual*/ public override string getElementName() {
         // Leaf with five attributes, item.a through item.e. No container in this code creates it,
         // so it is built and parsed directly by its users.
         return "module.data";
      }
      /*virtual*/ public override void PrintOpenTagOn(XmlWriter output) {
         output.WriteStartElement(getElementName());
         // Attributes are written in the order a, b, c, d, e, each only while its field is
         // non-null.
         if (m_ItemA!=null) {
            output.WriteAttributeString("item.a", m_ItemA.toString());
         }
         if (m_ItemB!=null) {
            output.WriteAttributeString("item.b", m_ItemB.toString());
         }
         if (m_ItemC!=null) {
            output.WriteAttributeString("item.c", m_ItemC.toString());
         }
         if (m_ItemD!=null) {
            output.WriteAttributeString("item.d", m_ItemD.toString());
         }
         if (m_ItemE!=null) {
            output.WriteAttributeString("item.e", m_ItemE.toString());
         }
      }
      /*virtual*/ public override void Parse(XmlReader input) {
         bool isEmptyElem = input.IsEmptyElement;
         // Any input attribute outside item.a to item.e is ignored; the reader ends on the last
         // attribute.
         while (input.MoveToNextAttribute()) {
            if (input.Name.Equals("item.a")) {
               m_ItemA.setValue(input.Value);
            } else if (input.Name.Equals("item.b")) {
               m_ItemB.setValue(input.Value);
            } else if (input.Name.Equals("item.c")) {
               m_ItemC.setValue(input.Value);
            } else if (input.Name.Equals("item.d")) {
               m_ItemD.setValue(input.Value);
            } else if (input.Name.Equals("item.e")) {
               m_ItemE.setValue(input.Value);
            }
         }
      }

   /*---------------------------------------
   **
   **  ModuleData Class  Data
   **
   **---------------------------------------
   */
      public XMLObjString m_ItemA = new XMLObjString();
      public XMLObjString m_ItemB = new XMLObjString();
      public XMLObjString m_ItemC = new XMLObjString();
      public XMLObjString m_ItemD = new XMLObjString();
      /// <summary>
      /// Written as the item.e attribute.
      /// </summary>
      public XMLObjString m_ItemE = new XMLObjString();
   }

} /*namespace Selriren.DRALEDOR.DRALEDORRemProtCli {*/
