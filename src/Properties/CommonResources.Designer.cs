namespace controll.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CommonResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommonResources() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("controll.Properties.CommonResources", typeof(CommonResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string DevCtrl_Disable {
            get {
                return ResourceManager.GetString("DevCtrl_Disable", resourceCulture);
            }
        }
        
        internal static string DevCtrl_DispDevID {
            get {
                return ResourceManager.GetString("DevCtrl_DispDevID", resourceCulture);
            }
        }
        
        internal static string DevCtrl_DispFilter {
            get {
                return ResourceManager.GetString("DevCtrl_DispFilter", resourceCulture);
            }
        }
        
        internal static string DevCtrl_DispGrop {
            get {
                return ResourceManager.GetString("DevCtrl_DispGrop", resourceCulture);
            }
        }
        
        internal static string DevCtrl_DispIpAddr {
            get {
                return ResourceManager.GetString("DevCtrl_DispIpAddr", resourceCulture);
            }
        }
        
        internal static string DevCtrl_DispModeList {
            get {
                return ResourceManager.GetString("DevCtrl_DispModeList", resourceCulture);
            }
        }
        
        internal static string DevCtrl_DispModeTree {
            get {
                return ResourceManager.GetString("DevCtrl_DispModeTree", resourceCulture);
            }
        }
        
        internal static string DevCtrl_Enable {
            get {
                return ResourceManager.GetString("DevCtrl_Enable", resourceCulture);
            }
        }
        
        internal static string DevCtrl_ModifyConfig {
            get {
                return ResourceManager.GetString("DevCtrl_ModifyConfig", resourceCulture);
            }
        }
        
        internal static string DevCtrl_OfflineNum {
            get {
                return ResourceManager.GetString("DevCtrl_OfflineNum", resourceCulture);
            }
        }
        
        internal static string DevCtrl_OnlineNum {
            get {
                return ResourceManager.GetString("DevCtrl_OnlineNum", resourceCulture);
            }
        }
        
        internal static string DevCtrl_ResetProj {
            get {
                return ResourceManager.GetString("DevCtrl_ResetProj", resourceCulture);
            }
        }
        
        internal static string DevCtrl_SetIpAddr {
            get {
                return ResourceManager.GetString("DevCtrl_SetIpAddr", resourceCulture);
            }
        }
        
        internal static string DevCtrl_TimeCtrl {
            get {
                return ResourceManager.GetString("DevCtrl_TimeCtrl", resourceCulture);
            }
        }
        
        internal static string DevList_Close {
            get {
                return ResourceManager.GetString("DevList_Close", resourceCulture);
            }
        }
        
        internal static string DevList_DisableCurrent {
            get {
                return ResourceManager.GetString("DevList_DisableCurrent", resourceCulture);
            }
        }
        
        internal static string DevList_Disabled {
            get {
                return ResourceManager.GetString("DevList_Disabled", resourceCulture);
            }
        }
        
        internal static string DevList_DisableSelected {
            get {
                return ResourceManager.GetString("DevList_DisableSelected", resourceCulture);
            }
        }
        
        internal static string DevList_EnableCurrent {
            get {
                return ResourceManager.GetString("DevList_EnableCurrent", resourceCulture);
            }
        }
        
        internal static string DevList_EnableSelected {
            get {
                return ResourceManager.GetString("DevList_EnableSelected", resourceCulture);
            }
        }
        
        internal static string DevList_Local {
            get {
                return ResourceManager.GetString("DevList_Local", resourceCulture);
            }
        }
        
        internal static string DevList_Open {
            get {
                return ResourceManager.GetString("DevList_Open", resourceCulture);
            }
        }
        
        internal static string DevList_PowerOff {
            get {
                return ResourceManager.GetString("DevList_PowerOff", resourceCulture);
            }
        }
        
        internal static string DevList_PowerOn {
            get {
                return ResourceManager.GetString("DevList_PowerOn", resourceCulture);
            }
        }
        
        internal static string DevListCol_Broadcast {
            get {
                return ResourceManager.GetString("DevListCol_Broadcast", resourceCulture);
            }
        }
        
        internal static string DevListCol_DevMode {
            get {
                return ResourceManager.GetString("DevListCol_DevMode", resourceCulture);
            }
        }
        
        internal static string DevListCol_DevName {
            get {
                return ResourceManager.GetString("DevListCol_DevName", resourceCulture);
            }
        }
        
        internal static string DevListCol_Location {
            get {
                return ResourceManager.GetString("DevListCol_Location", resourceCulture);
            }
        }
        
        internal static string DevListCol_Online {
            get {
                return ResourceManager.GetString("DevListCol_Online", resourceCulture);
            }
        }
        
        internal static string DevListCol_Projector {
            get {
                return ResourceManager.GetString("DevListCol_Projector", resourceCulture);
            }
        }
        
        internal static string DevListCol_Status {
            get {
                return ResourceManager.GetString("DevListCol_Status", resourceCulture);
            }
        }
        
        internal static string DevType_Controler {
            get {
                return ResourceManager.GetString("DevType_Controler", resourceCulture);
            }
        }
        
        internal static string DevType_Decoder {
            get {
                return ResourceManager.GetString("DevType_Decoder", resourceCulture);
            }
        }
        
        internal static string EditTime_Hint {
            get {
                return ResourceManager.GetString("EditTime_Hint", resourceCulture);
            }
        }
        
        internal static string EditTime_Title {
            get {
                return ResourceManager.GetString("EditTime_Title", resourceCulture);
            }
        }
        
        internal static string FrmSch_Broadcast {
            get {
                return ResourceManager.GetString("FrmSch_Broadcast", resourceCulture);
            }
        }
        
        internal static string FrmSch_DevCtrl {
            get {
                return ResourceManager.GetString("FrmSch_DevCtrl", resourceCulture);
            }
        }
        
        internal static string FrmSch_ModePriority {
            get {
                return ResourceManager.GetString("FrmSch_ModePriority", resourceCulture);
            }
        }
        
        internal static string FrmSch_ModeStatus {
            get {
                return ResourceManager.GetString("FrmSch_ModeStatus", resourceCulture);
            }
        }
        
        internal static string FrmSch_ScheduledTask {
            get {
                return ResourceManager.GetString("FrmSch_ScheduledTask", resourceCulture);
            }
        }
        
        internal static string FrmSch_TaksMode {
            get {
                return ResourceManager.GetString("FrmSch_TaksMode", resourceCulture);
            }
        }
        
        internal static string FrmSch_TaskType {
            get {
                return ResourceManager.GetString("FrmSch_TaskType", resourceCulture);
            }
        }
        
        internal static string FrmSch_TimeTable {
            get {
                return ResourceManager.GetString("FrmSch_TimeTable", resourceCulture);
            }
        }
        
        internal static string FrmSch_Week {
            get {
                return ResourceManager.GetString("FrmSch_Week", resourceCulture);
            }
        }
        
        internal static string Log_ColDate {
            get {
                return ResourceManager.GetString("Log_ColDate", resourceCulture);
            }
        }
        
        internal static string Log_ColDevice {
            get {
                return ResourceManager.GetString("Log_ColDevice", resourceCulture);
            }
        }
        
        internal static string Log_ColEvent {
            get {
                return ResourceManager.GetString("Log_ColEvent", resourceCulture);
            }
        }
        
        internal static string Log_ColTime {
            get {
                return ResourceManager.GetString("Log_ColTime", resourceCulture);
            }
        }
        
        internal static string Log_ColUser {
            get {
                return ResourceManager.GetString("Log_ColUser", resourceCulture);
            }
        }
        
        internal static string Log_EventDisable {
            get {
                return ResourceManager.GetString("Log_EventDisable", resourceCulture);
            }
        }
        
        internal static string Log_EventPower {
            get {
                return ResourceManager.GetString("Log_EventPower", resourceCulture);
            }
        }
        
        internal static string Log_EventProj {
            get {
                return ResourceManager.GetString("Log_EventProj", resourceCulture);
            }
        }
        
        internal static string LogEventLink {
            get {
                return ResourceManager.GetString("LogEventLink", resourceCulture);
            }
        }
        
        internal static string LogFilter_Title {
            get {
                return ResourceManager.GetString("LogFilter_Title", resourceCulture);
            }
        }
        
        internal static string LogOp_Export {
            get {
                return ResourceManager.GetString("LogOp_Export", resourceCulture);
            }
        }
        
        internal static string LogOp_ExportTitle {
            get {
                return ResourceManager.GetString("LogOp_ExportTitle", resourceCulture);
            }
        }
        
        internal static string LogOp_Query {
            get {
                return ResourceManager.GetString("LogOp_Query", resourceCulture);
            }
        }
        
        internal static string LogOp_StartTime {
            get {
                return ResourceManager.GetString("LogOp_StartTime", resourceCulture);
            }
        }
        
        internal static string LogOp_StopTime {
            get {
                return ResourceManager.GetString("LogOp_StopTime", resourceCulture);
            }
        }
        
        internal static string Main_CurrentTime {
            get {
                return ResourceManager.GetString("Main_CurrentTime", resourceCulture);
            }
        }
        
        internal static string Main_DevManagement {
            get {
                return ResourceManager.GetString("Main_DevManagement", resourceCulture);
            }
        }
        
        internal static string Main_MediaManagement {
            get {
                return ResourceManager.GetString("Main_MediaManagement", resourceCulture);
            }
        }
        
        internal static string Main_TaskManagement {
            get {
                return ResourceManager.GetString("Main_TaskManagement", resourceCulture);
            }
        }
        
        internal static string Main_View {
            get {
                return ResourceManager.GetString("Main_View", resourceCulture);
            }
        }
        
        internal static string MainOp_About {
            get {
                return ResourceManager.GetString("MainOp_About", resourceCulture);
            }
        }
        
        internal static string MainOp_BaseInfo {
            get {
                return ResourceManager.GetString("MainOp_BaseInfo", resourceCulture);
            }
        }
        
        internal static string MainOp_ChangePasswd {
            get {
                return ResourceManager.GetString("MainOp_ChangePasswd", resourceCulture);
            }
        }
        
        internal static string MainOp_ChangeTimeTable {
            get {
                return ResourceManager.GetString("MainOp_ChangeTimeTable", resourceCulture);
            }
        }
        
        internal static string MainOp_ClearLoggs {
            get {
                return ResourceManager.GetString("MainOp_ClearLoggs", resourceCulture);
            }
        }
        
        internal static string MainOp_Exit {
            get {
                return ResourceManager.GetString("MainOp_Exit", resourceCulture);
            }
        }
        
        internal static string MainOp_ExtendPwr {
            get {
                return ResourceManager.GetString("MainOp_ExtendPwr", resourceCulture);
            }
        }
        
        internal static string MainOp_GroupSetting {
            get {
                return ResourceManager.GetString("MainOp_GroupSetting", resourceCulture);
            }
        }
        
        internal static string MainOp_Help {
            get {
                return ResourceManager.GetString("MainOp_Help", resourceCulture);
            }
        }
        
        internal static string MainOp_NetworkSetting {
            get {
                return ResourceManager.GetString("MainOp_NetworkSetting", resourceCulture);
            }
        }
        
        internal static string MainOp_ProjType {
            get {
                return ResourceManager.GetString("MainOp_ProjType", resourceCulture);
            }
        }
        
        internal static string MainOp_Setting {
            get {
                return ResourceManager.GetString("MainOp_Setting", resourceCulture);
            }
        }
        
        internal static string MainOp_UserManual {
            get {
                return ResourceManager.GetString("MainOp_UserManual", resourceCulture);
            }
        }
        
        internal static string MainOp_Users {
            get {
                return ResourceManager.GetString("MainOp_Users", resourceCulture);
            }
        }
        
        internal static string Media_AudioCodec {
            get {
                return ResourceManager.GetString("Media_AudioCodec", resourceCulture);
            }
        }
        
        internal static string Media_audioGain {
            get {
                return ResourceManager.GetString("Media_audioGain", resourceCulture);
            }
        }
        
        internal static string Media_Bitrate {
            get {
                return ResourceManager.GetString("Media_Bitrate", resourceCulture);
            }
        }
        
        internal static string Media_Codec {
            get {
                return ResourceManager.GetString("Media_Codec", resourceCulture);
            }
        }
        
        internal static string Media_ConvertProgress {
            get {
                return ResourceManager.GetString("Media_ConvertProgress", resourceCulture);
            }
        }
        
        internal static string Media_FileDetail {
            get {
                return ResourceManager.GetString("Media_FileDetail", resourceCulture);
            }
        }
        
        internal static string Media_FileFmt {
            get {
                return ResourceManager.GetString("Media_FileFmt", resourceCulture);
            }
        }
        
        internal static string Media_FileName {
            get {
                return ResourceManager.GetString("Media_FileName", resourceCulture);
            }
        }
        
        internal static string Media_FilePath {
            get {
                return ResourceManager.GetString("Media_FilePath", resourceCulture);
            }
        }
        
        internal static string Media_FileSize {
            get {
                return ResourceManager.GetString("Media_FileSize", resourceCulture);
            }
        }
        
        internal static string Media_FileTime {
            get {
                return ResourceManager.GetString("Media_FileTime", resourceCulture);
            }
        }
        
        internal static string Media_FileTypeAudio {
            get {
                return ResourceManager.GetString("Media_FileTypeAudio", resourceCulture);
            }
        }
        
        internal static string Media_FileTypeVideo {
            get {
                return ResourceManager.GetString("Media_FileTypeVideo", resourceCulture);
            }
        }
        
        internal static string Media_FmtAVI {
            get {
                return ResourceManager.GetString("Media_FmtAVI", resourceCulture);
            }
        }
        
        internal static string Media_FmtBrdAudio {
            get {
                return ResourceManager.GetString("Media_FmtBrdAudio", resourceCulture);
            }
        }
        
        internal static string Media_FmtCustomized {
            get {
                return ResourceManager.GetString("Media_FmtCustomized", resourceCulture);
            }
        }
        
        internal static string Media_FmtMp3 {
            get {
                return ResourceManager.GetString("Media_FmtMp3", resourceCulture);
            }
        }
        
        internal static string Media_FmtMpeg4 {
            get {
                return ResourceManager.GetString("Media_FmtMpeg4", resourceCulture);
            }
        }
        
        internal static string Media_FmtTs {
            get {
                return ResourceManager.GetString("Media_FmtTs", resourceCulture);
            }
        }
        
        internal static string Media_FrameRate {
            get {
                return ResourceManager.GetString("Media_FrameRate", resourceCulture);
            }
        }
        
        internal static string Media_Length {
            get {
                return ResourceManager.GetString("Media_Length", resourceCulture);
            }
        }
        
        internal static string Media_LibRoot {
            get {
                return ResourceManager.GetString("Media_LibRoot", resourceCulture);
            }
        }
        
        internal static string Media_Name {
            get {
                return ResourceManager.GetString("Media_Name", resourceCulture);
            }
        }
        
        internal static string Media_Resolution {
            get {
                return ResourceManager.GetString("Media_Resolution", resourceCulture);
            }
        }
        
        internal static string Media_SampleRate {
            get {
                return ResourceManager.GetString("Media_SampleRate", resourceCulture);
            }
        }
        
        internal static string Media_SetProgSrc {
            get {
                return ResourceManager.GetString("Media_SetProgSrc", resourceCulture);
            }
        }
        
        internal static string Media_Tracks {
            get {
                return ResourceManager.GetString("Media_Tracks", resourceCulture);
            }
        }
        
        internal static string Media_VideoCodec {
            get {
                return ResourceManager.GetString("Media_VideoCodec", resourceCulture);
            }
        }
        
        internal static string MediaOp_AddProgramSource {
            get {
                return ResourceManager.GetString("MediaOp_AddProgramSource", resourceCulture);
            }
        }
        
        internal static string MediaOp_AudioConvert {
            get {
                return ResourceManager.GetString("MediaOp_AudioConvert", resourceCulture);
            }
        }
        
        internal static string MediaOp_DeleteFolder {
            get {
                return ResourceManager.GetString("MediaOp_DeleteFolder", resourceCulture);
            }
        }
        
        internal static string MediaOp_ImportFile {
            get {
                return ResourceManager.GetString("MediaOp_ImportFile", resourceCulture);
            }
        }
        
        internal static string MediaOp_NewFolder {
            get {
                return ResourceManager.GetString("MediaOp_NewFolder", resourceCulture);
            }
        }
        
        internal static string MediaOp_Rename {
            get {
                return ResourceManager.GetString("MediaOp_Rename", resourceCulture);
            }
        }
        
        internal static string MediaOp_Upload {
            get {
                return ResourceManager.GetString("MediaOp_Upload", resourceCulture);
            }
        }
        
        internal static string MediaOp_UploadFile {
            get {
                return ResourceManager.GetString("MediaOp_UploadFile", resourceCulture);
            }
        }
        
        internal static string Menu_AllLogs {
            get {
                return ResourceManager.GetString("Menu_AllLogs", resourceCulture);
            }
        }
        
        internal static string Menu_Copy {
            get {
                return ResourceManager.GetString("Menu_Copy", resourceCulture);
            }
        }
        
        internal static string Menu_DelGroup {
            get {
                return ResourceManager.GetString("Menu_DelGroup", resourceCulture);
            }
        }
        
        internal static string Menu_DevDisable {
            get {
                return ResourceManager.GetString("Menu_DevDisable", resourceCulture);
            }
        }
        
        internal static string Menu_DevLog {
            get {
                return ResourceManager.GetString("Menu_DevLog", resourceCulture);
            }
        }
        
        internal static string Menu_ExtPwrCtrl {
            get {
                return ResourceManager.GetString("Menu_ExtPwrCtrl", resourceCulture);
            }
        }
        
        internal static string Menu_Firmware {
            get {
                return ResourceManager.GetString("Menu_Firmware", resourceCulture);
            }
        }
        
        internal static string Menu_NewGroup {
            get {
                return ResourceManager.GetString("Menu_NewGroup", resourceCulture);
            }
        }
        
        internal static string Menu_Paste {
            get {
                return ResourceManager.GetString("Menu_Paste", resourceCulture);
            }
        }
        
        internal static string Menu_PowerConsume {
            get {
                return ResourceManager.GetString("Menu_PowerConsume", resourceCulture);
            }
        }
        
        internal static string Menu_Refresh {
            get {
                return ResourceManager.GetString("Menu_Refresh", resourceCulture);
            }
        }
        
        internal static string Menu_Rename {
            get {
                return ResourceManager.GetString("Menu_Rename", resourceCulture);
            }
        }
        
        internal static string Mode_Member {
            get {
                return ResourceManager.GetString("Mode_Member", resourceCulture);
            }
        }
        
        internal static string ModeList_DisabledMode {
            get {
                return ResourceManager.GetString("ModeList_DisabledMode", resourceCulture);
            }
        }
        
        internal static string ModeList_EnabledMode {
            get {
                return ResourceManager.GetString("ModeList_EnabledMode", resourceCulture);
            }
        }
        
        internal static string ModeList_ManualTask {
            get {
                return ResourceManager.GetString("ModeList_ManualTask", resourceCulture);
            }
        }
        
        internal static string ModeList_Recording {
            get {
                return ResourceManager.GetString("ModeList_Recording", resourceCulture);
            }
        }
        
        internal static string ModeList_SystemTask {
            get {
                return ResourceManager.GetString("ModeList_SystemTask", resourceCulture);
            }
        }
        
        internal static string ModeList_TaskTempate {
            get {
                return ResourceManager.GetString("ModeList_TaskTempate", resourceCulture);
            }
        }
        
        internal static string ModeList_TimedTask {
            get {
                return ResourceManager.GetString("ModeList_TimedTask", resourceCulture);
            }
        }
        
        internal static string ModeOp_DeleteMode {
            get {
                return ResourceManager.GetString("ModeOp_DeleteMode", resourceCulture);
            }
        }
        
        internal static string ModeOp_Disable {
            get {
                return ResourceManager.GetString("ModeOp_Disable", resourceCulture);
            }
        }
        
        internal static string ModeOp_Enable {
            get {
                return ResourceManager.GetString("ModeOp_Enable", resourceCulture);
            }
        }
        
        internal static string ModeOp_ErrorDelete {
            get {
                return ResourceManager.GetString("ModeOp_ErrorDelete", resourceCulture);
            }
        }
        
        internal static string ModeOp_ErrorTaskNotEmpty {
            get {
                return ResourceManager.GetString("ModeOp_ErrorTaskNotEmpty", resourceCulture);
            }
        }
        
        internal static string ModeOp_ModifyMode {
            get {
                return ResourceManager.GetString("ModeOp_ModifyMode", resourceCulture);
            }
        }
        
        internal static string ModeOp_NewMode {
            get {
                return ResourceManager.GetString("ModeOp_NewMode", resourceCulture);
            }
        }
        
        internal static string ModeOp_Start {
            get {
                return ResourceManager.GetString("ModeOp_Start", resourceCulture);
            }
        }
        
        internal static string ModeOp_Stop {
            get {
                return ResourceManager.GetString("ModeOp_Stop", resourceCulture);
            }
        }
        
        internal static string PlayList_AddFile {
            get {
                return ResourceManager.GetString("PlayList_AddFile", resourceCulture);
            }
        }
        
        internal static string PlayList_FileLength {
            get {
                return ResourceManager.GetString("PlayList_FileLength", resourceCulture);
            }
        }
        
        internal static string PlayList_FileName {
            get {
                return ResourceManager.GetString("PlayList_FileName", resourceCulture);
            }
        }
        
        internal static string PlayList_Import {
            get {
                return ResourceManager.GetString("PlayList_Import", resourceCulture);
            }
        }
        
        internal static string PlayList_MoveDown {
            get {
                return ResourceManager.GetString("PlayList_MoveDown", resourceCulture);
            }
        }
        
        internal static string PlayList_MoveUp {
            get {
                return ResourceManager.GetString("PlayList_MoveUp", resourceCulture);
            }
        }
        
        internal static string PlayList_TotalLength {
            get {
                return ResourceManager.GetString("PlayList_TotalLength", resourceCulture);
            }
        }
        
        internal static string PlayList_Video {
            get {
                return ResourceManager.GetString("PlayList_Video", resourceCulture);
            }
        }
        
        internal static string ProgramSource_Url {
            get {
                return ResourceManager.GetString("ProgramSource_Url", resourceCulture);
            }
        }
        
        internal static string ProjSta_PwrConsum {
            get {
                return ResourceManager.GetString("ProjSta_PwrConsum", resourceCulture);
            }
        }
        
        internal static string ProjSta_Time {
            get {
                return ResourceManager.GetString("ProjSta_Time", resourceCulture);
            }
        }
        
        internal static string SchList_ConfirmDeleteTask {
            get {
                return ResourceManager.GetString("SchList_ConfirmDeleteTask", resourceCulture);
            }
        }
        
        internal static string Task_AudioGain {
            get {
                return ResourceManager.GetString("Task_AudioGain", resourceCulture);
            }
        }
        
        internal static string Task_BaseInfo {
            get {
                return ResourceManager.GetString("Task_BaseInfo", resourceCulture);
            }
        }
        
        internal static string Task_CurrentFile {
            get {
                return ResourceManager.GetString("Task_CurrentFile", resourceCulture);
            }
        }
        
        internal static string Task_CurrentProgress {
            get {
                return ResourceManager.GetString("Task_CurrentProgress", resourceCulture);
            }
        }
        
        internal static string Task_Date {
            get {
                return ResourceManager.GetString("Task_Date", resourceCulture);
            }
        }
        
        internal static string Task_DevCtrl {
            get {
                return ResourceManager.GetString("Task_DevCtrl", resourceCulture);
            }
        }
        
        internal static string Task_Error_NewTaskFailed {
            get {
                return ResourceManager.GetString("Task_Error_NewTaskFailed", resourceCulture);
            }
        }
        
        internal static string Task_Error_TimeEmpty {
            get {
                return ResourceManager.GetString("Task_Error_TimeEmpty", resourceCulture);
            }
        }
        
        internal static string Task_ExtendPower {
            get {
                return ResourceManager.GetString("Task_ExtendPower", resourceCulture);
            }
        }
        
        internal static string Task_Mandatory {
            get {
                return ResourceManager.GetString("Task_Mandatory", resourceCulture);
            }
        }
        
        internal static string Task_Member {
            get {
                return ResourceManager.GetString("Task_Member", resourceCulture);
            }
        }
        
        internal static string Task_Name {
            get {
                return ResourceManager.GetString("Task_Name", resourceCulture);
            }
        }
        
        internal static string Task_PlayLength {
            get {
                return ResourceManager.GetString("Task_PlayLength", resourceCulture);
            }
        }
        
        internal static string Task_PlayList {
            get {
                return ResourceManager.GetString("Task_PlayList", resourceCulture);
            }
        }
        
        internal static string Task_Priority {
            get {
                return ResourceManager.GetString("Task_Priority", resourceCulture);
            }
        }
        
        internal static string Task_RandomPlay {
            get {
                return ResourceManager.GetString("Task_RandomPlay", resourceCulture);
            }
        }
        
        internal static string Task_Setting {
            get {
                return ResourceManager.GetString("Task_Setting", resourceCulture);
            }
        }
        
        internal static string Task_State {
            get {
                return ResourceManager.GetString("Task_State", resourceCulture);
            }
        }
        
        internal static string Task_Storage {
            get {
                return ResourceManager.GetString("Task_Storage", resourceCulture);
            }
        }
        
        internal static string Task_Time {
            get {
                return ResourceManager.GetString("Task_Time", resourceCulture);
            }
        }
        
        internal static string Task_TotalProgress {
            get {
                return ResourceManager.GetString("Task_TotalProgress", resourceCulture);
            }
        }
        
        internal static string Task_Type {
            get {
                return ResourceManager.GetString("Task_Type", resourceCulture);
            }
        }
        
        internal static string TaskOp_DeleteTask {
            get {
                return ResourceManager.GetString("TaskOp_DeleteTask", resourceCulture);
            }
        }
        
        internal static string TaskOp_EditTimeTable {
            get {
                return ResourceManager.GetString("TaskOp_EditTimeTable", resourceCulture);
            }
        }
        
        internal static string TaskOp_ModifyTask {
            get {
                return ResourceManager.GetString("TaskOp_ModifyTask", resourceCulture);
            }
        }
        
        internal static string TaskOp_NewBrdTask {
            get {
                return ResourceManager.GetString("TaskOp_NewBrdTask", resourceCulture);
            }
        }
        
        internal static string TaskOp_NewCtrlTask {
            get {
                return ResourceManager.GetString("TaskOp_NewCtrlTask", resourceCulture);
            }
        }
        
        internal static string TaskOp_NewTask {
            get {
                return ResourceManager.GetString("TaskOp_NewTask", resourceCulture);
            }
        }
        
        internal static string TaskOp_Pause {
            get {
                return ResourceManager.GetString("TaskOp_Pause", resourceCulture);
            }
        }
        
        internal static string TaskOp_Play {
            get {
                return ResourceManager.GetString("TaskOp_Play", resourceCulture);
            }
        }
        
        internal static string TaskOp_Resume {
            get {
                return ResourceManager.GetString("TaskOp_Resume", resourceCulture);
            }
        }
        
        internal static string TaskOp_Stop {
            get {
                return ResourceManager.GetString("TaskOp_Stop", resourceCulture);
            }
        }
        
        internal static string TaskOp_Suspend {
            get {
                return ResourceManager.GetString("TaskOp_Suspend", resourceCulture);
            }
        }
        
        internal static string TaskState_Normal {
            get {
                return ResourceManager.GetString("TaskState_Normal", resourceCulture);
            }
        }
        
        internal static string TaskState_Suspended {
            get {
                return ResourceManager.GetString("TaskState_Suspended", resourceCulture);
            }
        }
        
        internal static string TaskState_Temprary {
            get {
                return ResourceManager.GetString("TaskState_Temprary", resourceCulture);
            }
        }
        
        internal static string TaskType_Mode {
            get {
                return ResourceManager.GetString("TaskType_Mode", resourceCulture);
            }
        }
        
        internal static string TaskType_Scheduled {
            get {
                return ResourceManager.GetString("TaskType_Scheduled", resourceCulture);
            }
        }
        
        internal static string TimeUnit {
            get {
                return ResourceManager.GetString("TimeUnit", resourceCulture);
            }
        }
        
        internal static string TimeUnit_Hour {
            get {
                return ResourceManager.GetString("TimeUnit_Hour", resourceCulture);
            }
        }
        
        internal static string TimeUnit_Minute {
            get {
                return ResourceManager.GetString("TimeUnit_Minute", resourceCulture);
            }
        }
        
        internal static string Title_ImportMediaFile {
            get {
                return ResourceManager.GetString("Title_ImportMediaFile", resourceCulture);
            }
        }
        
        internal static string Title_NewMediaFile {
            get {
                return ResourceManager.GetString("Title_NewMediaFile", resourceCulture);
            }
        }
        
        internal static string Title_PowerConsume {
            get {
                return ResourceManager.GetString("Title_PowerConsume", resourceCulture);
            }
        }
        
        internal static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }
    }
}
