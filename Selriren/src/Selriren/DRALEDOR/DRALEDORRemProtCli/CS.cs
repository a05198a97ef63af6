/*
 * Maps a set of XML elements to objects that read themselves from an XmlReader and write
 * themselves to an XmlWriter, built on the XMLObjectCS value classes. Attribute-only classes such
 * as CmdParm or SatEntry back each attribute with a typed field that Parse fills and
 * PrintOpenTagOn writes. Container classes keep a protected m_Children list plus typed fields or
 * lists. Their create methods are the one path into both: Parse calls them with true for each
 * recognised child, and PrintChildrenOn emits m_Children in insertion order. Nested classes often
 * reuse a sibling type under another element name. CalCmdType holds a two-word value as both text
 * and enum.
 */
namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
using System;
using System.Xml;
using System.Collections.Generic;
using XMLObjectCS = XMLObjectCS;
/// <summary>
/// A string value limited to init and put. setValue(string) keeps the text in the base and mirrors
/// it into m_nValue, while MakeString goes the other way and rewrites the base text from m_nValue.
/// </summary>
public class CalCmdType : XMLObjectCS.XMLObjString {
    /// <summary>
    /// _unknown is -1, so Init and Put take 0 and 1 by implicit enum numbering. Any text other than
    /// the two exact words maps to _unknown.
    /// </summary>
    public enum Values {
        _unknown = -1,
        Init,
        Put
    };
    /// <summary>
    /// Holds the two accepted words in enum order followed by a null entry, so the array has length
    /// 3 and callers of getValueStrings must stop at or skip the null.
    /// </summary>
    protected static string[] m_strElementNames = {"init","put",null};
    protected Values m_nValue;
    /// <summary>
    /// strValue must not be null, since Equals is called on it after the base call. Matching is
    /// ordinal and case-sensitive: setValue("put") gives Put, but "Put" or " put" gives _unknown
    /// while the base still keeps the text as given.
    /// </summary>
    public override void setValue(string strValue) {
        base.setValue(strValue);
        if(strValue.Equals("init"))
            m_nValue = Values.Init;
        else if(strValue.Equals("put"))
            m_nValue = Values.Put;
        else
            m_nValue = Values._unknown;
    }
    /// <summary>
    /// Only the enum changes here; the base text is not touched until MakeString runs, so the two
    /// can differ until then.
    /// </summary>
    public void setValue(Values nValue) {
        m_nValue = nValue;
    }
    /// <summary>
    /// Returns the shared static array itself, so a caller that writes into it alters the names
    /// seen by every instance.
    /// </summary>
    public static string[] getValueStrings() {
        return m_strElementNames;
    }
    protected override void MakeString() {
        MakeString("");
    }
    /// <summary>
    /// The format argument is ignored. Init writes "init", Put writes "put" and _unknown writes an
    /// empty string, so a value parsed from "PUT" becomes empty text once MakeString runs.
    /// </summary>
    protected override void MakeString(string format) {
        switch(m_nValue) {
        case Values.Init: base.setValue("init"); break;
        case Values.Put: base.setValue("put"); break;
        default: base.setValue(""); break;
        }
    }
}
/// <summary>
/// Container whose recognised children are a sequence integer and a rawData Base64 element. It has
/// no attributes, so Parse only walks the content.
/// </summary>
public class PutFilepartType : XMLObjectCS.XMLObjValue {
    /// <summary>
    /// Each points at the most recently created stored child. A second sequence or rawData element
    /// replaces the reference, but both objects stay in m_Children and are both written out.
    /// </summary>
    public Sequence m_Sequence;
    public RawData m_RawData;
    /// <summary>
    /// Reports this type as a container; PrintChildrenOn supplies the child output.
    /// </summary>
    public override Boolean isContainer() { return true; }
    /// <summary>
    /// Adds to m_Children only and does not set m_Sequence or m_RawData, so a child added directly
    /// is printed but is not reachable through the typed fields.
    /// </summary>
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "put.filepart.type"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
    }
    /// <summary>
    /// Reads node by node until the first EndElement. Text nodes overwrite this element's own
    /// value, so with several text runs only the last survives. Child elements are matched by exact
    /// name and handed to a newly stored child to parse. Unrecognised nodes, including whitespace
    /// whose Name is empty, are skipped. A self-closing element adds no children.
    /// </summary>
    public override void Parse(XmlReader input) {
        if(!input.IsEmptyElement) {
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else if(input.Name.Equals("sequence")) { createSequence(true).Parse(input); }
                else if(input.Name.Equals("rawData")) { createRawData(true).Parse(input); }
                else {
                }
            }
        }
    }
    /// <summary>
    /// Writes children in the order they were added to m_Children, which after Parse is document
    /// order.
    /// </summary>
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    /// <summary>
    /// With bStoreChild true, the new object becomes m_Sequence and is appended to m_Children. With
    /// false it is returned detached, so it is neither kept nor printed.
    /// </summary>
    public Sequence createSequence(Boolean bStoreChild) {
        Sequence sequence = new Sequence();
        if(bStoreChild) {
            m_Sequence = sequence;
            AddChild(sequence);
        }
        return sequence;
    }
    /// <summary>
    /// Same pattern as createSequence: true stores the object in m_RawData and m_Children, and
    /// false returns it unattached.
    /// </summary>
    public RawData createRawData(Boolean bStoreChild) {
        RawData rawData = new RawData();
        if(bStoreChild) {
            m_RawData = rawData;
            AddChild(rawData);
        }
        return rawData;
    }
    /// <summary>
    /// Value handling comes from XMLObjInteger; only the element name is set here.
    /// </summary>
    public class Sequence : XMLObjectCS.XMLObjInteger {
        public override string getElementName() { return "sequence"; }
    }
    /// <summary>
    /// Value handling comes from XMLObjBase64Binary; the class only fixes the element name rawData.
    /// </summary>
    public class RawData : XMLObjectCS.XMLObjBase64Binary {
        public override string getElementName() { return "rawData"; }
    }
}
/// <summary>
/// Container holding any number of index integers. Each index element met while parsing adds one
/// entry to both m_Index and m_Children.
/// </summary>
public class IndexList : XMLObjectCS.XMLObjValue {
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "index.list"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
    }
    /// <summary>
    /// Stops at the first EndElement, turns text into this element's value and turns each index
    /// element into a stored Index. A self-closing list, or one with no index elements, leaves
    /// m_Index empty.
    /// </summary>
    public override void Parse(XmlReader input) {
        if(!input.IsEmptyElement) {
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else if(input.Name.Equals("index")) { createIndex(true).Parse(input); }
                else {
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    /// <summary>
    /// Typed view of the same Index objects that m_Children holds; both grow together only through
    /// createIndex(true).
    /// </summary>
    public List<Index> m_Index = new List<Index>();
    /// <summary>
    /// Appends rather than replaces, so three index elements give an m_Index.Count of 3 in document
    /// order. Passing false yields an Index that belongs to neither list.
    /// </summary>
    public Index createIndex(Boolean bStoreChild) {
        Index index = new Index();
        if(bStoreChild) {
            m_Index.Add(index);
            AddChild(index);
        }
        return index;
    }
    public class Index : XMLObjectCS.XMLObjInteger {
        public override string getElementName() { return "index"; }
    }
}
/// <summary>
/// Attribute-only element carrying a name and a value as strings, with no children.
/// </summary>
public class CmdParm : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "cmd.parm"; }
    /// <summary>
    /// An attribute is written whenever its field reference is non-null. Both fields are created
    /// with the object, so an attribute is left out only if a caller sets its field to null.
    /// </summary>
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
        if(m_Value != null)
            output.WriteAttributeString("value", m_Value.toString());
    }
    /// <summary>
    /// Walks every attribute in document order and copies the two known ones by exact,
    /// case-sensitive name. Other attributes are ignored, and a missing attribute leaves its field
    /// as constructed.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
            if(input.Name.Equals("value")) {
                m_Value.setValue(input.Value); continue;
            }
        }
    }
    /// <summary>
    /// Both fields are created up front, so Parse can call setValue on them without a null check.
    /// </summary>
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Value = new XMLObjectCS.XMLObjString();
}
/// <summary>
/// Attribute-only element with an integer index and string name and label.
/// </summary>
public class StatusFldType : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "status.fld.type"; }
    /// <summary>
    /// Writes index, name and label in that fixed order, each only when its field is non-null.
    /// </summary>
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Index != null)
            output.WriteAttributeString("index", m_Index.toString());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
        if(m_Label != null)
            output.WriteAttributeString("label", m_Label.toString());
    }
    /// <summary>
    /// Copies index into the XMLObjInteger field and name and label into string fields, matching
    /// names exactly. How index text that is not a number is handled rests with
    /// XMLObjInteger.setValue.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("index")) {
                m_Index.setValue(input.Value); continue;
            }
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
            if(input.Name.Equals("label")) {
                m_Label.setValue(input.Value); continue;
            }
        }
    }
    public XMLObjectCS.XMLObjInteger m_Index = new XMLObjectCS.XMLObjInteger();
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Label = new XMLObjectCS.XMLObjString();
}
/// <summary>
/// Same shape as StatusFldType without the label attribute; StatusFldReqList reuses it for its
/// fields children.
/// </summary>
public class StatusFldReqType : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "status.fld.req.type"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Index != null)
            output.WriteAttributeString("index", m_Index.toString());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
    }
    /// <summary>
    /// Reads only index and name, so a label attribute, if present, is ignored.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("index")) {
                m_Index.setValue(input.Value); continue;
            }
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
        }
    }
    public XMLObjectCS.XMLObjInteger m_Index = new XMLObjectCS.XMLObjInteger();
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
}
/// <summary>
/// List of fields elements, each parsed with StatusFldReqType's attribute rules because Fields
/// inherits from it.
/// </summary>
public class StatusFldReqList : XMLObjectCS.XMLObjValue {
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "status.fld.req.list"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
    }
    /// <summary>
    /// Each fields element yields one stored Fields object, whose Parse reads index and name from
    /// the attributes; text sets the list's own value.
    /// </summary>
    public override void Parse(XmlReader input) {
        if(!input.IsEmptyElement) {
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else if(input.Name.Equals("fields")) { createFields(true).Parse(input); }
                else {
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    /// <summary>
    /// Grows in step with m_Children through createFields(true). An empty list means no fields
    /// element was seen.
    /// </summary>
    public List<Fields> m_Fields = new List<Fields>();
    public Fields createFields(Boolean bStoreChild) {
        Fields fields = new Fields();
        if(bStoreChild) {
            m_Fields.Add(fields);
            AddChild(fields);
        }
        return fields;
    }
    /// <summary>
    /// Inherits the index and name attributes and changes only the tag, so it writes as fields
    /// rather than status.fld.req.type.
    /// </summary>
    public class Fields : StatusFldReqType {
        public override string getElementName() { return "fields"; }
    }
}
/// <summary>
/// Attribute-only pair of an integer index and a string data value; FieldDataList reuses it as
/// field.data.
/// </summary>
public class StatusFldData : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "status.fld.data"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Index != null)
            output.WriteAttributeString("index", m_Index.toString());
        if(m_Data != null)
            output.WriteAttributeString("data", m_Data.toString());
    }
    /// <summary>
    /// Copies index and data by exact name and ignores any other attribute.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("index")) {
                m_Index.setValue(input.Value); continue;
            }
            if(input.Name.Equals("data")) {
                m_Data.setValue(input.Value); continue;
            }
        }
    }
    public XMLObjectCS.XMLObjInteger m_Index = new XMLObjectCS.XMLObjInteger();
    public XMLObjectCS.XMLObjString m_Data = new XMLObjectCS.XMLObjString();
}
/// <summary>
/// Container of field.data elements; each one becomes a FieldData with index and data attributes.
/// </summary>
public class FieldDataList : XMLObjectCS.XMLObjValue {
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "field.data.list"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
    }
    /// <summary>
    /// The child match sits in the final else with continue rather than in the else-if chain. The
    /// effect is the same: a field.data element is parsed into a stored child, and anything else is
    /// skipped.
    /// </summary>
    public override void Parse(XmlReader input) {
        if(!input.IsEmptyElement) {
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else {
                    if(input.Name.Equals("field.data")) { createFieldData(true).Parse(input); continue; }
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    public List<FieldData> m_FieldData = new List<FieldData>();
    /// <summary>
    /// true appends to both m_FieldData and m_Children; false returns an unattached object.
    /// </summary>
    public FieldData createFieldData(Boolean bStoreChild) {
        FieldData fieldData = new FieldData();
        if(bStoreChild) {
            m_FieldData.Add(fieldData);
            AddChild(fieldData);
        }
        return fieldData;
    }
    /// <summary>
    /// Takes index and data from StatusFldData and only renames the tag to field.data.
    /// </summary>
    public class FieldData : StatusFldData {
        public override string getElementName() { return "field.data"; }
    }
}
/// <summary>
/// Describes one form field through nine attributes and two kinds of child element, choices and
/// documentation. FormType reuses it under the tag fields.
/// </summary>
public class FieldType : XMLObjectCS.XMLObjValue {
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Category = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Label = new XMLObjectCS.XMLObjString();
    /// <summary>
    /// The type attribute is held as InputFieldType rather than plain text, so its parsing and text
    /// form come from that class.
    /// </summary>
    public InputFieldType m_Type = new InputFieldType();
    public XMLObjectCS.XMLObjString m_Value = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Minvalue = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Maxvalue = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Group = new XMLObjectCS.XMLObjString();
    /// <summary>
    /// read.only is stored as XMLObjBoolean, so the attribute text is converted by that class.
    /// </summary>
    public XMLObjectCS.XMLObjBoolean m_ReadOnly = new XMLObjectCS.XMLObjBoolean();
    /// <summary>
    /// Holds the last documentation element parsed. Unlike m_Choices it is a single reference, and
    /// it stays null until createDocumentation(true) runs.
    /// </summary>
    public Documentation m_Documentation;
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "field.type"; }
    /// <summary>
    /// Writes the nine attributes in a fixed order, from name to read.only, each when its field
    /// reference is non-null. Since every field is constructed with the object, an object built in
    /// code writes all nine even if no value was set.
    /// </summary>
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
        if(m_Category != null)
            output.WriteAttributeString("category", m_Category.toString());
        if(m_Label != null)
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
    /// <summary>
    /// Reads attributes first, then the child content. hasContent is true when the element has
    /// content, so the child loop runs only for non-self-closing elements.
    /// </summary>
    public override void Parse(XmlReader input) {
        // hasContent must be taken before the attribute loop, because MoveToNextAttribute moves
        // the reader onto an attribute node, and IsEmptyElement no longer describes the element
        // once the reader is there.
        Boolean hasContent = !input.IsEmptyElement;
        // Each attribute is matched by exact name against the nine known ones. continue skips the
        // later checks once one matches, and unknown attributes fall through unread.
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
            if(input.Name.Equals("category")) {
                m_Category.setValue(input.Value); continue;
            }
            if(input.Name.Equals("label")) {
                m_Label.setValue(input.Value); continue;
            }
            if(input.Name.Equals("type")) {
                m_Type.setValue(input.Value); continue;
            }
            if(input.Name.Equals("value")) {
                m_Value.setValue(input.Value); continue;
            }
            if(input.Name.Equals("minvalue")) {
                m_Minvalue.setValue(input.Value); continue;
            }
            if(input.Name.Equals("maxvalue")) {
                m_Maxvalue.setValue(input.Value); continue;
            }
            if(input.Name.Equals("group")) {
                m_Group.setValue(input.Value); continue;
            }
            if(input.Name.Equals("read.only")) {
                m_ReadOnly.setValue(input.Value); continue;
            }
        }
        if(hasContent) {
            // Reading on from the attributes moves into the element's content. choices and
            // documentation are parsed into stored children, text becomes this element's own
            // value, and the first EndElement ends the field.
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else {
                    if(input.Name.Equals("choices")) { createChoices(true).Parse(input); continue; }
                    if(input.Name.Equals("documentation")) { createDocumentation(true).Parse(input); continue; }
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    /// <summary>
    /// Every choices element is kept in document order, so a field with four choices elements has
    /// an m_Choices.Count of 4; each is a plain string value.
    /// </summary>
    public List<Choices> m_Choices = new List<Choices>();
    public Choices createChoices(Boolean bStoreChild) {
        Choices choices = new Choices();
        if(bStoreChild) {
            m_Choices.Add(choices);
            AddChild(choices);
        }
        return choices;
    }
    /// <summary>
    /// A second documentation element replaces m_Documentation, but the first stays in m_Children,
    /// so both are still printed.
    /// </summary>
    public Documentation createDocumentation(Boolean bStoreChild) {
        Documentation documentation = new Documentation();
        if(bStoreChild) {
            m_Documentation = documentation;
            AddChild(documentation);
        }
        return documentation;
    }
    public class Choices : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "choices"; }
    }
    public class Documentation : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "documentation"; }
    }
}
/// <summary>
/// List of fields elements whose children are plain strings, unlike FormType, where fields carries
/// the full field.type attributes.
/// </summary>
public class FieldList : XMLObjectCS.XMLObjValue {
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "field.list"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
    }
    /// <summary>
    /// Collects each fields element into m_Fields and m_Children; text sets the list's own value.
    /// </summary>
    public override void Parse(XmlReader input) {
        if(!input.IsEmptyElement) {
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else if(input.Name.Equals("fields")) { createFields(true).Parse(input); }
                else {
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    public List<Fields> m_Fields = new List<Fields>();
    public Fields createFields(Boolean bStoreChild) {
        Fields fields = new Fields();
        if(bStoreChild) {
            m_Fields.Add(fields);
            AddChild(fields);
        }
        return fields;
    }
    public class Fields : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "fields"; }
    }
}
/// <summary>
/// Form container with single system, name, title and instructions children and any number of
/// fields children, each a full FieldType.
/// </summary>
public class FormType : XMLObjectCS.XMLObjValue {
    /// <summary>
    /// Inside FormType the name System means the nested class below, not the System namespace.
    /// </summary>
    public System m_System;
    public Name m_Name;
    public Title m_Title;
    public Instructions m_Instructions;
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "form.type"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
    }
    /// <summary>
    /// Checks the four single children in the else-if chain and fields last in the final else. Each
    /// recognised element creates and stores a child before parsing it, so a repeated title
    /// replaces m_Title while both copies remain in m_Children.
    /// </summary>
    public override void Parse(XmlReader input) {
        if(!input.IsEmptyElement) {
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else if(input.Name.Equals("system")) { createSystem(true).Parse(input); }
                else if(input.Name.Equals("name")) { createName(true).Parse(input); }
                else if(input.Name.Equals("title")) { createTitle(true).Parse(input); }
                else if(input.Name.Equals("instructions")) { createInstructions(true).Parse(input); }
                else {
                    if(input.Name.Equals("fields")) { createFields(true).Parse(input); continue; }
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    /// <summary>
    /// Holds every fields child in document order; each is a FieldType parsed with its attributes,
    /// choices and documentation.
    /// </summary>
    public List<Fields> m_Fields = new List<Fields>();
    public System createSystem(Boolean bStoreChild) {
        System system = new System();
        if(bStoreChild) {
            m_System = system;
            AddChild(system);
        }
        return system;
    }
    public Name createName(Boolean bStoreChild) {
        Name name = new Name();
        if(bStoreChild) {
            m_Name = name;
            AddChild(name);
        }
        return name;
    }
    public Title createTitle(Boolean bStoreChild) {
        Title title = new Title();
        if(bStoreChild) {
            m_Title = title;
            AddChild(title);
        }
        return title;
    }
    public Instructions createInstructions(Boolean bStoreChild) {
        Instructions instructions = new Instructions();
        if(bStoreChild) {
            m_Instructions = instructions;
            AddChild(instructions);
        }
        return instructions;
    }
    public Fields createFields(Boolean bStoreChild) {
        Fields fields = new Fields();
        if(bStoreChild) {
            m_Fields.Add(fields);
            AddChild(fields);
        }
        return fields;
    }
    public class System : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "system"; }
    }
    public class Name : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "name"; }
    }
    public class Title : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "title"; }
    }
    public class Instructions : XMLObjectCS.XMLObjString {
        public override string getElementName() { return "instructions"; }
    }
    /// <summary>
    /// Inherits all of FieldType, including its attribute parsing and children, and writes under
    /// the tag fields.
    /// </summary>
    public class Fields : FieldType {
        public override string getElementName() { return "fields"; }
    }
}
/// <summary>
/// Attribute-only name and value pair, used by FormDataType as data.
/// </summary>
public class InputDataType : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "input.data.type"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
        if(m_Value != null)
            output.WriteAttributeString("value", m_Value.toString());
    }
    /// <summary>
    /// Copies name and value by exact match and ignores anything else.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
            if(input.Name.Equals("value")) {
                m_Value.setValue(input.Value); continue;
            }
        }
    }
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Value = new XMLObjectCS.XMLObjString();
}
/// <summary>
/// Holds filled-in form values: system and name attributes plus any number of data children, each a
/// name and value pair.
/// </summary>
public class FormDataType : XMLObjectCS.XMLObjValue {
    public XMLObjectCS.XMLObjString m_System = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
    public override Boolean isContainer() { return true; }
    public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }
    public override string getElementName() { return "form.data.type"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_System != null)
            output.WriteAttributeString("system", m_System.toString());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
    }
    /// <summary>
    /// Attributes come first. The data children are read only when the element is not self-closing,
    /// because hasContent is true when there is content.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("system")) {
                m_System.setValue(input.Value); continue;
            }
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
        }
        if(hasContent) {
            // The content loop starts only after every attribute has been visited, so Read moves
            // from the attribute node to the first node inside the element.
            while(input.Read()) {
                if(input.NodeType == XmlNodeType.EndElement) break;
                else if(input.NodeType == XmlNodeType.Text) setValue(input.Value);
                else {
                    if(input.Name.Equals("data")) { createData(true).Parse(input); continue; }
                }
            }
        }
    }
    public override void PrintChildrenOn(XmlWriter output) {
        foreach(XMLObjectCS.XMLObjValue child in m_Children) {
            child.PrintOn(output);
        }
    }
    protected List<XMLObjectCS.XMLObjValue> m_Children = new List<XMLObjectCS.XMLObjValue>();
    public List<Data> m_Data = new List<Data>();
    /// <summary>
    /// Appends to m_Data and m_Children when bStoreChild is true, so after parsing three data
    /// elements both lists hold the same three objects in order.
    /// </summary>
    public Data createData(Boolean bStoreChild) {
        Data data = new Data();
        if(bStoreChild) {
            m_Data.Add(data);
            AddChild(data);
        }
        return data;
    }
    /// <summary>
    /// Reuses InputDataType's name and value attributes under the tag data.
    /// </summary>
    public class Data : InputDataType {
        public override string getElementName() { return "data"; }
    }
}
/// <summary>
/// Attribute-only element with system and menu.title strings and no children.
/// </summary>
public class CalibrationDefType : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "calibration.def.type"; }
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_System != null)
            output.WriteAttributeString("system", m_System.toString());
        if(m_MenuTitle != null)
            output.WriteAttributeString("menu.title", m_MenuTitle.toString());
    }
    /// <summary>
    /// Matches system and menu.title exactly; the dot in menu.title is part of the attribute name.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("system")) {
                m_System.setValue(input.Value); continue;
            }
            if(input.Name.Equals("menu.title")) {
                m_MenuTitle.setValue(input.Value); continue;
            }
        }
    }
    public XMLObjectCS.XMLObjString m_System = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_MenuTitle = new XMLObjectCS.XMLObjString();
}
/// <summary>
/// Attribute-only record with nine attributes. use, id and user are integer-backed, and the rest,
/// including tleline1 and tleline2, are kept as strings.
/// </summary>
public class SatEntry : XMLObjectCS.XMLObjValue {
    public override string getElementName() { return "sat.entry"; }
    /// <summary>
    /// Attribute order on output is fixed, from use to user, whatever order they were read in.
    /// Every field is constructed with the object, so all nine are written unless a field is set to
    /// null.
    /// </summary>
    public override void PrintOpenTagOn(XmlWriter output) {
        output.WriteStartElement(getElementName());
        if(m_Use != null)
            output.WriteAttributeString("use", m_Use.toString());
        if(m_Id != null)
            output.WriteAttributeString("id", m_Id.toString());
        if(m_Name != null)
            output.WriteAttributeString("name", m_Name.toString());
        if(m_Position != null)
            output.WriteAttributeString("position", m_Position.toString());
        if(m_Pol != null)
            output.WriteAttributeString("pol", m_Pol.toString());
        if(m_Inclination != null)
            output.WriteAttributeString("inclination", m_Inclination.toString());
        if(m_Tleline1 != null)
            output.WriteAttributeString("tleline1", m_Tleline1.toString());
        if(m_Tleline2 != null)
            output.WriteAttributeString("tleline2", m_Tleline2.toString());
        if(m_User != null)
            output.WriteAttributeString("user", m_User.toString());
    }
    /// <summary>
    /// Each of the nine names is tested in turn, and continue stops at the first match. position,
    /// pol and inclination stay as raw strings, so any numeric meaning is left to the caller.
    /// </summary>
    public override void Parse(XmlReader input) {
        Boolean hasContent = !input.IsEmptyElement;
        while(input.MoveToNextAttribute()) {
            if(input.Name.Equals("use")) {
                m_Use.setValue(input.Value); continue;
            }
            if(input.Name.Equals("id")) {
                m_Id.setValue(input.Value); continue;
            }
            if(input.Name.Equals("name")) {
                m_Name.setValue(input.Value); continue;
            }
            if(input.Name.Equals("position")) {
                m_Position.setValue(input.Value); continue;
            }
            if(input.Name.Equals("pol")) {
                m_Pol.setValue(input.Value); continue;
            }
            if(input.Name.Equals("inclination")) {
                m_Inclination.setValue(input.Value); continue;
            }
            if(input.Name.Equals("tleline1")) {
                m_Tleline1.setValue(input.Value); continue;
            }
            if(input.Name.Equals("tleline2")) {
                m_Tleline2.setValue(input.Value); continue;
            }
            if(input.Name.Equals("user")) {
                m_User.setValue(input.Value); continue;
            }
        }
    }
    /// <summary>
    /// The three integer fields convert their text through XMLObjInteger.setValue; the other six
    /// are strings.
    /// </summary>
    public XMLObjectCS.XMLObjInteger m_Use = new XMLObjectCS.XMLObjInteger();
    public XMLObjectCS.XMLObjInteger m_Id = new XMLObjectCS.XMLObjInteger();
    public XMLObjectCS.XMLObjString m_Name = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Position = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Pol = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Inclination = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Tleline1 = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjString m_Tleline2 = new XMLObjectCS.XMLObjString();
    public XMLObjectCS.XMLObjInteger m_User = new XMLObjectCS.XMLObjInteger();
}
} // namespace Selriren.DRALEDOR.DRALEDORRemProtCli
