namespace controll
{
    partial class ModifyMediaDialog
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
            this.LbGain = new System.Windows.Forms.Label();
            this.NumGain = new System.Windows.Forms.NumericUpDown();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumGain)).BeginInit();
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
            this.TBoxName.Size = new System.Drawing.Size(200, 20);
            this.TBoxName.TabIndex = 1;
            // 
            // LbGain
            // 
            this.LbGain.Location = new System.Drawing.Point(12, 45);
            this.LbGain.Name = "LbGain";
            this.LbGain.Size = new System.Drawing.Size(80, 19);
            this.LbGain.TabIndex = 2;
            this.LbGain.Text = "Audio Gain";
            this.LbGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumGain
            // 
            this.NumGain.Location = new System.Drawing.Point(98, 45);
            this.NumGain.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NumGain.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.NumGain.Name = "NumGain";
            this.NumGain.Size = new System.Drawing.Size(80, 20);
            this.NumGain.TabIndex = 3;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(142, 80);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(223, 80);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // ModifyMediaDialog
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(314, 115);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.NumGain);
            this.Controls.Add(this.LbGain);
            this.Controls.Add(this.TBoxName);
            this.Controls.Add(this.LbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ModifyMediaDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ModifyMediaDialog";
            ((System.ComponentModel.ISupportInitialize)(this.NumGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.TextBox TBoxName;
        private System.Windows.Forms.Label LbGain;
        private System.Windows.Forms.NumericUpDown NumGain;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
