namespace controll
{
    partial class FrmUserCfg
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
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.tb_Remark = new System.Windows.Forms.TextBox();
            this.lbl_Sn = new System.Windows.Forms.Label();
            this.tb_Sn = new System.Windows.Forms.TextBox();
            this.lbl_IcCard = new System.Windows.Forms.Label();
            this.tb_IcCard = new System.Windows.Forms.TextBox();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.tb_Phone = new System.Windows.Forms.TextBox();
            this.lbl_DpmSn = new System.Windows.Forms.Label();
            this.tb_DpmSn = new System.Windows.Forms.TextBox();
            this.lbl_DpmName = new System.Windows.Forms.Label();
            this.tb_DpmName = new System.Windows.Forms.TextBox();
            this.lbl_Type = new System.Windows.Forms.Label();
            this.cb_Type = new System.Windows.Forms.ComboBox();
            this.lbl_Expiry = new System.Windows.Forms.Label();
            this.dtp_Expiry = new System.Windows.Forms.DateTimePicker();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.lbl_Passwd = new System.Windows.Forms.Label();
            this.tb_Passwd = new System.Windows.Forms.TextBox();
            this.lbl_Priority = new System.Windows.Forms.Label();
            this.nud_Priority = new System.Windows.Forms.NumericUpDown();
            this.gb_Priv = new System.Windows.Forms.GroupBox();
            this.cb_PriDev = new System.Windows.Forms.CheckBox();
            this.cb_PriIc = new System.Windows.Forms.CheckBox();
            this.cb_PriLog = new System.Windows.Forms.CheckBox();
            this.cb_PriBrd = new System.Windows.Forms.CheckBox();
            this.cb_PriCall = new System.Windows.Forms.CheckBox();
            this.cb_PriExt = new System.Windows.Forms.CheckBox();
            this.cb_MgrAll = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Priority)).BeginInit();
            this.gb_Priv.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.Location = new System.Drawing.Point(12, 17);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(110, 18);
            this.lbl_Remark.TabIndex = 0;
            this.lbl_Remark.Text = "User Name:";
            this.lbl_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Remark
            // 
            this.tb_Remark.MaxLength = 64;
            this.tb_Remark.Location = new System.Drawing.Point(128, 15);
            this.tb_Remark.Name = "tb_Remark";
            this.tb_Remark.Size = new System.Drawing.Size(150, 21);
            this.tb_Remark.TabIndex = 1;
            // 
            // lbl_Sn
            // 
            this.lbl_Sn.Location = new System.Drawing.Point(12, 47);
            this.lbl_Sn.Name = "lbl_Sn";
            this.lbl_Sn.Size = new System.Drawing.Size(110, 18);
            this.lbl_Sn.TabIndex = 2;
            this.lbl_Sn.Text = "User No.:";
            this.lbl_Sn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Sn
            // 
            this.tb_Sn.MaxLength = 64;
            this.tb_Sn.Location = new System.Drawing.Point(128, 45);
            this.tb_Sn.Name = "tb_Sn";
            this.tb_Sn.Size = new System.Drawing.Size(150, 21);
            this.tb_Sn.TabIndex = 3;
            // 
            // lbl_IcCard
            // 
            this.lbl_IcCard.Location = new System.Drawing.Point(12, 77);
            this.lbl_IcCard.Name = "lbl_IcCard";
            this.lbl_IcCard.Size = new System.Drawing.Size(110, 18);
            this.lbl_IcCard.TabIndex = 4;
            this.lbl_IcCard.Text = "IC Card:";
            this.lbl_IcCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_IcCard
            // 
            this.tb_IcCard.MaxLength = 64;
            this.tb_IcCard.Location = new System.Drawing.Point(128, 75);
            this.tb_IcCard.Name = "tb_IcCard";
            this.tb_IcCard.Size = new System.Drawing.Size(150, 21);
            this.tb_IcCard.TabIndex = 5;
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.Location = new System.Drawing.Point(12, 107);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Size = new System.Drawing.Size(110, 18);
            this.lbl_Phone.TabIndex = 6;
            this.lbl_Phone.Text = "Phone:";
            this.lbl_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Phone
            // 
            this.tb_Phone.MaxLength = 32;
            this.tb_Phone.Location = new System.Drawing.Point(128, 105);
            this.tb_Phone.Name = "tb_Phone";
            this.tb_Phone.Size = new System.Drawing.Size(150, 21);
            this.tb_Phone.TabIndex = 7;
            // 
            // lbl_DpmSn
            // 
            this.lbl_DpmSn.Location = new System.Drawing.Point(12, 137);
            this.lbl_DpmSn.Name = "lbl_DpmSn";
            this.lbl_DpmSn.Size = new System.Drawing.Size(110, 18);
            this.lbl_DpmSn.TabIndex = 8;
            this.lbl_DpmSn.Text = "Department No.:";
            this.lbl_DpmSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DpmSn
            // 
            this.tb_DpmSn.MaxLength = 64;
            this.tb_DpmSn.Location = new System.Drawing.Point(128, 135);
            this.tb_DpmSn.Name = "tb_DpmSn";
            this.tb_DpmSn.Size = new System.Drawing.Size(150, 21);
            this.tb_DpmSn.TabIndex = 9;
            // 
            // lbl_DpmName
            // 
            this.lbl_DpmName.Location = new System.Drawing.Point(12, 167);
            this.lbl_DpmName.Name = "lbl_DpmName";
            this.lbl_DpmName.Size = new System.Drawing.Size(110, 18);
            this.lbl_DpmName.TabIndex = 10;
            this.lbl_DpmName.Text = "Department Name:";
            this.lbl_DpmName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DpmName
            // 
            this.tb_DpmName.MaxLength = 64;
            this.tb_DpmName.Location = new System.Drawing.Point(128, 165);
            this.tb_DpmName.Name = "tb_DpmName";
            this.tb_DpmName.Size = new System.Drawing.Size(150, 21);
            this.tb_DpmName.TabIndex = 11;
            // 
            // lbl_Type
            // 
            this.lbl_Type.Location = new System.Drawing.Point(12, 197);
            this.lbl_Type.Name = "lbl_Type";
            this.lbl_Type.Size = new System.Drawing.Size(110, 18);
            this.lbl_Type.TabIndex = 12;
            this.lbl_Type.Text = "User Type:";
            this.lbl_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Type
            // 
            this.cb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Type.Location = new System.Drawing.Point(128, 195);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.Size = new System.Drawing.Size(150, 21);
            this.cb_Type.TabIndex = 13;
            this.cb_Type.SelectedIndexChanged += new System.EventHandler(this.cb_Type_SelectedIndexChanged);
            // 
            // lbl_Expiry
            // 
            this.lbl_Expiry.Location = new System.Drawing.Point(12, 227);
            this.lbl_Expiry.Name = "lbl_Expiry";
            this.lbl_Expiry.Size = new System.Drawing.Size(110, 18);
            this.lbl_Expiry.TabIndex = 14;
            this.lbl_Expiry.Text = "End Time:";
            this.lbl_Expiry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtp_Expiry
            // 
            this.dtp_Expiry.CustomFormat = "yyyy-MM-dd";
            this.dtp_Expiry.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Expiry.Location = new System.Drawing.Point(128, 225);
            this.dtp_Expiry.Name = "dtp_Expiry";
            this.dtp_Expiry.Size = new System.Drawing.Size(150, 21);
            this.dtp_Expiry.TabIndex = 15;
            // 
            // lbl_Name
            // 
            this.lbl_Name.Location = new System.Drawing.Point(290, 17);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(110, 18);
            this.lbl_Name.TabIndex = 16;
            this.lbl_Name.Text = "Login Name:";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Name
            // 
            this.tb_Name.MaxLength = 64;
            this.tb_Name.Location = new System.Drawing.Point(406, 15);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(150, 21);
            this.tb_Name.TabIndex = 17;
            // 
            // lbl_Passwd
            // 
            this.lbl_Passwd.Location = new System.Drawing.Point(290, 47);
            this.lbl_Passwd.Name = "lbl_Passwd";
            this.lbl_Passwd.Size = new System.Drawing.Size(110, 18);
            this.lbl_Passwd.TabIndex = 18;
            this.lbl_Passwd.Text = "Password:";
            this.lbl_Passwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Passwd
            // 
            this.tb_Passwd.MaxLength = 64;
            this.tb_Passwd.PasswordChar = '*';
            this.tb_Passwd.Location = new System.Drawing.Point(406, 45);
            this.tb_Passwd.Name = "tb_Passwd";
            this.tb_Passwd.Size = new System.Drawing.Size(150, 21);
            this.tb_Passwd.TabIndex = 19;
            // 
            // lbl_Priority
            // 
            this.lbl_Priority.Location = new System.Drawing.Point(290, 77);
            this.lbl_Priority.Name = "lbl_Priority";
            this.lbl_Priority.Size = new System.Drawing.Size(110, 18);
            this.lbl_Priority.TabIndex = 20;
            this.lbl_Priority.Text = "Priority:";
            this.lbl_Priority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_Priority
            // 
            this.nud_Priority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Priority.Location = new System.Drawing.Point(406, 75);
            this.nud_Priority.Name = "nud_Priority";
            this.nud_Priority.Size = new System.Drawing.Size(150, 21);
            this.nud_Priority.TabIndex = 21;
            // 
            // gb_Priv
            // 
            this.gb_Priv.Controls.Add(this.cb_PriDev);
            this.gb_Priv.Controls.Add(this.cb_PriIc);
            this.gb_Priv.Controls.Add(this.cb_PriLog);
            this.gb_Priv.Controls.Add(this.cb_PriBrd);
            this.gb_Priv.Controls.Add(this.cb_PriCall);
            this.gb_Priv.Controls.Add(this.cb_PriExt);
            this.gb_Priv.Controls.Add(this.cb_MgrAll);
            this.gb_Priv.Location = new System.Drawing.Point(300, 105);
            this.gb_Priv.Name = "gb_Priv";
            this.gb_Priv.Size = new System.Drawing.Size(256, 180);
            this.gb_Priv.TabIndex = 22;
            this.gb_Priv.TabStop = false;
            this.gb_Priv.Text = "Privilege";
            // 
            // cb_PriDev
            // 
            this.cb_PriDev.Location = new System.Drawing.Point(12, 20);
            this.cb_PriDev.Name = "cb_PriDev";
            this.cb_PriDev.Size = new System.Drawing.Size(230, 20);
            this.cb_PriDev.TabIndex = 0;
            this.cb_PriDev.Tag = "1";
            this.cb_PriDev.Text = "Device";
            this.cb_PriDev.UseVisualStyleBackColor = true;
            // 
            // cb_PriIc
            // 
            this.cb_PriIc.Location = new System.Drawing.Point(12, 42);
            this.cb_PriIc.Name = "cb_PriIc";
            this.cb_PriIc.Size = new System.Drawing.Size(230, 20);
            this.cb_PriIc.TabIndex = 1;
            this.cb_PriIc.Tag = "16";
            this.cb_PriIc.Text = "Device Authorization";
            this.cb_PriIc.UseVisualStyleBackColor = true;
            // 
            // cb_PriLog
            // 
            this.cb_PriLog.Location = new System.Drawing.Point(12, 64);
            this.cb_PriLog.Name = "cb_PriLog";
            this.cb_PriLog.Size = new System.Drawing.Size(230, 20);
            this.cb_PriLog.TabIndex = 2;
            this.cb_PriLog.Tag = "32";
            this.cb_PriLog.Text = "Device Logs";
            this.cb_PriLog.UseVisualStyleBackColor = true;
            // 
            // cb_PriBrd
            // 
            this.cb_PriBrd.Location = new System.Drawing.Point(12, 86);
            this.cb_PriBrd.Name = "cb_PriBrd";
            this.cb_PriBrd.Size = new System.Drawing.Size(230, 20);
            this.cb_PriBrd.TabIndex = 3;
            this.cb_PriBrd.Tag = "256";
            this.cb_PriBrd.Text = "Broadcast";
            this.cb_PriBrd.UseVisualStyleBackColor = true;
            // 
            // cb_PriCall
            // 
            this.cb_PriCall.Location = new System.Drawing.Point(12, 108);
            this.cb_PriCall.Name = "cb_PriCall";
            this.cb_PriCall.Size = new System.Drawing.Size(230, 20);
            this.cb_PriCall.TabIndex = 4;
            this.cb_PriCall.Tag = "512";
            this.cb_PriCall.Text = "IP Call";
            this.cb_PriCall.UseVisualStyleBackColor = true;
            // 
            // cb_PriExt
            // 
            this.cb_PriExt.Location = new System.Drawing.Point(12, 130);
            this.cb_PriExt.Name = "cb_PriExt";
            this.cb_PriExt.Size = new System.Drawing.Size(230, 20);
            this.cb_PriExt.TabIndex = 5;
            this.cb_PriExt.Tag = "65536";
            this.cb_PriExt.Text = "Extended Power Control";
            this.cb_PriExt.UseVisualStyleBackColor = true;
            // 
            // cb_MgrAll
            // 
            this.cb_MgrAll.Location = new System.Drawing.Point(12, 152);
            this.cb_MgrAll.Name = "cb_MgrAll";
            this.cb_MgrAll.Size = new System.Drawing.Size(230, 20);
            this.cb_MgrAll.TabIndex = 6;
            this.cb_MgrAll.Text = "Manage All Devices";
            this.cb_MgrAll.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(390, 300);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 23;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(481, 300);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 24;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmUserCfg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(570, 340);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tb_Remark);
            this.Controls.Add(this.lbl_Remark);
            this.Controls.Add(this.tb_Sn);
            this.Controls.Add(this.lbl_Sn);
            this.Controls.Add(this.tb_IcCard);
            this.Controls.Add(this.lbl_IcCard);
            this.Controls.Add(this.tb_Phone);
            this.Controls.Add(this.lbl_Phone);
            this.Controls.Add(this.tb_DpmSn);
            this.Controls.Add(this.lbl_DpmSn);
            this.Controls.Add(this.tb_DpmName);
            this.Controls.Add(this.lbl_DpmName);
            this.Controls.Add(this.cb_Type);
            this.Controls.Add(this.lbl_Type);
            this.Controls.Add(this.dtp_Expiry);
            this.Controls.Add(this.lbl_Expiry);
            this.Controls.Add(this.tb_Name);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.tb_Passwd);
            this.Controls.Add(this.lbl_Passwd);
            this.Controls.Add(this.nud_Priority);
            this.Controls.Add(this.lbl_Priority);
            this.Controls.Add(this.gb_Priv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserCfg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Authorization";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Priority)).EndInit();
            this.gb_Priv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_Remark;
        private System.Windows.Forms.TextBox tb_Remark;
        private System.Windows.Forms.Label lbl_Sn;
        private System.Windows.Forms.TextBox tb_Sn;
        private System.Windows.Forms.Label lbl_IcCard;
        private System.Windows.Forms.TextBox tb_IcCard;
        private System.Windows.Forms.Label lbl_Phone;
        private System.Windows.Forms.TextBox tb_Phone;
        private System.Windows.Forms.Label lbl_DpmSn;
        private System.Windows.Forms.TextBox tb_DpmSn;
        private System.Windows.Forms.Label lbl_DpmName;
        private System.Windows.Forms.TextBox tb_DpmName;
        private System.Windows.Forms.Label lbl_Type;
        private System.Windows.Forms.ComboBox cb_Type;
        private System.Windows.Forms.Label lbl_Expiry;
        private System.Windows.Forms.DateTimePicker dtp_Expiry;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox tb_Name;
        private System.Windows.Forms.Label lbl_Passwd;
        private System.Windows.Forms.TextBox tb_Passwd;
        private System.Windows.Forms.Label lbl_Priority;
        private System.Windows.Forms.NumericUpDown nud_Priority;
        private System.Windows.Forms.CheckBox cb_PriDev;
        private System.Windows.Forms.CheckBox cb_PriIc;
        private System.Windows.Forms.CheckBox cb_PriLog;
        private System.Windows.Forms.CheckBox cb_PriBrd;
        private System.Windows.Forms.CheckBox cb_PriCall;
        private System.Windows.Forms.CheckBox cb_PriExt;
        private System.Windows.Forms.CheckBox cb_MgrAll;
        private System.Windows.Forms.GroupBox gb_Priv;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
