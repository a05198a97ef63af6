/*
 * Defines a read-only contract for controller variables and the enumeration of every protocol
 * object type known to this client. The enum starts at unknown = -1, so the first real member is 0
 * and each later member counts up by one in declaration order.
 */
namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
    //
    // dataObjects section
    //

	//
	// Interfaces
	//

	public interface IControllerVariable {
		/// <summary>
		/// The interface declares getters only, so code that holds an IControllerVariable can read
		/// these values but cannot set them through this interface.
		/// </summary>
		string Label { get; }
		string Value { get; }
		int ControllerIndex { get; }
		bool RequestUpdates { get; }
		string VariableName { get; }
	}

    //
    // Custom enumeration
    //
    public enum DRALEDORRemProtCliObjTypes
    {
        /// <summary>
        /// Because unknown is -1, RespTypeObjType is 0 and ConfigChangedObjType is 56. Inserting a
        /// member anywhere renumbers every member after it.
        /// </summary>
        unknown = -1,
        RespTypeObjType,
        GraphTypeObjType,
        ConfigFileTypeObjType,
        PromptInputTypeObjType,
        PromptRespTypeObjType,
        InputFieldTypeObjType,
        CalCmdTypeObjType,
        PutFilepartTypeObjType,
        IndexListObjType,
        CmdParmObjType,
        StatusFldTypeObjType,
        StatusFldReqTypeObjType,
        StatusFldReqListObjType,
        StatusFldDataObjType,
        FieldDataListObjType,
        FieldTypeObjType,
        FieldListObjType,
        FormTypeObjType,
        InputDataTypeObjType,
        FormDataTypeObjType,
        CalibrationDefTypeObjType,
        SatEntryObjType,
        SatEntryListObjType,
        ConfigFileEntryObjType,
        DraledorConfigFileObjType,
        LayoutItemObjType,
        LayoutObjType,
        AcItemPairObjType,
        AcConfigSetObjType,
        AcTargetSetObjType,
        AutoConfigFileObjType,
        ModuleInfoTypeObjType,
        ModuleListObjType,
        CsItemPairObjType,
        ConfigSetObjType,
        ConfigSetFileObjType,
        DlItemInstanceObjType,
        DeviceListFileObjType,
        ModuleDataObjType,
        ModuleDataListObjType,
        UserDataObjType,
        UserDataListObjType,
        GraphRespObjType,
        LoginResponseObjType,
        ProcRespObjType,
        VersionRespObjType,
        StatusFldListObjType,
        StatusDataRespObjType,
        VariableFldListObjType,
        VariableDataRespObjType,
        CalListRespObjType,
        CalExeFormObjType,
        CmdRespObjType,
        LogRespObjType,
        DataLogRespObjType,
        ConfigListRespObjType,
        ConfigChangedObjType,
        /// <summary>
        /// The response object types follow in the same order as the classes in Responses.cs, from
        /// SatListResp through PromptClose.
        /// </summary>
        SatListRespObjType,
        /// <summary>
        /// With SatListRespObjType at 57, this member is 58, PromptCloseObjType is 71, and
        /// DRALEDORRemProtObjType is 72.
        /// </summary>
        ConfigFileRespObjType,
        AlarmRespObjType,
        SpecAlarmRespObjType,
        LayoutRespObjType,
        AutoConfigRespObjType,
        ConfigSetRespObjType,
        SigConfigSetRespObjType,
        ModuleListRespObjType,
        BroadcastRespObjType,
        TimeRespObjType,
        ModuleRespObjType,
        UserListRespObjType,
        PromptUserObjType,
        PromptCloseObjType,
        /// <summary>
        /// Last member of the enum. Its value follows from its position, counted from the members
        /// above it.
        /// </summary>
        DRALEDORRemProtObjType
    }
}
