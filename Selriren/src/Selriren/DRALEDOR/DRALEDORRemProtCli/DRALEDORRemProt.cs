/*
 * Builds and writes one DRALEDORRemProt XML element, the root that holds protocol response
 * objects. Parse walks the element's children and matches each child tag name to a create method.
 * That method makes the object, stores it in a typed field and in m_Children, and the new object
 * then parses its own subtree from the same reader. To write, PrintOn emits the start tag, each
 * entry of m_Children in the order it was added, and then the end tag from the base class. The
 * typed fields and m_Children are filled together, so a repeated tag leaves only the last object
 * in its field but every copy in the list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{

///<summary>
/// DRALEDOR Gen2 Remote Access Protocol
///</summary>
public class DRALEDORRemProt : XMLObjValue
{
    /// <summary>
    /// Each typed field is null until a matching child is parsed or its create method runs with
    /// true. It then points at the latest such object. Earlier objects stay reachable only through
    /// m_Children.
    /// </summary>
    public GraphResp m_GraphResp;
    public LoginResponse m_LoginResponse;
    public ProcResp m_ProcResp;
    public VersionResp m_VersionResp;
    public StatusFldList m_StatusFldList;
    public StatusDataResp m_StatusDataResp;
    public VariableFldList m_VariableFldList;
    public VariableDataResp m_VariableDataResp;
    public CalListResp m_CalListResp;
    public CalExeForm m_CalExeForm;
    public CmdResp m_CmdResp;
    public LogResp m_LogResp;
    public DataLogResp m_DataLogResp;
    public ConfigListResp m_ConfigListResp;
    public ConfigChanged m_ConfigChanged;
    public SatListResp m_SatListResp;
    public ConfigFileResp m_ConfigFileResp;
    public AlarmResp m_AlarmResp;
    public SpecAlarmResp m_SpecAlarmResp;
    public LayoutResp m_LayoutResp;
    public AutoConfigResp m_AutoConfigResp;
    public ConfigSetResp m_ConfigSetResp;
    public SigConfigSetResp m_SigConfigSetResp;
    public ModuleListResp m_ModuleListResp;
    public BroadcastResp m_BroadcastResp;
    public TimeResp m_TimeResp;
    public ModuleResp m_ModuleResp;
    public UserListResp m_UserListResp;
    public PromptUser m_PromptUser;
    public PromptClose m_PromptClose;

    /// <summary>
    /// Returning true marks this object as holding child elements rather than a text value.
    /// </summary>
    public override Boolean isContainer() { return true; }

    /// <summary>
    /// Appends with no duplicate or type check. Any XMLObjValue passed here is printed by
    /// PrintChildrenOn, even though no typed field refers to it.
    /// </summary>
    public void AddChild(XMLObjValue child) { m_Children.Add(child); }

    /// <summary>
    /// PrintOpenTagOn uses this name for the start tag. Parse never compares it with the reader's
    /// current element, so the caller must position the reader.
    /// </summary>
    public override string getElementName() { return "DRALEDORRemProt"; }

    /// <summary>
    /// Only the start tag is written here. The base PrintCloseTagOn calls WriteEndElement, which
    /// closes it once PrintOn has written the children.
    /// </summary>
    public override void PrintOpenTagOn(System.Xml.XmlWriter output)
    {
        output.WriteStartElement(getElementName());
    }

    /// <summary>
    /// Each child's Parse must leave the reader on that child's own end tag. If it does, the next
    /// end element this loop reads is the DRALEDORRemProt end tag.
    /// </summary>
    public override void Parse(System.Xml.XmlReader input)
    {
        // The reader must be on the DRALEDORRemProt start tag. For an empty tag the loop is skipped
        // entirely: the base loop would otherwise read past this element and swallow the parent's
        // end tag.
        if (!input.IsEmptyElement)
        while (input.Read())
        {
            // The first end element reached here is taken as this element's end, and parsing stops
            // there.
            if (input.NodeType == System.Xml.XmlNodeType.EndElement)
                break;
            // This class does not override setValue, so the text goes to the base implementation,
            // which does nothing with the string.
            if (input.NodeType == System.Xml.XmlNodeType.Text)   
            {
                setValue(input.Value);
                continue;
            }
            // Names are compared with exact, case-sensitive string equality. The create call runs
            // before the child's Parse, so the object is already stored and listed even if its
            // Parse throws. A node that matches no name is passed over and the loop reads the next
            // node. For an unmatched element that has content, its inner nodes are read here one
            // by one, and its end tag stops this loop.
            if (input.Name.Equals("graph.resp")){
                createGraphResp(true).Parse(input);
                continue;
            }
            // Each branch below follows the same pattern: create and store the matching object,
            // hand it the reader, then continue with the next node.
            if (input.Name.Equals("login.response")){
                createLoginResponse(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("proc.resp")){
                createProcResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("version.resp")){
                createVersionResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("status.fld.list")){
                createStatusFldList(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("status.data.resp")){
                createStatusDataResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("variable.fld.list")){
                createVariableFldList(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("variable.data.resp")){
                createVariableDataResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("cal.list.resp")){
                createCalListResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("cal.exe.form")){
                createCalExeForm(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("cmd.resp")){
                createCmdResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("log.resp")){
                createLogResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("data.log.resp")){
                createDataLogResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("config.list.resp")){
                createConfigListResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("config.changed")){
                createConfigChanged(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("sat.list.resp")){
                createSatListResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("config.file.resp")){
                createConfigFileResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("alarm.resp")){
                createAlarmResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("spec.alarm.resp")){
                createSpecAlarmResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("layout.resp")){
                createLayoutResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("auto.config.resp")){
                createAutoConfigResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("config.set.resp")){
                createConfigSetResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("sig.config.set.resp")){
                createSigConfigSetResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("module.list.resp")){
                createModuleListResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("broadcast.resp")){
                createBroadcastResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("time.resp")){
                createTimeResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("module.resp")){
                createModuleResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("user.list.resp")){
                createUserListResp(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("prompt.user")){
                createPromptUser(true).Parse(input);
                continue;
            }
            if (input.Name.Equals("prompt.close")){
                createPromptClose(true).Parse(input);
                continue;
            }
        }
    }

    /// <summary>
    /// Children are written in the order they were added by Parse or by a create call with true.
    /// Objects created with false never reach this list and are not printed.
    /// </summary>
    public override void PrintChildrenOn(System.Xml.XmlWriter output)
    {
        foreach (XMLObjValue child in m_Children)
            child.PrintOn(output);
    }

    /// <summary>
    /// Created along with the object, so AddChild and PrintChildrenOn never see a null list. It is
    /// protected, so subclasses can read or change the children directly.
    /// </summary>
    protected List<XMLObjValue> m_Children = new List<XMLObjValue>();

    /// <summary>
    /// Every create method works the same way: it builds a new object and returns it, and stores it
    /// only when bStoreChild is true. For example, two calls with true leave m_GraphResp on the
    /// second GraphResp, while m_Children holds both, and both are printed. A call with false gives
    /// back an object that neither the field nor the output sees.
    /// </summary>
    public GraphResp createGraphResp(Boolean bStoreChild)
    {
        GraphResp e = new GraphResp();
        // With false, the returned object is detached, and the caller must keep it to use it.
        if (bStoreChild)
        {
            m_GraphResp = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// Called from Parse with true when a login.response tag is met.
    /// </summary>
    public LoginResponse createLoginResponse(Boolean bStoreChild)
    {
        LoginResponse e = new LoginResponse();
        if (bStoreChild)
        {
            m_LoginResponse = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// Same pattern as createGraphResp, for the proc.resp tag.
    /// </summary>
    public ProcResp createProcResp(Boolean bStoreChild)
    {
        ProcResp e = new ProcResp();
        if (bStoreChild)
        {
            m_ProcResp = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// The field holds the last version.resp parsed, and m_Children keeps every one in arrival
    /// order.
    /// </summary>
    public VersionResp createVersionResp(Boolean bStoreChild)
    {
        VersionResp e = new VersionResp();
        if (bStoreChild)
        {
            m_VersionResp = e;
            AddChild(e);
        }
        return (e);
    }

    public StatusFldList createStatusFldList(Boolean bStoreChild)
    {
        StatusFldList e = new StatusFldList();
        if (bStoreChild)
        {
            m_StatusFldList = e;
            AddChild(e);
        }
        return (e);
    }

    public StatusDataResp createStatusDataResp(Boolean bStoreChild)
    {
        StatusDataResp e = new StatusDataResp();
        if (bStoreChild)
        {
            m_StatusDataResp = e;
            AddChild(e);
        }
        return (e);
    }

    public VariableFldList createVariableFldList(Boolean bStoreChild)
    {
        VariableFldList e = new VariableFldList();
        if (bStoreChild)
        {
            m_VariableFldList = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// Parse reaches this for variable.data.resp. Before it, a variable.fld.list child may have
    /// been stored through createVariableFldList. The two objects are independent here, and Parse
    /// does not enforce any order between them.
    /// </summary>
    public VariableDataResp createVariableDataResp(Boolean bStoreChild)
    {
        VariableDataResp e = new VariableDataResp();
        if (bStoreChild)
        {
            m_VariableDataResp = e;
            AddChild(e);
        }
        return (e);
    }

    public CalListResp createCalListResp(Boolean bStoreChild)
    {
        CalListResp e = new CalListResp();
        if (bStoreChild)
        {
            m_CalListResp = e;
            AddChild(e);
        }
        return (e);
    }

    public CalExeForm createCalExeForm(Boolean bStoreChild)
    {
        CalExeForm e = new CalExeForm();
        if (bStoreChild)
        {
            m_CalExeForm = e;
            AddChild(e);
        }
        return (e);
    }

    public CmdResp createCmdResp(Boolean bStoreChild)
    {
        CmdResp e = new CmdResp();
        if (bStoreChild)
        {
            m_CmdResp = e;
            AddChild(e);
        }
        return (e);
    }

    public LogResp createLogResp(Boolean bStoreChild)
    {
        LogResp e = new LogResp();
        if (bStoreChild)
        {
            m_LogResp = e;
            AddChild(e);
        }
        return (e);
    }

    public DataLogResp createDataLogResp(Boolean bStoreChild)
    {
        DataLogResp e = new DataLogResp();
        if (bStoreChild)
        {
            m_DataLogResp = e;
            AddChild(e);
        }
        return (e);
    }

    public ConfigListResp createConfigListResp(Boolean bStoreChild)
    {
        ConfigListResp e = new ConfigListResp();
        if (bStoreChild)
        {
            m_ConfigListResp = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// The config.changed tag maps here, and the object is parsed from the reader right after this
    /// returns it.
    /// </summary>
    public ConfigChanged createConfigChanged(Boolean bStoreChild)
    {
        ConfigChanged e = new ConfigChanged();
        if (bStoreChild)
        {
            m_ConfigChanged = e;
            AddChild(e);
        }
        return (e);
    }

    public SatListResp createSatListResp(Boolean bStoreChild)
    {
        SatListResp e = new SatListResp();
        if (bStoreChild)
        {
            m_SatListResp = e;
            AddChild(e);
        }
        return (e);
    }

    public ConfigFileResp createConfigFileResp(Boolean bStoreChild)
    {
        ConfigFileResp e = new ConfigFileResp();
        if (bStoreChild)
        {
            m_ConfigFileResp = e;
            AddChild(e);
        }
        return (e);
    }

    public AlarmResp createAlarmResp(Boolean bStoreChild)
    {
        AlarmResp e = new AlarmResp();
        if (bStoreChild)
        {
            m_AlarmResp = e;
            AddChild(e);
        }
        return (e);
    }

    public SpecAlarmResp createSpecAlarmResp(Boolean bStoreChild)
    {
        SpecAlarmResp e = new SpecAlarmResp();
        if (bStoreChild)
        {
            m_SpecAlarmResp = e;
            AddChild(e);
        }
        return (e);
    }

    public LayoutResp createLayoutResp(Boolean bStoreChild)
    {
        LayoutResp e = new LayoutResp();
        if (bStoreChild)
        {
            m_LayoutResp = e;
            AddChild(e);
        }
        return (e);
    }

    public AutoConfigResp createAutoConfigResp(Boolean bStoreChild)
    {
        AutoConfigResp e = new AutoConfigResp();
        if (bStoreChild)
        {
            m_AutoConfigResp = e;
            AddChild(e);
        }
        return (e);
    }

    public ConfigSetResp createConfigSetResp(Boolean bStoreChild)
    {
        ConfigSetResp e = new ConfigSetResp();
        if (bStoreChild)
        {
            m_ConfigSetResp = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// Matched only by the exact name sig.config.set.resp. The shorter config.set.resp is checked
    /// earlier in Parse and goes to createConfigSetResp.
    /// </summary>
    public SigConfigSetResp createSigConfigSetResp(Boolean bStoreChild)
    {
        SigConfigSetResp e = new SigConfigSetResp();
        if (bStoreChild)
        {
            m_SigConfigSetResp = e;
            AddChild(e);
        }
        return (e);
    }

    public ModuleListResp createModuleListResp(Boolean bStoreChild)
    {
        ModuleListResp e = new ModuleListResp();
        if (bStoreChild)
        {
            m_ModuleListResp = e;
            AddChild(e);
        }
        return (e);
    }

    public BroadcastResp createBroadcastResp(Boolean bStoreChild)
    {
        BroadcastResp e = new BroadcastResp();
        if (bStoreChild)
        {
            m_BroadcastResp = e;
            AddChild(e);
        }
        return (e);
    }

    public TimeResp createTimeResp(Boolean bStoreChild)
    {
        TimeResp e = new TimeResp();
        if (bStoreChild)
        {
            m_TimeResp = e;
            AddChild(e);
        }
        return (e);
    }

    public ModuleResp createModuleResp(Boolean bStoreChild)
    {
        ModuleResp e = new ModuleResp();
        if (bStoreChild)
        {
            m_ModuleResp = e;
            AddChild(e);
        }
        return (e);
    }

    public UserListResp createUserListResp(Boolean bStoreChild)
    {
        UserListResp e = new UserListResp();
        if (bStoreChild)
        {
            m_UserListResp = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// The prompt.user tag maps here, and the result is listed after any children parsed before it.
    /// </summary>
    public PromptUser createPromptUser(Boolean bStoreChild)
    {
        PromptUser e = new PromptUser();
        if (bStoreChild)
        {
            m_PromptUser = e;
            AddChild(e);
        }
        return (e);
    }

    /// <summary>
    /// This is the last name Parse tests. A tag that matches none of the names, including this one,
    /// gets no object at all.
    /// </summary>
    public PromptClose createPromptClose(Boolean bStoreChild)
    {
        PromptClose e = new PromptClose();
        if (bStoreChild)
        {
            // The assignment comes before AddChild, so the field and the list stay paired for this
            // object.
            m_PromptClose = e;
            AddChild(e);
        }
        return (e);
    }
}
}
