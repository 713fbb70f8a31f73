namespace controll.Dialog
{
    partial class FrmPrjSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.tBoxType = new System.Windows.Forms.TextBox();
            this.lblPoweroffDelay = new System.Windows.Forms.Label();
            this.numPoweroffDelay = new System.Windows.Forms.NumericUpDown();
            this.lblCheckBit = new System.Windows.Forms.Label();
            this.numCheckBit = new System.Windows.Forms.NumericUpDown();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.numStopBit = new System.Windows.Forms.NumericUpDown();
            this.lblDataBit = new System.Windows.Forms.Label();
            this.numDataBit = new System.Windows.Forms.NumericUpDown();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.numBaudRate = new System.Windows.Forms.NumericUpDown();
            this.lblCmdOpen = new System.Windows.Forms.Label();
            this.tBoxCmdOpen = new System.Windows.Forms.TextBox();
            this.lblCmdClose = new System.Windows.Forms.Label();
            this.tBoxCmdClose = new System.Windows.Forms.TextBox();
            this.lblCmdFromPc = new System.Windows.Forms.Label();
            this.tBoxCmdFromPc = new System.Windows.Forms.TextBox();
            this.lblCmdFromVideo = new System.Windows.Forms.Label();
            this.tBoxCmdFromVideo = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPoweroffDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCheckBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBaudRate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(16, 19);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(0, 13);
            this.lblType.TabIndex = 0;
            // 
            // tBoxType
            // 
            this.tBoxType.Location = new System.Drawing.Point(170, 16);
            this.tBoxType.MaxLength = 64;
            this.tBoxType.Name = "tBoxType";
            this.tBoxType.Size = new System.Drawing.Size(270, 20);
            this.tBoxType.TabIndex = 1;
            // 
            // lblPoweroffDelay
            // 
            this.lblPoweroffDelay.AutoSize = true;
            this.lblPoweroffDelay.Location = new System.Drawing.Point(16, 47);
            this.lblPoweroffDelay.Name = "lblPoweroffDelay";
            this.lblPoweroffDelay.Size = new System.Drawing.Size(0, 13);
            this.lblPoweroffDelay.TabIndex = 2;
            // 
            // numPoweroffDelay
            // 
            this.numPoweroffDelay.Location = new System.Drawing.Point(170, 44);
            this.numPoweroffDelay.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPoweroffDelay.Name = "numPoweroffDelay";
            this.numPoweroffDelay.Size = new System.Drawing.Size(120, 20);
            this.numPoweroffDelay.TabIndex = 3;
            // 
            // lblCheckBit
            // 
            this.lblCheckBit.AutoSize = true;
            this.lblCheckBit.Location = new System.Drawing.Point(16, 75);
            this.lblCheckBit.Name = "lblCheckBit";
            this.lblCheckBit.Size = new System.Drawing.Size(0, 13);
            this.lblCheckBit.TabIndex = 4;
            // 
            // numCheckBit
            // 
            this.numCheckBit.Location = new System.Drawing.Point(170, 72);
            this.numCheckBit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCheckBit.Name = "numCheckBit";
            this.numCheckBit.Size = new System.Drawing.Size(120, 20);
            this.numCheckBit.TabIndex = 5;
            // 
            // lblStopBit
            // 
            this.lblStopBit.AutoSize = true;
            this.lblStopBit.Location = new System.Drawing.Point(16, 103);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(0, 13);
            this.lblStopBit.TabIndex = 6;
            // 
            // numStopBit
            // 
            this.numStopBit.Location = new System.Drawing.Point(170, 100);
            this.numStopBit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numStopBit.Name = "numStopBit";
            this.numStopBit.Size = new System.Drawing.Size(120, 20);
            this.numStopBit.TabIndex = 7;
            // 
            // lblDataBit
            // 
            this.lblDataBit.AutoSize = true;
            this.lblDataBit.Location = new System.Drawing.Point(16, 131);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new System.Drawing.Size(0, 13);
            this.lblDataBit.TabIndex = 8;
            // 
            // numDataBit
            // 
            this.numDataBit.Location = new System.Drawing.Point(170, 128);
            this.numDataBit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numDataBit.Name = "numDataBit";
            this.numDataBit.Size = new System.Drawing.Size(120, 20);
            this.numDataBit.TabIndex = 9;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(16, 159);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(0, 13);
            this.lblBaudRate.TabIndex = 10;
            // 
            // numBaudRate
            // 
            this.numBaudRate.Location = new System.Drawing.Point(170, 156);
            this.numBaudRate.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numBaudRate.Name = "numBaudRate";
            this.numBaudRate.Size = new System.Drawing.Size(120, 20);
            this.numBaudRate.TabIndex = 11;
            // 
            // lblCmdOpen
            // 
            this.lblCmdOpen.AutoSize = true;
            this.lblCmdOpen.Location = new System.Drawing.Point(16, 187);
            this.lblCmdOpen.Name = "lblCmdOpen";
            this.lblCmdOpen.Size = new System.Drawing.Size(0, 13);
            this.lblCmdOpen.TabIndex = 12;
            // 
            // tBoxCmdOpen
            // 
            this.tBoxCmdOpen.Location = new System.Drawing.Point(170, 184);
            this.tBoxCmdOpen.MaxLength = 128;
            this.tBoxCmdOpen.Name = "tBoxCmdOpen";
            this.tBoxCmdOpen.Size = new System.Drawing.Size(270, 20);
            this.tBoxCmdOpen.TabIndex = 13;
            // 
            // lblCmdClose
            // 
            this.lblCmdClose.AutoSize = true;
            this.lblCmdClose.Location = new System.Drawing.Point(16, 215);
            this.lblCmdClose.Name = "lblCmdClose";
            this.lblCmdClose.Size = new System.Drawing.Size(0, 13);
            this.lblCmdClose.TabIndex = 14;
            // 
            // tBoxCmdClose
            // 
            this.tBoxCmdClose.Location = new System.Drawing.Point(170, 212);
            this.tBoxCmdClose.MaxLength = 128;
            this.tBoxCmdClose.Name = "tBoxCmdClose";
            this.tBoxCmdClose.Size = new System.Drawing.Size(270, 20);
            this.tBoxCmdClose.TabIndex = 15;
            // 
            // lblCmdFromPc
            // 
            this.lblCmdFromPc.AutoSize = true;
            this.lblCmdFromPc.Location = new System.Drawing.Point(16, 243);
            this.lblCmdFromPc.Name = "lblCmdFromPc";
            this.lblCmdFromPc.Size = new System.Drawing.Size(0, 13);
            this.lblCmdFromPc.TabIndex = 16;
            // 
            // tBoxCmdFromPc
            // 
            this.tBoxCmdFromPc.Location = new System.Drawing.Point(170, 240);
            this.tBoxCmdFromPc.MaxLength = 128;
            this.tBoxCmdFromPc.Name = "tBoxCmdFromPc";
            this.tBoxCmdFromPc.Size = new System.Drawing.Size(270, 20);
            this.tBoxCmdFromPc.TabIndex = 17;
            // 
            // lblCmdFromVideo
            // 
            this.lblCmdFromVideo.AutoSize = true;
            this.lblCmdFromVideo.Location = new System.Drawing.Point(16, 271);
            this.lblCmdFromVideo.Name = "lblCmdFromVideo";
            this.lblCmdFromVideo.Size = new System.Drawing.Size(0, 13);
            this.lblCmdFromVideo.TabIndex = 18;
            // 
            // tBoxCmdFromVideo
            // 
            this.tBoxCmdFromVideo.Location = new System.Drawing.Point(170, 268);
            this.tBoxCmdFromVideo.MaxLength = 128;
            this.tBoxCmdFromVideo.Name = "tBoxCmdFromVideo";
            this.tBoxCmdFromVideo.Size = new System.Drawing.Size(270, 20);
            this.tBoxCmdFromVideo.TabIndex = 19;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(284, 306);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 25);
            this.BtnOK.TabIndex = 20;
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(369, 306);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 21;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmPrjSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 347);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.tBoxCmdFromVideo);
            this.Controls.Add(this.lblCmdFromVideo);
            this.Controls.Add(this.tBoxCmdFromPc);
            this.Controls.Add(this.lblCmdFromPc);
            this.Controls.Add(this.tBoxCmdClose);
            this.Controls.Add(this.lblCmdClose);
            this.Controls.Add(this.tBoxCmdOpen);
            this.Controls.Add(this.lblCmdOpen);
            this.Controls.Add(this.numBaudRate);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.numDataBit);
            this.Controls.Add(this.lblDataBit);
            this.Controls.Add(this.numStopBit);
            this.Controls.Add(this.lblStopBit);
            this.Controls.Add(this.numCheckBit);
            this.Controls.Add(this.lblCheckBit);
            this.Controls.Add(this.numPoweroffDelay);
            this.Controls.Add(this.lblPoweroffDelay);
            this.Controls.Add(this.tBoxType);
            this.Controls.Add(this.lblType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPrjSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numPoweroffDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCheckBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDataBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBaudRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox tBoxType;
        private System.Windows.Forms.Label lblPoweroffDelay;
        private System.Windows.Forms.NumericUpDown numPoweroffDelay;
        private System.Windows.Forms.Label lblCheckBit;
        private System.Windows.Forms.NumericUpDown numCheckBit;
        private System.Windows.Forms.Label lblStopBit;
        private System.Windows.Forms.NumericUpDown numStopBit;
        private System.Windows.Forms.Label lblDataBit;
        private System.Windows.Forms.NumericUpDown numDataBit;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.NumericUpDown numBaudRate;
        private System.Windows.Forms.Label lblCmdOpen;
        private System.Windows.Forms.TextBox tBoxCmdOpen;
        private System.Windows.Forms.Label lblCmdClose;
        private System.Windows.Forms.TextBox tBoxCmdClose;
        private System.Windows.Forms.Label lblCmdFromPc;
        private System.Windows.Forms.TextBox tBoxCmdFromPc;
        private System.Windows.Forms.Label lblCmdFromVideo;
        private System.Windows.Forms.TextBox tBoxCmdFromVideo;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
    }
}
