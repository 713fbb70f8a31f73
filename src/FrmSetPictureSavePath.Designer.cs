namespace controll
{
    partial class FrmSetPictureSavePath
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
            this.lbl_Path = new System.Windows.Forms.Label();
            this.tBox_Path = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.cBox_Default = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Path
            // 
            this.lbl_Path.Location = new System.Drawing.Point(12, 15);
            this.lbl_Path.Name = "lbl_Path";
            this.lbl_Path.Size = new System.Drawing.Size(60, 18);
            this.lbl_Path.TabIndex = 0;
            this.lbl_Path.Text = "路径:";
            this.lbl_Path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tBox_Path
            // 
            this.tBox_Path.Location = new System.Drawing.Point(78, 14);
            this.tBox_Path.Name = "tBox_Path";
            this.tBox_Path.Size = new System.Drawing.Size(230, 20);
            this.tBox_Path.TabIndex = 1;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(314, 12);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 25);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "浏览";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // cBox_Default
            // 
            this.cBox_Default.AutoSize = true;
            this.cBox_Default.Location = new System.Drawing.Point(78, 45);
            this.cBox_Default.Name = "cBox_Default";
            this.cBox_Default.Size = new System.Drawing.Size(50, 17);
            this.cBox_Default.TabIndex = 3;
            this.cBox_Default.Text = "默认";
            this.cBox_Default.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(233, 75);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(314, 75);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "返回";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // FrmSetPictureSavePath
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(401, 112);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cBox_Default);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.tBox_Path);
            this.Controls.Add(this.lbl_Path);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetPictureSavePath";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "抓拍";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_Path;
        private System.Windows.Forms.TextBox tBox_Path;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.CheckBox cBox_Default;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
