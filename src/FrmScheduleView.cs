/*
 * A Windows Forms view that lists scheduled tasks for one mode on the left and, on the right, the
 * play list and receiving devices of the selected session. RefreshView picks CurrentMode from its
 * argument, a user placeholder or the current task template. It sets the header labels and the
 * weekday combo, then reloads SesScheduleList with a day index, the mode and a filter bitmask. A
 * selection in the list is pushed to both side panels and raises ListViewChanged. A host drives
 * the form through InvokeExternalCmd and CheckCommandEnabled with the ExternalCmd codes; mode
 * codes go through FolderBrowsers, which must be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using controll.Source.Public;
using controll.Properties;

using iptb;
namespace controll
{
    public class FrmScheduleView : Form
    {
        /// <summary>
        /// Command codes shared by InvokeExternalCmd and CheckCommandEnabled; only the task and
        /// playback codes (3 to 8 and 10) are reported by CheckCommandEnabled.
        /// </summary>
        public const int ExternalCmdNewMode = 0;
        public const int ExternalCmdModifyMode = 1;
        public const int ExternalCmdDeleteMode = 2;
        public const int ExternalCmdNewTask = 3;
        public const int ExternalCmdModifyTask = 4;
        public const int ExternalCmdDeleteTask = 5;
        public const int ExternalCmdEditShcedule = 6;
        public const int ExternalCmdPlay = 7;
        public const int ExternalCmdPause = 8;
        public const int ExternalCmdStop = 10;
        public const int ExternalRefreshTask = 11;
        public const int ExternalRefreshMode = 12;

        /// <summary>
        /// Mode last shown by RefreshView, reused by the refresh commands and the day/filter
        /// handler; it is null until RefreshView first runs, which UpdateFrameTitle allows for.
        /// </summary>
        private BrdMode CurrentMode;

        public SessionFolderBrowser FolderBrowsers;

        /// <summary>
        /// Backing delegate for ListViewChanged; it is invoked with a null sender and null
        /// arguments.
        /// </summary>
        EventHandler listViewChangedHandlers;

        public event EventHandler ListViewChanged
        {
            add { listViewChangedHandlers += value; }
            remove { listViewChangedHandlers -= value; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.SplitContainer splitContainerRight;
        private controll.Source.Public.SessionFileList sessionFileList;
        private BrowseSessionDevs DeviceList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox ComboBoxDate;
        private System.Windows.Forms.ToolStripLabel LabelDate;
        private System.Windows.Forms.SplitContainer splitLeft;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        protected ScheduleListView SesScheduleList;
        private System.Windows.Forms.Label LBScheType;
        private System.Windows.Forms.Label LBCurrentWeek;
        private System.Windows.Forms.Label LBCurrentWeekTitle;
        private System.Windows.Forms.Label LBModeTitle;
        private System.Windows.Forms.Label LBBrdMode;
        private System.Windows.Forms.Label LBModeStatusTitle;
        private System.Windows.Forms.Label LBModeStatus;
        private System.Windows.Forms.Label LBModePriority;
        private System.Windows.Forms.Label LBModePriorityTitle;
        private System.Windows.Forms.Panel PanelFilter;
        private System.Windows.Forms.CheckBox cBoxFilterBrd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cBoxFilterDev;

        /// <summary>
        /// Passing null means no mode is chosen: a logged-in user gets a placeholder mode, and
        /// otherwise the current task template from the database is used.
        /// </summary>
        public void RefreshView(BrdMode Mode)
        {
            if (Mode ==null)
            {
                // A nonzero user id builds a placeholder with ModeID BRDMENU_USER_ID, so the
                // switch below takes the user case; its Name is null, so the header shows the
                // scheduled label, a colon and nothing after it.
                if (MysqlAccess.MySql.DB_GetUserID()!=0)
                {
                    CurrentMode = new BrdMode();
                    CurrentMode.ModeID = BrdModeListView.BRDMENU_USER_ID;
                    CurrentMode.UserID = MysqlAccess.MySql.DB_GetUserID();
                    CurrentMode.Name = null;
                    CurrentMode.Priority = 0;
                    CurrentMode.Enalbed = false;
                    CurrentMode.StartDateTime = DateTime.Now;
                    CurrentMode.StopDateTime = DateTime.Now;
                    CurrentMode.DateStyle = 0;
                    CurrentMode.Active = false;
                }
                else
                {
                    CurrentMode = MysqlAccess.MySql.DB_GetCurrentTaskTemplate();
                }
            }
            else
            {
                CurrentMode = Mode;
            }

            int SelectIndex;
            switch (CurrentMode.ModeID)
            {
                case BrdModeListView.BRDMENU_AUTOPLAY_ID:
                    {
                        // The template is fetched again and its ModeID overwritten, so a later
                        // RefreshView(CurrentMode) lands in this case again and reloads the
                        // template.
                        CurrentMode = MysqlAccess.MySql.DB_GetCurrentTaskTemplate();
                        CurrentMode.ModeID = BrdModeListView.BRDMENU_AUTOPLAY_ID;
                        LBScheType.Text = Resources.Task_Property_Type_Scheduled + ":" + CurrentMode.Name;
                        ComboBoxDate.Visible = true;
                        LabelDate.Visible = true;
                        // Combo index to day index: 0 ("All") or no selection (-1) gives -1, and
                        // Monday at index 1 gives 0; for example Wednesday at index 3 gives 2.
                        SelectIndex = ComboBoxDate.SelectedIndex > 0 ? ComboBoxDate.SelectedIndex - 1 : -1;
                        break;
                    }
                case BrdModeListView.BRDMENU_TASK_TEMPLATE_ID:
                    {
                        // Unlike case BRDMENU_AUTOPLAY_ID (-1), the template's own ModeID is kept.
                        CurrentMode = MysqlAccess.MySql.DB_GetCurrentTaskTemplate();
                        LBScheType.Text = Resources.Task_Property_Type_Scheduled + ":" + CurrentMode.Name;
                        ComboBoxDate.Visible = true;
                        LabelDate.Visible = true;
                        SelectIndex = ComboBoxDate.SelectedIndex > 0 ? ComboBoxDate.SelectedIndex - 1 : -1;
                        break;
                    }
                // These cases keep the mode as given and leave SesScheduleList.ViewType at
                // whatever it was before.
                case BrdModeListView.BRDMENU_TASK_TEMPLATE_ITEM_ID:
                case BrdModeListView.BRDMENU_USER_ID:
                    {
                        LBScheType.Text = Resources.Task_Property_Type_Scheduled + ":" + CurrentMode.Name;
                        ComboBoxDate.Visible = true;
                        LabelDate.Visible = true;
                        SelectIndex = ComboBoxDate.SelectedIndex > 0 ? ComboBoxDate.SelectedIndex - 1 : -1;
                        break;
                    }
                case BrdModeListView.BRDMENU_DISABLED_MODE_ID:
                case BrdModeListView.BRDMENU_ENABLED_MODE_ID:
                    {
                        LBScheType.Text = Resources.Task_Property_Type_Mode + ":";
                        ComboBoxDate.Visible = false;
                        LabelDate.Visible = false;
                        // Mode views show no weekday choice, so the day index is fixed at 0 and
                        // the list is switched to a single-day view.
                        SelectIndex = 0;
                        SesScheduleList.ViewType = ScheduleViewType.ShowOneday;
                        break;
                    }
                default:
                    {
                        SelectIndex = 0;
                        ComboBoxDate.Visible = false;
                        LabelDate.Visible = false;
                        SesScheduleList.ViewType = ScheduleViewType.ShowOneday;
                        break;
                    }
            }
            UpdateFrameTitle();
            // Filter bitmask: 0x01 for the broadcast box and 0x02 for the device box, so both
            // checked gives 3 and neither gives 0.
            int FilterType = 0;
            if (cBoxFilterBrd.Checked)
                FilterType |= 0x01;
            if (cBoxFilterDev.Checked)
                FilterType |= 0x02;
            SesScheduleList.ControlRefresh(true, SelectIndex, CurrentMode, null, FilterType);
            // The list reload clears the selection, so both side panels are emptied to match; the
            // cast selects the PlaySessionInfo overload for a null argument.
            sessionFileList.UpdateSession(null);
            DeviceList.UpdateSession(null as PlaySessionInfo);
        }



        /// <summary>
        /// Index 0 maps to Monday through 6 for Sunday, the same order as combo entries 1 to 7; any
        /// value outside 0..6 throws IndexOutOfRangeException.
        /// </summary>
        private String Week(int Day)
        {
            String[] WeekName = { Resources.Common_Mon, Resources.Common_Tue,
                                Resources.Common_Wed, Resources.Common_Thu,
                                Resources.Common_Fri, Resources.Common_Sat,
                                Resources.Common_Sun };

            return WeekName[Day];
        }



        /// <summary>
        /// A null mode or a negative ModeID gets the schedule header with the current weekday; any
        /// other mode gets its name, enabled state and priority.
        /// </summary>
        private void UpdateFrameTitle()
        {
            if (CurrentMode == null || CurrentMode.ModeID < 0)
            {
                LBScheType.Visible = true;
                LBModeTitle.Visible = false;
                LBBrdMode.Visible = false;
                LBCurrentWeekTitle.Visible = true;
                LBModeStatusTitle.Visible = false;
                LBModePriorityTitle.Visible = false;
                int day = MysqlAccess.MySql.DB_GetCurScheduleWeek();
                // A negative result from the database leaves the label's previous text in place.
                if (day >= 0)
                {
                    LBCurrentWeek.Text = Week(day);
                }
                LBCurrentWeek.Visible = true;
                LBModeStatus.Visible = false;
                LBModePriority.Visible = false;
             }
            else
            {
                LBScheType.Visible = false;
                LBModeTitle.Visible = true;
                LBBrdMode.Text = CurrentMode.Name;
                LBBrdMode.Visible = true;
                LBCurrentWeekTitle.Visible = false;
                LBModeStatusTitle.Visible = true;
                LBModePriorityTitle.Visible = true;
                LBCurrentWeek.Visible = false;
                LBModeStatus.Text = CurrentMode.Enalbed?Resources.Dev_Property_Status_Enabled:Resources.Dev_Property_Status_Disabled;
                LBModePriority.Text = CurrentMode.Priority.ToString();
                LBModeStatus.Visible = true;
                LBModePriority.Visible = true;


            }

        }

        /// <summary>
        /// After the designer runs, every visible caption is replaced by a resource string, so the
        /// designer's literal texts are overwritten.
        /// </summary>
        public FrmScheduleView()
        {
            InitializeComponent();
            cBoxFilterDev.Text = Resources.Task_Property_Type_DevCtrl;
            cBoxFilterBrd.Text = Resources.Task_Property_Type_Broadcast;
            label1.Text = Resources.Task_Property_Type;
            LBModePriorityTitle.Text = Resources.Mode_Property_Priority;
            LBModeStatusTitle.Text = Resources.Mode_Status;
            LBBrdMode.Text = Resources.Mode_Title;
            LBModeTitle.Text = Resources.Mode_Title;
            LBCurrentWeekTitle.Text = Resources.Task_Property_TimeTable + ": ";
            LBScheType.Text = Resources.Task_Property_Type_Scheduled;
            // The designer has already added eight items, so the list is cleared first; the
            // rebuilt list keeps "All" at index 0 and Monday to Sunday at 1 to 7, which the
            // minus-one mapping depends on.
            ComboBoxDate.Items.Clear();
            ComboBoxDate.Items.AddRange(new object[] {
                Resources.Common_All,
                Resources.Common_Mon,
				Resources.Common_Tue,
				Resources.Common_Wed,
				Resources.Common_Thu,
				Resources.Common_Fri,
				Resources.Common_Sat,
				Resources.Common_Sun});
            LabelDate.Text = Resources.Common_Date;
            tabPage2.Text = Resources.Task_Property_PlayList;
            tabPage1.Text = Resources.Task_Property_Member;
        }

        /// <summary>
        /// Server messages are forwarded only to the schedule list; the side panels change only
        /// through selection events.
        /// </summary>
        public void ProcessMsg(SrvMsg Message)
        {
            SesScheduleList.ProcessMsg(Message);
        }

        /// <summary>
        /// Each command calls the matching click handler with a null sender and null arguments, and
        /// codes not listed here are ignored.
        /// </summary>
        public void InvokeExternalCmd(int cmd)
        {
            switch (cmd)
            {
                case ExternalCmdNewMode:
                    FolderBrowsers.toolStripNew_Click(null, null);
                    break;
                case ExternalCmdModifyMode:
                    FolderBrowsers.toolStripModify_Click(null, null);
                    break;
                case ExternalCmdDeleteMode:
                    FolderBrowsers.toolStripDelete_Click(null, null);
                    break;
                case ExternalCmdNewTask:
                    SesScheduleList.MenuItemNewTask_Click(null, null);
                    break;
                case ExternalCmdModifyTask:
                    SesScheduleList.MenuItemModify_Click(null, null);
                    break;
                case ExternalCmdEditShcedule:
                    SesScheduleList.MenuItemEdit_Click(null, null);
                    break;
                case ExternalCmdDeleteTask:
                    SesScheduleList.MenuItemDelete_Click(null, null);
                    break;
                case ExternalCmdPlay:
                    SesScheduleList.MenuItemPlay_Click(null, null);
                    break;
                case ExternalCmdPause:
                    SesScheduleList.MenuItemPause_Click(null, null);
                    break;
                case ExternalCmdStop:
                    SesScheduleList.MenuItemStop_Click(null, null);
                    break;
                // After the mode browser reloads, this view redraws itself with CurrentMode only
                // when no mode is selected in the browser.
                case ExternalRefreshMode:
                    FolderBrowsers.toolStripRefreh_Click(null, null);
                    if (FolderBrowsers.GetSelctedMode() == null)
                    {
                        RefreshView(CurrentMode);
                    }
                    break;
                case ExternalRefreshTask:
                    RefreshView(CurrentMode);
                    break;
            }
        }

        /// <summary>
        /// The result mirrors the Enabled state of the list's menu items; mode and refresh codes
        /// fall to the default and return false.
        /// </summary>
        public bool CheckCommandEnabled(int cmd)
        {
            bool Result = false;
            switch (cmd)
            {
                case ExternalCmdNewTask:
                    Result = SesScheduleList.MenuItemNewTask.Enabled;
                    break;
                case ExternalCmdModifyTask:
                    Result = SesScheduleList.MenuItemModify.Enabled;
                    break;
                case ExternalCmdEditShcedule:
                    Result = SesScheduleList.MenuItemEdit.Enabled;
                    break;
                case ExternalCmdDeleteTask:
                    Result = SesScheduleList.MenuItemDelete.Enabled;
                    break;
                case ExternalCmdPlay:
                    Result = SesScheduleList.MenuItemPlay.Enabled;
                    break;
                case ExternalCmdPause:
                    Result = SesScheduleList.MenuItemPause.Enabled;
                    break;
                case ExternalCmdStop:
                    Result = SesScheduleList.MenuItemStop.Enabled;
                    break;
                default:
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Shows the newly selected session's play list and devices, then notifies ListViewChanged
        /// subscribers.
        /// </summary>
        private void SesScheduleList_SelectedChange(object sender, EventArgs e)
        {
            PlaySessionInfo info = SesScheduleList.GetSelectedSession();
            sessionFileList.UpdateSession(info);
            DeviceList.UpdateSession(info);
            if (listViewChangedHandlers != null) listViewChangedHandlers(null, null);
        }

        /// <summary>
        /// Shared by the date combo and both filter checkboxes, so a change to any of them rebuilds
        /// the same filter bitmask and day index.
        /// </summary>
        private void ComboBoxDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int SelectIndex = 0;
            int FilterType = 0;
            if (cBoxFilterBrd.Checked)
                FilterType |= 0x01;
            if (cBoxFilterDev.Checked)
                FilterType |= 0x02;
            // When the combo is hidden, as in mode views, the day index stays 0, the same value
            // RefreshView uses for modes.
            if (ComboBoxDate.Visible)
            {
                SelectIndex = ComboBoxDate.SelectedIndex > 0 ? ComboBoxDate.SelectedIndex - 1 : -1;
            }
            SesScheduleList.ControlRefresh(true, SelectIndex,CurrentMode,null,FilterType);
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the schedule list fills the left pane under a header panel, and the
        /// right pane holds the play-list and member tabs. Both filter boxes start checked, giving
        /// filter value 3, and their CheckedChanged events are wired to the date combo's handler.
        /// Layout is suspended while the properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitLeft = new System.Windows.Forms.SplitContainer();
            this.SesScheduleList = new ScheduleListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PanelFilter = new System.Windows.Forms.Panel();
            this.cBoxFilterDev = new System.Windows.Forms.CheckBox();
            this.cBoxFilterBrd = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LBModePriority = new System.Windows.Forms.Label();
            this.LBModePriorityTitle = new System.Windows.Forms.Label();
            this.LBModeStatus = new System.Windows.Forms.Label();
            this.LBModeStatusTitle = new System.Windows.Forms.Label();
            this.LBBrdMode = new System.Windows.Forms.Label();
            this.LBModeTitle = new System.Windows.Forms.Label();
            this.LBCurrentWeek = new System.Windows.Forms.Label();
            this.LBCurrentWeekTitle = new System.Windows.Forms.Label();
            this.LBScheType = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ComboBoxDate = new System.Windows.Forms.ToolStripComboBox();
            this.LabelDate = new System.Windows.Forms.ToolStripLabel();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.sessionFileList = new controll.Source.Public.SessionFileList();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DeviceList = new BrowseSessionDevs();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitLeft.Panel1.SuspendLayout();
            this.splitLeft.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PanelFilter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.splitLeft);
            this.splitMain.Panel1.Controls.Add(this.panel1);
            this.splitMain.Panel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 11);
            this.splitMain.Panel2.Controls.Add(this.splitContainerRight);
            this.splitMain.Size = new System.Drawing.Size(765, 587);
            this.splitMain.SplitterDistance = 477;
            this.splitMain.TabIndex = 0;
            // 
            // splitLeft
            // 
            this.splitLeft.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitLeft.Location = new System.Drawing.Point(10, 54);
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitLeft.Panel1.Controls.Add(this.SesScheduleList);
            this.splitLeft.Size = new System.Drawing.Size(457, 522);
            this.splitLeft.SplitterDistance = 483;
            this.splitLeft.TabIndex = 6;
            // 
            // SesScheduleList
            // 
            this.SesScheduleList.AllowDrop = true;
            this.SesScheduleList.AllowNodeDrag = false;
            this.SesScheduleList.AllowNodeDrop = true;
            this.SesScheduleList.BackColor = System.Drawing.Color.FromArgb(143, 185, 223);
            this.SesScheduleList.BrowserMode = false;
            this.SesScheduleList.CompactedMode = false;
            this.SesScheduleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SesScheduleList.EditAble = false;
            this.SesScheduleList.LoadSubNode = true;
            this.SesScheduleList.Location = new System.Drawing.Point(0, 0);
            this.SesScheduleList.MenuDisabled = false;
            this.SesScheduleList.MultiSelect = true;
            this.SesScheduleList.Name = "SesScheduleList";
            this.SesScheduleList.Padding = new System.Windows.Forms.Padding(1);
            this.SesScheduleList.SelectAllColumn = true;
            this.SesScheduleList.Size = new System.Drawing.Size(457, 483);
            this.SesScheduleList.TabIndex = 0;
            this.SesScheduleList.ViewType = ScheduleViewType.ShowOneday;
            this.SesScheduleList.SelectedChange += new System.EventHandler(this.SesScheduleList_SelectedChange);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.panel1.Controls.Add(this.PanelFilter);
            this.panel1.Controls.Add(this.LBModePriority);
            this.panel1.Controls.Add(this.LBModePriorityTitle);
            this.panel1.Controls.Add(this.LBModeStatus);
            this.panel1.Controls.Add(this.LBModeStatusTitle);
            this.panel1.Controls.Add(this.LBBrdMode);
            this.panel1.Controls.Add(this.LBModeTitle);
            this.panel1.Controls.Add(this.LBCurrentWeek);
            this.panel1.Controls.Add(this.LBCurrentWeekTitle);
            this.panel1.Controls.Add(this.LBScheType);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 54);
            this.panel1.TabIndex = 4;
            // 
            // PanelFilter
            // 
            this.PanelFilter.BackColor = System.Drawing.Color.Transparent;
            this.PanelFilter.Controls.Add(this.cBoxFilterDev);
            this.PanelFilter.Controls.Add(this.cBoxFilterBrd);
            this.PanelFilter.Controls.Add(this.label1);
            this.PanelFilter.Location = new System.Drawing.Point(0, 29);
            this.PanelFilter.Name = "PanelFilter";
            this.PanelFilter.Size = new System.Drawing.Size(304, 20);
            this.PanelFilter.TabIndex = 13;
            // 
            // cBoxFilterDev
            // 
            this.cBoxFilterDev.AutoSize = true;
            this.cBoxFilterDev.Checked = true;
            this.cBoxFilterDev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxFilterDev.Location = new System.Drawing.Point(150, 3);
            this.cBoxFilterDev.Name = "cBoxFilterDev";
            this.cBoxFilterDev.Size = new System.Drawing.Size(74, 17);
            this.cBoxFilterDev.TabIndex = 2;
            this.cBoxFilterDev.Text = "设备管理";
            this.cBoxFilterDev.UseVisualStyleBackColor = true;
            this.cBoxFilterDev.CheckedChanged += new System.EventHandler(this.ComboBoxDate_SelectedIndexChanged);
            // 
            // cBoxFilterBrd
            // 
            this.cBoxFilterBrd.AutoSize = true;
            this.cBoxFilterBrd.Checked = true;
            this.cBoxFilterBrd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxFilterBrd.Location = new System.Drawing.Point(66, 3);
            this.cBoxFilterBrd.Name = "cBoxFilterBrd";
            this.cBoxFilterBrd.Size = new System.Drawing.Size(50, 17);
            this.cBoxFilterBrd.TabIndex = 1;
            this.cBoxFilterBrd.Text = "广播";
            this.cBoxFilterBrd.UseVisualStyleBackColor = true;
            this.cBoxFilterBrd.CheckedChanged += new System.EventHandler(this.ComboBoxDate_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "任务类型:";
            // 
            // LBModePriority
            // 
            this.LBModePriority.AutoSize = true;
            this.LBModePriority.Location = new System.Drawing.Point(411, 11);
            this.LBModePriority.Name = "LBModePriority";
            this.LBModePriority.Size = new System.Drawing.Size(35, 13);
            this.LBModePriority.TabIndex = 12;
            this.LBModePriority.Text = "label1";
            // 
            // LBModePriorityTitle
            // 
            this.LBModePriorityTitle.AutoSize = true;
            this.LBModePriorityTitle.Location = new System.Drawing.Point(359, 11);
            this.LBModePriorityTitle.Name = "LBModePriorityTitle";
            this.LBModePriorityTitle.Size = new System.Drawing.Size(46, 13);
            this.LBModePriorityTitle.TabIndex = 11;
            this.LBModePriorityTitle.Text = "优先级:";
            // 
            // LBModeStatus
            // 
            this.LBModeStatus.AutoSize = true;
            this.LBModeStatus.Location = new System.Drawing.Point(299, 11);
            this.LBModeStatus.Name = "LBModeStatus";
            this.LBModeStatus.Size = new System.Drawing.Size(35, 13);
            this.LBModeStatus.TabIndex = 10;
            this.LBModeStatus.Text = "label1";
            // 
            // LBModeStatusTitle
            // 
            this.LBModeStatusTitle.AutoSize = true;
            this.LBModeStatusTitle.Location = new System.Drawing.Point(259, 11);
            this.LBModeStatusTitle.Name = "LBModeStatusTitle";
            this.LBModeStatusTitle.Size = new System.Drawing.Size(34, 13);
            this.LBModeStatusTitle.TabIndex = 9;
            this.LBModeStatusTitle.Text = "状态:";
            // 
            // LBBrdMode
            // 
            this.LBBrdMode.AutoSize = true;
            this.LBBrdMode.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBBrdMode.Location = new System.Drawing.Point(98, 10);
            this.LBBrdMode.Name = "LBBrdMode";
            this.LBBrdMode.Size = new System.Drawing.Size(67, 14);
            this.LBBrdMode.TabIndex = 8;
            this.LBBrdMode.Text = "广播模式";
            // 
            // LBModeTitle
            // 
            this.LBModeTitle.AutoSize = true;
            this.LBModeTitle.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBModeTitle.Location = new System.Drawing.Point(3, 10);
            this.LBModeTitle.Name = "LBModeTitle";
            this.LBModeTitle.Size = new System.Drawing.Size(67, 14);
            this.LBModeTitle.TabIndex = 7;
            this.LBModeTitle.Text = "广播模式";
            // 
            // LBCurrentWeek
            // 
            this.LBCurrentWeek.AutoSize = true;
            this.LBCurrentWeek.Location = new System.Drawing.Point(360, 10);
            this.LBCurrentWeek.Name = "LBCurrentWeek";
            this.LBCurrentWeek.Size = new System.Drawing.Size(35, 13);
            this.LBCurrentWeek.TabIndex = 6;
            this.LBCurrentWeek.Text = "label1";
            // 
            // LBCurrentWeekTitle
            // 
            this.LBCurrentWeekTitle.Location = new System.Drawing.Point(235, 10);
            this.LBCurrentWeekTitle.Name = "LBCurrentWeekTitle";
            this.LBCurrentWeekTitle.Size = new System.Drawing.Size(118, 13);
            this.LBCurrentWeekTitle.TabIndex = 5;
            this.LBCurrentWeekTitle.Text = "当前播出时间表:";
            this.LBCurrentWeekTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBScheType
            // 
            this.LBScheType.AutoSize = true;
            this.LBScheType.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBScheType.Location = new System.Drawing.Point(3, 9);
            this.LBScheType.Name = "LBScheType";
            this.LBScheType.Size = new System.Drawing.Size(67, 14);
            this.LBScheType.TabIndex = 4;
            this.LBScheType.Text = "定时任务";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComboBoxDate,
            this.LabelDate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 29);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(457, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ComboBoxDate
            // 
            this.ComboBoxDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ComboBoxDate.Items.AddRange(new object[] {
            "全部",
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六",
            "星期天"});
            this.ComboBoxDate.Name = "ComboBoxDate";
            this.ComboBoxDate.Size = new System.Drawing.Size(75, 25);
            this.ComboBoxDate.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDate_SelectedIndexChanged);
            // 
            // LabelDate
            // 
            this.LabelDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LabelDate.Name = "LabelDate";
            this.LabelDate.Size = new System.Drawing.Size(36, 22);
            this.LabelDate.Text = "星期:";
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerRight.Name = "splitContainerRight";
            this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerRight.Panel1.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.splitContainerRight.Panel1.Controls.Add(this.tabControl1);
            this.splitContainerRight.Panel1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerRight.Panel1.Padding = new System.Windows.Forms.Padding(10, 54, 10, 0);
            this.splitContainerRight.Panel2.BackColor = System.Drawing.Color.FromArgb(220, 231, 249);
            this.splitContainerRight.Panel2.Controls.Add(this.tabControl2);
            this.splitContainerRight.Panel2.Padding = new System.Windows.Forms.Padding(10, 11, 10, 65);
            this.splitContainerRight.Size = new System.Drawing.Size(284, 587);
            this.splitContainerRight.SplitterDistance = 338;
            this.splitContainerRight.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(10, 54);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(264, 284);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.sessionFileList);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(256, 258);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "播放列表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // sessionFileList
            // 
            this.sessionFileList.AutoScrollMargin = new System.Drawing.Size(20, 0);
            this.sessionFileList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sessionFileList.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.sessionFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionFileList.Location = new System.Drawing.Point(3, 3);
            this.sessionFileList.Name = "sessionFileList";
            this.sessionFileList.Size = new System.Drawing.Size(250, 252);
            this.sessionFileList.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(10, 11);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(264, 169);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.DeviceList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(256, 143);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "接收成员";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // DeviceList
            // 
            this.DeviceList.AllowDrop = true;
            this.DeviceList.AllowNodeDrag = false;
            this.DeviceList.AllowNodeDrop = false;
            this.DeviceList.AutoScroll = true;
            this.DeviceList.AutoSize = true;
            this.DeviceList.BackColor = System.Drawing.Color.FromArgb(143, 185, 223);
            this.DeviceList.BrdDeviceFilter = false;
            this.DeviceList.BrowserMode = false;
            this.DeviceList.CheckBoxDisabled = true;
            this.DeviceList.CompactedMode = false;
            this.DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceList.LoadSubNode = true;
            this.DeviceList.Location = new System.Drawing.Point(3, 3);
            this.DeviceList.MultiSelect = true;
            this.DeviceList.Name = "DeviceList";
            this.DeviceList.Padding = new System.Windows.Forms.Padding(1);
            this.DeviceList.SelectAllColumn = true;
            this.DeviceList.Size = new System.Drawing.Size(250, 137);
            this.DeviceList.TabIndex = 0;
            // 
            // FrmScheduleView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(765, 587);
            this.ControlBox = false;
            this.Controls.Add(this.splitMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmScheduleView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.splitLeft.Panel1.ResumeLayout(false);
            this.splitLeft.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PanelFilter.ResumeLayout(false);
            this.PanelFilter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            this.splitContainerRight.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
