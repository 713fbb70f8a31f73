namespace controll
{
    partial class FrmChangePasswd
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
            this.lbl_User = new System.Windows.Forms.Label();
            this.cb_User = new System.Windows.Forms.ComboBox();
            this.lbl_Old = new System.Windows.Forms.Label();
            this.tb_Old = new System.Windows.Forms.TextBox();
            this.lbl_New = new System.Windows.Forms.Label();
            this.tb_New = new System.Windows.Forms.TextBox();
            this.lbl_Confirm = new System.Windows.Forms.Label();
            this.tb_Confirm = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_User
            // 
            this.lbl_User.Location = new System.Drawing.Point(12, 17);
            this.lbl_User.Name = "lbl_User";
            this.lbl_User.Size = new System.Drawing.Size(120, 18);
            this.lbl_User.TabIndex = 0;
            this.lbl_User.Text = "User Name:";
            this.lbl_User.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_User
            // 
            this.cb_User.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_User.Location = new System.Drawing.Point(138, 15);
            this.cb_User.Name = "cb_User";
            this.cb_User.Size = new System.Drawing.Size(150, 21);
            this.cb_User.TabIndex = 1;
            // 
            // lbl_Old
            // 
            this.lbl_Old.Location = new System.Drawing.Point(12, 47);
            this.lbl_Old.Name = "lbl_Old";
            this.lbl_Old.Size = new System.Drawing.Size(120, 18);
            this.lbl_Old.TabIndex = 2;
            this.lbl_Old.Text = "Old Password:";
            this.lbl_Old.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Old
            // 
            this.tb_Old.PasswordChar = '*';
            this.tb_Old.Location = new System.Drawing.Point(138, 45);
            this.tb_Old.Name = "tb_Old";
            this.tb_Old.Size = new System.Drawing.Size(150, 21);
            this.tb_Old.TabIndex = 3;
            // 
            // lbl_New
            // 
            this.lbl_New.Location = new System.Drawing.Point(12, 77);
            this.lbl_New.Name = "lbl_New";
            this.lbl_New.Size = new System.Drawing.Size(120, 18);
            this.lbl_New.TabIndex = 4;
            this.lbl_New.Text = "New Password:";
            this.lbl_New.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_New
            // 
            this.tb_New.PasswordChar = '*';
            this.tb_New.Location = new System.Drawing.Point(138, 75);
            this.tb_New.Name = "tb_New";
            this.tb_New.Size = new System.Drawing.Size(150, 21);
            this.tb_New.TabIndex = 5;
            // 
            // lbl_Confirm
            // 
            this.lbl_Confirm.Location = new System.Drawing.Point(12, 107);
            this.lbl_Confirm.Name = "lbl_Confirm";
            this.lbl_Confirm.Size = new System.Drawing.Size(120, 18);
            this.lbl_Confirm.TabIndex = 6;
            this.lbl_Confirm.Text = "Confirm Password:";
            this.lbl_Confirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Confirm
            // 
            this.tb_Confirm.PasswordChar = '*';
            this.tb_Confirm.Location = new System.Drawing.Point(138, 105);
            this.tb_Confirm.Name = "tb_Confirm";
            this.tb_Confirm.Size = new System.Drawing.Size(150, 21);
            this.tb_Confirm.TabIndex = 7;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(132, 140);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(213, 140);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmChangePasswd
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(306, 180);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cb_User);
            this.Controls.Add(this.lbl_User);
            this.Controls.Add(this.tb_Old);
            this.Controls.Add(this.lbl_Old);
            this.Controls.Add(this.tb_New);
            this.Controls.Add(this.lbl_New);
            this.Controls.Add(this.tb_Confirm);
            this.Controls.Add(this.lbl_Confirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangePasswd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_User;
        protected System.Windows.Forms.ComboBox cb_User;
        private System.Windows.Forms.Label lbl_Old;
        private System.Windows.Forms.TextBox tb_Old;
        private System.Windows.Forms.Label lbl_New;
        private System.Windows.Forms.TextBox tb_New;
        private System.Windows.Forms.Label lbl_Confirm;
        private System.Windows.Forms.TextBox tb_Confirm;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
