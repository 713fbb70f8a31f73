namespace controll.Source.Public
{
    partial class DeviceSchedule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GlacialComponents.Controls.GLColumn glColumn1 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn2 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn3 = new GlacialComponents.Controls.GLColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSchedule));
            this.DevScheduleList = new GlacialComponents.Controls.GlacialList();
            this.ImageLock = new System.Windows.Forms.ImageList(this.components);
            this.clBoxDate = new System.Windows.Forms.CheckedListBox();
            this.dPickerTime = new System.Windows.Forms.DateTimePicker();
            this.cBoxAction = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextNotify = new System.Windows.Forms.RichTextBox();
            this.NumNotifyTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.BtnModify = new System.Windows.Forms.Button();
            this.BtnDeleteTime = new System.Windows.Forms.Button();
            this.btdAddTime = new System.Windows.Forms.Button();
            this.CBoxInherit = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumNotifyTime)).BeginInit();
            this.SuspendLayout();
            // 
            // DevScheduleList
            // 
            this.DevScheduleList.AllowColumnResize = false;
            this.DevScheduleList.AllowMultiselect = false;
            this.DevScheduleList.AlternateBackground = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            this.DevScheduleList.AlternatingColors = true;
            this.DevScheduleList.AutoHeight = false;
            this.DevScheduleList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DevScheduleList.BackgroundStretchToFit = true;
            glColumn1.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn1.CheckBoxes = false;
            glColumn1.ImageIndex = -1;
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = "     星期";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn1.Width = 100;
            glColumn2.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn2.CheckBoxes = false;
            glColumn2.ImageIndex = -1;
            glColumn2.Name = "Column2";
            glColumn2.NumericSort = false;
            glColumn2.Text = "时间";
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn2.Width = 80;
            glColumn3.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn3.CheckBoxes = false;
            glColumn3.ImageIndex = -1;
            glColumn3.Name = "Column3";
            glColumn3.NumericSort = false;
            glColumn3.Text = "操作";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn3.Width = 60;
            this.DevScheduleList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            glColumn1,
            glColumn2,
            glColumn3});
            this.DevScheduleList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.DevScheduleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DevScheduleList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DevScheduleList.FullRowSelect = true;
            this.DevScheduleList.GridColor = System.Drawing.Color.LightGray;
            this.DevScheduleList.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.DevScheduleList.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.DevScheduleList.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.DevScheduleList.HeaderHeight = 22;
            this.DevScheduleList.HeaderVisible = true;
            this.DevScheduleList.HeaderWordWrap = false;
            this.DevScheduleList.HotColumnTracking = false;
            this.DevScheduleList.HotItemTracking = false;
            this.DevScheduleList.HotTrackingColor = System.Drawing.Color.LightGray;
            this.DevScheduleList.HoverEvents = false;
            this.DevScheduleList.HoverTime = 1;
            this.DevScheduleList.ImageList = this.ImageLock;
            this.DevScheduleList.ItemHeight = 20;
            this.DevScheduleList.ItemWordWrap = false;
            this.DevScheduleList.Location = new System.Drawing.Point(1, 1);
            this.DevScheduleList.Margin = new System.Windows.Forms.Padding(0);
            this.DevScheduleList.Name = "DevScheduleList";
            this.DevScheduleList.Selectable = true;
            this.DevScheduleList.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.DevScheduleList.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(228)))), ((int)(((byte)(249)))));
            this.DevScheduleList.ShowBorder = false;
            this.DevScheduleList.ShowFocusRect = false;
            this.DevScheduleList.Size = new System.Drawing.Size(240, 310);
            this.DevScheduleList.SortType = GlacialComponents.Controls.SortTypes.InsertionSort;
            this.DevScheduleList.SuperFlatHeaderColor = System.Drawing.Color.Transparent;
            this.DevScheduleList.TabIndex = 0;
            this.DevScheduleList.Text = "glacialList1";
            this.DevScheduleList.Click += new System.EventHandler(this.DevScheduleList_Click);
            // 
            // ImageLock
            // 
            this.ImageLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageLock.ImageStream")));
            this.ImageLock.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageLock.Images.SetKeyName(0, "group.png");
            this.ImageLock.Images.SetKeyName(1, "settings.png");
            // 
            // clBoxDate
            // 
            this.clBoxDate.ColumnWidth = 80;
            this.clBoxDate.FormattingEnabled = true;
            this.clBoxDate.Items.AddRange(new object[] {
            "全选",
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六",
            "星期天"});
            this.clBoxDate.Location = new System.Drawing.Point(47, 39);
            this.clBoxDate.MultiColumn = true;
            this.clBoxDate.Name = "clBoxDate";
            this.clBoxDate.Size = new System.Drawing.Size(180, 64);
            this.clBoxDate.TabIndex = 15;
            this.clBoxDate.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clBoxDate_ItemCheck);
            // 
            // dPickerTime
            // 
            this.dPickerTime.CustomFormat = "HH:mm:ss";
            this.dPickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dPickerTime.Location = new System.Drawing.Point(47, 8);
            this.dPickerTime.Name = "dPickerTime";
            this.dPickerTime.ShowUpDown = true;
            this.dPickerTime.Size = new System.Drawing.Size(89, 20);
            this.dPickerTime.TabIndex = 14;
            // 
            // cBoxAction
            // 
            this.cBoxAction.FormattingEnabled = true;
            this.cBoxAction.Items.AddRange(new object[] {
            "启用",
            "禁用",
            "开机",
            "关机",
            "通知"});
            this.cBoxAction.Location = new System.Drawing.Point(47, 121);
            this.cBoxAction.Name = "cBoxAction";
            this.cBoxAction.Size = new System.Drawing.Size(61, 21);
            this.cBoxAction.TabIndex = 13;
            this.cBoxAction.SelectedIndexChanged += new System.EventHandler(this.cBoxAction_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.DevScheduleList);
            this.panel1.Location = new System.Drawing.Point(14, 17);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(246, 316);
            this.panel1.TabIndex = 16;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.groupBox1);
            this.panel8.Controls.Add(this.label9);
            this.panel8.Controls.Add(this.label8);
            this.panel8.Controls.Add(this.clBoxDate);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.cBoxAction);
            this.panel8.Controls.Add(this.dPickerTime);
            this.panel8.Location = new System.Drawing.Point(333, 18);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(235, 315);
            this.panel8.TabIndex = 17;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TextNotify);
            this.groupBox1.Controls.Add(this.NumNotifyTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 146);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通知";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(167, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "秒";
            // 
            // TextNotify
            // 
            this.TextNotify.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextNotify.Location = new System.Drawing.Point(6, 19);
            this.TextNotify.MaxLength = 32;
            this.TextNotify.Name = "TextNotify";
            this.TextNotify.Size = new System.Drawing.Size(209, 92);
            this.TextNotify.TabIndex = 43;
            this.TextNotify.Text = "";
            // 
            // NumNotifyTime
            // 
            this.NumNotifyTime.Location = new System.Drawing.Point(81, 117);
            this.NumNotifyTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NumNotifyTime.Name = "NumNotifyTime";
            this.NumNotifyTime.Size = new System.Drawing.Size(80, 20);
            this.NumNotifyTime.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "显示时长:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "星期:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "操作:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "时间:";
            // 
            // BtnModify
            // 
            this.BtnModify.Image = ((System.Drawing.Image)(resources.GetObject("BtnModify.Image")));
            this.BtnModify.Location = new System.Drawing.Point(269, 144);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new System.Drawing.Size(58, 25);
            this.BtnModify.TabIndex = 20;
            this.BtnModify.Text = "修改";
            this.BtnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnModify.UseVisualStyleBackColor = true;
            this.BtnModify.Click += new System.EventHandler(this.BtnModify_Click);
            // 
            // BtnDeleteTime
            // 
            this.BtnDeleteTime.Image = ((System.Drawing.Image)(resources.GetObject("BtnDeleteTime.Image")));
            this.BtnDeleteTime.Location = new System.Drawing.Point(269, 194);
            this.BtnDeleteTime.Name = "BtnDeleteTime";
            this.BtnDeleteTime.Size = new System.Drawing.Size(58, 25);
            this.BtnDeleteTime.TabIndex = 19;
            this.BtnDeleteTime.Text = "删除";
            this.BtnDeleteTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnDeleteTime.UseVisualStyleBackColor = true;
            this.BtnDeleteTime.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btdAddTime
            // 
            this.btdAddTime.Image = ((System.Drawing.Image)(resources.GetObject("btdAddTime.Image")));
            this.btdAddTime.Location = new System.Drawing.Point(269, 92);
            this.btdAddTime.Name = "btdAddTime";
            this.btdAddTime.Size = new System.Drawing.Size(58, 25);
            this.btdAddTime.TabIndex = 18;
            this.btdAddTime.Text = "添加";
            this.btdAddTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btdAddTime.UseVisualStyleBackColor = true;
            this.btdAddTime.Click += new System.EventHandler(this.btdAddTime_Click);
            // 
            // CBoxInherit
            // 
            this.CBoxInherit.AutoSize = true;
            this.CBoxInherit.Location = new System.Drawing.Point(174, 0);
            this.CBoxInherit.Name = "CBoxInherit";
            this.CBoxInherit.Size = new System.Drawing.Size(86, 17);
            this.CBoxInherit.TabIndex = 21;
            this.CBoxInherit.Text = "禁用组设置";
            this.CBoxInherit.UseVisualStyleBackColor = true;
            this.CBoxInherit.CheckedChanged += new System.EventHandler(this.CBoxInherit_CheckedChanged);
            // 
            // DeviceSchedule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.CBoxInherit);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.BtnDeleteTime);
            this.Controls.Add(this.btdAddTime);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DeviceSchedule";
            this.Size = new System.Drawing.Size(584, 345);
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumNotifyTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GlacialComponents.Controls.GlacialList DevScheduleList;
        private System.Windows.Forms.ComboBox cBoxAction;
        private System.Windows.Forms.DateTimePicker dPickerTime;
        private System.Windows.Forms.CheckedListBox clBoxDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BtnModify;
        private System.Windows.Forms.Button BtnDeleteTime;
        private System.Windows.Forms.Button btdAddTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown NumNotifyTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox TextNotify;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CBoxInherit;
        private System.Windows.Forms.ImageList ImageLock;
    }
}
