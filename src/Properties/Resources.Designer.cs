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
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("controll.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap audioControl {
            get {
                object obj = ResourceManager.GetObject("audioControl", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ball_green {
            get {
                object obj = ResourceManager.GetObject("ball_green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ball_red {
            get {
                object obj = ResourceManager.GetObject("ball_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BrdModeListView__DeleteMode {
            get {
                return ResourceManager.GetString("BrdModeListView__DeleteMode", resourceCulture);
            }
        }
        
        internal static string BrdModeListView_ConfirmDeleteMode {
            get {
                return ResourceManager.GetString("BrdModeListView_ConfirmDeleteMode", resourceCulture);
            }
        }
        
        internal static string BrdModeListView_ConfirmDeleteTemplate {
            get {
                return ResourceManager.GetString("BrdModeListView_ConfirmDeleteTemplate", resourceCulture);
            }
        }
        
        internal static string BrdModeListView_DeleteTemplate {
            get {
                return ResourceManager.GetString("BrdModeListView_DeleteTemplate", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_cancel {
            get {
                object obj = ResourceManager.GetObject("btn_cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_cancelClick {
            get {
                object obj = ResourceManager.GetObject("btn_cancelClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_cancelEnter {
            get {
                object obj = ResourceManager.GetObject("btn_cancelEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_close {
            get {
                object obj = ResourceManager.GetObject("btn_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_closeClick {
            get {
                object obj = ResourceManager.GetObject("btn_closeClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_closeEnter {
            get {
                object obj = ResourceManager.GetObject("btn_closeEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_confirm {
            get {
                object obj = ResourceManager.GetObject("btn_confirm", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_confirmClick {
            get {
                object obj = ResourceManager.GetObject("btn_confirmClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_confirmEnter {
            get {
                object obj = ResourceManager.GetObject("btn_confirmEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_open {
            get {
                object obj = ResourceManager.GetObject("btn_open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_openClick {
            get {
                object obj = ResourceManager.GetObject("btn_openClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_openEnter {
            get {
                object obj = ResourceManager.GetObject("btn_openEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_openUnuse {
            get {
                object obj = ResourceManager.GetObject("btn_openUnuse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjClose {
            get {
                object obj = ResourceManager.GetObject("btn_prjClose", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjCloseClick {
            get {
                object obj = ResourceManager.GetObject("btn_prjCloseClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjCloseEnter {
            get {
                object obj = ResourceManager.GetObject("btn_prjCloseEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjClosing {
            get {
                object obj = ResourceManager.GetObject("btn_prjClosing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjOpen {
            get {
                object obj = ResourceManager.GetObject("btn_prjOpen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjOpenClick {
            get {
                object obj = ResourceManager.GetObject("btn_prjOpenClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjOpenEnter {
            get {
                object obj = ResourceManager.GetObject("btn_prjOpenEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjOpenning {
            get {
                object obj = ResourceManager.GetObject("btn_prjOpenning", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_prjOpenUnuseStart {
            get {
                object obj = ResourceManager.GetObject("btn_prjOpenUnuseStart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap call_start {
            get {
                object obj = ResourceManager.GetObject("call_start", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap call_stop {
            get {
                object obj = ResourceManager.GetObject("call_stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Common_Add {
            get {
                return ResourceManager.GetString("Common_Add", resourceCulture);
            }
        }
        
        internal static string Common_All {
            get {
                return ResourceManager.GetString("Common_All", resourceCulture);
            }
        }
        
        internal static string Common_BaseInfo {
            get {
                return ResourceManager.GetString("Common_BaseInfo", resourceCulture);
            }
        }
        
        internal static string Common_Begin {
            get {
                return ResourceManager.GetString("Common_Begin", resourceCulture);
            }
        }
        
        internal static string Common_Captcha {
            get {
                return ResourceManager.GetString("Common_Captcha", resourceCulture);
            }
        }
        
        internal static string Common_Copy {
            get {
                return ResourceManager.GetString("Common_Copy", resourceCulture);
            }
        }
        
        internal static string Common_CurrentTime {
            get {
                return ResourceManager.GetString("Common_CurrentTime", resourceCulture);
            }
        }
        
        internal static string Common_Date {
            get {
                return ResourceManager.GetString("Common_Date", resourceCulture);
            }
        }
        
        internal static string Common_Default {
            get {
                return ResourceManager.GetString("Common_Default", resourceCulture);
            }
        }
        
        internal static string Common_Delete {
            get {
                return ResourceManager.GetString("Common_Delete", resourceCulture);
            }
        }
        
        internal static string Common_Device {
            get {
                return ResourceManager.GetString("Common_Device", resourceCulture);
            }
        }
        
        internal static string Common_DHCP {
            get {
                return ResourceManager.GetString("Common_DHCP", resourceCulture);
            }
        }
        
        internal static string Common_Dialog_Cancel {
            get {
                return ResourceManager.GetString("Common_Dialog_Cancel", resourceCulture);
            }
        }
        
        internal static string Common_Dialog_Confirm {
            get {
                return ResourceManager.GetString("Common_Dialog_Confirm", resourceCulture);
            }
        }
        
        internal static string Common_Duration {
            get {
                return ResourceManager.GetString("Common_Duration", resourceCulture);
            }
        }
        
        internal static string Common_End {
            get {
                return ResourceManager.GetString("Common_End", resourceCulture);
            }
        }
        
        internal static string Common_EndTime {
            get {
                return ResourceManager.GetString("Common_EndTime", resourceCulture);
            }
        }
        
        internal static string Common_Error {
            get {
                return ResourceManager.GetString("Common_Error", resourceCulture);
            }
        }
        
        internal static string Common_Event {
            get {
                return ResourceManager.GetString("Common_Event", resourceCulture);
            }
        }
        
        internal static string Common_Export {
            get {
                return ResourceManager.GetString("Common_Export", resourceCulture);
            }
        }
        
        internal static string Common_File {
            get {
                return ResourceManager.GetString("Common_File", resourceCulture);
            }
        }
        
        internal static string Common_Fri {
            get {
                return ResourceManager.GetString("Common_Fri", resourceCulture);
            }
        }
        
        internal static string Common_Gateway {
            get {
                return ResourceManager.GetString("Common_Gateway", resourceCulture);
            }
        }
        
        internal static string Common_Hour {
            get {
                return ResourceManager.GetString("Common_Hour", resourceCulture);
            }
        }
        
        internal static string Common_Import {
            get {
                return ResourceManager.GetString("Common_Import", resourceCulture);
            }
        }
        
        internal static string Common_IpAddr {
            get {
                return ResourceManager.GetString("Common_IpAddr", resourceCulture);
            }
        }
        
        internal static string Common_Minute {
            get {
                return ResourceManager.GetString("Common_Minute", resourceCulture);
            }
        }
        
        internal static string Common_Modify {
            get {
                return ResourceManager.GetString("Common_Modify", resourceCulture);
            }
        }
        
        internal static string Common_Mon {
            get {
                return ResourceManager.GetString("Common_Mon", resourceCulture);
            }
        }
        
        internal static string Common_NetMask {
            get {
                return ResourceManager.GetString("Common_NetMask", resourceCulture);
            }
        }
        
        internal static string Common_Number {
            get {
                return ResourceManager.GetString("Common_Number", resourceCulture);
            }
        }
        
        internal static string Common_Off {
            get {
                return ResourceManager.GetString("Common_Off", resourceCulture);
            }
        }
        
        internal static string Common_On {
            get {
                return ResourceManager.GetString("Common_On", resourceCulture);
            }
        }
        
        internal static string Common_Paste {
            get {
                return ResourceManager.GetString("Common_Paste", resourceCulture);
            }
        }
        
        internal static string Common_Product {
            get {
                return ResourceManager.GetString("Common_Product", resourceCulture);
            }
        }
        
        internal static string Common_PwrSonsumed {
            get {
                return ResourceManager.GetString("Common_PwrSonsumed", resourceCulture);
            }
        }
        
        internal static string Common_Query {
            get {
                return ResourceManager.GetString("Common_Query", resourceCulture);
            }
        }
        
        internal static string Common_Refresh {
            get {
                return ResourceManager.GetString("Common_Refresh", resourceCulture);
            }
        }
        
        internal static string Common_Rename {
            get {
                return ResourceManager.GetString("Common_Rename", resourceCulture);
            }
        }
        
        internal static string Common_Review {
            get {
                return ResourceManager.GetString("Common_Review", resourceCulture);
            }
        }
        
        internal static string Common_Sat {
            get {
                return ResourceManager.GetString("Common_Sat", resourceCulture);
            }
        }
        
        internal static string Common_Save {
            get {
                return ResourceManager.GetString("Common_Save", resourceCulture);
            }
        }
        
        internal static string Common_Select {
            get {
                return ResourceManager.GetString("Common_Select", resourceCulture);
            }
        }
        
        internal static string Common_SelectFile {
            get {
                return ResourceManager.GetString("Common_SelectFile", resourceCulture);
            }
        }
        
        internal static string Common_Server {
            get {
                return ResourceManager.GetString("Common_Server", resourceCulture);
            }
        }
        
        internal static string Common_StartTime {
            get {
                return ResourceManager.GetString("Common_StartTime", resourceCulture);
            }
        }
        
        internal static string Common_Static_IP {
            get {
                return ResourceManager.GetString("Common_Static_IP", resourceCulture);
            }
        }
        
        internal static string Common_Sun {
            get {
                return ResourceManager.GetString("Common_Sun", resourceCulture);
            }
        }
        
        internal static string Common_Thu {
            get {
                return ResourceManager.GetString("Common_Thu", resourceCulture);
            }
        }
        
        internal static string Common_Time {
            get {
                return ResourceManager.GetString("Common_Time", resourceCulture);
            }
        }
        
        internal static string Common_TimeUnit {
            get {
                return ResourceManager.GetString("Common_TimeUnit", resourceCulture);
            }
        }
        
        internal static string Common_Tue {
            get {
                return ResourceManager.GetString("Common_Tue", resourceCulture);
            }
        }
        
        internal static string Common_Unauthorized {
            get {
                return ResourceManager.GetString("Common_Unauthorized", resourceCulture);
            }
        }
        
        internal static string Common_User {
            get {
                return ResourceManager.GetString("Common_User", resourceCulture);
            }
        }
        
        internal static string Common_Vendor {
            get {
                return ResourceManager.GetString("Common_Vendor", resourceCulture);
            }
        }
        
        internal static string Common_Wed {
            get {
                return ResourceManager.GetString("Common_Wed", resourceCulture);
            }
        }
        
        internal static string Common_WeekDay {
            get {
                return ResourceManager.GetString("Common_WeekDay", resourceCulture);
            }
        }
        
        internal static string Dev_Event {
            get {
                return ResourceManager.GetString("Dev_Event", resourceCulture);
            }
        }
        
        internal static string Dev_Event_Disable {
            get {
                return ResourceManager.GetString("Dev_Event_Disable", resourceCulture);
            }
        }
        
        internal static string Dev_Event_Link {
            get {
                return ResourceManager.GetString("Dev_Event_Link", resourceCulture);
            }
        }
        
        internal static string Dev_Event_Power {
            get {
                return ResourceManager.GetString("Dev_Event_Power", resourceCulture);
            }
        }
        
        internal static string Dev_Event_Proj {
            get {
                return ResourceManager.GetString("Dev_Event_Proj", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Broadcast {
            get {
                return ResourceManager.GetString("Dev_Property_Broadcast", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Channel_Camera {
            get {
                return ResourceManager.GetString("Dev_Property_Channel_Camera", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Channel_Computer {
            get {
                return ResourceManager.GetString("Dev_Property_Channel_Computer", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Channel_Laptop {
            get {
                return ResourceManager.GetString("Dev_Property_Channel_Laptop", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Channel_Video {
            get {
                return ResourceManager.GetString("Dev_Property_Channel_Video", resourceCulture);
            }
        }
        
        internal static string Dev_Property_DevID {
            get {
                return ResourceManager.GetString("Dev_Property_DevID", resourceCulture);
            }
        }
        
        internal static string Dev_Property_DevMode {
            get {
                return ResourceManager.GetString("Dev_Property_DevMode", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Link {
            get {
                return ResourceManager.GetString("Dev_Property_Link", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Link_Offline {
            get {
                return ResourceManager.GetString("Dev_Property_Link_Offline", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Link_Online {
            get {
                return ResourceManager.GetString("Dev_Property_Link_Online", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Location {
            get {
                return ResourceManager.GetString("Dev_Property_Location", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Name {
            get {
                return ResourceManager.GetString("Dev_Property_Name", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Power_Statistic {
            get {
                return ResourceManager.GetString("Dev_Property_Power_Statistic", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Projector {
            get {
                return ResourceManager.GetString("Dev_Property_Projector", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Projector_Off {
            get {
                return ResourceManager.GetString("Dev_Property_Projector_Off", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_Close {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_Close", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_Local {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_Local", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_LocalCtrl {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_LocalCtrl", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_Mode1 {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_Mode1", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_Mode2 {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_Mode2", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_Mode3 {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_Mode3", resourceCulture);
            }
        }
        
        internal static string Dev_Property_RfDev_Open {
            get {
                return ResourceManager.GetString("Dev_Property_RfDev_Open", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Status {
            get {
                return ResourceManager.GetString("Dev_Property_Status", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Status_Disabled {
            get {
                return ResourceManager.GetString("Dev_Property_Status_Disabled", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Status_Enabled {
            get {
                return ResourceManager.GetString("Dev_Property_Status_Enabled", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Status_PowerOff {
            get {
                return ResourceManager.GetString("Dev_Property_Status_PowerOff", resourceCulture);
            }
        }
        
        internal static string Dev_Property_Status_PowerOn {
            get {
                return ResourceManager.GetString("Dev_Property_Status_PowerOn", resourceCulture);
            }
        }
        
        internal static string DevCtrl_AllLogs {
            get {
                return ResourceManager.GetString("DevCtrl_AllLogs", resourceCulture);
            }
        }
        
        internal static string DevCtrl_Disable {
            get {
                return ResourceManager.GetString("DevCtrl_Disable", resourceCulture);
            }
        }
        
        internal static string DevCtrl_Export {
            get {
                return ResourceManager.GetString("DevCtrl_Export", resourceCulture);
            }
        }
        
        internal static string DevCtrl_ExtPwrCtrl {
            get {
                return ResourceManager.GetString("DevCtrl_ExtPwrCtrl", resourceCulture);
            }
        }
        
        internal static string DevCtrl_Firmware {
            get {
                return ResourceManager.GetString("DevCtrl_Firmware", resourceCulture);
            }
        }
        
        internal static string DevCtrl_ModifyConfig {
            get {
                return ResourceManager.GetString("DevCtrl_ModifyConfig", resourceCulture);
            }
        }
        
        internal static string DevCtrl_PowerConsume {
            get {
                return ResourceManager.GetString("DevCtrl_PowerConsume", resourceCulture);
            }
        }
        
        internal static string DevCtrl_PowerOff {
            get {
                return ResourceManager.GetString("DevCtrl_PowerOff", resourceCulture);
            }
        }
        
        internal static string DevCtrl_PowerOn {
            get {
                return ResourceManager.GetString("DevCtrl_PowerOn", resourceCulture);
            }
        }
        
        internal static string DevCtrl_PrjConfig {
            get {
                return ResourceManager.GetString("DevCtrl_PrjConfig", resourceCulture);
            }
        }
        
        internal static string DevCtrl_SetIpAddr {
            get {
                return ResourceManager.GetString("DevCtrl_SetIpAddr", resourceCulture);
            }
        }
        
        internal static string DevGroup {
            get {
                return ResourceManager.GetString("DevGroup", resourceCulture);
            }
        }
        
        internal static string DevGroup_Del {
            get {
                return ResourceManager.GetString("DevGroup_Del", resourceCulture);
            }
        }
        
        internal static string DevGroup_New {
            get {
                return ResourceManager.GetString("DevGroup_New", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap deviceControl {
            get {
                object obj = ResourceManager.GetObject("deviceControl", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeviceListView_MsgNeesPri {
            get {
                return ResourceManager.GetString("DeviceListView_MsgNeesPri", resourceCulture);
            }
        }
        
        internal static string DevType {
            get {
                return ResourceManager.GetString("DevType", resourceCulture);
            }
        }
        
        internal static string DevType_Host {
            get {
                return ResourceManager.GetString("DevType_Host", resourceCulture);
            }
        }
        
        internal static string DevType_Panel {
            get {
                return ResourceManager.GetString("DevType_Panel", resourceCulture);
            }
        }
        
        internal static string DevType_RfDev {
            get {
                return ResourceManager.GetString("DevType_RfDev", resourceCulture);
            }
        }
        
        internal static string Error_Data_Format {
            get {
                return ResourceManager.GetString("Error_Data_Format", resourceCulture);
            }
        }
        
        internal static string Error_Input_Format {
            get {
                return ResourceManager.GetString("Error_Input_Format", resourceCulture);
            }
        }
        
        internal static string Error_Login {
            get {
                return ResourceManager.GetString("Error_Login", resourceCulture);
            }
        }
        
        internal static string Error_Mode_Delete {
            get {
                return ResourceManager.GetString("Error_Mode_Delete", resourceCulture);
            }
        }
        
        internal static string Error_Mode_TaskNotEmpty {
            get {
                return ResourceManager.GetString("Error_Mode_TaskNotEmpty", resourceCulture);
            }
        }
        
        internal static string Error_Password {
            get {
                return ResourceManager.GetString("Error_Password", resourceCulture);
            }
        }
        
        internal static string FrmAdminChangePassword_title {
            get {
                return ResourceManager.GetString("FrmAdminChangePassword_title", resourceCulture);
            }
        }
        
        internal static string FrmBaseInfo_SystemName {
            get {
                return ResourceManager.GetString("FrmBaseInfo_SystemName", resourceCulture);
            }
        }
        
        internal static string FrmChangePasswd_Confirm {
            get {
                return ResourceManager.GetString("FrmChangePasswd_Confirm", resourceCulture);
            }
        }
        
        internal static string FrmChangePasswd_New {
            get {
                return ResourceManager.GetString("FrmChangePasswd_New", resourceCulture);
            }
        }
        
        internal static string FrmChangePasswd_Old {
            get {
                return ResourceManager.GetString("FrmChangePasswd_Old", resourceCulture);
            }
        }
        
        internal static string FrmChangePassword_title {
            get {
                return ResourceManager.GetString("FrmChangePassword_title", resourceCulture);
            }
        }
        
        internal static string FrmDevAuth_DpmName {
            get {
                return ResourceManager.GetString("FrmDevAuth_DpmName", resourceCulture);
            }
        }
        
        internal static string FrmDevAuth_DpmSn {
            get {
                return ResourceManager.GetString("FrmDevAuth_DpmSn", resourceCulture);
            }
        }
        
        internal static string FrmDevAuth_Title {
            get {
                return ResourceManager.GetString("FrmDevAuth_Title", resourceCulture);
            }
        }
        
        internal static string FrmDevAuth_UserPhone {
            get {
                return ResourceManager.GetString("FrmDevAuth_UserPhone", resourceCulture);
            }
        }
        
        internal static string FrmDevAuth_UserType {
            get {
                return ResourceManager.GetString("FrmDevAuth_UserType", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Avaliable_Ver {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Avaliable_Ver", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Config {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Config", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Connect {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Connect", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Connected {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Connected", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Connecting {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Connecting", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Controller_test {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Controller_test", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Current_Dev {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Current_Dev", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_DevList {
            get {
                return ResourceManager.GetString("FrmDeviceFw_DevList", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_DevName {
            get {
                return ResourceManager.GetString("FrmDeviceFw_DevName", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_DisConnected {
            get {
                return ResourceManager.GetString("FrmDeviceFw_DisConnected", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Downloading {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Downloading", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_ExPort {
            get {
                return ResourceManager.GetString("FrmDeviceFw_ExPort", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Exporting {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Exporting", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Import {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Import", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Importing {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Importing", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Irad_Instruct {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Irad_Instruct", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_OnkeyUpgrade {
            get {
                return ResourceManager.GetString("FrmDeviceFw_OnkeyUpgrade", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Pwr_Off {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Pwr_Off", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Pwr_On {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Pwr_On", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_QueryDev {
            get {
                return ResourceManager.GetString("FrmDeviceFw_QueryDev", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Reboot {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Reboot", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Send {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Send", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Study {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Study", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Upgrade {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Upgrade", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Upgrade_Failed {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Upgrade_Failed", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Upgrade_Kernel {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Upgrade_Kernel", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Upgrade_Success {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Upgrade_Success", resourceCulture);
            }
        }
        
        internal static string FrmDeviceFw_Version {
            get {
                return ResourceManager.GetString("FrmDeviceFw_Version", resourceCulture);
            }
        }
        
        internal static string FrmDevLog_SearchNotice {
            get {
                return ResourceManager.GetString("FrmDevLog_SearchNotice", resourceCulture);
            }
        }
        
        internal static string FrmDevLog_Title {
            get {
                return ResourceManager.GetString("FrmDevLog_Title", resourceCulture);
            }
        }
        
        internal static string FrmDialogBrdMode_Adjust {
            get {
                return ResourceManager.GetString("FrmDialogBrdMode_Adjust", resourceCulture);
            }
        }
        
        internal static string FrmDialogBrdMode_Date {
            get {
                return ResourceManager.GetString("FrmDialogBrdMode_Date", resourceCulture);
            }
        }
        
        internal static string FrmDialogBrdMode_Title {
            get {
                return ResourceManager.GetString("FrmDialogBrdMode_Title", resourceCulture);
            }
        }
        
        internal static string FrmDialogBrdMode_Week {
            get {
                return ResourceManager.GetString("FrmDialogBrdMode_Week", resourceCulture);
            }
        }
        
        internal static string FrmLogin_MsgNeedPri {
            get {
                return ResourceManager.GetString("FrmLogin_MsgNeedPri", resourceCulture);
            }
        }
        
        internal static string FrmModifyConfig_BrdOut_Projector {
            get {
                return ResourceManager.GetString("FrmModifyConfig_BrdOut_Projector", resourceCulture);
            }
        }
        
        internal static string FrmModifyConfig_PoweroffDelay {
            get {
                return ResourceManager.GetString("FrmModifyConfig_PoweroffDelay", resourceCulture);
            }
        }
        
        internal static string FrmModifyConfig_Type {
            get {
                return ResourceManager.GetString("FrmModifyConfig_Type", resourceCulture);
            }
        }
        
        internal static string FrmModifyConfig_Waiting {
            get {
                return ResourceManager.GetString("FrmModifyConfig_Waiting", resourceCulture);
            }
        }
        
        internal static string FrmPaserOption_Base {
            get {
                return ResourceManager.GetString("FrmPaserOption_Base", resourceCulture);
            }
        }
        
        internal static string FrmPaserOption_Name {
            get {
                return ResourceManager.GetString("FrmPaserOption_Name", resourceCulture);
            }
        }
        
        internal static string FrmPaserOption_Task {
            get {
                return ResourceManager.GetString("FrmPaserOption_Task", resourceCulture);
            }
        }
        
        internal static string FrmPaserOption_Title {
            get {
                return ResourceManager.GetString("FrmPaserOption_Title", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_BaudRate {
            get {
                return ResourceManager.GetString("FrmPrjSetting_BaudRate", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_CheckBit {
            get {
                return ResourceManager.GetString("FrmPrjSetting_CheckBit", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_CmdClose {
            get {
                return ResourceManager.GetString("FrmPrjSetting_CmdClose", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_CmdFromPc {
            get {
                return ResourceManager.GetString("FrmPrjSetting_CmdFromPc", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_CmdFromVideo {
            get {
                return ResourceManager.GetString("FrmPrjSetting_CmdFromVideo", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_CmdOpen {
            get {
                return ResourceManager.GetString("FrmPrjSetting_CmdOpen", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_DataBit {
            get {
                return ResourceManager.GetString("FrmPrjSetting_DataBit", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_InvalidInput {
            get {
                return ResourceManager.GetString("FrmPrjSetting_InvalidInput", resourceCulture);
            }
        }
        
        internal static string FrmPrjSetting_StopBit {
            get {
                return ResourceManager.GetString("FrmPrjSetting_StopBit", resourceCulture);
            }
        }
        
        internal static string FrmPwrDsplSet_TypeAir {
            get {
                return ResourceManager.GetString("FrmPwrDsplSet_TypeAir", resourceCulture);
            }
        }
        
        internal static string FrmPwrDsplSet_TypePower {
            get {
                return ResourceManager.GetString("FrmPwrDsplSet_TypePower", resourceCulture);
            }
        }
        
        internal static string FrmSysAuth_DpmName {
            get {
                return ResourceManager.GetString("FrmSysAuth_DpmName", resourceCulture);
            }
        }
        
        internal static string FrmSysAuth_Title {
            get {
                return ResourceManager.GetString("FrmSysAuth_Title", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_Exists {
            get {
                return ResourceManager.GetString("FrmUserCfg_Exists", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_Guest {
            get {
                return ResourceManager.GetString("FrmUserCfg_Guest", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_ICCard {
            get {
                return ResourceManager.GetString("FrmUserCfg_ICCard", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_IpCall {
            get {
                return ResourceManager.GetString("FrmUserCfg_IpCall", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_LoginName {
            get {
                return ResourceManager.GetString("FrmUserCfg_LoginName", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_MgrAll {
            get {
                return ResourceManager.GetString("FrmUserCfg_MgrAll", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_Priviledge {
            get {
                return ResourceManager.GetString("FrmUserCfg_Priviledge", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_Sn {
            get {
                return ResourceManager.GetString("FrmUserCfg_Sn", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_Student {
            get {
                return ResourceManager.GetString("FrmUserCfg_Student", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_Teacher {
            get {
                return ResourceManager.GetString("FrmUserCfg_Teacher", resourceCulture);
            }
        }
        
        internal static string FrmUserCfg_UserName {
            get {
                return ResourceManager.GetString("FrmUserCfg_UserName", resourceCulture);
            }
        }
        
        internal static string FrmUserLog_Begin {
            get {
                return ResourceManager.GetString("FrmUserLog_Begin", resourceCulture);
            }
        }
        
        internal static string FrmUserLog_Duration {
            get {
                return ResourceManager.GetString("FrmUserLog_Duration", resourceCulture);
            }
        }
        
        internal static string FrmUserLog_End {
            get {
                return ResourceManager.GetString("FrmUserLog_End", resourceCulture);
            }
        }
        
        internal static string FrmUserLog_TimePicker {
            get {
                return ResourceManager.GetString("FrmUserLog_TimePicker", resourceCulture);
            }
        }
        
        internal static string FrmUserLog_Title {
            get {
                return ResourceManager.GetString("FrmUserLog_Title", resourceCulture);
            }
        }
        
        internal static string Help_File {
            get {
                return ResourceManager.GetString("Help_File", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap iconBrdNode {
            get {
                object obj = ResourceManager.GetObject("iconBrdNode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconCaller {
            get {
                object obj = ResourceManager.GetObject("iconCaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconCentral {
            get {
                object obj = ResourceManager.GetObject("iconCentral", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconDev {
            get {
                object obj = ResourceManager.GetObject("iconDev", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconGrp {
            get {
                object obj = ResourceManager.GetObject("iconGrp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconMedia {
            get {
                object obj = ResourceManager.GetObject("iconMedia", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconSchedule {
            get {
                object obj = ResourceManager.GetObject("iconSchedule", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconSes {
            get {
                object obj = ResourceManager.GetObject("iconSes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap iconSubClass {
            get {
                object obj = ResourceManager.GetObject("iconSubClass", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgMic {
            get {
                object obj = ResourceManager.GetObject("imgMic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgMic_click {
            get {
                object obj = ResourceManager.GetObject("imgMic_click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgMic_enter {
            get {
                object obj = ResourceManager.GetObject("imgMic_enter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgMic_unUse {
            get {
                object obj = ResourceManager.GetObject("imgMic_unUse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgMic_unUseClick {
            get {
                object obj = ResourceManager.GetObject("imgMic_unUseClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgMic_unUseEnter {
            get {
                object obj = ResourceManager.GetObject("imgMic_unUseEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgVolume {
            get {
                object obj = ResourceManager.GetObject("imgVolume", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgVolume_click {
            get {
                object obj = ResourceManager.GetObject("imgVolume_click", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgVolume_enter {
            get {
                object obj = ResourceManager.GetObject("imgVolume_enter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgVolume_unUse {
            get {
                object obj = ResourceManager.GetObject("imgVolume_unUse", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgVolume_unUseClick {
            get {
                object obj = ResourceManager.GetObject("imgVolume_unUseClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap imgVolume_unUseEnter {
            get {
                object obj = ResourceManager.GetObject("imgVolume_unUseEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LiveDisp_Monitors {
            get {
                return ResourceManager.GetString("LiveDisp_Monitors", resourceCulture);
            }
        }
        
        internal static string LiveVideo_Shoot {
            get {
                return ResourceManager.GetString("LiveVideo_Shoot", resourceCulture);
            }
        }
        
        internal static string Login_Passwd {
            get {
                return ResourceManager.GetString("Login_Passwd", resourceCulture);
            }
        }
        
        internal static string Login_User {
            get {
                return ResourceManager.GetString("Login_User", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap LoginBkgd {
            get {
                object obj = ResourceManager.GetObject("LoginBkgd", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loginClose {
            get {
                object obj = ResourceManager.GetObject("loginClose", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loginCloseClick {
            get {
                object obj = ResourceManager.GetObject("loginCloseClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loginCloseEnter {
            get {
                object obj = ResourceManager.GetObject("loginCloseEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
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
        
        internal static string Media_Class_All {
            get {
                return ResourceManager.GetString("Media_Class_All", resourceCulture);
            }
        }
        
        internal static string Media_File_AudioCodec {
            get {
                return ResourceManager.GetString("Media_File_AudioCodec", resourceCulture);
            }
        }
        
        internal static string Media_File_AudioCodec_Customized {
            get {
                return ResourceManager.GetString("Media_File_AudioCodec_Customized", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_audioGain {
            get {
                return ResourceManager.GetString("Media_File_Property_audioGain", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Bitrate {
            get {
                return ResourceManager.GetString("Media_File_Property_Bitrate", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Fmt {
            get {
                return ResourceManager.GetString("Media_File_Property_Fmt", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Fmt_AVI {
            get {
                return ResourceManager.GetString("Media_File_Property_Fmt_AVI", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Fmt_Customized {
            get {
                return ResourceManager.GetString("Media_File_Property_Fmt_Customized", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Fmt_Mp3 {
            get {
                return ResourceManager.GetString("Media_File_Property_Fmt_Mp3", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Fmt_Mpeg4 {
            get {
                return ResourceManager.GetString("Media_File_Property_Fmt_Mpeg4", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Fmt_Ts {
            get {
                return ResourceManager.GetString("Media_File_Property_Fmt_Ts", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Length {
            get {
                return ResourceManager.GetString("Media_File_Property_Length", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Name {
            get {
                return ResourceManager.GetString("Media_File_Property_Name", resourceCulture);
            }
        }
        
        internal static string Media_File_Property_Path {
            get {
                return ResourceManager.GetString("Media_File_Property_Path", resourceCulture);
            }
        }
        
        internal static string Media_File_VideoCodec {
            get {
                return ResourceManager.GetString("Media_File_VideoCodec", resourceCulture);
            }
        }
        
        internal static string Media_Msg_SaveFailed {
            get {
                return ResourceManager.GetString("Media_Msg_SaveFailed", resourceCulture);
            }
        }
        
        internal static string Media_Msg_UploadFailed {
            get {
                return ResourceManager.GetString("Media_Msg_UploadFailed", resourceCulture);
            }
        }
        
        internal static string Media_Op_AddProgramSource {
            get {
                return ResourceManager.GetString("Media_Op_AddProgramSource", resourceCulture);
            }
        }
        
        internal static string Media_Op_AudioConvert {
            get {
                return ResourceManager.GetString("Media_Op_AudioConvert", resourceCulture);
            }
        }
        
        internal static string Media_Op_DeleteFolder {
            get {
                return ResourceManager.GetString("Media_Op_DeleteFolder", resourceCulture);
            }
        }
        
        internal static string Media_Op_ImportFile {
            get {
                return ResourceManager.GetString("Media_Op_ImportFile", resourceCulture);
            }
        }
        
        internal static string Media_Op_NewFolder {
            get {
                return ResourceManager.GetString("Media_Op_NewFolder", resourceCulture);
            }
        }
        
        internal static string Media_Op_Rename {
            get {
                return ResourceManager.GetString("Media_Op_Rename", resourceCulture);
            }
        }
        
        internal static string Media_Op_UploadFile {
            get {
                return ResourceManager.GetString("Media_Op_UploadFile", resourceCulture);
            }
        }
        
        internal static string Media_User_Folder {
            get {
                return ResourceManager.GetString("Media_User_Folder", resourceCulture);
            }
        }
        
        internal static string Mode_Op_Delete {
            get {
                return ResourceManager.GetString("Mode_Op_Delete", resourceCulture);
            }
        }
        
        internal static string Mode_Op_Disable {
            get {
                return ResourceManager.GetString("Mode_Op_Disable", resourceCulture);
            }
        }
        
        internal static string Mode_Op_Enable {
            get {
                return ResourceManager.GetString("Mode_Op_Enable", resourceCulture);
            }
        }
        
        internal static string Mode_Op_Modify {
            get {
                return ResourceManager.GetString("Mode_Op_Modify", resourceCulture);
            }
        }
        
        internal static string Mode_Op_New {
            get {
                return ResourceManager.GetString("Mode_Op_New", resourceCulture);
            }
        }
        
        internal static string Mode_Op_Start {
            get {
                return ResourceManager.GetString("Mode_Op_Start", resourceCulture);
            }
        }
        
        internal static string Mode_Op_Stop {
            get {
                return ResourceManager.GetString("Mode_Op_Stop", resourceCulture);
            }
        }
        
        internal static string Mode_Property_Member {
            get {
                return ResourceManager.GetString("Mode_Property_Member", resourceCulture);
            }
        }
        
        internal static string Mode_Property_Name {
            get {
                return ResourceManager.GetString("Mode_Property_Name", resourceCulture);
            }
        }
        
        internal static string Mode_Property_Priority {
            get {
                return ResourceManager.GetString("Mode_Property_Priority", resourceCulture);
            }
        }
        
        internal static string Mode_Status {
            get {
                return ResourceManager.GetString("Mode_Status", resourceCulture);
            }
        }
        
        internal static string Mode_Title {
            get {
                return ResourceManager.GetString("Mode_Title", resourceCulture);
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
        
        internal static global::System.Drawing.Bitmap noSes {
            get {
                object obj = ResourceManager.GetObject("noSes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap pc_power_off {
            get {
                object obj = ResourceManager.GetObject("pc_power_off", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap pc_power_on {
            get {
                object obj = ResourceManager.GetObject("pc_power_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap pcControl {
            get {
                object obj = ResourceManager.GetObject("pcControl", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap point {
            get {
                object obj = ResourceManager.GetObject("point", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap powerOff {
            get {
                object obj = ResourceManager.GetObject("powerOff", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap powerOn {
            get {
                object obj = ResourceManager.GetObject("powerOn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap prjControl {
            get {
                object obj = ResourceManager.GetObject("prjControl", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon program_icon {
            get {
                object obj = ResourceManager.GetObject("program_icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sesInhibit {
            get {
                object obj = ResourceManager.GetObject("sesInhibit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sesInhibitClick {
            get {
                object obj = ResourceManager.GetObject("sesInhibitClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sesInhibitEnter {
            get {
                object obj = ResourceManager.GetObject("sesInhibitEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sesNomarl {
            get {
                object obj = ResourceManager.GetObject("sesNomarl", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sesNomarlClick {
            get {
                object obj = ResourceManager.GetObject("sesNomarlClick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sesNormalEnter {
            get {
                object obj = ResourceManager.GetObject("sesNormalEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap smallbars {
            get {
                object obj = ResourceManager.GetObject("smallbars", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Task_Op_DeleteTask {
            get {
                return ResourceManager.GetString("Task_Op_DeleteTask", resourceCulture);
            }
        }
        
        internal static string Task_Op_EditTimeTable {
            get {
                return ResourceManager.GetString("Task_Op_EditTimeTable", resourceCulture);
            }
        }
        
        internal static string Task_Op_ModifyTask {
            get {
                return ResourceManager.GetString("Task_Op_ModifyTask", resourceCulture);
            }
        }
        
        internal static string Task_Op_NewTask {
            get {
                return ResourceManager.GetString("Task_Op_NewTask", resourceCulture);
            }
        }
        
        internal static string Task_Property_Member {
            get {
                return ResourceManager.GetString("Task_Property_Member", resourceCulture);
            }
        }
        
        internal static string Task_Property_PlayList {
            get {
                return ResourceManager.GetString("Task_Property_PlayList", resourceCulture);
            }
        }
        
        internal static string Task_Property_TimeTable {
            get {
                return ResourceManager.GetString("Task_Property_TimeTable", resourceCulture);
            }
        }
        
        internal static string Task_Property_Type {
            get {
                return ResourceManager.GetString("Task_Property_Type", resourceCulture);
            }
        }
        
        internal static string Task_Property_Type_Broadcast {
            get {
                return ResourceManager.GetString("Task_Property_Type_Broadcast", resourceCulture);
            }
        }
        
        internal static string Task_Property_Type_DevCtrl {
            get {
                return ResourceManager.GetString("Task_Property_Type_DevCtrl", resourceCulture);
            }
        }
        
        internal static string Task_Property_Type_Mode {
            get {
                return ResourceManager.GetString("Task_Property_Type_Mode", resourceCulture);
            }
        }
        
        internal static string Task_Property_Type_Scheduled {
            get {
                return ResourceManager.GetString("Task_Property_Type_Scheduled", resourceCulture);
            }
        }
        
        internal static string Task_Property_Key {
            get {
                return ResourceManager.GetString("Task_Property_Key", resourceCulture);
            }
        }
        
        internal static string Task_State_Pause {
            get {
                return ResourceManager.GetString("Task_State_Pause", resourceCulture);
            }
        }
        
        internal static string Task_State_Play {
            get {
                return ResourceManager.GetString("Task_State_Play", resourceCulture);
            }
        }
        
        internal static string Task_State_Stop {
            get {
                return ResourceManager.GetString("Task_State_Stop", resourceCulture);
            }
        }
        
        internal static string TimeTable {
            get {
                return ResourceManager.GetString("TimeTable", resourceCulture);
            }
        }
        
        internal static string TimeTable_EditNotice {
            get {
                return ResourceManager.GetString("TimeTable_EditNotice", resourceCulture);
            }
        }
        
        internal static string TimeTable_FileError {
            get {
                return ResourceManager.GetString("TimeTable_FileError", resourceCulture);
            }
        }
        
        internal static string TimeTable_FileModel {
            get {
                return ResourceManager.GetString("TimeTable_FileModel", resourceCulture);
            }
        }
        
        internal static string TimeTable_ImportNotice {
            get {
                return ResourceManager.GetString("TimeTable_ImportNotice", resourceCulture);
            }
        }
        
        internal static string TimeTable_Interval {
            get {
                return ResourceManager.GetString("TimeTable_Interval", resourceCulture);
            }
        }
        
        internal static string TimeTable_IntervalNotice {
            get {
                return ResourceManager.GetString("TimeTable_IntervalNotice", resourceCulture);
            }
        }
        
        internal static string TimeTable_Name {
            get {
                return ResourceManager.GetString("TimeTable_Name", resourceCulture);
            }
        }
        
        internal static string TimeTable_PleaseSelect {
            get {
                return ResourceManager.GetString("TimeTable_PleaseSelect", resourceCulture);
            }
        }
        
        internal static string TimeTable_SelectOne {
            get {
                return ResourceManager.GetString("TimeTable_SelectOne", resourceCulture);
            }
        }
        
        internal static string Tip_DevList_DisableCurrent {
            get {
                return ResourceManager.GetString("Tip_DevList_DisableCurrent", resourceCulture);
            }
        }
        
        internal static string Tip_DevList_DisableSelected {
            get {
                return ResourceManager.GetString("Tip_DevList_DisableSelected", resourceCulture);
            }
        }
        
        internal static string Tip_DevList_PowerOffCurrent {
            get {
                return ResourceManager.GetString("Tip_DevList_PowerOffCurrent", resourceCulture);
            }
        }
        
        internal static string Tip_DevList_PowerOffSelected {
            get {
                return ResourceManager.GetString("Tip_DevList_PowerOffSelected", resourceCulture);
            }
        }
        
        internal static string Tip_DevList_PowerOnCurrent {
            get {
                return ResourceManager.GetString("Tip_DevList_PowerOnCurrent", resourceCulture);
            }
        }
        
        internal static string Tip_DevList_PowerOnSelected {
            get {
                return ResourceManager.GetString("Tip_DevList_PowerOnSelected", resourceCulture);
            }
        }
        
        internal static string Tip_EditTime_Hint {
            get {
                return ResourceManager.GetString("Tip_EditTime_Hint", resourceCulture);
            }
        }
        
        internal static string Tip_EditTime_Title {
            get {
                return ResourceManager.GetString("Tip_EditTime_Title", resourceCulture);
            }
        }
        
        internal static string Tip_PasswordError {
            get {
                return ResourceManager.GetString("Tip_PasswordError", resourceCulture);
            }
        }
    }
}
