namespace controll
{
    partial class FrmImportVedioFile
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
            this.LbName = new System.Windows.Forms.Label();
            this.TBoxName = new System.Windows.Forms.TextBox();
            this.LbPath = new System.Windows.Forms.Label();
            this.TBoxPath = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbName
            // 
            this.LbName.Location = new System.Drawing.Point(12, 15);
            this.LbName.Name = "LbName";
            this.LbName.Size = new System.Drawing.Size(80, 19);
            this.LbName.TabIndex = 0;
            this.LbName.Text = "File Name";
            this.LbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBoxName
            // 
            this.TBoxName.Location = new System.Drawing.Point(98, 15);
            this.TBoxName.Name = "TBoxName";
            this.TBoxName.Size = new System.Drawing.Size(260, 20);
            this.TBoxName.TabIndex = 1;
            // 
            // LbPath
            // 
            this.LbPath.Location = new System.Drawing.Point(12, 45);
            this.LbPath.Name = "LbPath";
            this.LbPath.Size = new System.Drawing.Size(80, 19);
            this.LbPath.TabIndex = 2;
            this.LbPath.Text = "Path";
            this.LbPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBoxPath
            // 
            this.TBoxPath.Location = new System.Drawing.Point(98, 45);
            this.TBoxPath.Name = "TBoxPath";
            this.TBoxPath.Size = new System.Drawing.Size(260, 20);
            this.TBoxPath.TabIndex = 3;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(202, 80);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(283, 80);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmImportVedioFile
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(374, 115);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.TBoxPath);
            this.Controls.Add(this.LbPath);
            this.Controls.Add(this.TBoxName);
            this.Controls.Add(this.LbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmImportVedioFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmImportVedioFile";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.TextBox TBoxName;
        private System.Windows.Forms.Label LbPath;
        private System.Windows.Forms.TextBox TBoxPath;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
