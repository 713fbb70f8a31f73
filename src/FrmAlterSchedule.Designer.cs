namespace controll
{
    partial class FrmAlterSchedule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lv_Days = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colWeekDay = new System.Windows.Forms.ColumnHeader();
            this.lbl_Date = new System.Windows.Forms.Label();
            this.dtp_Date = new System.Windows.Forms.DateTimePicker();
            this.lbl_WeekDay = new System.Windows.Forms.Label();
            this.cb_WeekDay = new System.Windows.Forms.ComboBox();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lv_Days
            // 
            this.lv_Days.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colWeekDay});
            this.lv_Days.FullRowSelect = true;
            this.lv_Days.GridLines = true;
            this.lv_Days.HideSelection = false;
            this.lv_Days.Location = new System.Drawing.Point(12, 12);
            this.lv_Days.Name = "lv_Days";
            this.lv_Days.Size = new System.Drawing.Size(220, 240);
            this.lv_Days.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Days.TabIndex = 0;
            this.lv_Days.UseCompatibleStateImageBehavior = false;
            this.lv_Days.View = System.Windows.Forms.View.Details;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 100;
            // 
            // colWeekDay
            // 
            this.colWeekDay.Text = "Weekday";
            this.colWeekDay.Width = 100;
            // 
            // lbl_Date
            // 
            this.lbl_Date.Location = new System.Drawing.Point(244, 14);
            this.lbl_Date.Name = "lbl_Date";
            this.lbl_Date.Size = new System.Drawing.Size(110, 18);
            this.lbl_Date.TabIndex = 1;
            this.lbl_Date.Text = "Date:";
            // 
            // dtp_Date
            // 
            this.dtp_Date.CustomFormat = "yyyy-MM-dd";
            this.dtp_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Date.Location = new System.Drawing.Point(244, 34);
            this.dtp_Date.Name = "dtp_Date";
            this.dtp_Date.Size = new System.Drawing.Size(110, 21);
            this.dtp_Date.TabIndex = 2;
            // 
            // lbl_WeekDay
            // 
            this.lbl_WeekDay.Location = new System.Drawing.Point(244, 64);
            this.lbl_WeekDay.Name = "lbl_WeekDay";
            this.lbl_WeekDay.Size = new System.Drawing.Size(110, 18);
            this.lbl_WeekDay.TabIndex = 3;
            this.lbl_WeekDay.Text = "Weekday:";
            // 
            // cb_WeekDay
            // 
            this.cb_WeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_WeekDay.Location = new System.Drawing.Point(244, 84);
            this.cb_WeekDay.Name = "cb_WeekDay";
            this.cb_WeekDay.Size = new System.Drawing.Size(110, 21);
            this.cb_WeekDay.TabIndex = 4;
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(244, 120);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 25);
            this.btn_Add.TabIndex = 5;
            this.btn_Add.Text = "New";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(244, 151);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 25);
            this.btn_Delete.TabIndex = 6;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(196, 264);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 7;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(279, 264);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmAlterSchedule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(366, 300);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.cb_WeekDay);
            this.Controls.Add(this.lbl_WeekDay);
            this.Controls.Add(this.dtp_Date);
            this.Controls.Add(this.lbl_Date);
            this.Controls.Add(this.lv_Days);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAlterSchedule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Schedule";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lv_Days;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colWeekDay;
        private System.Windows.Forms.Label lbl_Date;
        private System.Windows.Forms.DateTimePicker dtp_Date;
        private System.Windows.Forms.Label lbl_WeekDay;
        private System.Windows.Forms.ComboBox cb_WeekDay;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
