/*
 * Maps protocol response elements to objects that can read themselves from an XmlReader and write
 * themselves back to an XmlWriter. Every class reads attributes by name into typed value fields,
 * writing them back in declaration order. The container classes also keep one named child element:
 * when their Parse meets that element name, it calls the matching create method with true, which
 * records the child in both a typed field and the ordered m_Children list, then hands the reader
 * to the child's Parse. PrintChildrenOn later writes m_Children in that same order. The
 * attribute-only classes read no content at all.
 */
namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using XMLObjectCS;

	//
	// The sat.list.resp object type.
	//
	public class SatListResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public SatEntryList m_SatEntryList;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		/// <summary>
		/// Appends without checking for duplicates. The order of calls is the order in which
		/// PrintChildrenOn writes the children.
		/// </summary>
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "sat.list.resp"; }
		
		/// <summary>
		/// Writes the start tag and its attributes and leaves the element open. Nothing in this
		/// method writes the end tag.
		/// </summary>
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			// The attribute fields are public and can be replaced with null. When one is null, its
			// attribute is left out instead of causing an exception.
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Expects the reader to be positioned on this element's start tag when called.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			// hasContent is captured before this loop because, once the reader moves onto an
			// attribute, IsEmptyElement reports false. Without that, <sat.list.resp MSGID="3"/>
			// would be treated as having content, and the Read loop would run past this element.
			while (input.MoveToNextAttribute()) {
				// The name match is ordinal and case-sensitive, so an attribute named msgid is
				// ignored, as is any unknown attribute.
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				// Read leaves the attribute and moves into the content. The loop also ends quietly
				// if Read returns false at end of input.
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					// Child Parse methods of this same pattern return with the reader on the
					// child's own end tag. The next Read here then steps past it, so this loop
					// stops at this element's end tag.
					if (input.NodeType == XmlNodeType.Text) {
						// Text content goes to this object's own value. If text appears on both
						// sides of a child element, setValue is called once for each text node.
						this.setValue(input.Value);
					}  else if (input.Name.Equals("sat.entry.list")) {
						// The child is created and stored before its Parse runs, so it stays
						// attached even if parsing it fails partway. Whitespace and elements with
						// other names fall through and are skipped.
						this.createSatEntryList(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			// Writes children in the order they were added, which is their order in the parsed
			// input.
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public SatEntryList createSatEntryList(bool bStoreChild)
		{
			// Always builds a fresh object and never reuses the one already held in
			// m_SatEntryList.
			SatEntryList newSatEntryList = new SatEntryList();
			// With true, a second sat.entry.list replaces the field reference but is also
			// appended, so both copies print. With false, the object is returned detached and is
			// neither stored nor printed.
			if (bStoreChild) {
				m_SatEntryList = newSatEntryList;
				this.AddChild(newSatEntryList);
			}
			return newSatEntryList;
		}
		
	}

	//
	// The config.file.resp object type.
	//
	public class ConfigFileResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public ConfigFile m_ConfigFile;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		/// <summary>
		/// config.type is read and written through ConfigFileType rather than a plain string or
		/// integer field.
		/// </summary>
		public ConfigFileType m_ConfigType = new ConfigFileType();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "config.file.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			// Attributes are written as MSGID first, then config.type, following declaration
			// order.
			if (m_ConfigType != null) output.WriteAttributeString("config.type",m_ConfigType.toString());
		}

		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			// Same parse pattern as SatListResp. The empty-tag flag is taken before the attribute
			// walk for the same reason.
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("config.type")) m_ConfigType.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("config.file")) {
						// Only config.file starts a child here, and its parsing is delegated to
						// the nested ConfigFile class.
						this.createConfigFile(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public ConfigFile createConfigFile(bool bStoreChild)
		{
			// Parsing a second config.file leaves m_ConfigFile pointing at the newest one, while
			// m_Children keeps both.
			ConfigFile newConfigFile = new ConfigFile();
			if (bStoreChild) {
				m_ConfigFile = newConfigFile;
				this.AddChild(newConfigFile);
			}
			return newConfigFile;
		}

		//
		// The config.file element carried by a config.file.resp.
		//
		public class ConfigFile : DraledorConfigFile {
			/// <summary>
			/// The override makes this subclass write and match config.file, while the rest of the
			/// body comes from DraledorConfigFile.
			/// </summary>
			public override String getElementName() { return "config.file"; }
		}
		
	}

	//
	// The alarm.resp object type.
	//

	public class AlarmResp : XMLObjValue {


		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		/// <summary>
		/// This class has no child list, so only these attribute values survive a parse and print.
		/// </summary>
		public XMLObjString m_Name = new XMLObjString();
		public XMLObjString m_State = new XMLObjString();

		// Print methods
		public override String getElementName() { return "alarm.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			if (m_Name != null) output.WriteAttributeString("name",m_Name.toString());
			if (m_State != null) output.WriteAttributeString("state",m_State.toString());
		}

		/// <summary>
		/// Only attributes are consumed. There is no hasContent check and no Read loop, so text or
		/// child elements inside alarm.resp are not read here, and the reader is left on the last
		/// attribute, or on the element itself if it has none.
		/// </summary>
		public override void Parse(XmlReader input) { 
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("name")) m_Name.setValue(input.Value);
				else if (input.Name.Equals("state")) m_State.setValue(input.Value);
			}
		}

	}


	//
	// The spec.alarm.resp object type.
	//

	public class SpecAlarmResp : XMLObjValue {


		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		/// <summary>
		/// Same shape as AlarmResp, but without a name attribute.
		/// </summary>
		public XMLObjString m_State = new XMLObjString();

		// Print methods
		public override String getElementName() { return "spec.alarm.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			if (m_State != null) output.WriteAttributeString("state",m_State.toString());
		}

		/// <summary>
		/// Attribute-only parse, so the reader is not advanced past the element's content.
		/// </summary>
		public override void Parse(XmlReader input) { 
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("state")) m_State.setValue(input.Value);
			}
		}

	}

	//
	// The layout.resp object type.
	//
	public class LayoutResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public Layout m_Layout;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "layout.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Same container pattern, keyed on the layout element name.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("layout")) {
						// Each layout element met adds another child. m_Layout keeps only the last
						// one.
						this.createLayout(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public Layout createLayout(bool bStoreChild)
		{
			Layout newLayout = new Layout();
			if (bStoreChild) {
				m_Layout = newLayout;
				this.AddChild(newLayout);
			}
			return newLayout;
		}
		
	}

	//
	// The auto.config.resp object type.
	//
	public class AutoConfigResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public AutoConfigFile m_AutoConfigFile;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "auto.config.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Same container pattern, keyed on auto.config.file.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("auto.config.file")) {
						this.createAutoConfigFile(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public AutoConfigFile createAutoConfigFile(bool bStoreChild)
		{
			// A detached AutoConfigFile is returned when bStoreChild is false, and only the caller
			// holds it.
			AutoConfigFile newAutoConfigFile = new AutoConfigFile();
			if (bStoreChild) {
				m_AutoConfigFile = newAutoConfigFile;
				this.AddChild(newAutoConfigFile);
			}
			return newAutoConfigFile;
		}
		
	}

	//
	// The config.set.resp object type.
	//
	public class ConfigSetResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public ConfigSetFile m_ConfigSetFile;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "config.set.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Same container pattern, keyed on config.set.file.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("config.set.file")) {
						this.createConfigSetFile(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public ConfigSetFile createConfigSetFile(bool bStoreChild)
		{
			ConfigSetFile newConfigSetFile = new ConfigSetFile();
			if (bStoreChild) {
				m_ConfigSetFile = newConfigSetFile;
				this.AddChild(newConfigSetFile);
			}
			return newConfigSetFile;
		}
		
	}

	//
	// The sig.config.set.resp object type.
	//
	public class SigConfigSetResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public ConfigSetFile m_ConfigSetFile;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "sig.config.set.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Parses exactly like ConfigSetResp, with the same child element name and child type. Only
		/// getElementName differs, so the outer tag alone decides which class is used.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("config.set.file")) {
						// The child element name is config.set.file here too, not a sig-prefixed
						// name.
						this.createConfigSetFile(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public ConfigSetFile createConfigSetFile(bool bStoreChild)
		{
			ConfigSetFile newConfigSetFile = new ConfigSetFile();
			if (bStoreChild) {
				m_ConfigSetFile = newConfigSetFile;
				this.AddChild(newConfigSetFile);
			}
			return newConfigSetFile;
		}
		
	}

	//
	// The module.list.resp object type.
	//
	public class ModuleListResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public ModuleList m_ModuleList;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "module.list.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Same container pattern, keyed on module.list.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("module.list")) {
						this.createModuleList(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public ModuleList createModuleList(bool bStoreChild)
		{
			ModuleList newModuleList = new ModuleList();
			if (bStoreChild) {
				m_ModuleList = newModuleList;
				this.AddChild(newModuleList);
			}
			return newModuleList;
		}
		
	}

	//
	// The broadcast.resp object type.
	//
	public class BroadcastResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public FieldDataList m_FieldDataList;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "broadcast.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Same container pattern. The child element name is field.data.list, even though the outer
		/// element is broadcast.resp.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("field.data.list")) {
						// Repeated field.data.list elements accumulate in m_Children, and all of
						// them are printed.
						this.createFieldDataList(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public FieldDataList createFieldDataList(bool bStoreChild)
		{
			FieldDataList newFieldDataList = new FieldDataList();
			if (bStoreChild) {
				m_FieldDataList = newFieldDataList;
				this.AddChild(newFieldDataList);
			}
			return newFieldDataList;
		}
		
	}

	//
	// The time.resp object type.
	//

	public class TimeResp : XMLObjValue {


		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		public XMLObjString m_Date = new XMLObjString();
		/// <summary>
		/// time.s is parsed through XMLObjDecimal, so its text must be in whatever form that type's
		/// setValue accepts.
		/// </summary>
		public XMLObjDecimal m_TimeS = new XMLObjDecimal();

		// Print methods
		public override String getElementName() { return "time.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			if (m_Date != null) output.WriteAttributeString("date",m_Date.toString());
			// Written after MSGID and date, following declaration order.
			if (m_TimeS != null) output.WriteAttributeString("time.s",m_TimeS.toString());
		}

		/// <summary>
		/// Attribute-only parse. Unknown attributes are skipped by falling through the else-if
		/// chain.
		/// </summary>
		public override void Parse(XmlReader input) { 
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("date")) m_Date.setValue(input.Value);
				else if (input.Name.Equals("time.s")) m_TimeS.setValue(input.Value);
			}
		}

	}

	//
	// The module.resp object type.
	//

	public class ModuleResp : XMLObjValue {


		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		public XMLObjString m_Module = new XMLObjString();
		public XMLObjString m_Name = new XMLObjString();
		/// <summary>
		/// The value attribute is kept as a string, whatever kind of data it holds.
		/// </summary>
		public XMLObjString m_Value = new XMLObjString();

		// Print methods
		public override String getElementName() { return "module.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			if (m_Module != null) output.WriteAttributeString("module",m_Module.toString());
			if (m_Name != null) output.WriteAttributeString("name",m_Name.toString());
			if (m_Value != null) output.WriteAttributeString("value",m_Value.toString());
		}

		/// <summary>
		/// Attribute-only parse with four case-sensitive names.
		/// </summary>
		public override void Parse(XmlReader input) { 
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("module")) m_Module.setValue(input.Value);
				else if (input.Name.Equals("name")) m_Name.setValue(input.Value);
				else if (input.Name.Equals("value")) m_Value.setValue(input.Value);
			}
		}

	}

	//
	// The user.list.resp object type.
	//
	public class UserListResp : XMLObjValue {

		// Child containment
		//
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>();
		
		// Child references in declaration order
		//
		public UserDataList m_UserDataList;

		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();

		// construct containment methods
		public override bool isContainer(){ return true; }
		public void AddChild(XMLObjValue child) { m_Children.Add(child); }

		// Print methods
		public override String getElementName() { return "user.list.resp"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
		}

		/// <summary>
		/// Same container pattern, keyed on user.data.list.
		/// </summary>
		public override void Parse(XmlReader input) { 
			// Flag var in case the tag was empty		
			bool hasContent = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
			}
			if (hasContent) { 										
				while (input.Read() && input.NodeType != XmlNodeType.EndElement) {
					if (input.NodeType == XmlNodeType.Text) {
						this.setValue(input.Value);
					}  else if (input.Name.Equals("user.data.list")) {
						this.createUserDataList(true).Parse(input);
					}
				}
			}
		}

		public override void PrintChildrenOn(XmlWriter output) { 
			foreach (XMLObjValue ptr in m_Children) { ptr.PrintOn(output); }
		}
		
		//
		// Child creation methods
		//
		public UserDataList createUserDataList(bool bStoreChild)
		{
			// As in the other create methods, the new list is stored before the caller parses into
			// it.
			UserDataList newUserDataList = new UserDataList();
			if (bStoreChild) {
				m_UserDataList = newUserDataList;
				this.AddChild(newUserDataList);
			}
			return newUserDataList;
		}
		
	}

	//
	// The prompt.user object type.
	//

	public class PromptUser : XMLObjValue {


		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		public XMLObjInteger m_PromptId = new XMLObjInteger();
		public XMLObjString m_Prompt = new XMLObjString();
		/// <summary>
		/// The type attribute goes through PromptInputType rather than a string.
		/// </summary>
		public PromptInputType m_Type = new PromptInputType();
		public XMLObjString m_DefValue = new XMLObjString();

		// Print methods
		public override String getElementName() { return "prompt.user"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			// prompt.id is written under the same attribute name that PromptClose uses.
			if (m_PromptId != null) output.WriteAttributeString("prompt.id",m_PromptId.toString());
			if (m_Prompt != null) output.WriteAttributeString("prompt",m_Prompt.toString());
			if (m_Type != null) output.WriteAttributeString("type",m_Type.toString());
			if (m_DefValue != null) output.WriteAttributeString("def.value",m_DefValue.toString());
		}

		/// <summary>
		/// Attribute-only parse. Any nested content of prompt.user is not read.
		/// </summary>
		public override void Parse(XmlReader input) { 
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("prompt.id")) m_PromptId.setValue(input.Value);
				else if (input.Name.Equals("prompt")) m_Prompt.setValue(input.Value);
				else if (input.Name.Equals("type")) m_Type.setValue(input.Value);
				else if (input.Name.Equals("def.value")) m_DefValue.setValue(input.Value);
			}
		}

	}

	//
	// The prompt.close object type.
	//

	public class PromptClose : XMLObjValue {


		// Attributes
		public XMLObjInteger m_MSGID = new XMLObjInteger();
		/// <summary>
		/// prompt.close carries only MSGID and prompt.id.
		/// </summary>
		public XMLObjInteger m_PromptId = new XMLObjInteger();

		// Print methods
		public override String getElementName() { return "prompt.close"; }
		
		public override void PrintOpenTagOn(XmlWriter output) { 
			output.WriteStartElement(getElementName());
			if (m_MSGID != null) output.WriteAttributeString("MSGID",m_MSGID.toString());
			if (m_PromptId != null) output.WriteAttributeString("prompt.id",m_PromptId.toString());
		}

		/// <summary>
		/// Attribute-only parse, the same as the other leaf responses.
		/// </summary>
		public override void Parse(XmlReader input) { 
			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("prompt.id")) m_PromptId.setValue(input.Value);
			}
		}

	}

}
