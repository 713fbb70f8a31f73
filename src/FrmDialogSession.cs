/*
 * Edits one play task in a modal dialog: its name, type, priority, playlist, receiving devices and
 * weekly play times. The constructor either builds a new task for the given mode or takes an
 * existing one, Load fills the controls from it and from the database, and OK validates the input,
 * stores the task first to get its ID, then writes the playlist, receivers and play-time changes
 * under that ID. Files and Schedules are shared by Load, the file buttons and OK. Cancel writes
 * nothing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace controll
{
    //任务设置对话框窗口: 名称, 类型, 优先级, 播放列表, 接收成员, 播放时间
    public class FrmDialogSession : Form
    {
        #region//当前编辑的任务
        /// <summary>
        /// Always non-null after the constructor; a new task keeps SessionID 0 until OK stores it.
        /// </summary>
        PlaySessionInfo CurrentSession;
        BrdMode CurrentMode;
        // The play time the task was opened at (null for a new task or a task without times).
        ScheduleNodeTag CurrentSchedule;
        /// <summary>
        /// SessionFileInfo entries whose order is the playlist order and matches lBoxFiles row for
        /// row.
        /// </summary>
        ArrayList Files = new ArrayList();
        // The task's play times at the edited time of day, one per weekday.
        ArrayList Schedules = new ArrayList();
        /// <summary>
        /// True when the task belongs to a mode (BrdMode &gt; 0); set in Load and read by OK.
        /// </summary>
        bool ModeTask = false;
        #endregion

        #region//窗口字段和变量
        private System.ComponentModel.IContainer components = null;
        private Button BtnOK;
        private Button BtnCancel;
        private GroupBox groupBox1;
        private Label label2;
        private TextBox tBoxName;
        private Label label3;
        private ComboBox cBoxType;
        private Label label4;
        private NumericUpDown EditorPriority;
        private GroupBox groupBox2;
        private DateTimePicker DTPlayTime;
        private CheckedListBox clBoxDate;
        private GroupBox groupBox3;
        private ListBox lBoxFiles;
        private Button BtnAddFile;
        private Button BtnDelFile;
        private Label label1;
        private BrowseSessionDevs SesDevs;
        #endregion

        /// <summary>
        /// Session null: a new task in Mode. Otherwise the task to modify, read from the
        /// database; Schedule is the list row it was opened from.
        /// </summary>
        public FrmDialogSession(PlaySessionInfo Session, BrdMode Mode, ScheduleNodeTag Schedule)
        {
            InitializeComponent();
            Localize();
            // CurrentMode must be set before the IsScheduled call below, which falls back to it
            // while SessionID is still 0.
            CurrentMode = Mode;
            CurrentSchedule = Schedule;
            if (Session == null)
            {
                CurrentSession = new PlaySessionInfo();
                CurrentSession.SessionID = 0;
                CurrentSession.Priority = 20;
                // A ModeID of zero or less is stored as 0, so the new task belongs to no mode.
                CurrentSession.BrdMode = Mode.ModeID > 0 ? Mode.ModeID : 0;
                // Session types: 0 scheduled, 2 manual; +8 / 9 for device control (OK sets it).
                CurrentSession.SessionType = IsScheduled() ? 0 : 2;
                this.Text = controll.Properties.Resources.Task_Op_NewTask;
            }
            else
            {
                CurrentSession = Session;
                this.Text = controll.Properties.Resources.Task_Op_ModifyTask;
            }
        }

        private void Localize()
        {
            BtnOK.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            BtnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            groupBox1.Text = controll.Properties.Resources.Common_BaseInfo;
            label2.Text = controll.Properties.Resources.Dev_Property_Name;
            label3.Text = controll.Properties.Resources.Task_Property_Type;
            label4.Text = controll.Properties.Resources.Mode_Property_Priority;
            cBoxType.Items.AddRange(new object[] {
                    controll.Properties.Resources.Task_Property_Type_Broadcast,
                    controll.Properties.Resources.Task_Property_Type_DevCtrl});
            groupBox2.Text = controll.Properties.Resources.Task_Property_TimeTable;
            // Index 0..6 is Monday..Sunday, the WeekDay of PlaySessionTime.
            clBoxDate.Items.AddRange(new object[] {
                    controll.Properties.Resources.Common_Mon,
                    controll.Properties.Resources.Common_Tue,
                    controll.Properties.Resources.Common_Wed,
                    controll.Properties.Resources.Common_Thu,
                    controll.Properties.Resources.Common_Fri,
                    controll.Properties.Resources.Common_Sat,
                    controll.Properties.Resources.Common_Sun});
            groupBox3.Text = controll.Properties.Resources.Task_Property_PlayList;
            BtnAddFile.Text = controll.Properties.Resources.Common_Add;
            BtnDelFile.Text = controll.Properties.Resources.Common_Delete;
            label1.Text = controll.Properties.Resources.Task_Property_Member;
        }

        /// <summary>
        /// Tasks of modes, templates and users play at set times; manual tasks do not.
        /// </summary>
        private bool IsScheduled()
        {
            // A stored task decides by its own type (0 or 8 scheduled); only a new task falls back
            // to the mode it is created in.
            if (CurrentSession != null && CurrentSession.SessionID != 0)
                return CurrentSession.SessionType == 0 || CurrentSession.SessionType == 8;
            return CurrentMode.ModeID != BrdModeListView.BRDMENU_MANUALPLAY_ID;
        }

        private void FrmDialogSession_Load(object sender, EventArgs e)
        {
            tBoxName.Text = CurrentSession.Name;
            // Types 8 and 9 select the second entry, device control; 0 and 2 select broadcast.
            cBoxType.SelectedIndex = CurrentSession.SessionType >= 8 ? 1 : 0;
            // The priority is clamped into the editor's range, since setting NumericUpDown.Value
            // outside Minimum..Maximum throws.
            EditorPriority.Value = Math.Max(EditorPriority.Minimum, Math.Min(EditorPriority.Maximum, CurrentSession.Priority));
            if (CurrentSession.SessionID != 0)
            {
                // A null result keeps the empty list, so a failed read shows no files.
                ArrayList List = MysqlAccess.MySql.DB_GetSessionFile(CurrentSession.SessionID);
                if (List != null)
                    Files = List;
            }
            UpdateFileList();

            // Manual tasks have no play times, so the time box is disabled for them.
            groupBox2.Enabled = IsScheduled();
            // A mode's tasks play on the mode's days: one play time, on weekday 0.
            ModeTask = CurrentSession.BrdMode > 0;
            // The weekday list is hidden for mode tasks, although a loaded weekday-0 entry is
            // still checked in it.
            clBoxDate.Visible = !ModeTask;
            // Without an opening row the picker keeps its 08:00:00 default and no existing times
            // are loaded.
            if (CurrentSchedule != null)
            {
                DTPlayTime.Value = CurrentSchedule.PlayTime;
                ArrayList List = MysqlAccess.MySql.DB_GetSesScheduleList(-1, CurrentSession.BrdMode, CurrentSession.SessionID);
                if (List != null)
                {
                    foreach (ScheduleInfo Schedule in List)
                    {
                        // Only entries at the row's time of day and with a weekday 0..6 are kept,
                        // which keeps the index valid for clBoxDate and the day arrays. Example: a
                        // row at 08:00 with entries at 08:00 Mon, 08:00 Wed and 09:00 Tue checks
                        // Mon and Wed and keeps two schedules.
                        if (Schedule.Time.TimeOfDay != CurrentSchedule.PlayTime.TimeOfDay || Schedule.WeekDay < 0 || Schedule.WeekDay > 6)
                            continue;
                        Schedules.Add(Schedule);
                        clBoxDate.SetItemChecked(Schedule.WeekDay, true);
                    }
                }
            }
            SesDevs.UpdateSession(CurrentSession);
        }

        private void UpdateFileList()
        {
            lBoxFiles.Items.Clear();
            foreach (SessionFileInfo File in Files)
            {
                lBoxFiles.Items.Add(File.FileName);
            }
        }

        private void BtnAddFile_Click(object sender, EventArgs e)
        {
            BrowseFileDialog Dialog = new BrowseFileDialog();
            if (Dialog.ShowDialog() != DialogResult.OK)
                return;
            foreach (MediaFileInfo Media in Dialog.GetSelectFiles())
            {
                SessionFileInfo File = new SessionFileInfo();
                // For a new task this is still 0; the files are written under the real ID in OK.
                File.SessionID = CurrentSession.SessionID;
                File.FileID = Media.MediaID;
                File.FileName = Media.FileName;
                File.TotalTime = Media.TotalTime;
                // The play length starts as the whole media length.
                File.PlayTime = Media.TotalTime;
                File.FileFmt = Media.FileFmt;
                Files.Add(File);
            }
            UpdateFileList();
        }

        private void BtnDelFile_Click(object sender, EventArgs e)
        {
            if (lBoxFiles.SelectedIndex < 0)
                return;
            // Files and lBoxFiles share indices because UpdateFileList rebuilds the box in list
            // order.
            Files.RemoveAt(lBoxFiles.SelectedIndex);
            UpdateFileList();
        }

        /// <summary>
        /// Stores the task (DB_UpdateSession), then its playlist, receivers and play times.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            bool[] Days = new bool[7];
            bool AnyDay = false;
            for (int i = 0; i < 7; i++)
            {
                // A mode task is fixed to weekday 0 whatever is checked, so AnyDay is always true
                // for it.
                Days[i] = ModeTask ? i == 0 : clBoxDate.GetItemChecked(i);
                AnyDay |= Days[i];
            }
            bool Scheduled = IsScheduled();
            // Rejected input leaves the dialog open and writes nothing.
            if (tBoxName.Text.Trim() == string.Empty || (Scheduled && !AnyDay))
            {
                MessageBox.Show(controll.Properties.Resources.Error_Input_Format,
                                controll.Properties.Resources.Common_Error);
                return;
            }
            CurrentSession.Name = tBoxName.Text.Trim();
            CurrentSession.Priority = Program.Typed(EditorPriority);
            // Example: device control on a manual task gives 9, broadcast on a scheduled task
            // gives 0.
            CurrentSession.SessionType = cBoxType.SelectedIndex == 1 ? (Scheduled ? 8 : 9) : (Scheduled ? 0 : 2);
            // A new task of a template is stored with that template.
            int Template = -1;
            // Only a new task is tied to a template; an existing task is stored with Template -1.
            if (CurrentSession.SessionID == 0 && (CurrentMode.ModeID == BrdModeListView.BRDMENU_AUTOPLAY_ID ||
                CurrentMode.ModeID == BrdModeListView.BRDMENU_TASK_TEMPLATE_ID || CurrentMode.ModeID == BrdModeListView.BRDMENU_TASK_TEMPLATE_ITEM_ID))
                Template = CurrentMode.TemplateID;
            int SessionID = MysqlAccess.MySql.DB_UpdateSession(CurrentSession, Template);
            // A result of 0 means the store failed, so no playlist, receivers or times are
            // written.
            if (SessionID == 0)
            {
                MessageBox.Show(controll.Properties.Resources.Error_Data_Format,
                                controll.Properties.Resources.Common_Error);
                return;
            }
            CurrentSession.SessionID = SessionID;
            // Sequence numbers are the list positions, so the stored order is the order shown.
            for (int i = 0; i < Files.Count; i++)
            {
                ((SessionFileInfo)Files[i]).SequenceID = i;
            }
            MysqlAccess.MySql.DB_PutSessionFile(SessionID, Files);
            // Receivers are written only now, when the task ID is known.
            SesDevs.SubmitSessionDevice(SessionID, 0);
            if (Scheduled)
            {
                // A day unticked deletes its play time, a moved time updates it.
                ScheduleNodeTag Tag = new ScheduleNodeTag();
                Tag.SessionID = SessionID;
                Tag.PlayTime = DTPlayTime.Value;
                // The loaded entries go in per weekday and the ticked days are flagged, so
                // AddScheduleChanges can work from both old and new times.
                foreach (ScheduleInfo Schedule in Schedules)
                    Tag.DaySchedule[Schedule.WeekDay] = Schedule;
                for (int Day = 0; Day < 7; Day++)
                    if (Days[Day])
                        Tag.DayFlags[Day] = Program.BROAD_TIME_NORMAL;
                ArrayList List = new ArrayList();
                Tag.AddScheduleChanges(List, Program.BROAD_TIME_NORMAL);
                // The database is written only when there is at least one change.
                if (List.Count > 0)
                    MysqlAccess.MySql.DB_UpdateSessionSchedule(List);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Disposes the component container, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the play-time picker shows only the time of day, and its set date has
        /// no effect on the stored times beyond what AddScheduleChanges takes from it.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cBoxType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.EditorPriority = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DTPlayTime = new System.Windows.Forms.DateTimePicker();
            this.clBoxDate = new System.Windows.Forms.CheckedListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lBoxFiles = new System.Windows.Forms.ListBox();
            this.BtnAddFile = new System.Windows.Forms.Button();
            this.BtnDelFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SesDevs = new controll.BrowseSessionDevs();
            ((System.ComponentModel.ISupportInitialize)(this.EditorPriority)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(398, 371);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 25);
            this.BtnOK.TabIndex = 4;
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(503, 371);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tBoxName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cBoxType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.EditorPriority);
            this.groupBox1.Location = new System.Drawing.Point(16, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.AutoSize = true;
            // 
            // tBoxName
            // 
            this.tBoxName.Location = new System.Drawing.Point(92, 19);
            this.tBoxName.Name = "tBoxName";
            this.tBoxName.Size = new System.Drawing.Size(190, 20);
            this.tBoxName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.AutoSize = true;
            // 
            // cBoxType
            // 
            this.cBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxType.Location = new System.Drawing.Point(92, 45);
            this.cBoxType.Name = "cBoxType";
            this.cBoxType.Size = new System.Drawing.Size(120, 21);
            this.cBoxType.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.AutoSize = true;
            // 
            // EditorPriority
            // 
            this.EditorPriority.Location = new System.Drawing.Point(92, 71);
            this.EditorPriority.Name = "EditorPriority";
            this.EditorPriority.Size = new System.Drawing.Size(59, 20);
            this.EditorPriority.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DTPlayTime);
            this.groupBox2.Controls.Add(this.clBoxDate);
            this.groupBox2.Location = new System.Drawing.Point(16, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // DTPlayTime
            // 
            this.DTPlayTime.CustomFormat = "HH:mm:ss";
            this.DTPlayTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTPlayTime.Location = new System.Drawing.Point(9, 19);
            this.DTPlayTime.Name = "DTPlayTime";
            this.DTPlayTime.ShowUpDown = true;
            this.DTPlayTime.Size = new System.Drawing.Size(77, 20);
            this.DTPlayTime.TabIndex = 0;
            this.DTPlayTime.Value = new System.DateTime(2001, 1, 1, 8, 0, 0, 0);
            // 
            // clBoxDate
            // 
            this.clBoxDate.CheckOnClick = true;
            this.clBoxDate.ColumnWidth = 80;
            this.clBoxDate.IntegralHeight = false;
            this.clBoxDate.Location = new System.Drawing.Point(101, 19);
            this.clBoxDate.MultiColumn = true;
            this.clBoxDate.Name = "clBoxDate";
            this.clBoxDate.Size = new System.Drawing.Size(181, 70);
            this.clBoxDate.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lBoxFiles);
            this.groupBox3.Controls.Add(this.BtnAddFile);
            this.groupBox3.Controls.Add(this.BtnDelFile);
            this.groupBox3.Location = new System.Drawing.Point(16, 224);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(297, 135);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // lBoxFiles
            // 
            this.lBoxFiles.IntegralHeight = false;
            this.lBoxFiles.Location = new System.Drawing.Point(9, 19);
            this.lBoxFiles.Name = "lBoxFiles";
            this.lBoxFiles.Size = new System.Drawing.Size(200, 106);
            this.lBoxFiles.TabIndex = 0;
            // 
            // BtnAddFile
            // 
            this.BtnAddFile.Location = new System.Drawing.Point(215, 19);
            this.BtnAddFile.Name = "BtnAddFile";
            this.BtnAddFile.Size = new System.Drawing.Size(75, 25);
            this.BtnAddFile.TabIndex = 1;
            this.BtnAddFile.UseVisualStyleBackColor = true;
            this.BtnAddFile.Click += new System.EventHandler(this.BtnAddFile_Click);
            // 
            // BtnDelFile
            // 
            this.BtnDelFile.Location = new System.Drawing.Point(215, 50);
            this.BtnDelFile.Name = "BtnDelFile";
            this.BtnDelFile.Size = new System.Drawing.Size(75, 25);
            this.BtnDelFile.TabIndex = 2;
            this.BtnDelFile.UseVisualStyleBackColor = true;
            this.BtnDelFile.Click += new System.EventHandler(this.BtnDelFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(332, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            // 
            // SesDevs
            // 
            this.SesDevs.AllowDrop = true;
            this.SesDevs.AllowNodeDrag = false;
            this.SesDevs.AllowNodeDrop = false;
            this.SesDevs.AutoScroll = true;
            this.SesDevs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.SesDevs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SesDevs.BrdDeviceFilter = false;
            this.SesDevs.BrowserMode = false;
            this.SesDevs.CheckBoxDisabled = false;
            this.SesDevs.LoadSubNode = true;
            this.SesDevs.Location = new System.Drawing.Point(335, 28);
            this.SesDevs.MultiSelect = true;
            this.SesDevs.Name = "SesDevs";
            this.SesDevs.Padding = new System.Windows.Forms.Padding(1);
            this.SesDevs.SelectAllColumn = true;
            this.SesDevs.Size = new System.Drawing.Size(243, 331);
            this.SesDevs.TabIndex = 3;
            // 
            // FrmDialogSession
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(597, 404);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SesDevs);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDialogSession";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmDialogSession_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EditorPriority)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
