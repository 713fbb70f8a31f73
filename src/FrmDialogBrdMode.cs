/*
 * Edits one broadcast mode in a modal dialog: its name, priority, daily start and stop time, a
 * single date or a set of weekdays, and its member devices. The constructors set up CurrentMode,
 * either as a clone of a given mode or as a new one with ModeID 0. The Load handler copies
 * CurrentMode into the controls and fills the device tree. OK runs UpdateBaseInfo, which checks
 * the controls, writes them back and saves the record. It then stores the device selection under
 * the saved ID and, for an existing mode whose start time moved, can shift the mode's tasks by the
 * same amount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace controll
{
    //广播模式设置对话框窗口
    public class FrmDialogBrdMode : Form
    {
        //控制状态变量

        #region//当前显示模式
        BrdMode CurrentMode;
        // The start time of day the mode had when the dialog opened.
        TimeSpan OldStart;
        #endregion

        #region//窗口字段和变量
        //===================

        private System.ComponentModel.IContainer components;
        private Button BtnOK;
        private Button BtnCancel;
        private TextBox tBoxName;
        private Label label2;
        private Label label3;
        private NumericUpDown EditorPriority;

        /// <summary>
        /// Device tree for the mode's members; the Load handler fills it for CurrentMode.ModeID,
        /// and OK saves it under the ID returned by the save.
        /// </summary>
        private BrowseSessionDevs ModeDevs;
        private Label label1;
        private Label label4;
        private DateTimePicker DTStartTime;
        private DateTimePicker DTStopTime;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label7;
        /// <summary>
        /// Its date part is used for both the start and the stop moment; DTStartTime and DTStopTime
        /// supply only times of day.
        /// </summary>
        private DateTimePicker DTStartDate;
        private Label lBDate;
        private RadioButton rBoxOneDay;
        private RadioButton rBoxWeekly;
        private GroupBox groupBox3;
        private Label label8;
        /// <summary>
        /// Filled by Localize: item 0 is the "All" entry, and items 1 to 7 are Monday to Sunday,
        /// mapped to bits 0 to 6 of DateStyle.
        /// </summary>
        private CheckedListBox clBoxDate;

        //==================
        #endregion

        //指定编辑模式对象的构造窗口
        public FrmDialogBrdMode(BrdMode Mode)
        {
            // Required for Windows Form Designer support

            InitializeComponent();

            //加载本地语言文件
            Localize();

            // A null mode gives a new record: ModeID 0 marks it as not yet saved, so OK will not
            // offer to shift tasks, and DateStyle 0 selects the single-date option.
            if (Mode == null)
            {
                CurrentMode = new BrdMode();
                CurrentMode.ModeID = 0;
                CurrentMode.StartDateTime = DateTime.Now;
                CurrentMode.StopDateTime = DateTime.Now;
                CurrentMode.DateStyle = 0;
                CurrentMode.Enalbed = true;
                CurrentMode.Priority = 20;
            }
            else
            {
                // A failed OK changes only this copy, not the caller's mode or OldStart.
                CurrentMode = Mode.Clone();
                // Only the time of day is kept, so moving the mode to another date with the same
                // start time does not count as a change.
                OldStart = Mode.StartDateTime.TimeOfDay;
            }
        }

        //指定是否显示开关项的构造窗口
        public FrmDialogBrdMode(bool ModeEnabled)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            //加载本地语言文件
            Localize();

            // Same defaults as a null mode, except that the enabled flag comes from the caller.
            CurrentMode = new BrdMode();
            CurrentMode.ModeID = 0;
            CurrentMode.StartDateTime = DateTime.Now;
            CurrentMode.StopDateTime = DateTime.Now;
            CurrentMode.DateStyle = 0;
            CurrentMode.Enalbed = ModeEnabled;
            CurrentMode.Priority = 20;
        }

        #region//本地化

        //-------------------------------------------------------------

        private void Localize()
        {
            BtnOK.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            BtnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;

            label2.Text = controll.Properties.Resources.Mode_Property_Name;  // 模式名称
            label3.Text = controll.Properties.Resources.Mode_Property_Priority;  // 优先级
            label1.Text = controll.Properties.Resources.Mode_Property_Member;
            label4.Text = controll.Properties.Resources.Common_Begin;
            groupBox1.Text = controll.Properties.Resources.Common_BaseInfo;  // 基本信息
            groupBox2.Text = controll.Properties.Resources.Common_Time;  // 时间
            label7.Text = controll.Properties.Resources.Common_End;
            lBDate.Text = controll.Properties.Resources.Common_Date; // 日期
            rBoxOneDay.Text = controll.Properties.Resources.FrmDialogBrdMode_Date; // 指定日期
            rBoxWeekly.Text = controll.Properties.Resources.FrmDialogBrdMode_Week; // 按周
            groupBox3.Text = controll.Properties.Resources.Common_Date;  // 日期
            // Items are appended, so this must run once per form; the weekday loops rely on this
            // order and count.
            clBoxDate.Items.AddRange(new object[] {
                    controll.Properties.Resources.Common_All,  // 全部
                    controll.Properties.Resources.Common_Mon,  // 周一
                    controll.Properties.Resources.Common_Tue,  // 周二
                    controll.Properties.Resources.Common_Wed,  // 周三
                    controll.Properties.Resources.Common_Thu,  // 周四
                    controll.Properties.Resources.Common_Fri,  // 周五
                    controll.Properties.Resources.Common_Sat,  // 周六
                    controll.Properties.Resources.Common_Sun}); // 周日

            this.Text = controll.Properties.Resources.FrmDialogBrdMode_Title; // 广播模式设置
        }

        #endregion


        #region//按钮事件

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The ID is read before UpdateBaseInfo overwrites CurrentMode, and the start time is
            // the one the mode had when the dialog opened; both are needed afterwards to tell
            // whether the start time changed.
            int oldModeId = CurrentMode.ModeID;
            var oldStart = OldStart;
            if (this.UpdateBaseInfo() == false)
                return;
            // Runs after UpdateBaseInfo, so a new mode's devices are stored under the ID just
            // assigned rather than 0.
            ModeDevs.SubmitBrdModeDeivce(CurrentMode.ModeID);
            if (oldModeId != 0 && oldStart != CurrentMode.StartDateTime.TimeOfDay)
            {
                //调整播放列表时间
                if (DialogResult.Yes == MessageBox.Show(controll.Properties.Resources.FrmDialogBrdMode_Adjust,
                                controll.Properties.Resources.Mode_Op_Modify, MessageBoxButtons.YesNo))
                {
                    //调整开始时间
                    bool isadd = true;
                    var newStart = CurrentMode.StartDateTime.TimeOfDay;
                    TimeSpan shift;
                    // The shift is passed as a positive number of seconds plus a direction: moving
                    // 08:30 to 08:00 gives 1800 with isadd false, and 08:00 to 08:30 gives 1800
                    // with isadd true. Both values are times of day, so the seconds stay under
                    // 86400.
                    if (newStart > oldStart)
                    {
                        isadd = true;
                        shift = newStart - oldStart;
                    }
                    else
                    {
                        isadd = false;
                        shift = oldStart - newStart;
                    }
                    MysqlAccess.MySql.DB_UpdateModeTasks(CurrentMode.ModeID, (int)shift.TotalSeconds, isadd);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        //加载模式的基本信息
        //-------------------------------------------------------
        private void FrmBrdLevel_Load(object sender, EventArgs e)
        {
            //加载基本信息
            DTStartDate.Value = CurrentMode.StartDateTime;
            // Both pickers get the full start moment; UpdateBaseInfo later takes the date from
            // DTStartDate and the time of day from DTStartTime.
            DTStartTime.Value = CurrentMode.StartDateTime;
            DTStopTime.Value = CurrentMode.StopDateTime;

            if (CurrentMode.DateStyle == 0)
            {
                // Checking a radio button raises its CheckedChanged handler, which shows the date
                // picker or the weekday list to match.
                rBoxOneDay.Checked = true;
            }
            else
            {
                rBoxWeekly.Checked = true;

                // Bit i-1 sets weekday item i; for DateStyle 5 (bits 0 and 2), Monday and
                // Wednesday are checked. The "All" item is not set here.
                for (int i = 1; i < clBoxDate.Items.Count; i++)
                {
                    if ((CurrentMode.DateStyle & (1 << (i - 1))) != 0)
                    {
                        clBoxDate.SetItemChecked(i, true);
                    }
                    else
                    {
                        clBoxDate.SetItemChecked(i, false);
                    }
                }
            }
            // NumericUpDown throws if the priority lies outside its Minimum and Maximum, which the
            // designer leaves at their defaults.
            this.EditorPriority.Value = (decimal)CurrentMode.Priority;
            tBoxName.Text = CurrentMode.Name;

            //加载模式成员显示树
            ModeDevs.BrdDeviceFilter = false;
            ModeDevs.UpdateBrdMode(CurrentMode.ModeID);
        }

        //生成模式记录
        //------------------------------------------------------------
        private bool UpdateBaseInfo()
        {
            CurrentMode.Name = this.tBoxName.Text;
            if (CurrentMode.Name == string.Empty)
            {
                MessageBox.Show(controll.Properties.Resources.Error_Data_Format,
                                controll.Properties.Resources.Common_Error);
                return false;
            }

            // Stop also uses the start date, so a span cannot cross midnight: start 22:00 and stop
            // 02:00 give a stop before the start, which is rejected below.
            CurrentMode.StartDateTime = DTStartDate.Value.Date.Add(DTStartTime.Value.TimeOfDay);
            CurrentMode.StopDateTime = DTStartDate.Value.Date.Add(DTStopTime.Value.TimeOfDay);
            if (CurrentMode.StartDateTime >= CurrentMode.StopDateTime)
            {
                MessageBox.Show(controll.Properties.Resources.Error_Input_Format,
                                controll.Properties.Resources.Common_Error);
                return false;
            }

            if (rBoxOneDay.Checked)
            {
                CurrentMode.DateStyle = 0;
            }
            else
            {
                // Weekly mode needs at least one day; Tuesday and Sunday checked set bits 1 and 6,
                // giving mask 66.
                int dayMask = 0;
                for (int i = 1; i < clBoxDate.Items.Count; i++)
                {
                    if (clBoxDate.GetItemChecked(i))
                    {
                        dayMask |= 1 << (i - 1);
                    }
                }
                if (dayMask == 0)
                {
                    MessageBox.Show(controll.Properties.Resources.Error_Input_Format,
                                    controll.Properties.Resources.Common_Error);
                    return false;
                }
                CurrentMode.DateStyle = dayMask;
            }
            CurrentMode.Priority = Program.Typed(EditorPriority);

            //插入模式记录表
            int id = MysqlAccess.MySql.DB_UpdateBrdMode(CurrentMode);
            // A save ID of 0 counts as failure: the dialog stays open and ModeID keeps its
            // previous value.
            if (id == 0)
                return false;
            CurrentMode.ModeID = id;
            return true;
        }

        //按钮取消
        //---------------------------------------------------------
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without this handler writing anything to the database.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion


        #region//日期选项事件

        //选择指定日期
        private void rBoxOneDay_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers set the same three visibilities, so the result is right
            // whichever of the two events fires last.
            lBDate.Visible = rBoxOneDay.Checked;
            DTStartDate.Visible = rBoxOneDay.Checked;
            clBoxDate.Visible = rBoxWeekly.Checked;
        }

        //选择按周重复
        private void rBoxWeekly_CheckedChanged(object sender, EventArgs e)
        {
            clBoxDate.Visible = rBoxWeekly.Checked;
            lBDate.Visible = rBoxOneDay.Checked;
            DTStartDate.Visible = rBoxOneDay.Checked;
        }

        //"全部"项选中或取消时同步各天
        private void clBoxDate_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only the "All" item drives the others; the SetItemChecked calls below raise this
            // event again for items 1 to 7, which return here.
            if (e.Index != 0)
                return;

            // ItemCheck fires before the state changes, so this reads the old state: unchecked
            // means "All" is being checked, so every day is checked, and the other way round.
            if (!clBoxDate.GetItemChecked(0))
            {
                for (int i = 1; i < clBoxDate.Items.Count; i++)
                {
                    clBoxDate.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 1; i < clBoxDate.Items.Count; i++)
                {
                    clBoxDate.SetItemChecked(i, false);
                }
            }
        }

        #endregion


        //释放资源
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the form's controls are disposed by
            // the base Form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //窗口组件初始化
        private void InitializeComponent()
        {
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.tBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.EditorPriority = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DTStartTime = new System.Windows.Forms.DateTimePicker();
            this.DTStopTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.DTStartDate = new System.Windows.Forms.DateTimePicker();
            this.lBDate = new System.Windows.Forms.Label();
            this.rBoxOneDay = new System.Windows.Forms.RadioButton();
            this.rBoxWeekly = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.clBoxDate = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ModeDevs = new controll.BrowseSessionDevs();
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
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(503, 371);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Text = "返回";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tBoxName
            // 
            this.tBoxName.Location = new System.Drawing.Point(72, 27);
            this.tBoxName.Name = "tBoxName";
            this.tBoxName.Size = new System.Drawing.Size(89, 20);
            this.tBoxName.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(-3, 29);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "模式名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(167, 30);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "优先级";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditorPriority
            // 
            this.EditorPriority.Location = new System.Drawing.Point(232, 27);
            this.EditorPriority.Name = "EditorPriority";
            this.EditorPriority.Size = new System.Drawing.Size(59, 20);
            this.EditorPriority.TabIndex = 13;
            this.EditorPriority.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(332, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "模式成员";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 34);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "开始时间";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTStartTime
            // 
            this.DTStartTime.CustomFormat = "HH:mm:ss";
            this.DTStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTStartTime.Location = new System.Drawing.Point(65, 28);
            this.DTStartTime.Name = "DTStartTime";
            this.DTStartTime.ShowUpDown = true;
            this.DTStartTime.Size = new System.Drawing.Size(77, 20);
            this.DTStartTime.TabIndex = 18;
            this.DTStartTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // DTStopTime
            // 
            this.DTStopTime.CustomFormat = "HH:mm:ss";
            this.DTStopTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTStopTime.Location = new System.Drawing.Point(206, 28);
            this.DTStopTime.Name = "DTStopTime";
            this.DTStopTime.ShowUpDown = true;
            this.DTStopTime.Size = new System.Drawing.Size(77, 20);
            this.DTStopTime.TabIndex = 19;
            this.DTStopTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tBoxName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.EditorPriority);
            this.groupBox1.Location = new System.Drawing.Point(16, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 68);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.DTStopTime);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.DTStartTime);
            this.groupBox2.Location = new System.Drawing.Point(16, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 66);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "时段";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(148, 33);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "结束时间";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTStartDate
            // 
            this.DTStartDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.DTStartDate.Location = new System.Drawing.Point(189, 27);
            this.DTStartDate.Name = "DTStartDate";
            this.DTStartDate.Size = new System.Drawing.Size(102, 20);
            this.DTStartDate.TabIndex = 20;
            this.DTStartDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lBDate
            // 
            this.lBDate.AutoSize = true;
            this.lBDate.Location = new System.Drawing.Point(118, 33);
            this.lBDate.Name = "lBDate";
            this.lBDate.Size = new System.Drawing.Size(55, 13);
            this.lBDate.TabIndex = 19;
            this.lBDate.Text = "指定日期";
            // 
            // rBoxOneDay
            // 
            this.rBoxOneDay.AutoSize = true;
            this.rBoxOneDay.Location = new System.Drawing.Point(9, 29);
            this.rBoxOneDay.Name = "rBoxOneDay";
            this.rBoxOneDay.Size = new System.Drawing.Size(73, 17);
            this.rBoxOneDay.TabIndex = 23;
            this.rBoxOneDay.TabStop = true;
            this.rBoxOneDay.Text = "指定日期";
            this.rBoxOneDay.UseVisualStyleBackColor = true;
            this.rBoxOneDay.CheckedChanged += new System.EventHandler(this.rBoxOneDay_CheckedChanged);
            // 
            // rBoxWeekly
            // 
            this.rBoxWeekly.AutoSize = true;
            this.rBoxWeekly.Location = new System.Drawing.Point(9, 52);
            this.rBoxWeekly.Name = "rBoxWeekly";
            this.rBoxWeekly.Size = new System.Drawing.Size(73, 17);
            this.rBoxWeekly.TabIndex = 24;
            this.rBoxWeekly.TabStop = true;
            this.rBoxWeekly.Text = "按周重复";
            this.rBoxWeekly.UseVisualStyleBackColor = true;
            this.rBoxWeekly.CheckedChanged += new System.EventHandler(this.rBoxWeekly_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.clBoxDate);
            this.groupBox3.Controls.Add(this.rBoxWeekly);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.rBoxOneDay);
            this.groupBox3.Controls.Add(this.DTStartDate);
            this.groupBox3.Controls.Add(this.lBDate);
            this.groupBox3.Location = new System.Drawing.Point(16, 254);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(297, 95);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "设定日期";
            // 
            // clBoxDate
            // 
            this.clBoxDate.BackColor = System.Drawing.SystemColors.Control;
            this.clBoxDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clBoxDate.ColumnWidth = 80;
            this.clBoxDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clBoxDate.FormattingEnabled = true;
            this.clBoxDate.IntegralHeight = false;
            this.clBoxDate.Location = new System.Drawing.Point(121, 16);
            this.clBoxDate.MultiColumn = true;
            this.clBoxDate.Name = "clBoxDate";
            this.clBoxDate.Size = new System.Drawing.Size(170, 67);
            this.clBoxDate.TabIndex = 25;
            this.clBoxDate.Visible = false;
            this.clBoxDate.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clBoxDate_ItemCheck);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.Location = new System.Drawing.Point(110, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(2, 70);
            this.label8.TabIndex = 0;
            // 
            // ModeDevs
            // 
            this.ModeDevs.AllowDrop = true;
            this.ModeDevs.AllowNodeDrag = false;
            this.ModeDevs.AllowNodeDrop = false;
            this.ModeDevs.AutoScroll = true;
            this.ModeDevs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.ModeDevs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ModeDevs.BrdDeviceFilter = true;
            this.ModeDevs.BrowserMode = false;
            this.ModeDevs.CheckBoxDisabled = false;
            this.ModeDevs.CompactedMode = false;
            this.ModeDevs.LoadSubNode = true;
            this.ModeDevs.Location = new System.Drawing.Point(335, 28);
            this.ModeDevs.Margin = new System.Windows.Forms.Padding(5);
            this.ModeDevs.MultiSelect = true;
            this.ModeDevs.Name = "ModeDevs";
            this.ModeDevs.Padding = new System.Windows.Forms.Padding(1);
            this.ModeDevs.SelectAllColumn = true;
            this.ModeDevs.Size = new System.Drawing.Size(243, 321);
            this.ModeDevs.TabIndex = 15;
            // 
            // FrmDialogBrdMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(597, 404);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ModeDevs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDialogBrdMode";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "广播模式设置";
            this.Load += new System.EventHandler(this.FrmBrdLevel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EditorPriority)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
