namespace controll
{
    partial class FrmModifyConfig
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
            this.lblName = new System.Windows.Forms.Label();
            this.tBoxName = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.tBoxRemark = new System.Windows.Forms.TextBox();
            this.lblPrjType = new System.Windows.Forms.Label();
            this.tBoxPrjType = new System.Windows.Forms.TextBox();
            this.BtnPrjSelect = new System.Windows.Forms.Button();
            this.lblPoweroffDelay = new System.Windows.Forms.Label();
            this.numPoweroffDelay = new System.Windows.Forms.NumericUpDown();
            this.lblStatus = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPoweroffDelay)).BeginInit();
            this.components = new System.ComponentModel.Container();
            this.ConfigTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 13);
            this.lblName.TabIndex = 0;
            // 
            // tBoxName
            // 
            this.tBoxName.Location = new System.Drawing.Point(170, 16);
            this.tBoxName.Name = "tBoxName";
            this.tBoxName.Size = new System.Drawing.Size(270, 20);
            this.tBoxName.TabIndex = 1;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(16, 47);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(0, 13);
            this.lblRemark.TabIndex = 2;
            // 
            // tBoxRemark
            // 
            this.tBoxRemark.Location = new System.Drawing.Point(170, 44);
            this.tBoxRemark.Name = "tBoxRemark";
            this.tBoxRemark.Size = new System.Drawing.Size(270, 20);
            this.tBoxRemark.TabIndex = 3;
            // 
            // lblPrjType
            // 
            this.lblPrjType.AutoSize = true;
            this.lblPrjType.Location = new System.Drawing.Point(16, 75);
            this.lblPrjType.Name = "lblPrjType";
            this.lblPrjType.Size = new System.Drawing.Size(0, 13);
            this.lblPrjType.TabIndex = 4;
            // 
            // tBoxPrjType
            // 
            this.tBoxPrjType.Location = new System.Drawing.Point(170, 72);
            this.tBoxPrjType.ReadOnly = true;
            this.tBoxPrjType.Name = "tBoxPrjType";
            this.tBoxPrjType.Size = new System.Drawing.Size(170, 20);
            this.tBoxPrjType.TabIndex = 5;
            // 
            // BtnPrjSelect
            // 
            this.BtnPrjSelect.Location = new System.Drawing.Point(350, 72);
            this.BtnPrjSelect.Click += new System.EventHandler(this.BtnPrjSelect_Click);
            this.BtnPrjSelect.UseVisualStyleBackColor = true;
            this.BtnPrjSelect.Name = "BtnPrjSelect";
            this.BtnPrjSelect.Size = new System.Drawing.Size(90, 25);
            this.BtnPrjSelect.TabIndex = 6;
            // 
            // lblPoweroffDelay
            // 
            this.lblPoweroffDelay.AutoSize = true;
            this.lblPoweroffDelay.Location = new System.Drawing.Point(16, 108);
            this.lblPoweroffDelay.Name = "lblPoweroffDelay";
            this.lblPoweroffDelay.Size = new System.Drawing.Size(0, 13);
            this.lblPoweroffDelay.TabIndex = 7;
            // 
            // numPoweroffDelay
            // 
            this.numPoweroffDelay.Location = new System.Drawing.Point(170, 105);
            this.numPoweroffDelay.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPoweroffDelay.Name = "numPoweroffDelay";
            this.numPoweroffDelay.Size = new System.Drawing.Size(120, 20);
            this.numPoweroffDelay.TabIndex = 8;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(16, 133);
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(424, 20);
            this.lblStatus.TabIndex = 9;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(284, 171);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 25);
            this.BtnOK.TabIndex = 10;
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(369, 171);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // ConfigTimer
            // 
            this.ConfigTimer.Interval = 1000;
            this.ConfigTimer.Tick += new System.EventHandler(this.ConfigTimer_Tick);
            // 
            // FrmModifyConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 212);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.numPoweroffDelay);
            this.Controls.Add(this.lblPoweroffDelay);
            this.Controls.Add(this.BtnPrjSelect);
            this.Controls.Add(this.tBoxPrjType);
            this.Controls.Add(this.lblPrjType);
            this.Controls.Add(this.tBoxRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.tBoxName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmModifyConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numPoweroffDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tBoxName;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox tBoxRemark;
        private System.Windows.Forms.Label lblPrjType;
        private System.Windows.Forms.TextBox tBoxPrjType;
        private System.Windows.Forms.Button BtnPrjSelect;
        private System.Windows.Forms.Label lblPoweroffDelay;
        private System.Windows.Forms.NumericUpDown numPoweroffDelay;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Timer ConfigTimer;
    }
}
