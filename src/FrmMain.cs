/*
 * Runs the program's main window. The constructor embeds four child forms (frmGM, frmSesM,
 * frmSheM, frmMed) in the right pane of splitMain. The navigator's SelectedItemChanged event
 * decides which of them is shown and which toolbar and top-level menu go with it. Toolbar buttons
 * and menu items share handlers that send integer command codes to whichever child form is active,
 * and each child's ListViewChanged event feeds its CheckCommandEnabled answers back into those
 * controls' Enabled state. A one-second timer keeps a clock label in step with server time and
 * polls server messages, routing each by type. Menu entries are added, shown or hidden from the
 * privileges and user ID read through MysqlAccess.MySql.
 */
using iptb;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using controll.Source.FrmMain;

namespace controll
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region 消息
        //系统菜单消息
        public const int WM_SYSCOMMAND = 0x112; //系统菜单消息
        public const int SC_MOVE = 0xF010;      //移动动作调用
        public const int HTCAPTION = 0x0002;    //移动
        private const int GWL_STYLE = -16;
        private const long WS_VSCROLL = 0x200000L;

        /// <summary>
        /// The user32 entry points are bound when first called, not at load, so declaring them has
        /// no effect on a platform that lacks user32 unless one of them is actually invoked.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern long GetWindowLong(IntPtr hwnd, int nIndex);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region 命令
        /* 设备命令 */
        private const int frmGMcmdPowerOff = 1;
        /// <summary>
        /// Device codes go to frmGM.InvokeCommand and frmGM.CheckCommandEnabled. The three command
        /// groups reuse the same small integers: 1 means power-off here, modify-mode in the next
        /// group and rename in the media group. A code is therefore only meaningful to the form it
        /// is sent to, and passing one group's constant to another group's form selects a different
        /// command.
        /// </summary>
        private const int frmGMcmdDisable = 2;
        private const int frmGMcmdSetConfig = 3;
        private const int frmGMcmdGetIpAddr = 4;
        private const int frmGMcmdProjReset = 5;
        private const int frmGMcmdEditSchedule = 6;
        private const int frmGMcmdDelete = 8;
        private const int frmGMcmdPowerOn = 9;
        /* 模式与任务命令 */
        private const int frmGMcmdNewMode = 0;
        /// <summary>
        /// Mode and task codes are sent to frmSheM or frmSesM through InvokeExternalCmd and are
        /// checked with their CheckCommandEnabled. frmGMcmdRefreshView (12) and frmGMcmdPlayConfig
        /// (13) share this numbering, and so does frmGMcmdEditSchedule (6) from the device group,
        /// which frmSheM receives.
        /// </summary>
        private const int frmGMcmdModifyMode = 1;
        private const int frmGMcmdDeleteMode = 2;
        private const int frmGMcmdNewSession = 3;
        private const int frmGMcmdModifySession = 4;
        private const int frmGMcmdDeleteSession = 5;
        private const int frmGMcmdPlaySession = 7;
        private const int frmGMcmdPauseSession = 8;
        private const int frmGMcmdStopSession = 10;
        private const int frmGMcmdRefreshView = 12;
        private const int frmGMcmdPlayConfig = 13;
        /* 媒体库命令 */
        private const int frmGMcmdNewfolder = 0;
        /// <summary>
        /// Media codes are used only with frmMed, by the media toolbar and menu handlers and by
        /// frmMedListViewChange.
        /// </summary>
        private const int frmGMcmdRename = 1;
        private const int frmGMcmdDeleteFolder = 2;
        private const int frmGMcmdNewFile = 3;
        private const int frmGMcmdModifyMeida = 4;
        private const int frmGmcmdDeleteMeida = 5;
        private const int frmGMcmdMediaRefresh = 6;
        /* 服务器消息类型 */
        private const int MSG_DeviceStatus = 3;
        /// <summary>
        /// These are compared with SrvMsg.MsgType in DeamonTimer_Tick. A message of any other type
        /// is not dispatched, but its ID still advances MessageID, so it is not seen again.
        /// </summary>
        private const int MSG_DeviceSession = 9;
        private const int MSG_DeviceMode = 10;
        private const int MSG_UpdateTimeTable = 11;
        private const int MSG_DeviceTimeTable = 12;
        /* 默认模式 */
        private const int DefaultModeID = -3;
        #endregion

        #region 国际化
        /// <summary>
        /// Overwrites the captions the designer set with entries from Properties.Resources, so the
        /// resource lookup (which follows the current UI culture) decides the displayed text. This
        /// method must run after InitializeComponent, because every control it touches is created
        /// there. The constructor later sets the texts of the privilege-dependent items and of
        /// MenuItemChPwd itself.
        /// </summary>
        private void Localize()
        {
            BtnConfig.Text = controll.Properties.Resources.DevCtrl_ModifyConfig;
            BtnConfig.ToolTipText = controll.Properties.Resources.DevCtrl_ModifyConfig;
            BtnSetIP.Text = controll.Properties.Resources.DevCtrl_SetIpAddr;
            BtnSetIP.ToolTipText = controll.Properties.Resources.DevCtrl_SetIpAddr;
            
            BtnDevDelete.Text = controll.Properties.Resources.Common_Delete;

            BtnRefreshView.Text = controll.Properties.Resources.Common_Refresh;

            BtnNewMode.Text = controll.Properties.Resources.Mode_Op_New;
            BtnModifyMode.Text = controll.Properties.Resources.Mode_Op_Modify;
            BtnModeDelete.Text = controll.Properties.Resources.Mode_Op_Delete;
            BtnNewTask.Text = controll.Properties.Resources.Task_Op_NewTask;
            BtnModifyTask.Text = controll.Properties.Resources.Task_Op_ModifyTask;
            BtnDelTask.Text = controll.Properties.Resources.Task_Op_DeleteTask;
            BtnEditSchedule.Text = controll.Properties.Resources.Task_Op_EditTimeTable;

            BtnPlayConfig.Text = controll.Properties.Resources.DevCtrl_ModifyConfig;
            BtnChangeSche.Text = controll.Properties.Resources.MainOp_ChangeTimeTable;
            BtnPlay.Text = controll.Properties.Resources.Task_State_Play;
            BtnStop.Text = controll.Properties.Resources.Task_State_Stop;
            BtnPause.Text = controll.Properties.Resources.Task_State_Pause;

            BtnRefreshBrdView.Text = controll.Properties.Resources.Common_Refresh;

            toolStripNewfolder.Text = controll.Properties.Resources.Media_Op_NewFolder;
            toolStripRename.Text = controll.Properties.Resources.Media_Op_Rename;
            toolStripDelete.Text = controll.Properties.Resources.Media_Op_DeleteFolder;
            BtnMewFiles.Text = controll.Properties.Resources.Media_Op_ImportFile;
            BtnModify.Text = controll.Properties.Resources.Common_Modify;
            BtnDelete.Text = controll.Properties.Resources.Common_Delete;

            BtnRefreshMediaView.Text = controll.Properties.Resources.Common_Refresh;

            lbl_Time.Text = controll.Properties.Resources.Common_CurrentTime;

            MenuItemView.Text = controll.Properties.Resources.Main_View;
            MenuItemDevice.Text = controll.Properties.Resources.Main_DevManagement;
            MenuItemBrd.Text = controll.Properties.Resources.Main_TaskManagement;
            MenuItemMedia.Text = controll.Properties.Resources.Main_MediaManagement;
            TStripMenuItem_exit.Text = controll.Properties.Resources.MainOp_Exit;

            MenuItemDevView.Text = controll.Properties.Resources.Main_DevManagement;
            MenuItemDevConfig.Text = controll.Properties.Resources.DevCtrl_ModifyConfig;
            MenuItemSetIpAddr.Text = controll.Properties.Resources.DevCtrl_SetIpAddr;
            MenuItemDevEnable.Text = controll.Properties.Resources.DevCtrl_PowerOff;
			MenuItemDevPowerOn.Text = controll.Properties.Resources.DevCtrl_PowerOn;
            MenuItemDevDisable.Text = controll.Properties.Resources.DevCtrl_Disable;
            MenuItemDevDelete.Text = controll.Properties.Resources.Common_Delete;

            MenuItemBrdView.Text = controll.Properties.Resources.Main_TaskManagement;
            MenuItemNewMode.Text = controll.Properties.Resources.Mode_Op_New;
            MenuItemModifyMode.Text = controll.Properties.Resources.Mode_Op_Modify;
            MenuItemModeDelete.Text = controll.Properties.Resources.Mode_Op_Delete;
            MenuItemNewTask.Text = controll.Properties.Resources.Task_Op_NewTask;
            MenuItemModifyTask.Text = controll.Properties.Resources.Task_Op_ModifyTask;
            MenuItemDelTask.Text = controll.Properties.Resources.Task_Op_DeleteTask;
            MenuItemEditSchedule.Text = controll.Properties.Resources.Task_Op_EditTimeTable;
            MenuItemPlayConfig.Text = controll.Properties.Resources.DevCtrl_ModifyConfig;
            MenuItemChangeSche.Text = controll.Properties.Resources.MainOp_ChangeTimeTable;
            MenuItemPlay.Text = controll.Properties.Resources.Task_State_Play;
            MenuItemPause.Text = controll.Properties.Resources.Task_State_Pause;
            MenuItemStop.Text = controll.Properties.Resources.Task_State_Stop;

            MenuItemMediaView.Text = controll.Properties.Resources.Main_MediaManagement;
            MenuItemNewFolder.Text = controll.Properties.Resources.Media_Op_NewFolder;
            MenuItemRenameFolder.Text = controll.Properties.Resources.Media_Op_Rename;
            MenuItemDeleteFolder.Text = controll.Properties.Resources.Media_Op_DeleteFolder;
            MenuItemFileImport.Text = controll.Properties.Resources.Media_Op_ImportFile;
            MenuItemFileModify.Text = controll.Properties.Resources.Common_Modify;
            MenuItemFileDelete.Text = controll.Properties.Resources.Common_Delete;

            ToolStripMenuItemSystem.Text = controll.Properties.Resources.MainOp_Setting;
            TStripMenuItem_prj.Text = controll.Properties.Resources.MainOp_ProjType;
            toolStripMenu_Net.Text = controll.Properties.Resources.MainOp_NetworkSetting;
            ToolStripMenuItemGroup.Text = controll.Properties.Resources.MainOp_GroupSetting;
            MenuItemClearLog.Text = controll.Properties.Resources.MainOp_ClearLoggs;
            MenuItemChangePasswd.Text = controll.Properties.Resources.MainOp_ChangePasswd;
            MenuItemBaseInfo.Text = controll.Properties.Resources.MainOp_BaseInfo;
            MenuItemPwrSet.Text = controll.Properties.Resources.MainOp_ExtendPwr;

            TStripMenuItem_help.Text = controll.Properties.Resources.MainOp_Help;
            MenuItemHelp.Text = controll.Properties.Resources.MainOp_UserManual;
            TStripMenuItem_about.Text = controll.Properties.Resources.MainOp_About;

            this.label1.Text = controll.Properties.Resources.Common_Vendor;

            this.Text = controll.Properties.Resources.Common_Product;
        }
        #endregion
        /// <summary>
        /// These fields are static, so constructing a FrmMain replaces whatever child forms a
        /// previous instance stored here. The public ones let other classes reach the device,
        /// schedule and session forms without holding a FrmMain.
        /// </summary>
        public static FrmDeviceView frmGM;
        private static FrmMedia frmMed;
        public static FrmScheduleView frmSheM;
        public static FrmSesManagent frmSesM;
        private ToolStripContainer MaintoolStrip;
        private Panel panel_menuStrip;
		private MenuStrip menuMain;
		private ToolStripMenuItem MenuItemView;
		private ToolStripMenuItem TStripMenuItem_help;
		private ToolStripMenuItem TStripMenuItem_about;
		private ToolStripMenuItem TStripMenuItem_exit;
		private Label lbl_Time;
        private StatusStrip statusStrip1;
		/// <summary>
		/// This is the child form currently shown in splitMain.Panel2. Every routing handler
		/// compares against it to pick the receiver of a command, so while frmGM is active the
		/// mode, task and media handlers do nothing. The view switch hides the previous form
		/// through this reference before replacing it.
		/// </summary>
		private Form ActiveClientFrom;
        private SplitContainer splitMain;
        readonly Image _DevImage = global::controll.Properties.Resources.iconDev;
        readonly Image _CentralImage = global::controll.Properties.Resources.iconCentral;
        readonly Image _BrdNodeImage = global::controll.Properties.Resources.iconBrdNode;
        readonly Image _CallerImage = global::controll.Properties.Resources.iconCaller;
        readonly Image _GrpImage = global::controll.Properties.Resources.iconGrp;
        readonly Image _SubClassImage = global::controll.Properties.Resources.iconSubClass;
        readonly Image _MediaImage = global::controll.Properties.Resources.iconMedia;
        readonly Image _ScheduleImage = global::controll.Properties.Resources.iconSchedule;
        readonly Image _SesImage = global::controll.Properties.Resources.iconSes;
        private MainNavigator Navigator;
        private System.Windows.Forms.Timer DeamonTimer;
        /// <summary>
        /// Holds no value until the first timer tick. After that it is advanced locally by one
        /// second per tick and re-read from the database every thirtieth tick.
        /// </summary>
        private DateTime? serverTime = null;
        private ToolStripMenuItem MenuItemDevice;
        private ToolStripMenuItem MenuItemBrd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MenuItemMedia;
        private ToolStripMenuItem MenuItemDevView;
        private ToolStripMenuItem MenuItemDevConfig;
        private ToolStripMenuItem MenuItemSetIpAddr;
        private ToolStripMenuItem MenuItemDevEnable;
        private ToolStripMenuItem MenuItemDevDisable;
        private ToolStripMenuItem ToolStripMenuItemSystem;
        private ToolStripMenuItem TStripMenuItem_prj;
        private ToolStripMenuItem toolStripMenu_Net;
        private ToolStripMenuItem ToolStripMenuItemGroup;

        #region 变量
        /* 时隔30秒校时 */
        private UInt32 TimeCorrect;
        /* 时隔两秒检查通知消息 */
        private UInt32 MsgPeekInterval;
        /// <summary>
        /// Set only while ToolStripMenuItemGroup_Click refreshes the navigator.
        /// Navigator_SelectedItemChanged returns immediately while it is true, so selection events
        /// raised by that refresh do not switch views.
        /// </summary>
        private bool RefreshBackgroupView = false;
        /// <summary>
        /// This is the highest server message ID handled so far. It is passed to DB_PeekSrvMessage
        /// as the starting point and lets the loop in DeamonTimer_Tick skip older messages. It
        /// starts at 0 and is kept only in memory.
        /// </summary>
        private Int64 MessageID = 0;
        /// <summary>
        /// Stays false until FrmMain_Load has run the navigator's first refresh. Until then, view
        /// switches hide the outgoing form without showing the incoming one.
        /// </summary>
        private bool Initilized = false;
        #endregion
		private ToolStrip ToolStripDevCtrl;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton BtnConfig;
        private ToolStripButton BtnSetIP;
        private ToolStrip toolStripBrdCtrl;
        private ToolStripButton BtnNewMode;
        private ToolStripButton BtnModifyMode;
        private ToolStripButton BtnModeDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton BtnNewTask;
        private ToolStripButton BtnModifyTask;
        private ToolStripButton BtnDelTask;
        private ToolStripButton BtnEditSchedule;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton BtnPlay;
        private ToolStripButton BtnStop;
        private ToolStripButton BtnPause;
		private ToolStripButton BtnChangeSche;
        private ToolStripButton BtnPlayConfig;
        private ToolStripMenuItem MenuItemBrdView;
        private ToolStripMenuItem MenuItemNewMode;
        private ToolStripMenuItem MenuItemModifyMode;
        private ToolStripMenuItem MenuItemModeDelete;
        private ToolStripSeparator toolStripSeparatorMode;
        private ToolStripMenuItem MenuItemNewTask;
        private ToolStripMenuItem MenuItemModifyTask;
        private ToolStripMenuItem MenuItemDelTask;
        private ToolStripMenuItem MenuItemEditSchedule;
		private ToolStripMenuItem MenuItemPlayConfig;
		private ToolStripMenuItem MenuItemChangeSche;
        private ToolStripSeparator toolStripSeparatorSche;
        private ToolStripMenuItem MenuItemPlay;
        private ToolStripMenuItem MenuItemPause;
        private ToolStripMenuItem MenuItemStop;
        private Label label1;
        private ToolStripButton BtnDevDelete;
        private ToolStripMenuItem MenuItemDevDelete;
        private ToolStrip toolStripMediaCtrl;
        private ToolStripButton toolStripNewfolder;
        private ToolStripButton toolStripRename;
        private ToolStripButton toolStripDelete;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton BtnMewFiles;
        private ToolStripButton BtnModify;
        private ToolStripButton BtnDelete;
        private ToolStripMenuItem MenuItemMediaView;
        private ToolStripMenuItem MenuItemNewFolder;
        private ToolStripMenuItem MenuItemRenameFolder;
        private ToolStripMenuItem MenuItemDeleteFolder;
        private ToolStripMenuItem MenuItemFileImport;
        private ToolStripMenuItem MenuItemFileModify;
        private ToolStripMenuItem MenuItemFileDelete;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton BtnRefreshView;
		private ToolStripButton BtnRefreshBrdView;
        private ToolStripButton BtnRefreshMediaView;
        private ToolStripMenuItem MenuItemHelp;
        private ToolStripMenuItem MenuItemClearLog;
        private ToolStripMenuItem MenuItemChangePasswd;
        private ToolStripMenuItem MenuItemUser;
		private ToolStripMenuItem MenuItemBaseInfo;
        private ToolStripMenuItem MenuItemPwrSet;
		private ToolStripPanel BottomToolStripPanel;
		private ToolStripPanel TopToolStripPanel;
		private ToolStripPanel RightToolStripPanel;
		private ToolStripPanel LeftToolStripPanel;
		private ToolStripContentPanel ContentPanel;
        private CallAlert CallStatus;
        private ToolStripMenuItem MenuItemDevAuthorize;
        private ToolStripMenuItem MenuItemSysAuthorize;
        private ToolStripMenuItem MenuItemChPwd;
        private ToolStripMenuItem MenuItemDevLogStatus;
        private ToolStripMenuItem MenuItemUserLog;
        private Label lblUser;
        private ToolStripMenuItem MenuItemTimeTableEnable;
        private ToolStripMenuItem MenuItemDevPowerOn;

        /// <summary>
        /// Builds the designer controls and localises them. It then parents the four child forms
        /// into splitMain.Panel2 as non-top-level, docked forms inside one
        /// SuspendLayout/ResumeLayout pair, and subscribes to their events. Finally it leaves only
        /// frmGM visible and adapts the System menu and the user label to the logged-in user.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            Localize();
            this.SuspendLayout();
            // TopLevel must be false before Parent is set, because a top-level form cannot be
            // placed inside another control. The same order is repeated for the other three forms.
            frmGM = new FrmDeviceView();
            frmGM.TopLevel = false;
            frmGM.Parent = splitMain.Panel2;
            frmGM.Dock = DockStyle.Fill;
            frmGM.ListViewChanged += new System.EventHandler(frmGMListViewChange);
            frmGM.CallStatusChanged += new System.EventHandler(frmGMCallStatusChange);
            frmSesM = new FrmSesManagent();
            frmSesM.TopLevel = false;
            frmSesM.Parent = splitMain.Panel2;
            frmSesM.Dock = System.Windows.Forms.DockStyle.Fill;
            frmSesM.Visible = true;
            // frmSesM and frmSheM are given the same RelatedControl of Navigator.SessionManager,
            // so both forms browse one shared session tree.
            frmSesM.FolderBrowsers = Navigator.SessionManager.RelatedControl;
            frmSesM.BringToFront();
            frmSesM.ListViewChanged += new System.EventHandler(frmSesMListViewChange);
			frmSheM = new FrmScheduleView();
			frmSheM.TopLevel = false;
			frmSheM.Parent = splitMain.Panel2;
			frmSheM.Dock = System.Windows.Forms.DockStyle.Fill;
			frmSheM.Visible = true;
			frmSheM.BringToFront();
            // This is a hard cast: if RelatedControl is not a SessionFolderBrowser, construction
            // fails with InvalidCastException. frmSesM receives the same object without a cast.
            frmSheM.FolderBrowsers = (SessionFolderBrowser)Navigator.SessionManager.RelatedControl;
            frmSheM.ListViewChanged += new System.EventHandler(frmSheMListViewChange);
            frmMed = new FrmMedia();
            frmMed.TopLevel = false;
            frmMed.Parent = splitMain.Panel2;
            frmMed.Dock = DockStyle.Fill;
            frmMed.Visible = true;
            frmMed.FolderBrowsers = Navigator.MediaManager.RelatedControl;
            frmMed.BringToFront();
            frmMed.ListViewChanged += new System.EventHandler(frmMedListViewChange);
            this.ResumeLayout();

            // Each child's BringToFront call leaves the most recently created one (frmMed) on top.
            // This block makes frmGM the active form and hides the other three, so startup shows
            // the device view.
            ActiveClientFrom = frmGM;
            ActiveClientFrom.Visible = true;
            ActiveClientFrom.BringToFront();
            frmMed.Visible = false;
            frmSesM.Visible = false;
            frmSheM.Visible = false;

            // The designer does not place these three privilege-gated groups in the System
            // drop-down. They are appended here, after MenuItemPwrSet and MenuItemChPwd, only when
            // the database reports the matching privilege, and their captions are set only in that
            // case.
            if (MysqlAccess.MySql.DB_HaveIcMgrPri())
            {
                this.ToolStripMenuItemSystem.DropDownItems.Add(MenuItemDevAuthorize);
                MenuItemDevAuthorize.Text = controll.Properties.Resources.FrmDevAuth_Title;
            }
            if (MysqlAccess.MySql.DB_UserIsRoot())
            {
                MenuItemSysAuthorize.Text = controll.Properties.Resources.FrmSysAuth_Title;
                this.ToolStripMenuItemSystem.DropDownItems.Add(MenuItemSysAuthorize);
            }
            if(MysqlAccess.MySql.DB_HaveLogPri())
            {
                MenuItemDevLogStatus.Text = controll.Properties.Resources.FrmDevLog_Title;
                this.ToolStripMenuItemSystem.DropDownItems.Add(MenuItemDevLogStatus);
                MenuItemUserLog.Text = controll.Properties.Resources.FrmUserLog_Title;
                this.ToolStripMenuItemSystem.DropDownItems.Add(MenuItemUserLog);
            }
            MenuItemUser.Visible = false;
            // The two trailing spaces keep the user name from running into the clock label, which
            // is docked immediately to its right.
            lblUser.Text = controll.Properties.Resources.Common_User + ":" + MysqlAccess.MySql.DB_GetUserName() + "  ";
            // User ID 0 is treated throughout this class as the administrator. It gets the admin
            // password caption here, keeps every System and mode item in FrmMain_Load, and is the
            // only user shown the schedule edit items.
            int Uid = MysqlAccess.MySql.DB_GetUserID();
            if(Uid != 0)
            {
                // This takes element 0 of the list returned for this ID, so an empty list throws
                // here. The user's IsSyncCreate flag selects which of the two password captions
                // the menu item shows.
                AuthorizedUsers User = (AuthorizedUsers)MysqlAccess.MySql.DB_GetUserList(Uid)[0];
                if(User.IsSyncCreate() == true)
                    MenuItemChPwd.Text = controll.Properties.Resources.FrmChangePassword_title;
                else
                    MenuItemChPwd.Text = controll.Properties.Resources.FrmAdminChangePassword_title;
            }
            else MenuItemChPwd.Text = controll.Properties.Resources.FrmAdminChangePassword_title;

        }
		
		/// <summary>
		/// Runs once the form is loaded. The navigator's first refresh happens here, and the
		/// administrative items are hidden for any user whose ID is not 0.
		/// </summary>
		private void FrmMain_Load(object sender, EventArgs e)
		{
            // Initilized is still false during this refresh, so any view switch the refresh
            // triggers only hides forms. That is why the active form is made visible again below.
            Navigator.RefreshSubControl();
            Initilized = true;
            // The refresh left the active form hidden; show it now.
            ActiveClientFrom.Visible = true;

			// For a non-zero user ID this hides project type, network, group, clear-log, base-info
			// and power settings. It also hides mode creation and editing, schedule editing and
			// changing, folder management and device deletion, on both the menus and the toolbars.
			// The privilege-gated items added in the constructor are left as they were.
			int uid = MysqlAccess.MySql.DB_GetUserID();
			if (uid != 0)
			{
				this.TStripMenuItem_prj.Visible = false;
				this.toolStripMenu_Net.Visible = false;
				this.ToolStripMenuItemGroup.Visible = false;
				this.MenuItemClearLog.Visible = false;
				this.MenuItemChangePasswd.Visible = false;
				this.MenuItemBaseInfo.Visible = false;
                this.MenuItemPwrSet.Visible = false;

				//New mode disable
				this.MenuItemNewMode.Visible = false;
				this.MenuItemChangeSche.Visible = false;
				this.MenuItemEditSchedule.Visible = false;

				//folder manager
				this.MenuItemNewFolder.Visible = false;
				this.MenuItemRenameFolder.Visible = false;
				this.MenuItemDeleteFolder.Visible = false;

				//delete
				this.MenuItemDevDelete.Visible = false;
				
				//btn
				this.BtnNewMode.Visible = false;
				this.BtnModifyMode.Visible = false;
                this.BtnModeDelete.Visible = false;
                this.BtnDevDelete.Visible = false;
				this.toolStripNewfolder.Visible = false;
				this.toolStripRename.Visible = false;
				this.toolStripDelete.Visible = false;
			}
		}
        #region 主窗体按键功能

		/// <summary>
		/// Shared exit path for the Exit menu item. The timer is stopped first so no tick touches
		/// the database or the child forms while the window closes, and any exception from Close is
		/// ignored so the process exit still runs.
		/// </summary>
		private void pBox_close_MouseClick(object sender, MouseEventArgs e)
		{
            DeamonTimer.Enabled = false;
            try
            {
                this.Close();
            }
            catch { }
			// Environment.Exit ends the whole process with code 0, regardless of other open
			// windows or threads.
			Environment.Exit(0);
			Application.Exit();
			return;
		}

        /// <summary>
        /// Opens the projector model manager as a modal dialog with a null argument, so this
        /// handler returns only after the dialog closes.
        /// </summary>
        private void TStripMenuItem_prjManage_Click(object sender, EventArgs e)
        {
            FrmPrjManagent frmModify = new FrmPrjManagent(null);
            frmModify.ShowDialog();
        }

        #endregion

		private void TStripMenuItem_exit_Click(object sender, EventArgs e)
		{
			pBox_close_MouseClick(null, null);
		}

		/// <summary>
		/// Looks up the localised weekday name for a date. The array starts at Sunday because
		/// DayOfWeek numbers Sunday as 0; for example, a Wednesday converts to 3 and yields
		/// Common_Wed.
		/// </summary>
		private string Week(DateTime serverTime)
		{
			string[] myWeek = { controll.Properties.Resources.Common_Sun, 
							   controll.Properties.Resources.Common_Mon,
							   controll.Properties.Resources.Common_Tue, 
							   controll.Properties.Resources.Common_Wed,
							   controll.Properties.Resources.Common_Thu, 
							   controll.Properties.Resources.Common_Fri,
							   controll.Properties.Resources.Common_Sat };
            return myWeek[Convert.ToInt32(serverTime.DayOfWeek)];
		}

		/// <summary>
		/// Called by DeamonTimer_Tick on every tick (about once a second, since the interval is
		/// 1000 ms) rather than by its own timer. It keeps the clock label showing server time
		/// without querying the database each second.
		/// </summary>
		private void timer_Time_Tick(object sender, EventArgs e)
		{
            // On the first tick, or whenever a previous fetch left no value, server time is read
            // from the database and the resync countdown restarts at 30.
            if (!serverTime.HasValue)
            {
                serverTime = MysqlAccess.MySql.DB_GetSrvTime();
                TimeCorrect = 30;
            }
            else
            {
                // Trace: after a fetch, TimeCorrect is 30. The next 29 ticks count it down to 1,
                // each adding one second locally. The 30th tick reaches 0 and reads the server
                // time again, so drift is corrected every 30 ticks.
                TimeCorrect--;
                if(TimeCorrect == 0)
                {
                    serverTime = MysqlAccess.MySql.DB_GetSrvTime();
                    TimeCorrect = 30;
                }
                else
                    serverTime = serverTime.Value.AddSeconds(1);
            }

            // The label is updated only when a value exists, as in "2024-05-01 08:00:00" followed
            // by the weekday from Week. If no value exists, the previous text stays.
            if (serverTime != null)
                lbl_Time.Text = serverTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + " " + Week(serverTime.Value);
		}

		private void toolStripMenu_Net_Click(object sender, EventArgs e)
		{
			FrmNetSetting frmModify = new FrmNetSetting();
			frmModify.ShowDialog();
		}

		private void TStripMenuItem_about_Click(object sender, EventArgs e)
		{
			AboutControlloer frmAbout = new AboutControlloer();
			frmAbout.ShowDialog();
		}

		/// <summary>
		/// Stopping the timer first prevents a tick from running during teardown. The process is
		/// then ended outright, so closing the main window closes the whole program, including any
		/// other open forms.
		/// </summary>
		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
            DeamonTimer.Enabled = false;
			Environment.Exit(0);
			Application.Exit();
		}
		/// <summary>
		/// Opens the group settings dialog modally, then rebuilds the navigator so group changes
		/// appear. Calling it modally guarantees the refresh runs only after the dialog is closed.
		/// </summary>
		private void ToolStripMenuItemGroup_Click(object sender, EventArgs e)
		{
            FrmGroupSetting frmGroup = new FrmGroupSetting();
            frmGroup.ShowDialog();
            // The flag brackets the refresh so that Navigator_SelectedItemChanged ignores every
            // selection event the refresh raises and the current child view stays as it is. If the
            // refresh throws, the flag is left true and later selections are ignored too.
            RefreshBackgroupView = true;
            Navigator.MainNavigatorRefreshView();
            RefreshBackgroupView = false;
		}

        /// <summary>
        /// Each one-second tick updates the clock, then polls server messages on every third tick.
        /// The timer is disabled on entry and re-enabled on both normal exit paths, so it raises no
        /// new tick until this one finishes.
        /// </summary>
        private void DeamonTimer_Tick(object sender, EventArgs e)
        {
            DeamonTimer.Enabled = false;
            timer_Time_Tick(sender, null);
            // Trace: a poll sets MsgPeekInterval to 2. The next tick lowers it to 1 and returns,
            // the one after lowers it to 0 and returns, and the third tick polls again. Because
            // the field starts at 0, the very first tick polls at once.
            if (MsgPeekInterval > 0)
            {
                MsgPeekInterval--;
                DeamonTimer.Enabled = true;
                return;
            }
            MsgPeekInterval = 2; //two seconds
            // Only messages from MessageID onward are requested. Every SrvMsg in the returned list
            // is handled in list order, and MessageID is raised to each handled ID.
            ArrayList MsgList = MysqlAccess.MySql.DB_PeekSrvMessage(MessageID);
            foreach (SrvMsg Msg in MsgList)
            {
                // A message with a lower ID than the last handled one is skipped; one with an
                // equal ID still passes this check.
                if (Msg.ID < MessageID) continue;
                MessageID = Msg.ID;
                switch (Msg.MsgType)
                {
                    // Timetable update messages are consumed here with no action; their only
                    // effect is advancing MessageID.
                    case MSG_UpdateTimeTable:
                        break;
                    // Device status goes to both the device form and the session form, because
                    // both display device state. Mode messages likewise go to both the schedule
                    // and session forms.
                    case MSG_DeviceStatus:
                        frmGM.ProcessMsg(Msg);
                        frmSesM.ProcessMsg(Msg);
                        break;
                    case MSG_DeviceMode:
                        frmSheM.ProcessMsg(Msg);
                        frmSesM.ProcessMsg(Msg);
                        break;
                    case MSG_DeviceSession:
                        frmSesM.ProcessMsg(Msg);
                        break;
                    case MSG_DeviceTimeTable:
                        Navigator.ProcessMsg(Msg);
                        break;
                }
            }
            // If anything in the loop throws, this line is not reached and the timer stays
            // disabled, which stops both the clock and polling.
            DeamonTimer.Enabled = true;
        }

        /// <summary>
        /// Switches the right pane to the form matching the navigator's ViewType and passes it the
        /// selected object from ViewArg. It also shows only the matching toolbar and top-level
        /// menu, then sets the enabled and visible state of the mode, task and media items.
        /// </summary>
        private void Navigator_SelectedItemChanged(object sender, EventArgs e)
        {
            if (RefreshBackgroupView) return;

            // The cast assumes the navigator always raises this event with NavigatorEventArgs. The
            // ViewArg cast in each case must match that view's type: DeviceStatus, BrdMode or
            // MediaFileInfo.
            NavigatorEventArgs nEvent = (NavigatorEventArgs)e;
            switch (nEvent.ViewType)
            {
                case NavigatorView.DeviceView:
                    DeviceStatus Dev = (DeviceStatus)nEvent.ViewArg;
                    // The form is replaced only when the view actually changes. The new form is
                    // shown only after Initilized is true, and the old one is always hidden, so at
                    // most one child form is visible once loading is done.
                    if (ActiveClientFrom != frmGM)
                    {
                        if(Initilized) frmGM.Visible = true;
                        ActiveClientFrom.Visible = false;
                        ActiveClientFrom = frmGM;
                    }
                    // The device view is refreshed on every selection, including re-selection
                    // within the same view. The boolean argument is also true in the session case.
                    frmGM.RefreshView(true, Dev);
                    // Suspending the container's layout while several toolbars change visibility
                    // lets the panel lay out once at ResumeLayout instead of after each change.
                    MaintoolStrip.SuspendLayout();
                    ToolStripDevCtrl.Visible = true;
                    toolStripBrdCtrl.Visible = false;
                    toolStripMediaCtrl.Visible = false;
                    MenuItemDevView.Visible = true;
                    MenuItemBrdView.Visible = false;
                    MenuItemMediaView.Visible = false; 
                    MaintoolStrip.ResumeLayout();
                    break;
                case NavigatorView.SessionView:
                    BrdMode SesMode = (BrdMode)nEvent.ViewArg;
                    if (ActiveClientFrom != frmSesM)
                    {
                        if (Initilized) frmSesM.Visible = true;
                        ActiveClientFrom.Visible = false;
                        ActiveClientFrom = frmSesM;
                    }
                    frmSesM.RefreshView(true, SesMode);
                    MaintoolStrip.SuspendLayout();
                    toolStripBrdCtrl.Visible = true;
                    // Mono gives each toolbar a row of its own, hidden ones too, but makes the
                    // panel one row high, so the shown toolbar is moved into the first row.
                    toolStripBrdCtrl.Top = 0;
                    ToolStripDevCtrl.Visible = false;
                    toolStripMediaCtrl.Visible = false;
                    MenuItemBrdView.Visible = true;
                    MenuItemDevView.Visible = false;
                    MenuItemMediaView.Visible = false; 
                    UpdateModeMenuState(SesMode);
                    UpdateSessionCtrlMenuState(SesMode);
                    MaintoolStrip.ResumeLayout();
                    break;
                case NavigatorView.ScheduleView:
                    BrdMode ScheMode = (BrdMode)nEvent.ViewArg;
                    // If the schedule view is already active and the selection carries no mode,
                    // the case ends here without refreshing or changing any toolbar state. A null
                    // mode on the first switch into this view still refreshes.
                    if (ActiveClientFrom != frmSheM)
                    {
                        if (Initilized) frmSheM.Visible = true;
                        ActiveClientFrom.Visible = false;
                        ActiveClientFrom = frmSheM;
                    }
                    else
                        if (ScheMode == null) break;
                    frmSheM.RefreshView(ScheMode);
                    MaintoolStrip.SuspendLayout();
                    toolStripBrdCtrl.Visible = true;
                    // Same first-row move as in the session case; the media case below does the
                    // same for its own toolbar.
                    toolStripBrdCtrl.Top = 0;
                    ToolStripDevCtrl.Visible = false;
                    toolStripMediaCtrl.Visible = false;
                    MenuItemBrdView.Visible = true;
                    MenuItemDevView.Visible = false;
                    MenuItemMediaView.Visible = false; 
                    UpdateModeMenuState(ScheMode);
                    UpdateScheduleCtrlMenuState();
                    MaintoolStrip.ResumeLayout();
                    break;
                case NavigatorView.Mediaview:
                    // A null MediaFileInfo is passed through to frmMed.RefreshView, and it
                    // disables folder rename and delete in UpdateMediaMenuState.
                    MediaFileInfo Fil = (MediaFileInfo)nEvent.ViewArg;
                    if (ActiveClientFrom != frmMed)
                    {
                        if(Initilized) frmMed.Visible = true;
                        ActiveClientFrom.Visible = false;
                        ActiveClientFrom = frmMed;
                    }
                    frmMed.RefreshView(Fil);
                    MaintoolStrip.SuspendLayout();
                    toolStripMediaCtrl.Visible = true;
                    toolStripMediaCtrl.Top = 0;
                    toolStripBrdCtrl.Visible = false;
                    ToolStripDevCtrl.Visible = false;
                    MenuItemMediaView.Visible = true;
                    MenuItemBrdView.Visible = false;
                    MenuItemDevView.Visible = false;
                    UpdateMediaMenuState(Fil);
                    MaintoolStrip.ResumeLayout();
                   break;
            }
        }

        /// <summary>
        /// These three View-menu entries act by simulating a click on the navigator's section, so
        /// the view change goes through Navigator_SelectedItemChanged like a user click.
        /// </summary>
        private void MenuItemDevice_Click(object sender, EventArgs e)
        {
            Navigator.DeviceManager.PerformClick();
        }

        private void MenuItemBrd_Click(object sender, EventArgs e)
        {
            Navigator.SessionManager.PerformClick();
        }

        private void MenuItemMedia_Click(object sender, EventArgs e)
        {
            Navigator.MediaManager.PerformClick();
        }

        /// <summary>
        /// Device actions are sent to frmGM unconditionally. They stay usable only when
        /// frmGMListViewChange has enabled them, and the device toolbar and menu are visible only
        /// in the device view.
        /// </summary>
        private void MenuItemDevConfig_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdSetConfig);
        }

        private void MenuItemSetIpAddr_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdGetIpAddr);
        }

        private void MenuItemDevEnable_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdPowerOff);
        }

        private void MenuItemDevPowerOn_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdPowerOn);
        }

        private void MenuItemDevDisable_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdDisable);
        }

        private void MenuItemDevSchedule_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdEditSchedule);
        }

        private void MenuItemProjReset_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdProjReset);
        }

        /// <summary>
        /// This handler serves both the device toolbar's delete button and the device menu's delete
        /// item.
        /// </summary>
        private void BtnDevDelete_Click(object sender, EventArgs e)
        {
            frmGM.InvokeCommand(frmGMcmdDelete);
        }

        /// <summary>
        /// This refresh is not bracketed by RefreshBackgroupView, so selection events it raises do
        /// switch the child view.
        /// </summary>
        private void MenuItemRefreshGroupList_Click(object sender, EventArgs e)
        {
            Navigator.MainNavigatorRefreshView();
        }

        /// <summary>
        /// The sender here is the DeviceStatus whose call state changed, not frmGM, and it is
        /// passed straight to the CallAlert icon in the bottom-right corner.
        /// </summary>
        private void frmGMCallStatusChange(object sender, EventArgs e)
        {
            DeviceStatus Dev = (DeviceStatus)sender;
            CallStatus.CheckDevCall(Dev);
        }

        /// <summary>
        /// Raised by frmGM after its list changes. It asks the form which device commands apply to
        /// the current selection and mirrors each answer onto the menu item and, where one exists,
        /// the toolbar button. Power on, power off and disable exist only as menu items.
        /// </summary>
        private void frmGMListViewChange(object sender, EventArgs e)
        {
            MenuItemDevEnable.Enabled = frmGM.CheckCommandEnabled(frmGMcmdPowerOff);
            MenuItemDevPowerOn.Enabled = frmGM.CheckCommandEnabled(frmGMcmdPowerOn);
            MenuItemDevDisable.Enabled = frmGM.CheckCommandEnabled(frmGMcmdDisable);
            MenuItemDevConfig.Enabled = frmGM.CheckCommandEnabled(frmGMcmdSetConfig);
            BtnConfig.Enabled = frmGM.CheckCommandEnabled(frmGMcmdSetConfig);
            MenuItemSetIpAddr.Enabled = frmGM.CheckCommandEnabled(frmGMcmdGetIpAddr);
            BtnSetIP.Enabled = frmGM.CheckCommandEnabled(frmGMcmdGetIpAddr);
            MenuItemDevDelete.Enabled = frmGM.CheckCommandEnabled(frmGMcmdDelete);
            BtnDevDelete.Enabled = frmGM.CheckCommandEnabled(frmGMcmdDelete);
        }
        /// <summary>
        /// frmSheM and frmSesM both write the shared task and play buttons, so whichever form
        /// raised ListViewChanged last decides their state. Only this handler sets schedule
        /// editing, and only the session handler sets play configuration.
        /// </summary>
        private void frmSheMListViewChange(object sender, EventArgs e)
        {
            BtnEditSchedule.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdEditSchedule);
            MenuItemEditSchedule.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdEditSchedule);
            BtnNewTask.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdNewSession);
            MenuItemNewTask.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdNewSession);
            BtnModifyTask.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdModifySession);
            MenuItemModifyTask.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdModifySession);
            BtnDelTask.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdDeleteSession);
            MenuItemDelTask.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdDeleteSession);
            BtnPlay.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdPlaySession);
            MenuItemPlay.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdPlaySession);
            BtnPause.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdPauseSession);
            MenuItemPause.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdPauseSession);
            BtnStop.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdStopSession);
            MenuItemStop.Enabled = frmSheM.CheckCommandEnabled(frmGMcmdStopSession);
        }
        private void frmSesMListViewChange(object sender, EventArgs e)
        {
            BtnNewTask.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdNewSession);
            BtnModifyTask.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdModifySession);
            BtnDelTask.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdDeleteSession);
            BtnPlay.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdPlaySession);
            BtnPause.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdPauseSession);
            BtnStop.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdStopSession);
            BtnPlayConfig.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdPlayConfig);

            MenuItemNewTask.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdNewSession);
            MenuItemModifyTask.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdModifySession);
            MenuItemDelTask.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdDeleteSession);
            MenuItemPlay.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdPlaySession);
            MenuItemPause.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdPauseSession);
            MenuItemStop.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdStopSession);
            MenuItemPlayConfig.Enabled = frmSesM.CheckCommandEnabled(frmGMcmdPlayConfig);
        }
        /// <summary>
        /// Modify and delete mode are enabled only for a real mode with a positive ID. A null mode,
        /// ID 0, or a negative ID such as DefaultModeID (-3) disables all four controls.
        /// </summary>
        private void UpdateModeMenuState(BrdMode Mode)
        {
            if (Mode != null && Mode.ModeID > 0)
            {
                BtnModifyMode.Enabled = true;
                BtnModeDelete.Enabled = true;
                MenuItemModifyMode.Enabled = true;
                MenuItemModeDelete.Enabled = true;
            }
            else
            {
                BtnModifyMode.Enabled = false;
                BtnModeDelete.Enabled = false;
                MenuItemModifyMode.Enabled = false;
                MenuItemModeDelete.Enabled = false;
            }
        }

        /// <summary>
        /// The schedule-only items are hidden first, because this is the session view. Then the
        /// default mode (ModeID == DefaultModeID, -3) shows only task delete and play
        /// configuration, while any other mode, or a null one, shows the normal task and play
        /// buttons.
        /// </summary>
        private void UpdateSessionCtrlMenuState(BrdMode Mode)
        {
            BtnEditSchedule.Visible = false;
			BtnChangeSche.Visible = false;
            MenuItemEditSchedule.Visible = false;
			MenuItemChangeSche.Visible = false;
			if (Mode != null && Mode.ModeID == DefaultModeID)
            {
                BtnNewTask.Visible = false;
                BtnModifyTask.Visible = false;
                BtnDelTask.Visible = true;
                BtnPlay.Visible = false;
                BtnPause.Visible = false;
                BtnStop.Visible = false;
                BtnPlayConfig.Visible = true;
                MenuItemNewTask.Visible = false;
                MenuItemModifyTask.Visible = false;
                MenuItemDelTask.Visible = true;
                toolStripSeparatorSche.Visible = false;
                MenuItemPlay.Visible = false;
                MenuItemPause.Visible = false;
                MenuItemStop.Visible = false;
                MenuItemPlayConfig.Visible = true;
            }
            else
            {
                BtnNewTask.Visible = true;
                BtnModifyTask.Visible = true;
                BtnDelTask.Visible = true;
                BtnPlay.Visible = true;
                BtnPause.Visible = true;
                BtnStop.Visible = true;
                BtnPlayConfig.Visible = false;
                MenuItemNewTask.Visible = true;
                MenuItemModifyTask.Visible = true;
                MenuItemDelTask.Visible = true;
                toolStripSeparatorSche.Visible = true;
                MenuItemPlayConfig.Visible = false;
            }
        }

        /// <summary>
        /// Used for the schedule view: every task and play button is shown, plus the schedule edit
        /// button. The two schedule menu items are shown only for user ID 0, whereas FrmMain_Load
        /// hides them for every other user.
        /// </summary>
        private void UpdateScheduleCtrlMenuState()
        {
            BtnEditSchedule.Visible = true;
            BtnNewTask.Visible = true;
            BtnModifyTask.Visible = true;
            BtnDelTask.Visible = true;
            BtnPlay.Visible = true;
            BtnPause.Visible = true;
            BtnStop.Visible = true;
            MenuItemNewTask.Visible = true;
            MenuItemModifyTask.Visible = true;
            MenuItemDelTask.Visible = true;
			if (MysqlAccess.MySql.DB_GetUserID() == 0)
			{
				MenuItemChangeSche.Visible = true;
				MenuItemEditSchedule.Visible = true;
			}
		}

		/// <summary>
		/// Each task and mode handler from here on sends its code to frmSheM or frmSesM, whichever
		/// is active. It does nothing while frmGM or frmMed is shown, and each is wired to both a
		/// toolbar button and a menu item.
		/// </summary>
		private void BtnNewTask_Click(object sender, EventArgs e)
		{
			if (ActiveClientFrom == frmSheM)
			{
				frmSheM.InvokeExternalCmd(frmGMcmdNewSession);
			}
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdNewSession);
			}
		}

        private void BtnModifyTask_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdModifySession);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdModifySession);
			}
        }

        private void BtnDelTask_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdDeleteSession);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdDeleteSession);
			}
        }

        /// <summary>
        /// Schedule editing reaches only frmSheM; in the session view this handler does nothing
        /// even if the button were shown.
        /// </summary>
        private void BtnEditSchedule_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdEditSchedule);
            }
        }

        private void BtnNewMode_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdNewMode);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdNewMode);
			}
        }

        private void BtnModifyMode_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdModifyMode);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdModifyMode);
			}
        }

        private void BtnModeDelete_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdDeleteMode);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdDeleteMode);
			}
        }

        private void BtnPlay_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdPlaySession);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdPlaySession);
			}
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdStopSession);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdStopSession);
			}
        }

        private void BtnPause_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdPauseSession);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdPauseSession);
			}
        }


		/// <summary>
		/// The schedule change dialog opens modally whichever child view is active; it takes no
		/// state from this form.
		/// </summary>
		private void BtnChangeSche_Click(object sender, EventArgs e)
		{
			FrmAlterSchedule m_frmAlterSchedule = new FrmAlterSchedule();
			m_frmAlterSchedule.ShowDialog();
		}

        /// <summary>
        /// This is the broadcast toolbar's refresh button; it asks the active session or schedule
        /// form to reload through the shared refresh code 12.
        /// </summary>
        private void MenuItemRefreshMode_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSheM)
            {
                frmSheM.InvokeExternalCmd(frmGMcmdRefreshView);
            }
			else if (ActiveClientFrom == frmSesM)
			{
				frmSesM.InvokeExternalCmd(frmGMcmdRefreshView);
			}
        }

        /// <summary>
        /// Play configuration exists only for frmSesM, where UpdateSessionCtrlMenuState shows it
        /// for the default mode.
        /// </summary>
        private void BtnPlayConfig_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmSesM)
            {
                frmSesM.InvokeExternalCmd(frmGMcmdPlayConfig);
            }
        }

        /// <summary>
        /// Folder rename and delete are enabled whenever a MediaFileInfo is selected and disabled
        /// for a null selection. Their visibility is set separately, in the designer and in
        /// FrmMain_Load.
        /// </summary>
        private void UpdateMediaMenuState(MediaFileInfo Media)
        {
            if (Media != null)
            {
                toolStripRename.Enabled = true;
                toolStripDelete.Enabled = true;
                MenuItemRenameFolder.Enabled = true;
                MenuItemDeleteFolder.Enabled = true;
            }
            else
            {
                toolStripRename.Enabled = false;
                toolStripDelete.Enabled = false;
                MenuItemRenameFolder.Enabled = false;
                MenuItemDeleteFolder.Enabled = false;
            }
        }

        /// <summary>
        /// Media handlers act only while frmMed is the active form. Each is shared by a media
        /// toolbar button and the matching media menu item.
        /// </summary>
        private void toolStripNewfolder_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGMcmdNewfolder);
            }
        }

        private void toolStripRename_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGMcmdRename);
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGMcmdDeleteFolder);
            }
        }

        private void BtnMewFiles_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGMcmdNewFile);
            }
        }

        private void BtnModify_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGMcmdModifyMeida);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGmcmdDeleteMeida);
            }
        }

        private void MenuItemRefreshFolder_Click(object sender, EventArgs e)
        {
            if (ActiveClientFrom == frmMed)
            {
                frmMed.InvokeExternalCmd(frmGMcmdMediaRefresh);
            }
        }

        /// <summary>
        /// Mirrors frmMed's answers for the current file selection onto the file modify and delete
        /// button and menu pairs; the folder items are handled by UpdateMediaMenuState instead.
        /// </summary>
        private void frmMedListViewChange(object sender, EventArgs e)
        {
            BtnModify.Enabled = frmMed.CheckCommandEnabled(frmGMcmdModifyMeida);
            MenuItemFileModify.Enabled = frmMed.CheckCommandEnabled(frmGMcmdModifyMeida);
            BtnDelete.Enabled = frmMed.CheckCommandEnabled(frmGmcmdDeleteMeida);
            MenuItemFileDelete.Enabled = frmMed.CheckCommandEnabled(frmGmcmdDeleteMeida);
        }

        /// <summary>
        /// The help target is whatever string the Help_File resource holds, passed unchanged to
        /// Help.ShowHelp.
        /// </summary>
        private void MenuItemHelp_Click(object sender, EventArgs e)
        {
            string HelpFileName = controll.Properties.Resources.Help_File;
            Help.ShowHelp(this, HelpFileName);
        }

        private void MenuItemClearLog_Click(object sender, EventArgs e)
        {
            FrmDiaClearLog frmClearLog = new FrmDiaClearLog();
            frmClearLog.ShowDialog();
 
        }

        private void MenuItemBaseInfo_Click(object sender, EventArgs e)
        {
            FrmBaseInfo frmBaseInfo = new FrmBaseInfo();
            frmBaseInfo.ShowDialog();
        }

        private void MenuItemPwrSet_Click(object sender, EventArgs e)
        {
            FrmPwrDsplSet frmPwrDspl = new FrmPwrDsplSet();
            frmPwrDspl.ShowDialog();
        }

        private void MenuItemDevAuthorize_Click(object sender, EventArgs e)
        {
            FrmDevAuth frmAuth = new FrmDevAuth();
            frmAuth.ShowDialog();

        }

        private void MenuItemSysAuthorize_Click(object sender, EventArgs e)
        {
            FrmUserList frmAuth = new FrmUserList();
            frmAuth.ShowDialog();
        }

        /// <summary>
        /// User ID 0 gets the administrator password dialog and any other user the self-service
        /// one. Both are constructed with the current user's ID, re-read from the database at click
        /// time.
        /// </summary>
        private void MenuItemChPwd_Click(object sender, EventArgs e)
        {
            int uid = MysqlAccess.MySql.DB_GetUserID();
            if(uid == 0)
            {
                FrmAdminChangePasswd frmAdmPasswdMgr = new FrmAdminChangePasswd(MysqlAccess.MySql.DB_GetUserID());
                frmAdmPasswdMgr.ShowDialog();
            }
            else
            {
                FrmChangePasswd frmSelfPasswd = new FrmChangePasswd(MysqlAccess.MySql.DB_GetUserID());
                frmSelfPasswd.ShowDialog();
            }
        }

        /// <summary>
        /// Both log viewers are opened modally with a null argument and are reachable only when the
        /// constructor found the log privilege.
        /// </summary>
        private void MenuItemLogStatus_Click(object sender, EventArgs e)
        {
            FrmDeviceLog frmDevLog = new FrmDeviceLog(null);
            frmDevLog.ShowDialog();
        }

        private void MenuItemUserLog_Click(object sender, EventArgs e)
        {
            FrmUserLog frmUsrLog = new FrmUserLog(null);
            frmUsrLog.ShowDialog();
        }

        private void menuItemTimeTableEnable_Click(object sender, EventArgs e)
        {

        }
	}
}
