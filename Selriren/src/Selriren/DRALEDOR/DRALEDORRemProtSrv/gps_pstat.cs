/*
 * Defines three pairs of XML element classes. In each pair, a leaf class carries its values only
 * as attributes of the opening tag, and a list container parses repeated child elements of one
 * name into instances of a nested subclass of that leaf. Each container creates every recognised
 * child through its create method, which records the child both in a typed public list and in the
 * protected m_Children list. Printing walks only m_Children, so the parse order becomes the output
 * order.
 */
using System;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class DlItemInstance : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjString	m_DlItemName	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_DlItemPrompt	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_DlItemModule	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_DlItemEndpoint	= new XMLObjectCS.XMLObjString();

		public override string getElementName() { return "dl.item.instance"; }
		/// <summary>
		/// Writes the start tag and its attributes and leaves the element open. XmlWriter needs
		/// attributes written before any content, so all of them are emitted here.
		/// </summary>
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_DlItemName != null) {
				output.WriteAttributeString("dl.item.name", m_DlItemName.toString());
			}
			if (m_DlItemPrompt != null) {
				output.WriteAttributeString("dl.item.prompt", m_DlItemPrompt.toString());
			}
			if (m_DlItemModule != null) {
				output.WriteAttributeString("dl.item.module", m_DlItemModule.toString());
			}
			if (m_DlItemEndpoint != null) {
				output.WriteAttributeString("dl.item.endpoint", m_DlItemEndpoint.toString());
			}
		}
		/// <summary>
		/// Reads attributes only, so the reader ends on the last attribute, or stays on the element
		/// when there are none; unknown names are ignored.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("dl.item.name")) { m_DlItemName.setValue(input.Value); }
				else if (input.Name.Equals("dl.item.prompt")) { m_DlItemPrompt.setValue(input.Value); }
				else if (input.Name.Equals("dl.item.module")) { m_DlItemModule.setValue(input.Value); }
				else if (input.Name.Equals("dl.item.endpoint")) { m_DlItemEndpoint.setValue(input.Value); }

				else { }
			}
		}
	}

	public class DeviceListFile : XMLObjectCS.XMLObjValue
	{
		/// <summary>
		/// Controls output: PrintChildrenOn writes exactly these objects, in the order they were
		/// inserted.
		/// </summary>
		protected List<XMLObjectCS.XMLObjValue>	m_Children	= new List<XMLObjectCS.XMLObjValue>();
		/// <summary>
		/// Typed view of the parsed dl.list children; the same instances also sit in m_Children,
		/// but adding one here directly does not make it print.
		/// </summary>
		public List<DlList> m_DlList	= new List<DlList>();

		public override bool isContainer() { return true; }
		public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }

		public override string getElementName() { return "device.list.file"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());
		}

		public override void Parse(System.Xml.XmlReader input)
		{
			// Read before the reader moves, and checked so that an empty <device.list.file/> skips
			// the loop; calling Read there would step past the element into whatever follows it.
			bool	bChildren = !input.IsEmptyElement;

			if (bChildren) {
				// Stops at the first EndElement, which is this element's closing tag only if each
				// child's Parse consumes its own subtree; dl.list parses attributes only, so its
				// children are expected as empty elements. Whitespace nodes have an empty Name and
				// fall to the ignored branch.
				while (input.Read() && input.NodeType != System.Xml.XmlNodeType.EndElement) {
					// Text found directly inside the container goes to this object's own setValue,
					// not to a child.
					if (input.NodeType == System.Xml.XmlNodeType.Text) { setValue(input.Value); }
					else if (input.Name.Equals("dl.list")) { createDlList(true).Parse(input); }

					else { }
				}
			}
		}
		public override void PrintChildrenOn(System.Xml.XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children) {
				child.PrintOn(output);
			}
		}

		/// <summary>
		/// With bStoreChild true, the new DlList is appended to both m_DlList and m_Children, so
		/// two dl.list elements give two entries in each, in document order; with false it is
		/// returned detached and is neither listed nor printed.
		/// </summary>
		public DlList createDlList(bool bStoreChild)
		{
			DlList	result	= new DlList();
			if (bStoreChild) {
				m_DlList.Add(result);
				AddChild(result);
			}

			return result;
		}



		/// <summary>
		/// Reuses every dl.item.* attribute of DlItemInstance and changes only the element name, so
		/// the same attributes appear under dl.list.
		/// </summary>
		public class DlList : DlItemInstance
		{
			public override string getElementName() { return "dl.list"; }
		}

	}



	public class ModuleData : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjString	m_ItemA	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_ItemB	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_ItemC	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_ItemD	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_ItemE	= new XMLObjectCS.XMLObjString();

		public override string getElementName() { return "module.data"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_ItemA != null) {
				output.WriteAttributeString("item.a", m_ItemA.toString());
			}
			if (m_ItemB != null) {
				output.WriteAttributeString("item.b", m_ItemB.toString());
			}
			if (m_ItemC != null) {
				output.WriteAttributeString("item.c", m_ItemC.toString());
			}
			if (m_ItemD != null) {
				output.WriteAttributeString("item.d", m_ItemD.toString());
			}
			if (m_ItemE != null) {
				output.WriteAttributeString("item.e", m_ItemE.toString());
			}
		}
		/// <summary>
		/// Same attribute-only scheme as DlItemInstance: item.a through item.e map one-to-one onto
		/// m_ItemA through m_ItemE, and an attribute absent from the input leaves its field at
		/// whatever value it already held.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("item.a")) { m_ItemA.setValue(input.Value); }
				else if (input.Name.Equals("item.b")) { m_ItemB.setValue(input.Value); }
				else if (input.Name.Equals("item.c")) { m_ItemC.setValue(input.Value); }
				else if (input.Name.Equals("item.d")) { m_ItemD.setValue(input.Value); }
				else if (input.Name.Equals("item.e")) { m_ItemE.setValue(input.Value); }

				else { }
			}
		}
	}

	public class ModuleDataList : XMLObjectCS.XMLObjValue
	{
		protected List<XMLObjectCS.XMLObjValue>	m_Children	= new List<XMLObjectCS.XMLObjValue>();
		public List<Data> m_Data	= new List<Data>();

		public override bool isContainer() { return true; }
		public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }

		public override string getElementName() { return "module.data.list"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());
		}

		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			if (bChildren) {
				while (input.Read() && input.NodeType != System.Xml.XmlNodeType.EndElement) {
					// Only elements named data become children; other element names, comments and
					// whitespace are not stored.
					if (input.NodeType == System.Xml.XmlNodeType.Text) { setValue(input.Value); }
					else if (input.Name.Equals("data")) { createData(true).Parse(input); }

					else { }
				}
			}
		}
		public override void PrintChildrenOn(System.Xml.XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children) {
				child.PrintOn(output);
			}
		}

		/// <summary>
		/// Same contract as createDlList: storing adds the Data to m_Data and to m_Children
		/// together, which keeps both lists the same length as long as nothing else calls AddChild.
		/// </summary>
		public Data createData(bool bStoreChild)
		{
			Data	result	= new Data();
			if (bStoreChild) {
				m_Data.Add(result);
				AddChild(result);
			}

			return result;
		}

		public class Data : ModuleData
		{
			public override string getElementName() { return "data"; }
		}

	}



	public class UserData : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjString	m_Userid	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjInteger	m_Level	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjInteger	m_ActiveCount	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "user.data"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_Userid != null) {
				output.WriteAttributeString("userid", m_Userid.toString());
			}
			if (m_Level != null) {
				output.WriteAttributeString("level", m_Level.toString());
			}
			if (m_ActiveCount != null) {
				output.WriteAttributeString("active.count", m_ActiveCount.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("userid")) { m_Userid.setValue(input.Value); }
				else if (input.Name.Equals("level")) { m_Level.setValue(input.Value); }
				else if (input.Name.Equals("active.count")) { m_ActiveCount.setValue(input.Value); }

				else { }
			}
		}
	}

	public class UserDataList : XMLObjectCS.XMLObjValue
	{
		protected List<XMLObjectCS.XMLObjValue>	m_Children	= new List<XMLObjectCS.XMLObjValue>();
		public List<Users> m_Users	= new List<Users>();

		public override bool isContainer() { return true; }
		public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }

		public override string getElementName() { return "user.data.list"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());
		}

		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			if (bChildren) {
				while (input.Read() && input.NodeType != System.Xml.XmlNodeType.EndElement) {
					if (input.NodeType == System.Xml.XmlNodeType.Text) { setValue(input.Value); }
					else if (input.Name.Equals("users")) { createUsers(true).Parse(input); }

					else { }
				}
			}
		}
		public override void PrintChildrenOn(System.Xml.XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children) {
				child.PrintOn(output);
			}
		}

		/// <summary>
		/// Parse calls this with true for each users element; for example, three users elements
		/// yield m_Users.Count == 3 and three entries in m_Children.
		/// </summary>
		public Users createUsers(bool bStoreChild)
		{
			Users	result	= new Users();
			if (bStoreChild) {
				m_Users.Add(result);
				AddChild(result);
			}

			return result;
		}

		/// <summary>
		/// Written under the element name users, with the userid, level and active.count attributes
		/// inherited from UserData.
		/// </summary>
		public class Users : UserData
		{
			public override string getElementName() { return "users"; }
		}

	}

}
