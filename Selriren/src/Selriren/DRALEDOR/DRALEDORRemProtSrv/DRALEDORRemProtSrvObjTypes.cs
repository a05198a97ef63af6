/*
 * Declares one enum that gives each kind of object a fixed integer code: -1 for unknown, then 0
 * through 85 with no gaps.
 */
namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    /// <summary>
    /// The underlying type defaults to int, so a cast from any int compiles; a value outside -1 to
    /// 85 then matches no member, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum DRALEDORRemProtSrvObjTypes
    {
	 /// <summary>
	 /// Being negative, this code sits below every zero-based code that follows, so it never
	 /// collides with a real kind.
	 /// </summary>
	 unknown = -1,
     /// <summary>
     /// Every member has an explicit value, so reordering or inserting lines does not shift
     /// existing codes; a new kind needs an unused number, the next free one being 86.
     /// </summary>
     RespTypeObjType=0,
	 GraphTypeObjType=1,
 	 ConfigFileTypeObjType=2,
 	 PromptInputTypeObjType=3,
 	 PromptRespTypeObjType=4,
 	 InputFieldTypeObjType=5,
 	 CalCmdTypeObjType=6,
 	 PutFilepartTypeObjType=7,
 	 IndexListObjType=8,
 	 CmdParmObjType=9,
 	 StatusFldTypeObjType=10,
 	 StatusFldReqTypeObjType=11,
 	 StatusFldReqListObjType=12,
 	 StatusFldDataObjType=13,
 	 FieldDataListObjType=14,
 	 FieldTypeObjType=15,
 	 FieldListObjType=16,
 	 FormTypeObjType=17,
 	 InputDataTypeObjType=18,
 	 FormDataTypeObjType=19,
 	 CalibrationDefTypeObjType=20,
 	 SatEntryObjType=21,
 	 SatEntryListObjType=22,
 	 ConfigFileEntryObjType=23,
 	 DraledorConfigFileObjType=24,
 	 LayoutItemObjType=25,
 	 LayoutObjType=26,
 	 AcItemPairObjType=27,
 	 AcConfigSetObjType=28,
 	 AcTargetSetObjType=29,
 	 AutoConfigFileObjType=30,
 	 ModuleInfoTypeObjType=31,
 	 ModuleListObjType=32,
 	 CsItemPairObjType=33,
 	 ConfigSetObjType=34,
 	 ConfigSetFileObjType=35,
 	 DlItemInstanceObjType=36,
 	 DeviceListFileObjType=37,
 	 ModuleDataObjType=38,
 	 ModuleDataListObjType=39,
 	 UserDataObjType=40,
 	 UserDataListObjType=41,
 	 AdjTargetObjType=42,
 	 ReqGraphObjType=43,
 	 LoginObjType=44,
 	 EditLoginObjType=45,
 	 DeleteLoginObjType=46,
 	 /// <summary>
 	 /// PutFilepartTypeObjType is 7 and this is 47, so the two similar names map to different
 	 /// codes.
 	 /// </summary>
 	 PutFilepartObjType=47,
 	 GpsScanObjType=48,
 	 VersionReqObjType=49,
 	 StatusFieldsReqObjType=50,
 	 StatusDataReqObjType=51,
 	 VariableFieldsReqObjType=52,
 	 VariableDataReqObjType=53,
 	 CalListReqObjType=54,
 	 CalExeReqObjType=55,
 	 CmdReqObjType=56,
 	 UpdateCmdParmObjType=57,
 	 LogReqObjType=58,
 	 DataLogReqObjType=59,
 	 ConfigListReqObjType=60,
 	 ConfigUpdateObjType=61,
 	 SatListReqObjType=62,
 	 SatListSaveObjType=63,
 	 PutConfigFileObjType=64,
 	 GetConfigFileObjType=65,
 	 AlarmReqObjType=66,
 	 SpecAlarmReqObjType=67,
 	 LayoutReqObjType=68,
 	 LayoutSaveObjType=69,
 	 AutoConfigReqObjType=70,
 	 AutoConfigSaveObjType=71,
 	 ConfigSetReqObjType=72,
 	 ConfigSetSaveObjType=73,
 	 SigConfigSetReqObjType=74,
 	 SigConfigSetSaveObjType=75,
 	 ConfigSetSelectObjType=76,
 	 ModuleListReqObjType=77,
 	 RequestBroadcastObjType=78,
 	 SetTimeObjType=79,
 	 EchoTimeObjType=80,
 	 SendModuleDataObjType=81,
 	 UserListReqObjType=82,
 	 SetVersionObjType=83,
 	 PromptRespObjType=84,
	 DRALEDORRemProtObjType=85
    }
}
