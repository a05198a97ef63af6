/*
 * Declares the delegate types that event handlers for parsed protocol messages must match. Every
 * delegate takes an object sender plus an arguments object. Only the request-field-list delegate
 * uses plain EventArgs, so it carries no message payload; each of the others takes its own
 * message-specific arguments class.
 */
namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
    using System;
		
    // The event handler delegates used to store references
    // to parent-specified procedural logic monitoring parsing
    // events, and which process the value of the embedded XML content,
    // assigning values for later display and manipulation by the user.

    public delegate void RequestFieldListEventHandler(object sender, EventArgs e);
    /// <summary>
    /// From here on, each delegate's arguments type shares the delegate's name stem (StatusFldList
    /// pairs with StatusFldListEventArgs), so adding a new message kind means adding both a new
    /// arguments class and a new delegate.
    /// </summary>
    public delegate void StatusFldListEventHandler(object sender, 
                                          StatusFldListEventArgs e);
    public delegate void VariableFldListEventHandler(object sender, 
                                             VariableFldListEventArgs e);
    /// <summary>
    /// The arguments types are declared outside this file. The delegate fixes only the handler's
    /// signature, not what the arguments carry.
    /// </summary>
    public delegate void GraphRespEventHandler(object sender,
                                               GraphRespEventArgs e);

    public delegate void ProcRespEventHandler(object sender,
                                              ProcRespEventArgs e);
    public delegate void StatusDataRespEventHandler(object sender,
                                           StatusDataRespEventArgs e);
    public delegate void VariableDataRespEventHandler(object sender,
                                               VariableDataRespEventArgs e);
    public delegate void CalListRespEventHandler(object sender,
                                                 CalListRespEventArgs e);
    public delegate void CalExeFormEventHandler(object sender,
                                              CalExeFormEventArgs e);
    public delegate void CmdRespEventHandler(object sender,
                                             CmdRespEventArgs e);
    public delegate void LogRespEventHandler(object sender,
                                             LogRespEventArgs e);
    public delegate void ConfigSetRespEventHandler(object sender,
                            ConfigSetRespEventArgs e);
    public delegate void BroadcastRespEventHandler(object sender,
                            BroadcastRespEventArgs e);
    public delegate void UserListRespEventHandler(object sender,
                            UserListRespEventArgs e);
    /// <summary>
    /// Pairs with PromptCloseEventHandler below. In Responses.cs, the prompt.user and prompt.close
    /// objects both carry a prompt.id attribute.
    /// </summary>
    public delegate void PromptUserEventHandler(object sender,
                            PromptUserEventArgs e);
    public delegate void LoginResponseEventHandler(object sender,
                            LoginResponseEventArgs e);
    public delegate void ConnectStatusEventHandler(object sender,
                            ConnectStatusEventArgs e);
    public delegate void ConnectTickEventHandler(object sender,
                            ConnectTickEventArgs e);
   
    /// <summary>
    /// Handler subscribers must use these exact signatures. Changing a parameter type here breaks
    /// every method that is attached to the matching event.
    /// </summary>
    public delegate void VersionRespEventHandler(object sender,
                            VersionRespEventArgs e);
    public delegate void LayoutRespEventHandler(object sender,
                            LayoutRespEventArgs e);
	
	/// <summary>
	/// The delegates from SatListResp onward correspond to the response classes in Responses.cs
	/// that share their name stem.
	/// </summary>
	public delegate void SatListRespEventHandler(object sender,
                            SatListRespEventArgs e);
    public delegate void ConfigFileRespEventHandler(object sender,
                            ConfigFileRespEventArgs e);
    public delegate void AutoConfigRespEventHandler(object sender,
                            AutoConfigRespEventArgs e);

    /// <summary>
    /// Kept separate from ConfigSetRespEventHandler even though SigConfigSetResp and ConfigSetResp
    /// both hold a ConfigSetFile child. Only the outer element name differs, so handlers can tell
    /// the two messages apart by type.
    /// </summary>
    public delegate void SigConfigSetRespEventHandler(
                            object sender,SigConfigSetRespEventArgs e);
    public delegate void ModuleRespEventHandler(object sender,
                            ModuleRespEventArgs e);
    public delegate void TimeRespEventHandler(object sender,
                            TimeRespEventArgs e);
    public delegate void ModuleListRespEventHandler(object sender,
                            ModuleListRespEventArgs e);
    public delegate void DataLogRespEventHandler(object sender,
                            DataLogRespEventArgs e);
    public delegate void ConfigListRespEventHandler(object sender,
                            ConfigListRespEventArgs e);
    public delegate void ConfigChangedEventHandler(object sender,
                            ConfigChangedEventArgs e);
    public delegate void AlarmRespEventHandler(object sender,
                            AlarmRespEventArgs e);
    /// <summary>
    /// Distinct from AlarmRespEventHandler. In Responses.cs, spec.alarm.resp has no name attribute
    /// and carries only MSGID and state.
    /// </summary>
    public delegate void SpecAlarmRespEventHandler(object sender,
                            SpecAlarmRespEventArgs e);
    public delegate void PromptCloseEventHandler(object sender,
                            PromptCloseEventArgs e);
}
