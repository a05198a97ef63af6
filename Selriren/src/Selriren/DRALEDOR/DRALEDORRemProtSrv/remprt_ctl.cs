/*
 * Maps eleven request elements onto objects, and each of them carries a MSGID attribute. The leaf
 * requests hold all their values as attributes of the opening tag. The three containers,
 * put.filepart, variable.data.req and cal.exe.req, first read their own attributes. They then walk
 * child nodes until the first end tag and pass the one child element name they recognise to a
 * create method, which stores the child in a named field and in m_Children. PrintChildrenOn later
 * writes m_Children in order after the opening tag.
 */
using System;
using System.Collections.Generic;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class Login : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjString	m_Userid	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_Password	= new XMLObjectCS.XMLObjString();

		public override string getElementName() { return "login"; }
		/// <summary>
		/// Writes MSGID, userid and password, in that order, as attributes of the open login tag;
		/// the end tag is not written here.
		/// </summary>
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Userid != null) {
				output.WriteAttributeString("userid", m_Userid.toString());
			}
			if (m_Password != null) {
				output.WriteAttributeString("password", m_Password.toString());
			}
		}
		/// <summary>
		/// Parses attributes only, and the match is case-sensitive, so an attribute spelled msgid
		/// is ignored and m_MSGID is left unchanged.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("userid")) { m_Userid.setValue(input.Value); }
				else if (input.Name.Equals("password")) { m_Password.setValue(input.Value); }

				else { }
			}
		}
	}

	public class EditLogin : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjString	m_Userid	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjString	m_Password	= new XMLObjectCS.XMLObjString();
		/// <summary>
		/// level is the one field EditLogin adds over Login; it is written last and parsed like the
		/// others.
		/// </summary>
		public XMLObjectCS.XMLObjInteger	m_Level	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "edit.login"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Userid != null) {
				output.WriteAttributeString("userid", m_Userid.toString());
			}
			if (m_Password != null) {
				output.WriteAttributeString("password", m_Password.toString());
			}
			if (m_Level != null) {
				output.WriteAttributeString("level", m_Level.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("userid")) { m_Userid.setValue(input.Value); }
				else if (input.Name.Equals("password")) { m_Password.setValue(input.Value); }
				else if (input.Name.Equals("level")) { m_Level.setValue(input.Value); }

				else { }
			}
		}
	}

	public class DeleteLogin : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjString	m_Userid	= new XMLObjectCS.XMLObjString();

		public override string getElementName() { return "delete.login"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Userid != null) {
				output.WriteAttributeString("userid", m_Userid.toString());
			}
		}
		/// <summary>
		/// Only MSGID and userid are recognised, so any other attribute sent with delete.login is
		/// skipped.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("userid")) { m_Userid.setValue(input.Value); }

				else { }
			}
		}
	}

	public class PutFilepart : XMLObjectCS.XMLObjValue
	{
		/// <summary>
		/// Sets the order in which children are printed; holds each PutFilepartType stored by
		/// createPutFilepartType, in creation order.
		/// </summary>
		protected List<XMLObjectCS.XMLObjValue>	m_Children	= new List<XMLObjectCS.XMLObjValue>();
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjString	m_Filename	= new XMLObjectCS.XMLObjString();
		public XMLObjectCS.XMLObjInteger	m_Sequence	= new XMLObjectCS.XMLObjInteger();

		/// <summary>
		/// Null until createPutFilepartType(true) runs; after that it refers to the most recently
		/// stored child, which may not be the only one.
		/// </summary>
		public PutFilepartType	m_PutFilepartType;

		public override bool isContainer() { return true; }
		public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }

		public override string getElementName() { return "put.filepart"; }
		/// <summary>
		/// Only MSGID, filename and sequence go on the tag; the put.filepart.type child is written
		/// separately by PrintChildrenOn.
		/// </summary>
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Filename != null) {
				output.WriteAttributeString("filename", m_Filename.toString());
			}
			if (m_Sequence != null) {
				output.WriteAttributeString("sequence", m_Sequence.toString());
			}
		}

		public override void Parse(System.Xml.XmlReader input)
		{
			// Captured before MoveToNextAttribute, because once the reader sits on an attribute
			// IsEmptyElement returns false whatever the element looked like; for <put.filepart
			// .../> it is false here and the child loop never runs.
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("filename")) { m_Filename.setValue(input.Value); }
				else if (input.Name.Equals("sequence")) { m_Sequence.setValue(input.Value); }

				else { }
			}

			if (bChildren) {
				// Read leaves the attributes and moves into the element's content; the loop ends
				// at the first EndElement, which is put.filepart's own closing tag only if each
				// child's Parse leaves the reader at the end of that child.
				while (input.Read() && input.NodeType != System.Xml.XmlNodeType.EndElement) {
					// A second put.filepart.type element creates a second object: both stay in
					// m_Children and are printed, while m_PutFilepartType points at the second
					// one. Text content goes to this object's own setValue.
					if (input.NodeType == System.Xml.XmlNodeType.Text) { setValue(input.Value); }
					else if (input.Name.Equals("put.filepart.type")) { createPutFilepartType(true).Parse(input); }

					else { }
				}
			}
		}
		/// <summary>
		/// Prints each stored child through its own PrintOn, in the order the children were added.
		/// </summary>
		public override void PrintChildrenOn(System.Xml.XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children) {
				child.PrintOn(output);
			}
		}

		/// <summary>
		/// Passing false returns a new PutFilepartType that m_PutFilepartType does not reference
		/// and that is not printed.
		/// </summary>
		public PutFilepartType createPutFilepartType(bool bStoreChild)
		{
			PutFilepartType	result	= new PutFilepartType();
			if (bStoreChild) {
				m_PutFilepartType = result;
				AddChild(result);
			}

			return result;
		}
	}

	public class VersionReq : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "version.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
		}
		/// <summary>
		/// MSGID is the only attribute read; every other attribute is skipped.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }

				else { }
			}
		}
	}

	public class StatusFieldsReq : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "status.fields.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }

				else { }
			}
		}
	}

	/// <summary>
	/// Same single-attribute shape as VersionReq; only the element name status.data.req sets this
	/// request apart.
	/// </summary>
	public class StatusDataReq : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "status.data.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }

				else { }
			}
		}
	}

	public class VariableFieldsReq : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "variable.fields.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
		}
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }

				else { }
			}
		}
	}

	public class VariableDataReq : XMLObjectCS.XMLObjValue
	{
		protected List<XMLObjectCS.XMLObjValue>	m_Children	= new List<XMLObjectCS.XMLObjValue>();
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjInteger	m_ChangeOnly	= new XMLObjectCS.XMLObjInteger();

		/// <summary>
		/// Stays null unless an index.list child was parsed or createIndexList(true) was called;
		/// PrintOpenTagOn never reads it.
		/// </summary>
		public IndexList	m_IndexList;

		public override bool isContainer() { return true; }
		public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }

		public override string getElementName() { return "variable.data.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_ChangeOnly != null) {
				output.WriteAttributeString("change.only", m_ChangeOnly.toString());
			}
		}

		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("change.only")) { m_ChangeOnly.setValue(input.Value); }

				else { }
			}

			// Child parsing starts only after the attribute loop, so MSGID and change.only are
			// already set before any IndexList is created.
			if (bChildren) {
				while (input.Read() && input.NodeType != System.Xml.XmlNodeType.EndElement) {
					// Only index.list becomes an object; if it appears twice, m_IndexList ends on
					// the later one while m_Children keeps both.
					if (input.NodeType == System.Xml.XmlNodeType.Text) { setValue(input.Value); }
					else if (input.Name.Equals("index.list")) { createIndexList(true).Parse(input); }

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
		/// Storing sets m_IndexList and appends to m_Children in one step, so with a single child
		/// the field and the printed output refer to the same object.
		/// </summary>
		public IndexList createIndexList(bool bStoreChild)
		{
			IndexList	result	= new IndexList();
			if (bStoreChild) {
				m_IndexList = result;
				AddChild(result);
			}

			return result;
		}
	}

	public class CalListReq : XMLObjectCS.XMLObjValue
	{
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();

		public override string getElementName() { return "cal.list.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
		}
		/// <summary>
		/// As with VersionReq, the whole request body is its MSGID attribute.
		/// </summary>
		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }

				else { }
			}
		}
	}

	public class CalExeReq : XMLObjectCS.XMLObjValue
	{
		protected List<XMLObjectCS.XMLObjValue>	m_Children	= new List<XMLObjectCS.XMLObjValue>();
		public XMLObjectCS.XMLObjInteger	m_MSGID	= new XMLObjectCS.XMLObjInteger();
		public XMLObjectCS.XMLObjString	m_Name	= new XMLObjectCS.XMLObjString();
		/// <summary>
		/// m_Cmd is a CalCmdType value object, and it is written and read as the cmd attribute
		/// through toString and setValue like the plain fields.
		/// </summary>
		public CalCmdType	m_Cmd	= new CalCmdType();

		/// <summary>
		/// Set only by createFormDataType(true), so it stays null when the request has no
		/// form.data.type child.
		/// </summary>
		public FormDataType	m_FormDataType;

		public override bool isContainer() { return true; }
		public void AddChild(XMLObjectCS.XMLObjValue child) { m_Children.Add(child); }

		public override string getElementName() { return "cal.exe.req"; }
		public override void PrintOpenTagOn(System.Xml.XmlWriter output)
		{
			output.WriteStartElement(getElementName());

			if (m_MSGID != null) {
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			}
			if (m_Name != null) {
				output.WriteAttributeString("name", m_Name.toString());
			}
			if (m_Cmd != null) {
				output.WriteAttributeString("cmd", m_Cmd.toString());
			}
		}

		public override void Parse(System.Xml.XmlReader input)
		{
			bool	bChildren = !input.IsEmptyElement;

			while (input.MoveToNextAttribute()) {
				if (input.Name.Equals("MSGID")) { m_MSGID.setValue(input.Value); }
				else if (input.Name.Equals("name")) { m_Name.setValue(input.Value); }
				else if (input.Name.Equals("cmd")) { m_Cmd.setValue(input.Value); }

				else { }
			}

			// Same child loop as the other containers: the first EndElement ends it, and only
			// form.data.type elements are kept.
			if (bChildren) {
				while (input.Read() && input.NodeType != System.Xml.XmlNodeType.EndElement) {
					if (input.NodeType == System.Xml.XmlNodeType.Text) { setValue(input.Value); }
					else if (input.Name.Equals("form.data.type")) { createFormDataType(true).Parse(input); }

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
		/// For example, a cal.exe.req that holds one empty form.data.type child ends up with
		/// m_FormDataType and the only m_Children entry being the same object, which is then
		/// printed after the cal.exe.req opening tag.
		/// </summary>
		public FormDataType createFormDataType(bool bStoreChild)
		{
			FormDataType	result	= new FormDataType();
			if (bStoreChild) {
				m_FormDataType = result;
				AddChild(result);
			}

			return result;
		}
	}
}
