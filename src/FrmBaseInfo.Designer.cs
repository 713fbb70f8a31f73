namespace controll
{
    partial class FrmBaseInfo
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
            this.lbl_SysName = new System.Windows.Forms.Label();
            this.tb_SysName = new System.Windows.Forms.TextBox();
            this.lbl_Mode1 = new System.Windows.Forms.Label();
            this.tb_Mode1 = new System.Windows.Forms.TextBox();
            this.lbl_Mode2 = new System.Windows.Forms.Label();
            this.tb_Mode2 = new System.Windows.Forms.TextBox();
            this.lbl_Mode3 = new System.Windows.Forms.Label();
            this.tb_Mode3 = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_SysName
            // 
            this.lbl_SysName.Location = new System.Drawing.Point(12, 17);
            this.lbl_SysName.Name = "lbl_SysName";
            this.lbl_SysName.Size = new System.Drawing.Size(100, 18);
            this.lbl_SysName.TabIndex = 0;
            this.lbl_SysName.Text = "System Name:";
            this.lbl_SysName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_SysName
            // 
            this.tb_SysName.Location = new System.Drawing.Point(118, 15);
            this.tb_SysName.MaxLength = 64;
            this.tb_SysName.Name = "tb_SysName";
            this.tb_SysName.Size = new System.Drawing.Size(180, 21);
            this.tb_SysName.TabIndex = 1;
            // 
            // lbl_Mode1
            // 
            this.lbl_Mode1.Location = new System.Drawing.Point(12, 47);
            this.lbl_Mode1.Name = "lbl_Mode1";
            this.lbl_Mode1.Size = new System.Drawing.Size(100, 18);
            this.lbl_Mode1.TabIndex = 2;
            this.lbl_Mode1.Text = "Mode 1:";
            this.lbl_Mode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Mode1
            // 
            this.tb_Mode1.Location = new System.Drawing.Point(118, 45);
            this.tb_Mode1.MaxLength = 64;
            this.tb_Mode1.Name = "tb_Mode1";
            this.tb_Mode1.Size = new System.Drawing.Size(180, 21);
            this.tb_Mode1.TabIndex = 3;
            // 
            // lbl_Mode2
            // 
            this.lbl_Mode2.Location = new System.Drawing.Point(12, 77);
            this.lbl_Mode2.Name = "lbl_Mode2";
            this.lbl_Mode2.Size = new System.Drawing.Size(100, 18);
            this.lbl_Mode2.TabIndex = 4;
            this.lbl_Mode2.Text = "Mode 2:";
            this.lbl_Mode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Mode2
            // 
            this.tb_Mode2.Location = new System.Drawing.Point(118, 75);
            this.tb_Mode2.MaxLength = 64;
            this.tb_Mode2.Name = "tb_Mode2";
            this.tb_Mode2.Size = new System.Drawing.Size(180, 21);
            this.tb_Mode2.TabIndex = 5;
            // 
            // lbl_Mode3
            // 
            this.lbl_Mode3.Location = new System.Drawing.Point(12, 107);
            this.lbl_Mode3.Name = "lbl_Mode3";
            this.lbl_Mode3.Size = new System.Drawing.Size(100, 18);
            this.lbl_Mode3.TabIndex = 6;
            this.lbl_Mode3.Text = "Mode 3:";
            this.lbl_Mode3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Mode3
            // 
            this.tb_Mode3.Location = new System.Drawing.Point(118, 105);
            this.tb_Mode3.MaxLength = 64;
            this.tb_Mode3.Name = "tb_Mode3";
            this.tb_Mode3.Size = new System.Drawing.Size(180, 21);
            this.tb_Mode3.TabIndex = 7;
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
            this.btn_Cancel.Location = new System.Drawing.Point(223, 140);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmBaseInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(316, 180);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tb_SysName);
            this.Controls.Add(this.lbl_SysName);
            this.Controls.Add(this.tb_Mode1);
            this.Controls.Add(this.lbl_Mode1);
            this.Controls.Add(this.tb_Mode2);
            this.Controls.Add(this.lbl_Mode2);
            this.Controls.Add(this.tb_Mode3);
            this.Controls.Add(this.lbl_Mode3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBaseInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Basic Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_SysName;
        private System.Windows.Forms.TextBox tb_SysName;
        private System.Windows.Forms.Label lbl_Mode1;
        private System.Windows.Forms.TextBox tb_Mode1;
        private System.Windows.Forms.Label lbl_Mode2;
        private System.Windows.Forms.TextBox tb_Mode2;
        private System.Windows.Forms.Label lbl_Mode3;
        private System.Windows.Forms.TextBox tb_Mode3;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
