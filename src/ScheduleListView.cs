/*
 * Lists broadcast and device-control tasks for the mode chosen by ControlRefresh, and handles that
 * list's context menu and in-place timetable editing. ControlRefresh stores the mode, weekday,
 * task and kind filter, then reloads through LoadNodeChildren, which turns database rows into row
 * tags: PlaySessionInfo for manual tasks and players, ScheduleNodeTag for play times.
 * UpdateNodeDisplay fills the cells from those tags, and EvaluateMenuItems enables commands from
 * the first selected tag's status and SysEnabled. With EditAble set, the commands are switched
 * off; edits stay in the rows, NewRecordTag and DeletedSchedules until SubmitScheduleChange sends
 * them to DB_UpdateSessionSchedule in one call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GlacialComponents.Controls.GlacialTreeList;
using controll.Properties;
using controll.Source.Public;

namespace controll
{
    /// <summary>
    /// Chooses both the column layout built by InitColumns and how AddSchedule groups play times
    /// into rows.
    /// </summary>
    public enum ScheduleViewType
    {
        ShowOneday,
        ShowAllDays
    }

    /// <summary>
    /// Task kinds for ScheduleListView.ControlRefresh, as bits: the same values as
    /// FrmScheduleView's filter (0x01 broadcast, 0x02 device control).
    /// </summary>
    public static class ListItemTypes
    {
        public const int BRD = 1;
        public const int DEV = 2;
        /// <summary>
        /// Both bits (BRD | DEV), so every kind of task passes ItemTypeShown; this is the default
        /// of CurrentItemTypes.
        /// </summary>
        public const int BOSS = 3;
    }

    /// <summary>
    /// The tasks of the mode chosen in the task tree: play times of a mode, template or user
    /// (one row per time and day, or in ShowAllDays one row per time with a column per day), or
    /// for the manual tasks (-2) and players (-3) one row per task. With EditAble set it is the
    /// timetable editor of FrmEditSchedule.
    /// </summary>
    public class ScheduleListView : TreeListView
    {
        /// <summary>
        /// Public so that owning forms can reach the menu items; each handler below checks its
        /// item's Enabled state before acting.
        /// </summary>
        public ToolStripMenuItem MenuItemNewTask;
        public ToolStripMenuItem MenuItemModify;
        public ToolStripMenuItem MenuItemEdit;
        public ToolStripMenuItem MenuItemDelete;
        public ToolStripMenuItem MenuItemPlay;
        public ToolStripMenuItem MenuItemPause;
        public ToolStripMenuItem MenuItemStop;
        private ContextMenuStrip MenuTask;

        private ScheduleViewType _ViewType = ScheduleViewType.ShowOneday;
        private bool _EditAble = false;
        private bool _MenuDisabled = false;

        /// <summary>
        /// The arguments of the last ControlRefresh, kept so that later reloads from the menu
        /// handlers and ProcessMsg load the same list again.
        /// </summary>
        private BrdMode CurrentMode = null;
        private int CurrentWeekDay = -1;
        private PlaySessionInfo CurrentSession = null;
        private int CurrentItemTypes = ListItemTypes.BOSS;

        /// <summary>
        /// Editor state: the task a row added by AddNewRecord belongs to, and the play times of
        /// the rows DeleteSelectedItems removed.
        /// </summary>
        private ScheduleNodeTag NewRecordTag = null;
        private ArrayList DeletedSchedules = new ArrayList();

        /// <summary>
        /// The menu must exist before EvaluateMenuItems runs, because it sets the items' Enabled
        /// state; with no mode yet, only the mode-free checks can pass.
        /// </summary>
        public ScheduleListView()
        {
            InitializeMenu();
            TreeList.ContextMenuStrip = MenuTask;
            TreeList.MouseClick += new MouseEventHandler(TreeList_MouseClick);
            EvaluateMenuItems();
        }

        [Category("Custom"), Description("ViewType")]
        public ScheduleViewType ViewType
        {
            get { return _ViewType; }
            set { _ViewType = value; }
        }

        [Category("Custom"), Description("EditAble")]
        public bool EditAble
        {
            get { return _EditAble; }
            set { _EditAble = value; }
        }

        [Category("Custom"), Description("MenuDisabled")]
        public bool MenuDisabled
        {
            get { return _MenuDisabled; }
            set
            {
                _MenuDisabled = value;
                // Removing the strip only hides the menu; the items and their Enabled rules are
                // left as they are.
                TreeList.ContextMenuStrip = value ? null : MenuTask;
            }
        }

        #region loading

        /// <summary>
        /// WeekDay -1 is every day, 0..6 Monday..Sunday (ShowAllDays always loads every day).
        /// Session limits the list to one task when not null. ItemTypes: ListItemTypes bits.
        /// </summary>
        public void ControlRefresh(bool Enable, int WeekDay, BrdMode Mode, PlaySessionInfo Session, int ItemTypes)
        {
            // Setting ViewType after the first call has no effect on the columns, because
            // InitColumns only runs while the list has none; set it before the first
            // ControlRefresh.
            CurrentMode = Mode;
            CurrentWeekDay = WeekDay;
            CurrentSession = Session;
            CurrentItemTypes = ItemTypes;
            if (TreeList.Columns.Count == 0)
                InitColumns();
            if (_ViewType == ScheduleViewType.ShowOneday)
            {
                // Manual tasks and players have no play time, the tasks of a mode no weekday.
                TreeList.Columns[0].Visible = !IsSessionMode();
                // Column layout in ShowOneday: 0 time, 1 name, 2 weekday, 3 type, 4 status, 5
                // priority, 6 mode or user (IP address for task rows).
                TreeList.Columns[2].Visible = !IsSessionMode() && !IsModeView();
                TreeList.Columns[6].Text = IsSessionMode() ? Resources.Common_IpAddr : Resources.Mode_Title;
            }
            else
            {
                for (int Day = 0; Day < 7; Day++)
                {
                    // ShowAllDays columns 2 to 8 are Monday to Sunday; a mode's play times are all
                    // on weekday 0, so day columns would say nothing there.
                    TreeList.Columns[2 + Day].Visible = !IsModeView();
                }
            }
            // A reload drops any pending editor work: the row waiting for its time loses its task,
            // and removed play times are forgotten.
            NewRecordTag = null;
            DeletedSchedules.Clear();
            RefreshView();
            EvaluateMenuItems();
        }

        /// <summary>
        /// A mode's tasks play on the mode's own days, so they are stored on weekday 0 (the
        /// schedule view loads that day for modes); templates and users have a week.
        /// </summary>
        private bool IsModeView()
        {
            // True for a real mode (positive ID) and for the enabled and disabled mode lists.
            return CurrentMode != null && (CurrentMode.ModeID > 0 || CurrentMode.ModeID == BrdModeListView.BRDMENU_ENABLED_MODE_ID ||
                CurrentMode.ModeID == BrdModeListView.BRDMENU_DISABLED_MODE_ID);
        }

        /// <summary>
        /// The manual-task and player lists hold task rows (PlaySessionInfo), not play times.
        /// </summary>
        private bool IsSessionMode()
        {
            return CurrentMode != null && (CurrentMode.ModeID == BrdModeListView.BRDMENU_MANUALPLAY_ID ||
                CurrentMode.ModeID == BrdModeListView.BRDMENU_PLAYER_ID);
        }

        private void InitColumns()
        {
            // Widths are set by position: column 0 is 80, column 1 is 140, the rest 40 in
            // ShowAllDays and 70 otherwise.
            ArrayList Titles = new ArrayList();
            Titles.Add(Resources.Common_Time);
            Titles.Add(Resources.Dev_Property_Name);
            if (_ViewType == ScheduleViewType.ShowAllDays)
            {
                Titles.AddRange(WeekNames());
            }
            else
            {
                Titles.AddRange(new string[] { Resources.Common_WeekDay, Resources.Task_Property_Type, Resources.Mode_Status,
                    Resources.Mode_Property_Priority, Resources.Mode_Title });
            }
            foreach (string Title in Titles)
            {
                GTLColumn Column = new GTLColumn();
                Column.ImageIndex = -1;
                Column.Name = "Column" + TreeList.Columns.Count;
                Column.Text = Title;
                Column.Width = TreeList.Columns.Count == 0 ? 80 : TreeList.Columns.Count == 1 ? 140 : (_ViewType == ScheduleViewType.ShowAllDays && TreeList.Columns.Count > 1 ? 40 : 70);
                TreeList.Columns.Add(Column);
            }
        }

        private static string[] WeekNames()
        {
            return new string[] { Resources.Common_Mon, Resources.Common_Tue, Resources.Common_Wed, Resources.Common_Thu,
                Resources.Common_Fri, Resources.Common_Sat, Resources.Common_Sun };
        }

        protected override void LoadNodeChildren(GTLTreeNode Node)
        {
            // The list is flat: only the top level (Node null) is loaded, and nothing loads until
            // a mode has been set.
            if (Node != null || CurrentMode == null)
                return;
            if (IsSessionMode())
            {
                // Type 1 lists the players, type 2 the manual tasks (DB_GetSessionList).
                foreach (PlaySessionInfo Session in MysqlAccess.MySql.DB_GetSessionList(0, 0, CurrentMode.ModeID == BrdModeListView.BRDMENU_PLAYER_ID ? 1 : 2))
                {
                    if (ItemTypeShown(Session.SessionType))
                        AddNode(Session);
                }
                return;
            }
            // SessionID 0 loads every task of the mode; a non-null CurrentSession narrows the
            // query to that task.
            int SessionID = CurrentSession == null ? 0 : CurrentSession.SessionID;
            // ShowAllDays asks for weekday -1 (every day) so AddSchedule can merge each task's
            // days into one row.
            int WeekDay = _ViewType == ScheduleViewType.ShowAllDays ? -1 : CurrentWeekDay;
            ArrayList List = null;
            switch (CurrentMode.ModeID)
            {
                case BrdModeListView.BRDMENU_AUTOPLAY_ID:
                case BrdModeListView.BRDMENU_TASK_TEMPLATE_ID:
                case BrdModeListView.BRDMENU_TASK_TEMPLATE_ITEM_ID:
                    List = MysqlAccess.MySql.DB_GetSesScheduleList(WeekDay, 0, SessionID, 0, CurrentMode.TemplateID);
                    break;
                case BrdModeListView.BRDMENU_USER_ID:
                    List = MysqlAccess.MySql.DB_GetSesScheduleList(WeekDay, 0, SessionID, CurrentMode.UserID);
                    break;
                case BrdModeListView.BRDMENU_ENABLED_MODE_ID:
                    // The enabled-modes list is loaded for today's date rather than by weekday or
                    // task.
                    List = MysqlAccess.MySql.DB_GetModeSesScheduleList(DateTime.Today);
                    break;
                case BrdModeListView.BRDMENU_DISABLED_MODE_ID:
                    List = new ArrayList();
                    // The disabled-modes list collects the play times of each mode returned by
                    // DB_GetBrdModeList(-1); modes whose query gives null are skipped.
                    foreach (BrdMode Mode in MysqlAccess.MySql.DB_GetBrdModeList(-1))
                    {
                        ArrayList ModeList = MysqlAccess.MySql.DB_GetSesScheduleList(WeekDay, Mode.ModeID, SessionID);
                        if (ModeList != null)
                            List.AddRange(ModeList);
                    }
                    break;
                default:
                    // Negative IDs not handled above, the player list among them, leave List null,
                    // so nothing is shown.
                    if (CurrentMode.ModeID > 0)
                        List = MysqlAccess.MySql.DB_GetSesScheduleList(WeekDay, CurrentMode.ModeID, SessionID);
                    break;
            }
            if (List == null)
                return;
            foreach (ScheduleInfo Schedule in List)
            {
                if (ItemTypeShown(Schedule.SessionType))
                    AddSchedule(Schedule);
            }
        }

        /// <summary>
        /// Session types 8 and above are device-control tasks, the others broadcast tasks.
        /// </summary>
        private static int ItemType(int SessionType)
        {
            // Example: SessionType 9 gives DEV (2) and SessionType 3 gives BRD (1).
            return SessionType >= 8 ? ListItemTypes.DEV : ListItemTypes.BRD;
        }

        private bool ItemTypeShown(int SessionType)
        {
            // Example: with ItemTypes 2, type 9 gives 2 & 2 = 2 and is shown, while type 3 gives 1
            // & 2 = 0 and is hidden.
            return (ItemType(SessionType) & CurrentItemTypes) != 0;
        }

        private GTLTreeNode AddNode(object Tag)
        {
            GTLTreeNode Node = new GTLTreeNode();
            // One empty sub-item per column, so UpdateNodeDisplay can write any index below the
            // column count.
            for (int i = 0; i < TreeList.Columns.Count; i++)
            {
                Node.SubItems.Add("");
            }
            Node.Tag = Tag;
            TreeList.Nodes.Add(Node);
            UpdateNodeDisplay(Node);
            return Node;
        }

        /// <summary>
        /// ShowOneday: one row per play time. ShowAllDays: the play times of a task at the same
        /// time of day share a row.
        /// </summary>
        private void AddSchedule(ScheduleInfo Schedule)
        {
            GTLTreeNode Node = null;
            if (_ViewType == ScheduleViewType.ShowAllDays)
            {
                // Linear search over the rows, matching task and time of day only, whatever the
                // date. Example: task 5 at 08:00 on Monday and Wednesday ends up as one row, with
                // DaySchedule[0] and DaySchedule[2] filled.
                foreach (GTLTreeNode Row in TreeList.Nodes)
                {
                    ScheduleNodeTag RowTag = Row.Tag as ScheduleNodeTag;
                    if (RowTag != null && RowTag.SessionID == Schedule.SessionID && RowTag.PlayTime.TimeOfDay == Schedule.Time.TimeOfDay)
                    {
                        Node = Row;
                        break;
                    }
                }
            }
            if (Node == null)
            {
                ScheduleNodeTag Tag = new ScheduleNodeTag();
                Tag.SessionID = Schedule.SessionID;
                Tag.SessionName = Schedule.SesName;
                Tag.PlayTime = Schedule.Time;
                Tag.CommonType = ItemType(Schedule.SessionType);
                Tag.BrdMode = Schedule.BrdModeID;
                Tag.Priority = Schedule.Priority;
                Tag.SessionType = Schedule.SessionType;
                Tag.StreamType = Schedule.StreamType;
                Tag.SysEnabled = Schedule.SysEnabled;
                Tag.RfDevCtrl = Schedule.RfDevCtrl;
                Tag.UserID = Schedule.Owner;
                Tag.UserName = Schedule.UserName;
                Tag.ModeName = Schedule.ModeName;
                Tag.FileValid = Schedule.FileValid;
                // In ShowOneday every play time goes this way, so each row holds one DaySchedule
                // entry.
                Node = AddNode(Tag);
            }
            ScheduleNodeTag NodeTag = (ScheduleNodeTag)Node.Tag;
            // A weekday outside 0..6 is not stored; the row is still shown, and GetSchedule
            // returns null for it.
            if (Schedule.WeekDay >= 0 && Schedule.WeekDay < 7)
            {
                NodeTag.DaySchedule[Schedule.WeekDay] = Schedule;
                NodeTag.DayFlags[Schedule.WeekDay] = Schedule.Flag;
            }
            UpdateNodeDisplay(Node);
        }

        /// <summary>
        /// The play time a row stands for: its only one in ShowOneday, the first in ShowAllDays.
        /// </summary>
        private static ScheduleInfo GetSchedule(ScheduleNodeTag Tag)
        {
            // Scans Monday to Sunday and returns the first filled day, or null when no day is set
            // (for example a row added by AddNewRecord).
            foreach (ScheduleInfo Schedule in Tag.DaySchedule)
            {
                if (Schedule != null)
                    return Schedule;
            }
            return null;
        }

        /// <summary>
        /// 0 stopped, 1 playing, 2 paused; -1 for no task.
        /// </summary>
        private static int GetStatus(object Tag)
        {
            PlaySessionInfo Session = Tag as PlaySessionInfo;
            if (Session != null)
                return Session.Status == 0 ? 0 : (Session.Pause != 0 ? 2 : 1);
            ScheduleNodeTag NodeTag = Tag as ScheduleNodeTag;
            if (NodeTag == null)
                return -1;
            ScheduleInfo Schedule = GetSchedule(NodeTag);
            // A play time row with no stored day reads as stopped rather than -1, so its menu
            // still treats a task as present.
            return Schedule == null ? 0 : Schedule.Status;
        }

        private static string StatusText(int Status)
        {
            return Status == 1 ? Resources.Task_State_Play : (Status == 2 ? Resources.Task_State_Pause : Resources.Task_State_Stop);
        }

        private static string TypeText(int SessionType)
        {
            return ItemType(SessionType) == ListItemTypes.DEV ? Resources.Task_Property_Type_DevCtrl : Resources.Task_Property_Type_Broadcast;
        }

        protected override void UpdateNodeDisplay(GTLTreeNode Node)
        {
            if (Node == null || Node.Tag == null)
                return;
            PlaySessionInfo Session = Node.Tag as PlaySessionInfo;
            if (Session != null)
            {
                // Columns 0 and 2 stay empty for task rows; ControlRefresh hides them in the
                // session lists.
                Node.SubItems[1].Text = Session.Name;
                Node.SubItems[3].Text = TypeText(Session.SessionType);
                Node.SubItems[4].Text = StatusText(GetStatus(Session));
                Node.SubItems[5].Text = Session.Priority.ToString();
                Node.SubItems[6].Text = Session.PlayerAddr;
                return;
            }
            ScheduleNodeTag Tag = (ScheduleNodeTag)Node.Tag;
            Node.SubItems[0].Text = Tag.PlayTime.ToString("HH:mm:ss");
            Node.SubItems[1].Text = Tag.SessionName;
            if (_ViewType == ScheduleViewType.ShowAllDays)
            {
                for (int Day = 0; Day < 7; Day++)
                {
                    // -1 leaves the day blank; BROAD_TIME_TEMP_STOP shows "x", BROAD_TIME_TEMP_ADD
                    // "+", and any other flag "v".
                    Node.SubItems[2 + Day].Text = Tag.DayFlags[Day] == -1 ? "" :
                        (Tag.DayFlags[Day] == Program.BROAD_TIME_TEMP_STOP ? "x" : (Tag.DayFlags[Day] == Program.BROAD_TIME_TEMP_ADD ? "+" : "v"));
                }
                return;
            }
            ScheduleInfo Schedule = GetSchedule(Tag);
            // The index is within 0..6, because AddSchedule only stores schedules whose weekday
            // lies in that range.
            Node.SubItems[2].Text = Schedule == null ? "" : WeekNames()[Schedule.WeekDay];
            Node.SubItems[3].Text = TypeText(Tag.SessionType);
            Node.SubItems[4].Text = StatusText(GetStatus(Tag));
            Node.SubItems[5].Text = Tag.Priority.ToString();
            // A row without a mode name shows its owner's user name instead.
            Node.SubItems[6].Text = Tag.ModeName != null && Tag.ModeName != "" ? Tag.ModeName : Tag.UserName;
        }

        /// <summary>
        /// Reselects a row after a reload: the same task, and for play times the same time and
        /// first day.
        /// </summary>
        protected override bool CompareNode(GTLTreeNode Node, object Data)
        {
            if (Node == null || Node.Tag == null || Data == null)
                return false;
            // A task row matches only another task row, by SessionID; mixed kinds fall through and
            // fail the ScheduleNodeTag test.
            if (Node.Tag is PlaySessionInfo && Data is PlaySessionInfo)
                return ((PlaySessionInfo)Node.Tag).SessionID == ((PlaySessionInfo)Data).SessionID;
            ScheduleNodeTag Tag = Node.Tag as ScheduleNodeTag;
            ScheduleNodeTag DataTag = Data as ScheduleNodeTag;
            // PlayTime is compared as a full DateTime here, not just its time of day as in
            // AddSchedule.
            if (Tag == null || DataTag == null || Tag.SessionID != DataTag.SessionID || Tag.PlayTime != DataTag.PlayTime)
                return false;
            ScheduleInfo Schedule = GetSchedule(Tag);
            ScheduleInfo DataSchedule = GetSchedule(DataTag);
            // When either side has no stored day, task and time alone are enough to match.
            return Schedule == null || DataSchedule == null || Schedule.WeekDay == DataSchedule.WeekDay;
        }

        /// <summary>
        /// The task of the first selected row, read again from the database; null when nothing
        /// is selected.
        /// </summary>
        public PlaySessionInfo GetSelectedSession()
        {
            if (TreeList.SelectedNodes.Count == 0)
                return null;
            // Only the first selected row counts; a row with no tag or an unknown tag gives 0, and
            // then null is returned.
            int SessionID = RowSessionID(TreeList.SelectedNodes[0].Tag);
            if (SessionID == 0)
                return null;
            // Returns a fresh object filled by DB_GetSpecialSession, not the tag stored in the
            // row.
            PlaySessionInfo Session = new PlaySessionInfo();
            Session.SessionID = SessionID;
            MysqlAccess.MySql.DB_GetSpecialSession(Session);
            return Session;
        }

        /// <summary>
        /// The task of a row: a task row's or a play time row's SessionID; 0 for no task.
        /// </summary>
        private static int RowSessionID(object Tag)
        {
            return Tag is PlaySessionInfo ? ((PlaySessionInfo)Tag).SessionID :
                (Tag is ScheduleNodeTag ? ((ScheduleNodeTag)Tag).SessionID : 0);
        }

        /// <summary>
        /// MsgType 10 (modes changed) reloads the list, 9 (a task changed state, CmdObjID the
        /// task) when that task is listed.
        /// </summary>
        public void ProcessMsg(SrvMsg Message)
        {
            // Ignored in the editor, where the rows hold edits that are not saved yet, and before
            // any mode is loaded.
            if (CurrentMode == null || _EditAble || (Message.MsgType != 10 && Message.MsgType != 9))
                return;
            bool Listed = Message.MsgType == 10;
            foreach (GTLTreeNode Node in TreeList.Nodes)
            {
                // Compares text: CmdObjID "12" matches a row of task 12. Rows with no task give
                // "0".
                Listed |= RowSessionID(Node.Tag).ToString() == Message.CmdObjID;
            }
            if (Listed)
            {
                RefreshView();
                EvaluateMenuItems();
            }
        }

        #endregion

        #region commands

        /// <summary>
        /// Tasks can be added to a mode, a template, the logged-in user's list and the manual
        /// tasks; not to the players, nor to the lists that gather several modes.
        /// </summary>
        private bool CanAddTask()
        {
            if (CurrentMode == null || _EditAble)
                return false;
            switch (CurrentMode.ModeID)
            {
                case BrdModeListView.BRDMENU_AUTOPLAY_ID:
                case BrdModeListView.BRDMENU_TASK_TEMPLATE_ID:
                case BrdModeListView.BRDMENU_TASK_TEMPLATE_ITEM_ID:
                    // Template lists accept new tasks only when TemplateID is not negative.
                    return CurrentMode.TemplateID >= 0;
                case BrdModeListView.BRDMENU_MANUALPLAY_ID:
                    return true;
                case BrdModeListView.BRDMENU_USER_ID:
                    // A user's list accepts tasks only when it belongs to the user DB_GetUserID
                    // returns.
                    return CurrentMode.UserID == MysqlAccess.MySql.DB_GetUserID();
                default:
                    // Every other list accepts tasks only when its ID is positive; the
                    // enabled/disabled lists and the player list fall here.
                    return CurrentMode.ModeID > 0;
            }
        }

        protected override void EvaluateMenuItems()
        {
            int Count = TreeList.SelectedNodes.Count;
            object Tag = Count > 0 ? TreeList.SelectedNodes[0].Tag : null;
            int Status = GetStatus(Tag);
            // -1 when nothing is selected; only a SysEnabled of 0 blocks Modify and Delete.
            int SysEnabled = -1;
            if (Tag is PlaySessionInfo)
                SysEnabled = ((PlaySessionInfo)Tag).SysEnable;
            else if (Tag is ScheduleNodeTag)
                SysEnabled = ((ScheduleNodeTag)Tag).SysEnabled;
            bool Player = CurrentMode != null && CurrentMode.ModeID == BrdModeListView.BRDMENU_PLAYER_ID;

            MenuItemNewTask.Enabled = CanAddTask();
            MenuItemModify.Enabled = !_EditAble && Count == 1 && Tag != null && SysEnabled != 0 && !Player;
            MenuItemDelete.Enabled = !_EditAble && Tag != null && SysEnabled != 0;
            // The timetable editor is offered only when DB_GetUserID returns 0, and only for real
            // modes and the autoplay/template lists.
            MenuItemEdit.Enabled = !_EditAble && CurrentMode != null && MysqlAccess.MySql.DB_GetUserID() == 0 &&
                (CurrentMode.ModeID > 0 || CurrentMode.ModeID == BrdModeListView.BRDMENU_AUTOPLAY_ID ||
                CurrentMode.ModeID == BrdModeListView.BRDMENU_TASK_TEMPLATE_ID || CurrentMode.ModeID == BrdModeListView.BRDMENU_TASK_TEMPLATE_ITEM_ID);
            // Example: a paused row (status 2) enables Play and Stop but not Pause; with nothing
            // selected, status is -1 and only New Task can be enabled.
            MenuItemPlay.Enabled = !_EditAble && Tag != null && Status != 1;
            MenuItemPause.Enabled = !_EditAble && Status == 1;
            MenuItemStop.Enabled = !_EditAble && Tag != null && Status != 0;
        }

        public void MenuItemNewTask_Click(object sender, EventArgs e)
        {
            if (!CanAddTask())
                return;
            FrmDialogSession Dialog = new FrmDialogSession(null, CurrentMode, null);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                RefreshView();
                EvaluateMenuItems();
            }
        }

        public void MenuItemModify_Click(object sender, EventArgs e)
        {
            // The check repeats the rules of EvaluateMenuItems, so a direct call to this public
            // handler obeys them too.
            if (!MenuItemModify.Enabled)
                return;
            PlaySessionInfo Session = GetSelectedSession();
            if (Session == null)
                return;
            // The dialog gets the fresh task from the database and, for play time rows, the row's
            // tag; task rows pass null.
            FrmDialogSession Dialog = new FrmDialogSession(Session, CurrentMode, TreeList.SelectedNodes[0].Tag as ScheduleNodeTag);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                RefreshView();
                EvaluateMenuItems();
            }
        }

        /// <summary>
        /// Opens the timetable editor of the mode; the list reloads after it saved.
        /// </summary>
        public void MenuItemEdit_Click(object sender, EventArgs e)
        {
            if (!MenuItemEdit.Enabled)
                return;
            // The editor opens on the current weekday, which may be -1.
            FrmEditSchedule Editor = new FrmEditSchedule(CurrentMode, CurrentWeekDay);
            if (Editor.ShowDialog() == DialogResult.OK)
            {
                RefreshView();
                EvaluateMenuItems();
            }
        }

        /// <summary>
        /// Deletes the selected rows: a play time row its play times, and the task once it has
        /// none left; a task row (manual task, player) the task (a player: its Players row).
        /// </summary>
        public void MenuItemDelete_Click(object sender, EventArgs e)
        {
            if (!MenuItemDelete.Enabled)
                return;
            ArrayList Rows = new ArrayList();
            string Names = "";
            foreach (GTLTreeNode Node in TreeList.SelectedNodes)
            {
                // Play time rows with SysEnabled 0 are skipped; task rows are always taken. Names
                // feed the confirmation text, joined by ", ".
                if (Node.Tag is PlaySessionInfo || (Node.Tag is ScheduleNodeTag && ((ScheduleNodeTag)Node.Tag).SysEnabled != 0))
                {
                    Rows.Add(Node.Tag);
                    Names += (Names == "" ? "" : ", ") + (Node.Tag is PlaySessionInfo ? ((PlaySessionInfo)Node.Tag).Name : ((ScheduleNodeTag)Node.Tag).SessionName);
                }
            }
            if (Rows.Count == 0 || MessageBox.Show(Resources.Task_Op_DeleteTask + ": " + Names + "?",
                Resources.Task_Op_DeleteTask, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            foreach (object Row in Rows)
            {
                PlaySessionInfo Session = Row as PlaySessionInfo;
                ScheduleNodeTag Tag = Row as ScheduleNodeTag;
                if (Tag != null)
                {
                    // In ShowAllDays one row can stand for several days; each stored day's
                    // schedule is deleted.
                    foreach (ScheduleInfo Schedule in Tag.DaySchedule)
                    {
                        if (Schedule != null)
                            MysqlAccess.MySql.DB_DeleteSessionSchedule(Schedule.ScheduleID);
                    }
                    // Example: deleting the 08:00 row of task 7 while it also plays at 18:00
                    // leaves the 18:00 entries, so task 7 is kept; if the query returns null, the
                    // task is kept as well.
                    ArrayList Left = MysqlAccess.MySql.DB_GetSesScheduleList(-1, Tag.BrdMode, Tag.SessionID);
                    if (Left == null || Left.Count > 0)
                        continue;
                    // Only ID and type are set on this new object before it is passed to
                    // DB_DeleteSession.
                    Session = new PlaySessionInfo();
                    Session.SessionID = Tag.SessionID;
                    Session.SessionType = Tag.SessionType;
                }
                MysqlAccess.MySql.DB_DeleteSession(Session);
            }
            RefreshView();
            EvaluateMenuItems();
        }

        public void MenuItemPlay_Click(object sender, EventArgs e)
        {
            SessionCtrl(Program.SESSION_PLAY, MenuItemPlay);
        }

        public void MenuItemPause_Click(object sender, EventArgs e)
        {
            SessionCtrl(Program.SESSION_PAUSE, MenuItemPause);
        }

        public void MenuItemStop_Click(object sender, EventArgs e)
        {
            SessionCtrl(Program.SESSION_STOP, MenuItemStop);
        }

        /// <summary>
        /// Sends the command for every selected row, with the play time it stands for.
        /// </summary>
        private void SessionCtrl(int Ctrl, ToolStripMenuItem Item)
        {
            if (!Item.Enabled)
                return;
            foreach (GTLTreeNode Node in TreeList.SelectedNodes)
            {
                if (Node.Tag is PlaySessionInfo)
                {
                    // Task rows send schedule 0; play time rows send the ScheduleID of their first
                    // stored day, or 0 when they have none.
                    MysqlAccess.MySql.DB_SessionCtrl(((PlaySessionInfo)Node.Tag).SessionID, Ctrl, 0);
                }
                else if (Node.Tag is ScheduleNodeTag)
                {
                    ScheduleInfo Schedule = GetSchedule((ScheduleNodeTag)Node.Tag);
                    MysqlAccess.MySql.DB_SessionCtrl(((ScheduleNodeTag)Node.Tag).SessionID, Ctrl, Schedule == null ? 0 : Schedule.ScheduleID);
                }
            }
        }

        #endregion

        #region timetable editor

        /// <summary>
        /// Adds a play time to the selected task: a new row whose time is typed in place; the
        /// days are then set by clicking their cells.
        /// </summary>
        public void AddNewRecord()
        {
            if (!_EditAble || TreeList.SelectedNodes.Count == 0)
                return;
            // Needs a selected play time row whose SysEnabled is not 0; it supplies every field
            // except the days and their schedules.
            ScheduleNodeTag Source = TreeList.SelectedNodes[0].Tag as ScheduleNodeTag;
            if (Source == null || Source.SysEnabled == 0)
                return;
            ScheduleNodeTag Tag = new ScheduleNodeTag();
            Tag.SessionID = Source.SessionID;
            Tag.SessionName = Source.SessionName;
            Tag.PlayTime = Source.PlayTime;
            Tag.CommonType = Source.CommonType;
            Tag.BrdMode = Source.BrdMode;
            Tag.Priority = Source.Priority;
            Tag.SessionType = Source.SessionType;
            Tag.SysEnabled = Source.SysEnabled;
            Tag.ModeName = Source.ModeName;
            // The new node starts without a tag; UpdateNodeText attaches NewRecordTag once a valid
            // time is typed.
            GTLTreeNode Node = AddNewNode(null, Source.PlayTime.ToString("HH:mm:ss"));
            if (IsModeView())
                Tag.DayFlags[0] = Program.BROAD_TIME_NORMAL;
            if (Node != null)
            {
                // Only one row can wait for its time: a second call replaces the pending tag, and
                // the earlier row stays without a task.
                NewRecordTag = Tag;
                Node.SubItems[1].Text = Tag.SessionName;
            }
        }

        /// <summary>
        /// Removes the selected rows; their play times are deleted by SubmitScheduleChange.
        /// </summary>
        public void DeleteSelectedItems()
        {
            if (!_EditAble)
                return;
            foreach (GTLTreeNode Node in TreeList.SelectedNodes)
            {
                ScheduleNodeTag Tag = Node.Tag as ScheduleNodeTag;
                // Rows with SysEnabled 0 stay; rows without a tag (added but not given a time yet)
                // are removed with nothing recorded.
                if (Tag != null && Tag.SysEnabled == 0)
                    continue;
                if (Tag != null)
                {
                    foreach (ScheduleInfo Schedule in Tag.DaySchedule)
                    {
                        if (Schedule == null)
                            continue;
                        // SessionID is set to 0 on each removed schedule before it goes into the
                        // batch that SubmitScheduleChange sends.
                        Schedule.SessionID = 0;
                        DeletedSchedules.Add(Schedule);
                    }
                }
                Node.Selected = false;
                TreeList.Nodes.Remove(Node);
            }
        }

        /// <summary>
        /// Saves the edits as one batch (DB_UpdateSessionSchedule): removed days and rows are
        /// deleted, changed times updated, new days added with TempFlag = Flag.
        /// </summary>
        public bool SubmitScheduleChange(int Flag)
        {
            // The in-place editor control is hidden before the rows are read.
            if (pEditCtrl != null)
                pEditCtrl.Visible = false;
            // The batch starts with the removed play times, followed by each remaining row's
            // changes; rows without a tag add nothing.
            ArrayList List = new ArrayList(DeletedSchedules);
            foreach (GTLTreeNode Node in TreeList.Nodes)
            {
                ScheduleNodeTag Tag = Node.Tag as ScheduleNodeTag;
                if (Tag == null)
                    continue;
                Tag.AddScheduleChanges(List, Flag);
            }
            // Returns the database call's result; DeletedSchedules and the rows are left as they
            // were.
            return MysqlAccess.MySql.DB_UpdateSessionSchedule(List);
        }

        /// <summary>
        /// In the editor a click on the time cell opens the time editor, a click on a day cell
        /// switches that day on or off.
        /// </summary>
        private void TreeList_MouseClick(object sender, MouseEventArgs e)
        {
            if (!_EditAble || e.Button != MouseButtons.Left)
                return;
            GTLTreeNode Node = TreeList.GetNodeAt(e.X, e.Y);
            // Rows without a task yet, and rows with SysEnabled 0, do not react to clicks.
            if (Node == null || !(Node.Tag is ScheduleNodeTag) || ((ScheduleNodeTag)Node.Tag).SysEnabled == 0)
                return;
            int Column;
            for (Column = 0; Column < TreeList.Columns.Count; Column++)
            {
                Rectangle Rect = TreeList.GetSubItemClientRect(Column, Node);
                // Strict bounds: a click on a cell border or right of the last column leaves
                // Column equal to the column count, which ColumnClicked ignores.
                if (e.X < Rect.Right && e.X > Rect.Left)
                    break;
            }
            ColumnClicked(Node, Column);
        }

        private void ColumnClicked(GTLTreeNode Node, int Column)
        {
            ScheduleNodeTag Tag = (ScheduleNodeTag)Node.Tag;
            if (Column == 0)
            {
                // The time cell is handed to the base class's ColumnIsChecked.
                ColumnIsChecked(Node, 0);
            }
            else if (Column >= 2 && Column < 9 && _ViewType == ScheduleViewType.ShowAllDays)
            {
                // Example: column 4 toggles DayFlags[2] (Wednesday). Any set flag, including a
                // temporary stop or add, turns into -1, and -1 turns into BROAD_TIME_NORMAL.
                Tag.DayFlags[Column - 2] = Tag.DayFlags[Column - 2] == -1 ? Program.BROAD_TIME_NORMAL : -1;
                UpdateNodeDisplay(Node);
            }
        }

        /// <summary>
        /// Takes the typed time (H:mm or H:mm:ss). A row from AddNewRecord gets its task here.
        /// </summary>
        protected override bool UpdateNodeText(GTLTreeNode Node, string Text)
        {
            DateTime Time;
            // Invariant culture, one- or two-digit hours: "7:05" and "07:05:30" pass, while "7.05"
            // and "25:00" fail and leave the row unchanged.
            if (!DateTime.TryParseExact(Text.Trim(), new string[] { "H:mm", "H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out Time))
                return false;
            ScheduleNodeTag Tag = Node.Tag as ScheduleNodeTag;
            if (Tag == null)
            {
                // A row with no tag takes the pending tag from AddNewRecord and clears it, so only
                // the first valid time entry claims it.
                if (NewRecordTag == null)
                    return false;
                Tag = NewRecordTag;
                NewRecordTag = null;
                Node.Tag = Tag;
            }
            // The parsed time goes through Program.SchTime before it is stored as the row's play
            // time.
            Tag.PlayTime = Program.SchTime(Time);
            UpdateNodeDisplay(Node);
            return true;
        }

        #endregion

        private void InitializeMenu()
        {
            MenuTask = new ContextMenuStrip();
            MenuItemNewTask = new ToolStripMenuItem(Resources.Task_Op_NewTask, null, new EventHandler(MenuItemNewTask_Click));
            MenuItemModify = new ToolStripMenuItem(Resources.Task_Op_ModifyTask, null, new EventHandler(MenuItemModify_Click));
            MenuItemDelete = new ToolStripMenuItem(Resources.Task_Op_DeleteTask, null, new EventHandler(MenuItemDelete_Click));
            MenuItemEdit = new ToolStripMenuItem(Resources.Task_Op_EditTimeTable, null, new EventHandler(MenuItemEdit_Click));
            MenuItemPlay = new ToolStripMenuItem(Resources.Task_State_Play, null, new EventHandler(MenuItemPlay_Click));
            MenuItemPause = new ToolStripMenuItem(Resources.Task_State_Pause, null, new EventHandler(MenuItemPause_Click));
            MenuItemStop = new ToolStripMenuItem(Resources.Task_State_Stop, null, new EventHandler(MenuItemStop_Click));
            // Menu order: editing commands first, then a separator, then playback commands.
            MenuTask.Items.AddRange(new ToolStripItem[] { MenuItemNewTask, MenuItemModify, MenuItemDelete, MenuItemEdit,
                new ToolStripSeparator(), MenuItemPlay, MenuItemPause, MenuItemStop });
        }
    }
}
