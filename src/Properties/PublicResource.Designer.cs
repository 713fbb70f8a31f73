namespace controll.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PublicResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PublicResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("controll.Properties.PublicResource", typeof(PublicResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string AddMediaFiles {
            get {
                return ResourceManager.GetString("AddMediaFiles", resourceCulture);
            }
        }
        
        internal static string AirConditioning {
            get {
                return ResourceManager.GetString("AirConditioning", resourceCulture);
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string AllMedia {
            get {
                return ResourceManager.GetString("AllMedia", resourceCulture);
            }
        }
        
        internal static string AllSes {
            get {
                return ResourceManager.GetString("AllSes", resourceCulture);
            }
        }
        
        internal static string BrdNode {
            get {
                return ResourceManager.GetString("BrdNode", resourceCulture);
            }
        }
        
        internal static string Broadcast {
            get {
                return ResourceManager.GetString("Broadcast", resourceCulture);
            }
        }
        
        internal static string BroadcastSchedule {
            get {
                return ResourceManager.GetString("BroadcastSchedule", resourceCulture);
            }
        }
        
        internal static string Caller {
            get {
                return ResourceManager.GetString("Caller", resourceCulture);
            }
        }
        
        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        internal static string CentralDev {
            get {
                return ResourceManager.GetString("CentralDev", resourceCulture);
            }
        }
        
        internal static string CfgTimeError {
            get {
                return ResourceManager.GetString("CfgTimeError", resourceCulture);
            }
        }
        
        internal static string ChooseDate {
            get {
                return ResourceManager.GetString("ChooseDate", resourceCulture);
            }
        }
        
        internal static string ChoosePriority {
            get {
                return ResourceManager.GetString("ChoosePriority", resourceCulture);
            }
        }
        
        internal static string Circle {
            get {
                return ResourceManager.GetString("Circle", resourceCulture);
            }
        }
        
        internal static string Classroom {
            get {
                return ResourceManager.GetString("Classroom", resourceCulture);
            }
        }
        
        internal static string ConfigSuccess {
            get {
                return ResourceManager.GetString("ConfigSuccess", resourceCulture);
            }
        }
        
        internal static string CurrFileProgress {
            get {
                return ResourceManager.GetString("CurrFileProgress", resourceCulture);
            }
        }
        
        internal static string CurrTime {
            get {
                return ResourceManager.GetString("CurrTime", resourceCulture);
            }
        }
        
        internal static string DataError {
            get {
                return ResourceManager.GetString("DataError", resourceCulture);
            }
        }
        
        internal static string DataErrorTitle {
            get {
                return ResourceManager.GetString("DataErrorTitle", resourceCulture);
            }
        }
        
        internal static string DelConfirm {
            get {
                return ResourceManager.GetString("DelConfirm", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeviceId {
            get {
                return ResourceManager.GetString("DeviceId", resourceCulture);
            }
        }
        
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        internal static string DevNameNullError {
            get {
                return ResourceManager.GetString("DevNameNullError", resourceCulture);
            }
        }
        
        internal static string Dialog_Cancel {
            get {
                return ResourceManager.GetString("Dialog_Cancel", resourceCulture);
            }
        }
        
        internal static string Dialog_Confirm {
            get {
                return ResourceManager.GetString("Dialog_Confirm", resourceCulture);
            }
        }
        
        internal static string DuplicateFileName {
            get {
                return ResourceManager.GetString("DuplicateFileName", resourceCulture);
            }
        }
        
        internal static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string FileFormatError {
            get {
                return ResourceManager.GetString("FileFormatError", resourceCulture);
            }
        }
        
        internal static string FileLengthError {
            get {
                return ResourceManager.GetString("FileLengthError", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FileNameExistedError {
            get {
                return ResourceManager.GetString("FileNameExistedError", resourceCulture);
            }
        }
        
        internal static string Fri {
            get {
                return ResourceManager.GetString("Fri", resourceCulture);
            }
        }
        
        internal static string GroupManager {
            get {
                return ResourceManager.GetString("GroupManager", resourceCulture);
            }
        }
        
        internal static string GrpNameExisted {
            get {
                return ResourceManager.GetString("GrpNameExisted", resourceCulture);
            }
        }
        
        internal static string GrpNameNullError {
            get {
                return ResourceManager.GetString("GrpNameNullError", resourceCulture);
            }
        }
        
        internal static string HasExisted {
            get {
                return ResourceManager.GetString("HasExisted", resourceCulture);
            }
        }
        
        internal static string Id {
            get {
                return ResourceManager.GetString("Id", resourceCulture);
            }
        }
        
        internal static string IdNameNullError {
            get {
                return ResourceManager.GetString("IdNameNullError", resourceCulture);
            }
        }
        
        internal static string Inhibit {
            get {
                return ResourceManager.GetString("Inhibit", resourceCulture);
            }
        }
        
        internal static string InhibitStatus {
            get {
                return ResourceManager.GetString("InhibitStatus", resourceCulture);
            }
        }
        
        internal static string InputFormatError {
            get {
                return ResourceManager.GetString("InputFormatError", resourceCulture);
            }
        }
        
        internal static string IpAddress {
            get {
                return ResourceManager.GetString("IpAddress", resourceCulture);
            }
        }
        
        internal static string LengthOf10 {
            get {
                return ResourceManager.GetString("LengthOf10", resourceCulture);
            }
        }
        
        internal static string LightBulb {
            get {
                return ResourceManager.GetString("LightBulb", resourceCulture);
            }
        }
        
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        internal static string MediaClass {
            get {
                return ResourceManager.GetString("MediaClass", resourceCulture);
            }
        }
        
        internal static string MediaClassify {
            get {
                return ResourceManager.GetString("MediaClassify", resourceCulture);
            }
        }
        
        internal static string MediaFileNameError {
            get {
                return ResourceManager.GetString("MediaFileNameError", resourceCulture);
            }
        }
        
        internal static string MediaImportError {
            get {
                return ResourceManager.GetString("MediaImportError", resourceCulture);
            }
        }
        
        internal static string MediaNoClass {
            get {
                return ResourceManager.GetString("MediaNoClass", resourceCulture);
            }
        }
        
        internal static string Modify {
            get {
                return ResourceManager.GetString("Modify", resourceCulture);
            }
        }
        
        internal static string Mon {
            get {
                return ResourceManager.GetString("Mon", resourceCulture);
            }
        }
        
        internal static string Mono {
            get {
                return ResourceManager.GetString("Mono", resourceCulture);
            }
        }
        
        internal static string MustBe3 {
            get {
                return ResourceManager.GetString("MustBe3", resourceCulture);
            }
        }
        
        internal static string NewGroup {
            get {
                return ResourceManager.GetString("NewGroup", resourceCulture);
            }
        }
        
        internal static string Once {
            get {
                return ResourceManager.GetString("Once", resourceCulture);
            }
        }
        
        internal static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        internal static string OpenFile {
            get {
                return ResourceManager.GetString("OpenFile", resourceCulture);
            }
        }
        
        internal static string Pause {
            get {
                return ResourceManager.GetString("Pause", resourceCulture);
            }
        }
        
        internal static string Play {
            get {
                return ResourceManager.GetString("Play", resourceCulture);
            }
        }
        
        internal static string PlayerDev {
            get {
                return ResourceManager.GetString("PlayerDev", resourceCulture);
            }
        }
        
        internal static string Playing {
            get {
                return ResourceManager.GetString("Playing", resourceCulture);
            }
        }
        
        internal static string PlayMode {
            get {
                return ResourceManager.GetString("PlayMode", resourceCulture);
            }
        }
        
        internal static string PlayTime {
            get {
                return ResourceManager.GetString("PlayTime", resourceCulture);
            }
        }
        
        internal static string Precision {
            get {
                return ResourceManager.GetString("Precision", resourceCulture);
            }
        }
        
        internal static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        internal static string PrjConfigFile {
            get {
                return ResourceManager.GetString("PrjConfigFile", resourceCulture);
            }
        }
        
        internal static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        internal static string SampleRate {
            get {
                return ResourceManager.GetString("SampleRate", resourceCulture);
            }
        }
        
        internal static string Sat {
            get {
                return ResourceManager.GetString("Sat", resourceCulture);
            }
        }
        
        internal static string SessionName {
            get {
                return ResourceManager.GetString("SessionName", resourceCulture);
            }
        }
        
        internal static string SessionProperty {
            get {
                return ResourceManager.GetString("SessionProperty", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Stereo {
            get {
                return ResourceManager.GetString("Stereo", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string Sun {
            get {
                return ResourceManager.GetString("Sun", resourceCulture);
            }
        }
        
        internal static string SwitchingDelay {
            get {
                return ResourceManager.GetString("SwitchingDelay", resourceCulture);
            }
        }
        
        internal static string SystemName {
            get {
                return ResourceManager.GetString("SystemName", resourceCulture);
            }
        }
        
        internal static string TempInsert {
            get {
                return ResourceManager.GetString("TempInsert", resourceCulture);
            }
        }
        
        internal static string Thu {
            get {
                return ResourceManager.GetString("Thu", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string Tip {
            get {
                return ResourceManager.GetString("Tip", resourceCulture);
            }
        }
        
        internal static string TipSelDone {
            get {
                return ResourceManager.GetString("TipSelDone", resourceCulture);
            }
        }
        
        internal static string TotalProgress {
            get {
                return ResourceManager.GetString("TotalProgress", resourceCulture);
            }
        }
        
        internal static string Track {
            get {
                return ResourceManager.GetString("Track", resourceCulture);
            }
        }
        
        internal static string Tue {
            get {
                return ResourceManager.GetString("Tue", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string Vendor {
            get {
                return ResourceManager.GetString("Vendor", resourceCulture);
            }
        }
        
        internal static string Wed {
            get {
                return ResourceManager.GetString("Wed", resourceCulture);
            }
        }
    }
}
