/*
 * Maps protocol XML messages to objects and back. DRALEDORRemProt is the root container. Its Parse
 * walks the child elements and matches each name to a createX(true) factory. That factory stores
 * the new object in a typed field and in m_Children, then the object's own Parse takes over the
 * reader. Most message classes read only their attributes into XMLObj value fields.
 * RequestBroadcast and SendModuleData also accept one nested list element through the same factory
 * pattern. For writing, PrintOpenTagOn opens the element and writes its attributes, and
 * PrintChildrenOn prints m_Children in the order the children were added.
 */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using XMLObjectCS;

	/// <summary>
	/// Container for the request.broadcast element. It holds three numeric attributes and an
	/// optional nested status.fld.req.list element. That element becomes both m_StatusFldReqList
	/// and an entry in m_Children.
	/// </summary>
	public class RequestBroadcast : XMLObjValue
	{
		/// <summary>
		/// Child objects in print order. PrintChildrenOn writes exactly these, so an object held
		/// only in a typed field and never added here is not written.
		/// </summary>
		protected List<XMLObjValue>		m_Children = new List<XMLObjValue>();

		/// <summary>
		/// Attribute value objects are created up front so Parse can call setValue on them
		/// directly. PrintOpenTagOn writes an attribute for each one that is non-null.
		/// </summary>
		public XMLObjInteger				m_MSGID = new XMLObjInteger();
		public XMLObjInteger				m_Interval = new XMLObjInteger();
		public XMLObjInteger				m_ChangeOnly = new XMLObjInteger();

		/// <summary>
		/// Stays null until a status.fld.req.list element is parsed or createStatusFldReqList(true)
		/// is called. If the element appears twice, this field holds the second one while
		/// m_Children holds both, so both are printed.
		/// </summary>
		public StatusFldReqList				m_StatusFldReqList = null;

		public override bool isContainer()				{ return  true; }
		/// <summary>
		/// Appends without checking for null or duplicates. The order of AddChild calls is the
		/// order PrintChildrenOn writes the children.
		/// </summary>
		public void		AddChild(XMLObjValue child)		{ m_Children.Add(child);  }

		public override string	getElementName()		{ return "request.broadcast";  }

		/// <summary>
		/// Attributes are written right after WriteStartElement because XmlWriter accepts
		/// attributes only while the start tag is still open. Child elements from PrintChildrenOn
		/// must come after this.
		/// </summary>
		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			if (m_Interval != null)
				output.WriteAttributeString("interval", m_Interval.toString());
			if (m_ChangeOnly != null)
				output.WriteAttributeString("change.only", m_ChangeOnly.toString());
		}

		/// <summary>
		/// Expects the reader on this element's start tag. It reads the attributes first. Then, for
		/// a non-empty element, it reads nodes up to the first end tag. Text goes to this object's
		/// setValue, and a status.fld.req.list element goes to a newly created list. Unknown
		/// attribute and element names are ignored.
		/// </summary>
		public override void Parse(XmlReader input)
		{
			// Captured before moving to the attributes, because IsEmptyElement is false whenever
			// the reader sits on an attribute. For <request.broadcast MSGID="1"/> it is true, so
			// the content loop is skipped and the reader stays on the MSGID attribute.
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				// Names are compared case-sensitively, so MSGID matches but msgid is skipped.
				// Attribute order in the input does not matter.
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("interval"))
					m_Interval.setValue(input.Value);
				else if (input.Name.Equals("change.only"))
					m_ChangeOnly.setValue(input.Value);
			}
			if (hasContent)
			{
				// Read moves from the last attribute to the first node inside the element. The
				// loop ends at the first EndElement it reads, which is this element's own closing
				// tag as long as each nested Parse consumes its element through its end tag.
				while (input.Read() && ! (input.NodeType == XmlNodeType.EndElement))
				{
					// Whitespace nodes have their own node types and an empty Name, so they match
					// neither branch and are passed over.
					if (input.NodeType == XmlNodeType.Text)
						setValue(input.Value);
					else if (input.Name.Equals("status.fld.req.list"))
						createStatusFldReqList(true).Parse(input);
				};
			}
		}

		/// <summary>
		/// Prints children in insertion order. If nothing was parsed or created, the list is empty
		/// and no child elements are written.
		/// </summary>
		public override void	PrintChildrenOn(XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children)
				child.PrintOn(output);
		}

		/// <summary>
		/// With bStoreChild true, the new list replaces m_StatusFldReqList and is appended to
		/// m_Children, so it gets printed. With false, the caller gets a detached object that
		/// neither the field nor printing sees.
		/// </summary>
		public	StatusFldReqList	createStatusFldReqList(
			bool	bStoreChild)
		{
			StatusFldReqList	obj = new StatusFldReqList();
			if (bStoreChild)
			{
				m_StatusFldReqList = obj;
				AddChild(obj);
			}
			return obj;
		}

	}

	/// <summary>
	/// Message for the set.time element, read and written entirely through attributes: MSGID, two
	/// text fields and two decimal fields.
	/// </summary>
	public class SetTime : XMLObjValue
	{

		public XMLObjInteger				m_MSGID = new XMLObjInteger();
		public XMLObjString					m_Date = new XMLObjString();
		public XMLObjString					m_Time = new XMLObjString();
		/// <summary>
		/// XMLObjDecimal.setValue parses with the invariant culture. A value such as "12,5" for
		/// time.s throws during Parse after MSGID, date or time may already have been stored.
		/// </summary>
		public XMLObjDecimal				m_TimeS = new XMLObjDecimal();
		public XMLObjDecimal				m_DraledorTimeS = new XMLObjDecimal();

		public override string	getElementName()		{ return "set.time";  }

		/// <summary>
		/// Writes the five attributes in a fixed order: MSGID, date, time, time.s, draledor.time.s.
		/// Each value comes from its own field's toString.
		/// </summary>
		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			if (m_Date != null)
				output.WriteAttributeString("date", m_Date.toString());
			if (m_Time != null)
				output.WriteAttributeString("time", m_Time.toString());
			if (m_TimeS != null)
				output.WriteAttributeString("time.s", m_TimeS.toString());
			if (m_DraledorTimeS != null)
				output.WriteAttributeString("draledor.time.s", m_DraledorTimeS.toString());
		}

		/// <summary>
		/// Reads attributes only; hasContent is computed but child content is never read, so any text
		/// or nested elements are left for the caller's reader loop.
		/// </summary>
		public override void Parse(XmlReader input)
		{
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("date"))
					m_Date.setValue(input.Value);
				else if (input.Name.Equals("time"))
					m_Time.setValue(input.Value);
				else if (input.Name.Equals("time.s"))
					m_TimeS.setValue(input.Value);
				else if (input.Name.Equals("draledor.time.s"))
					m_DraledorTimeS.setValue(input.Value);
			}
		}

	}

	/// <summary>
	/// Message for the "echo.time" element; the same attributes as set.time without draledor.time.s.
	/// </summary>
	public class EchoTime : XMLObjValue
	{

		public XMLObjInteger				m_MSGID = new XMLObjInteger();
		public XMLObjString					m_Date = new XMLObjString();
		public XMLObjString					m_Time = new XMLObjString();
		/// <summary>
		/// Decimal field: a malformed time.s value makes Parse throw partway through the attribute
		/// loop.
		/// </summary>
		public XMLObjDecimal				m_TimeS = new XMLObjDecimal();

		public override string	getElementName()		{ return "echo.time";  }

		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			if (m_Date != null)
				output.WriteAttributeString("date", m_Date.toString());
			if (m_Time != null)
				output.WriteAttributeString("time", m_Time.toString());
			if (m_TimeS != null)
				output.WriteAttributeString("time.s", m_TimeS.toString());
		}

		/// <summary>
		/// Only the four listed attributes are read. A draledor.time.s attribute on an echo.time
		/// element matches no branch and is dropped.
		/// </summary>
		public override void Parse(XmlReader input)
		{
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("date"))
					m_Date.setValue(input.Value);
				else if (input.Name.Equals("time"))
					m_Time.setValue(input.Value);
				else if (input.Name.Equals("time.s"))
					m_TimeS.setValue(input.Value);
			}
		}

	}

	/// <summary>
	/// Container for the send.module.data element. It holds MSGID, a module name and four param
	/// attributes, plus an optional nested module.data.list that is parsed through
	/// createModuleDataList(true).
	/// </summary>
	public class SendModuleData : XMLObjValue
	{
		protected List<XMLObjValue>		m_Children = new List<XMLObjValue>();

		public XMLObjInteger				m_MSGID = new XMLObjInteger();
		/// <summary>
		/// All five text attributes are written even when never set, because each field is created
		/// non-null here.
		/// </summary>
		public XMLObjString					m_Module = new XMLObjString();
		public XMLObjString					m_ParamA = new XMLObjString();
		public XMLObjString					m_ParamB = new XMLObjString();
		public XMLObjString					m_ParamC = new XMLObjString();
		public XMLObjString					m_ParamD = new XMLObjString();

		/// <summary>
		/// Null until a module.data.list element is parsed or createModuleDataList(true) runs. A
		/// second such element replaces this reference, while m_Children keeps both.
		/// </summary>
		public ModuleDataList				m_ModuleDataList = null;

		public override bool isContainer()				{ return  true; }
		public void		AddChild(XMLObjValue child)		{ m_Children.Add(child);  }

		public override string	getElementName()		{ return "send.module.data";  }

		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			if (m_Module != null)
				output.WriteAttributeString("module", m_Module.toString());
			if (m_ParamA != null)
				output.WriteAttributeString("param.a", m_ParamA.toString());
			if (m_ParamB != null)
				output.WriteAttributeString("param.b", m_ParamB.toString());
			if (m_ParamC != null)
				output.WriteAttributeString("param.c", m_ParamC.toString());
			if (m_ParamD != null)
				output.WriteAttributeString("param.d", m_ParamD.toString());
		}

		/// <summary>
		/// Follows the same two-phase read as RequestBroadcast: attributes first, then child nodes
		/// up to the first end tag. The only element name recognised inside is module.data.list.
		/// </summary>
		public override void Parse(XmlReader input)
		{
			// Read before the attribute walk, since IsEmptyElement reports false once the reader
			// is on an attribute.
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("module"))
					m_Module.setValue(input.Value);
				else if (input.Name.Equals("param.a"))
					m_ParamA.setValue(input.Value);
				else if (input.Name.Equals("param.b"))
					m_ParamB.setValue(input.Value);
				else if (input.Name.Equals("param.c"))
					m_ParamC.setValue(input.Value);
				else if (input.Name.Equals("param.d"))
					m_ParamD.setValue(input.Value);
			}
			if (hasContent)
			{
				// After the nested list's Parse returns, this loop carries on from wherever that
				// Parse left the reader.
				while (input.Read() && ! (input.NodeType == XmlNodeType.EndElement))
				{
					if (input.NodeType == XmlNodeType.Text)
						setValue(input.Value);
					else if (input.Name.Equals("module.data.list"))
						createModuleDataList(true).Parse(input);
				};
			}
		}

		public override void	PrintChildrenOn(XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children)
				child.PrintOn(output);
		}

		/// <summary>
		/// With true, the list is stored and appended for printing. With false, it is returned
		/// unattached and never printed by this object.
		/// </summary>
		public	ModuleDataList	createModuleDataList(
			bool	bStoreChild)
		{
			ModuleDataList	obj = new ModuleDataList();
			if (bStoreChild)
			{
				m_ModuleDataList = obj;
				AddChild(obj);
			}
			return obj;
		}

	}

	/// <summary>
	/// Message for user.list.req carrying only MSGID. Any content inside the element is not read
	/// here and is left to the caller's loop.
	/// </summary>
	public class UserListReq : XMLObjValue
	{

		public XMLObjInteger				m_MSGID = new XMLObjInteger();

		public override string	getElementName()		{ return "user.list.req";  }

		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
		}

		public override void Parse(XmlReader input)
		{
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
			}
		}

	}

	/// <summary>
	/// Message for set.version carrying MSGID and a version string, both read from and written as
	/// attributes.
	/// </summary>
	public class SetVersion : XMLObjValue
	{

		public XMLObjInteger				m_MSGID = new XMLObjInteger();
		public XMLObjString					m_Version = new XMLObjString();

		public override string	getElementName()		{ return "set.version";  }

		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			if (m_Version != null)
				output.WriteAttributeString("version", m_Version.toString());
		}

		public override void Parse(XmlReader input)
		{
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("version"))
					m_Version.setValue(input.Value);
			}
		}

	}

	/// <summary>
	/// Message for prompt.resp. It carries MSGID, a numeric prompt.id, a type held in a
	/// PromptRespType, and a string value, all as attributes.
	/// </summary>
	public class PromptResp : XMLObjValue
	{

		public XMLObjInteger				m_MSGID = new XMLObjInteger();
		public XMLObjInteger				m_PromptId = new XMLObjInteger();
		public PromptRespType				m_Type = new PromptRespType();
		public XMLObjString					m_Value = new XMLObjString();

		public override string	getElementName()		{ return "prompt.resp";  }

		public override void	PrintOpenTagOn(
			XmlWriter output)
		{
			output.WriteStartElement(getElementName());
	
			if (m_MSGID != null)
				output.WriteAttributeString("MSGID", m_MSGID.toString());
			if (m_PromptId != null)
				output.WriteAttributeString("prompt.id", m_PromptId.toString());
			if (m_Type != null)
				output.WriteAttributeString("type", m_Type.toString());
			if (m_Value != null)
				output.WriteAttributeString("value", m_Value.toString());
		}

		/// <summary>
		/// The type attribute text is handed to PromptRespType's setValue like any other field.
		/// Unknown attributes are skipped.
		/// </summary>
		public override void Parse(XmlReader input)
		{
			bool	hasContent = !input.IsEmptyElement;
			while (input.MoveToNextAttribute())
			{
				if (input.Name.Equals("MSGID"))
					m_MSGID.setValue(input.Value);
				else if (input.Name.Equals("prompt.id"))
					m_PromptId.setValue(input.Value);
				else if (input.Name.Equals("type"))
					m_Type.setValue(input.Value);
				else if (input.Name.Equals("value"))
					m_Value.setValue(input.Value);
			}
		}

	}

	/// <summary>
	/// Root "DRALEDORRemProt" element; each known child element name maps to one typed field and is
	/// appended to m_Children.
	/// </summary>
	public class DRALEDORRemProt : XMLObjValue
	{
	/// <summary>
	/// Every recognised message is appended here in document order. PrintChildrenOn writes from
	/// this list, not from the typed fields.
	/// </summary>
	protected List<XMLObjValue>		m_Children = new List<XMLObjValue>();

	/// <summary>
	/// Each typed field stays null until its element is parsed or its createX(true) runs. Several
	/// fields can be set at once when the root holds several messages. A repeated message name
	/// keeps only the second one in its field.
	/// </summary>
	public AdjTarget					m_AdjTarget = null;
	public ReqGraph						m_ReqGraph = null;
	public Login						m_Login = null;
	public EditLogin					m_EditLogin = null;
	public DeleteLogin					m_DeleteLogin = null;
	public PutFilepart					m_PutFilepart = null;
	public GpsScan						m_GpsScan = null;
	public VersionReq					m_VersionReq = null;
	public StatusFieldsReq				m_StatusFieldsReq = null;
	public StatusDataReq				m_StatusDataReq = null;
	public VariableFieldsReq			m_VariableFieldsReq = null;
	public VariableDataReq				m_VariableDataReq = null;
	public CalListReq					m_CalListReq = null;
	public CalExeReq					m_CalExeReq = null;
	public CmdReq						m_CmdReq = null;
	public UpdateCmdParm				m_UpdateCmdParm = null;
	public LogReq						m_LogReq = null;
	public DataLogReq					m_DataLogReq = null;
	public ConfigListReq				m_ConfigListReq = null;
	public ConfigUpdate					m_ConfigUpdate = null;
	public SatListReq					m_SatListReq = null;
	public SatListSave					m_SatListSave = null;
	public PutConfigFile				m_PutConfigFile = null;
	public GetConfigFile				m_GetConfigFile = null;
	public AlarmReq						m_AlarmReq = null;
	public SpecAlarmReq					m_SpecAlarmReq = null;
	public LayoutReq					m_LayoutReq = null;
	public LayoutSave					m_LayoutSave = null;
	public AutoConfigReq				m_AutoConfigReq = null;
	public AutoConfigSave				m_AutoConfigSave = null;
	public ConfigSetReq					m_ConfigSetReq = null;
	public ConfigSetSave				m_ConfigSetSave = null;
	public SigConfigSetReq				m_SigConfigSetReq = null;
	public SigConfigSetSave				m_SigConfigSetSave = null;
	public ConfigSetSelect				m_ConfigSetSelect = null;
	public ModuleListReq				m_ModuleListReq = null;
	public RequestBroadcast				m_RequestBroadcast = null;
	public SetTime						m_SetTime = null;
	public EchoTime						m_EchoTime = null;
	public SendModuleData				m_SendModuleData = null;
	public UserListReq					m_UserListReq = null;
	public SetVersion					m_SetVersion = null;
	public PromptResp					m_PromptResp = null;

	public override bool isContainer()				{ return  true; }
	public void		AddChild(XMLObjValue child)		{ m_Children.Add(child);  }

	public override string	getElementName()		{ return "DRALEDORRemProt";  }

	/// <summary>
	/// Opens the root element with no attributes, since the root carries only child messages.
	/// </summary>
	public override void	PrintOpenTagOn(
		XmlWriter output)
	{
		output.WriteStartElement(getElementName());
	
		}

		/// <summary>
		/// Dispatches each child element by exact, case-sensitive name to its factory, then lets
		/// the new object parse itself. Names that match no branch are passed over without creating
		/// anything.
		/// </summary>
		public override void Parse(XmlReader input)
		{
			// An empty <DRALEDORRemProt/> skips the loop, leaving every typed field null and
			// m_Children empty.
			bool	hasContent = !input.IsEmptyElement;
			if (hasContent)
			{
				// Each pass reads one node. The first EndElement reached stops the walk, so the
				// reader is left on that end tag.
				while (input.Read() && ! (input.NodeType == XmlNodeType.EndElement))
				{
					// Text directly under the root goes to the root's own setValue rather than to
					// any message.
					if (input.NodeType == XmlNodeType.Text)
						setValue(input.Value);
					else if (input.Name.Equals("adj.target"))
						createAdjTarget(true).Parse(input);
					else if (input.Name.Equals("req.graph"))
						createReqGraph(true).Parse(input);
					else if (input.Name.Equals("login"))
						createLogin(true).Parse(input);
					else if (input.Name.Equals("edit.login"))
						createEditLogin(true).Parse(input);
					else if (input.Name.Equals("delete.login"))
						createDeleteLogin(true).Parse(input);
					else if (input.Name.Equals("put.filepart"))
						createPutFilepart(true).Parse(input);
					else if (input.Name.Equals("gps.scan"))
						createGpsScan(true).Parse(input);
					else if (input.Name.Equals("version.req"))
						createVersionReq(true).Parse(input);
					else if (input.Name.Equals("status.fields.req"))
						createStatusFieldsReq(true).Parse(input);
					else if (input.Name.Equals("status.data.req"))
						createStatusDataReq(true).Parse(input);
					else if (input.Name.Equals("variable.fields.req"))
						createVariableFieldsReq(true).Parse(input);
					else if (input.Name.Equals("variable.data.req"))
						createVariableDataReq(true).Parse(input);
					else if (input.Name.Equals("cal.list.req"))
						createCalListReq(true).Parse(input);
					else if (input.Name.Equals("cal.exe.req"))
						createCalExeReq(true).Parse(input);
					else if (input.Name.Equals("cmd.req"))
						createCmdReq(true).Parse(input);
					else if (input.Name.Equals("update.cmd.parm"))
						createUpdateCmdParm(true).Parse(input);
					else if (input.Name.Equals("log.req"))
						createLogReq(true).Parse(input);
					else if (input.Name.Equals("data.log.req"))
						createDataLogReq(true).Parse(input);
					else if (input.Name.Equals("config.list.req"))
						createConfigListReq(true).Parse(input);
					else if (input.Name.Equals("config.update"))
						createConfigUpdate(true).Parse(input);
					else if (input.Name.Equals("sat.list.req"))
						createSatListReq(true).Parse(input);
					else if (input.Name.Equals("sat.list.save"))
						createSatListSave(true).Parse(input);
					else if (input.Name.Equals("put.config.file"))
						createPutConfigFile(true).Parse(input);
					else if (input.Name.Equals("get.config.file"))
						createGetConfigFile(true).Parse(input);
					else if (input.Name.Equals("alarm.req"))
						createAlarmReq(true).Parse(input);
					else if (input.Name.Equals("spec.alarm.req"))
						createSpecAlarmReq(true).Parse(input);
					else if (input.Name.Equals("layout.req"))
						createLayoutReq(true).Parse(input);
					else if (input.Name.Equals("layout.save"))
						createLayoutSave(true).Parse(input);
					else if (input.Name.Equals("auto.config.req"))
						createAutoConfigReq(true).Parse(input);
					else if (input.Name.Equals("auto.config.save"))
						createAutoConfigSave(true).Parse(input);
					else if (input.Name.Equals("config.set.req"))
						createConfigSetReq(true).Parse(input);
					else if (input.Name.Equals("config.set.save"))
						createConfigSetSave(true).Parse(input);
					else if (input.Name.Equals("sig.config.set.req"))
						createSigConfigSetReq(true).Parse(input);
					else if (input.Name.Equals("sig.config.set.save"))
						createSigConfigSetSave(true).Parse(input);
					else if (input.Name.Equals("config.set.select"))
						createConfigSetSelect(true).Parse(input);
					else if (input.Name.Equals("module.list.req"))
						createModuleListReq(true).Parse(input);
					else if (input.Name.Equals("request.broadcast"))
						createRequestBroadcast(true).Parse(input);
					else if (input.Name.Equals("set.time"))
						createSetTime(true).Parse(input);
					else if (input.Name.Equals("echo.time"))
						createEchoTime(true).Parse(input);
					else if (input.Name.Equals("send.module.data"))
						createSendModuleData(true).Parse(input);
					else if (input.Name.Equals("user.list.req"))
						createUserListReq(true).Parse(input);
					else if (input.Name.Equals("set.version"))
						createSetVersion(true).Parse(input);
					else if (input.Name.Equals("prompt.resp"))
						createPromptResp(true).Parse(input);
				};
			}
		}

		/// <summary>
		/// Writes each stored message in the order it was parsed or created. Messages created with
		/// false are not here and are not written.
		/// </summary>
		public override void	PrintChildrenOn(XmlWriter output)
		{
			foreach (XMLObjValue child in m_Children)
				child.PrintOn(output);
		}

		/// <summary>
		/// All createX methods below share this pattern. With true, the new object replaces any
		/// earlier one in its typed field and is appended to m_Children. With false, an unattached
		/// object is returned.
		/// </summary>
		public	AdjTarget	createAdjTarget(
			bool	bStoreChild)
		{
			AdjTarget	obj = new AdjTarget();
			if (bStoreChild)
			{
				m_AdjTarget = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ReqGraph	createReqGraph(
			bool	bStoreChild)
		{
			ReqGraph	obj = new ReqGraph();
			if (bStoreChild)
			{
				m_ReqGraph = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// Parse calls this for each login element, so two logins leave m_Login on the second while
		/// both are printed.
		/// </summary>
		public	Login	createLogin(
			bool	bStoreChild)
		{
			Login	obj = new Login();
			if (bStoreChild)
			{
				m_Login = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	EditLogin	createEditLogin(
			bool	bStoreChild)
		{
			EditLogin	obj = new EditLogin();
			if (bStoreChild)
			{
				m_EditLogin = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	DeleteLogin	createDeleteLogin(
			bool	bStoreChild)
		{
			DeleteLogin	obj = new DeleteLogin();
			if (bStoreChild)
			{
				m_DeleteLogin = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// A put.filepart element handled here is stored and printed like every other message.
		/// </summary>
		public	PutFilepart	createPutFilepart(
			bool	bStoreChild)
		{
			PutFilepart	obj = new PutFilepart();
			if (bStoreChild)
			{
				m_PutFilepart = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	GpsScan	createGpsScan(
			bool	bStoreChild)
		{
			GpsScan	obj = new GpsScan();
			if (bStoreChild)
			{
				m_GpsScan = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	VersionReq	createVersionReq(
			bool	bStoreChild)
		{
			VersionReq	obj = new VersionReq();
			if (bStoreChild)
			{
				m_VersionReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	StatusFieldsReq	createStatusFieldsReq(
			bool	bStoreChild)
		{
			StatusFieldsReq	obj = new StatusFieldsReq();
			if (bStoreChild)
			{
				m_StatusFieldsReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	StatusDataReq	createStatusDataReq(
			bool	bStoreChild)
		{
			StatusDataReq	obj = new StatusDataReq();
			if (bStoreChild)
			{
				m_StatusDataReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	VariableFieldsReq	createVariableFieldsReq(
			bool	bStoreChild)
		{
			VariableFieldsReq	obj = new VariableFieldsReq();
			if (bStoreChild)
			{
				m_VariableFieldsReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	VariableDataReq	createVariableDataReq(
			bool	bStoreChild)
		{
			VariableDataReq	obj = new VariableDataReq();
			if (bStoreChild)
			{
				m_VariableDataReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	CalListReq	createCalListReq(
			bool	bStoreChild)
		{
			CalListReq	obj = new CalListReq();
			if (bStoreChild)
			{
				m_CalListReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	CalExeReq	createCalExeReq(
			bool	bStoreChild)
		{
			CalExeReq	obj = new CalExeReq();
			if (bStoreChild)
			{
				m_CalExeReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// Called from Parse for cmd.req. The returned object is parsed immediately, before the
		/// loop reads the next node.
		/// </summary>
		public	CmdReq	createCmdReq(
			bool	bStoreChild)
		{
			CmdReq	obj = new CmdReq();
			if (bStoreChild)
			{
				m_CmdReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	UpdateCmdParm	createUpdateCmdParm(
			bool	bStoreChild)
		{
			UpdateCmdParm	obj = new UpdateCmdParm();
			if (bStoreChild)
			{
				m_UpdateCmdParm = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	LogReq	createLogReq(
			bool	bStoreChild)
		{
			LogReq	obj = new LogReq();
			if (bStoreChild)
			{
				m_LogReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	DataLogReq	createDataLogReq(
			bool	bStoreChild)
		{
			DataLogReq	obj = new DataLogReq();
			if (bStoreChild)
			{
				m_DataLogReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ConfigListReq	createConfigListReq(
			bool	bStoreChild)
		{
			ConfigListReq	obj = new ConfigListReq();
			if (bStoreChild)
			{
				m_ConfigListReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ConfigUpdate	createConfigUpdate(
			bool	bStoreChild)
		{
			ConfigUpdate	obj = new ConfigUpdate();
			if (bStoreChild)
			{
				m_ConfigUpdate = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	SatListReq	createSatListReq(
			bool	bStoreChild)
		{
			SatListReq	obj = new SatListReq();
			if (bStoreChild)
			{
				m_SatListReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	SatListSave	createSatListSave(
			bool	bStoreChild)
		{
			SatListSave	obj = new SatListSave();
			if (bStoreChild)
			{
				m_SatListSave = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	PutConfigFile	createPutConfigFile(
			bool	bStoreChild)
		{
			PutConfigFile	obj = new PutConfigFile();
			if (bStoreChild)
			{
				m_PutConfigFile = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	GetConfigFile	createGetConfigFile(
			bool	bStoreChild)
		{
			GetConfigFile	obj = new GetConfigFile();
			if (bStoreChild)
			{
				m_GetConfigFile = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// As with the other factories, the returned object's fields are empty until its Parse runs
		/// or the caller sets them.
		/// </summary>
		public	AlarmReq	createAlarmReq(
			bool	bStoreChild)
		{
			AlarmReq	obj = new AlarmReq();
			if (bStoreChild)
			{
				m_AlarmReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	SpecAlarmReq	createSpecAlarmReq(
			bool	bStoreChild)
		{
			SpecAlarmReq	obj = new SpecAlarmReq();
			if (bStoreChild)
			{
				m_SpecAlarmReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	LayoutReq	createLayoutReq(
			bool	bStoreChild)
		{
			LayoutReq	obj = new LayoutReq();
			if (bStoreChild)
			{
				m_LayoutReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	LayoutSave	createLayoutSave(
			bool	bStoreChild)
		{
			LayoutSave	obj = new LayoutSave();
			if (bStoreChild)
			{
				m_LayoutSave = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	AutoConfigReq	createAutoConfigReq(
			bool	bStoreChild)
		{
			AutoConfigReq	obj = new AutoConfigReq();
			if (bStoreChild)
			{
				m_AutoConfigReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	AutoConfigSave	createAutoConfigSave(
			bool	bStoreChild)
		{
			AutoConfigSave	obj = new AutoConfigSave();
			if (bStoreChild)
			{
				m_AutoConfigSave = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ConfigSetReq	createConfigSetReq(
			bool	bStoreChild)
		{
			ConfigSetReq	obj = new ConfigSetReq();
			if (bStoreChild)
			{
				m_ConfigSetReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ConfigSetSave	createConfigSetSave(
			bool	bStoreChild)
		{
			ConfigSetSave	obj = new ConfigSetSave();
			if (bStoreChild)
			{
				m_ConfigSetSave = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	SigConfigSetReq	createSigConfigSetReq(
			bool	bStoreChild)
		{
			SigConfigSetReq	obj = new SigConfigSetReq();
			if (bStoreChild)
			{
				m_SigConfigSetReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	SigConfigSetSave	createSigConfigSetSave(
			bool	bStoreChild)
		{
			SigConfigSetSave	obj = new SigConfigSetSave();
			if (bStoreChild)
			{
				m_SigConfigSetSave = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ConfigSetSelect	createConfigSetSelect(
			bool	bStoreChild)
		{
			ConfigSetSelect	obj = new ConfigSetSelect();
			if (bStoreChild)
			{
				m_ConfigSetSelect = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	ModuleListReq	createModuleListReq(
			bool	bStoreChild)
		{
			ModuleListReq	obj = new ModuleListReq();
			if (bStoreChild)
			{
				m_ModuleListReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// Parse calls this for request.broadcast. The returned object then reads its own
		/// attributes and any nested status.fld.req.list.
		/// </summary>
		public	RequestBroadcast	createRequestBroadcast(
			bool	bStoreChild)
		{
			RequestBroadcast	obj = new RequestBroadcast();
			if (bStoreChild)
			{
				m_RequestBroadcast = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// The returned SetTime reads attributes only, so any content inside set.time is met by
		/// this root's loop.
		/// </summary>
		public	SetTime	createSetTime(
			bool	bStoreChild)
		{
			SetTime	obj = new SetTime();
			if (bStoreChild)
			{
				m_SetTime = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// Stored in m_EchoTime and m_Children just like set.time, although echo.time has no
		/// draledor.time.s attribute.
		/// </summary>
		public	EchoTime	createEchoTime(
			bool	bStoreChild)
		{
			EchoTime	obj = new EchoTime();
			if (bStoreChild)
			{
				m_EchoTime = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// The returned object parses its own nested module.data.list, so
		/// m_SendModuleData.m_ModuleDataList may be set once this root's Parse has finished.
		/// </summary>
		public	SendModuleData	createSendModuleData(
			bool	bStoreChild)
		{
			SendModuleData	obj = new SendModuleData();
			if (bStoreChild)
			{
				m_SendModuleData = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	UserListReq	createUserListReq(
			bool	bStoreChild)
		{
			UserListReq	obj = new UserListReq();
			if (bStoreChild)
			{
				m_UserListReq = obj;
				AddChild(obj);
			}
			return obj;
		}

		public	SetVersion	createSetVersion(
			bool	bStoreChild)
		{
			SetVersion	obj = new SetVersion();
			if (bStoreChild)
			{
				m_SetVersion = obj;
				AddChild(obj);
			}
			return obj;
		}

		/// <summary>
		/// Last factory in the dispatch chain, for prompt.resp. Like the rest, calling it with true
		/// twice keeps only the second object in the field.
		/// </summary>
		public	PromptResp	createPromptResp(
			bool	bStoreChild)
		{
			PromptResp	obj = new PromptResp();
			if (bStoreChild)
			{
				m_PromptResp = obj;
				AddChild(obj);
			}
			return obj;
		}

	}  //  DRALEDORRemProt
}
