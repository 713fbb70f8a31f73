namespace controll
{
    partial class FrmDeviceFw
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
            this.cBoxDevType = new System.Windows.Forms.ComboBox();
            this.LbDevType = new System.Windows.Forms.Label();
            this.pBoxStatus = new System.Windows.Forms.PictureBox();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.lBDevID = new System.Windows.Forms.Label();
            this.cBoxDevID = new System.Windows.Forms.ComboBox();
            this.BtnFile = new System.Windows.Forms.Button();
            this.cBoxCfg = new System.Windows.Forms.CheckBox();
            this.lBFile = new System.Windows.Forms.Label();
            this.tBoxFileName = new System.Windows.Forms.TextBox();
            this.BtnUpGradeAll = new System.Windows.Forms.Button();
            this.bTnDownLoad = new System.Windows.Forms.Button();
            this.gBoxCurrentDev = new System.Windows.Forms.GroupBox();
            this.LBDebug = new System.Windows.Forms.Label();
            this.LBIrdaCmd = new System.Windows.Forms.Label();
            this.cBoxIrdaCmd = new System.Windows.Forms.ComboBox();
            this.cBoxSystem = new System.Windows.Forms.CheckBox();
            this.BtnPowerOff = new System.Windows.Forms.Button();
            this.BtnPwrOn = new System.Windows.Forms.Button();
            this.BtnImport = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.BtnSend = new System.Windows.Forms.Button();
            this.BtnStudy = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.lBState = new System.Windows.Forms.Label();
            this.pBDownload = new System.Windows.Forms.ProgressBar();
            this.oPenFirmware = new System.Windows.Forms.OpenFileDialog();
            this.LbDevName = new System.Windows.Forms.Label();
            this.gBoxDev = new System.Windows.Forms.GroupBox();
            this.DeviceList = new System.Windows.Forms.ListView();
            this.Col1 = new System.Windows.Forms.ColumnHeader();
            this.Col = new System.Windows.Forms.ColumnHeader();
            this.Col2 = new System.Windows.Forms.ColumnHeader();
            this.LBCurrentDev = new System.Windows.Forms.Label();
            this.SaveCfgFile = new System.Windows.Forms.SaveFileDialog();
            this.OpenCfgFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxStatus)).BeginInit();
            this.gBoxCurrentDev.SuspendLayout();
            this.gBoxDev.SuspendLayout();
            this.SuspendLayout();
            // 
            // cBoxDevType
            // 
            this.cBoxDevType.Enabled = false;
            this.cBoxDevType.FormattingEnabled = true;
            this.cBoxDevType.Location = new System.Drawing.Point(148, 39);
            this.cBoxDevType.Name = "cBoxDevType";
            this.cBoxDevType.Size = new System.Drawing.Size(90, 21);
            this.cBoxDevType.TabIndex = 7;
            this.cBoxDevType.SelectedIndexChanged += new System.EventHandler(this.cBoxDevType_SelectedIndexChanged);
            // 
            // LbDevType
            // 
            this.LbDevType.Location = new System.Drawing.Point(12, 39);
            this.LbDevType.Name = "LbDevType";
            this.LbDevType.Size = new System.Drawing.Size(114, 18);
            this.LbDevType.TabIndex = 6;
            this.LbDevType.Text = "  设备类型";
            this.LbDevType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pBoxStatus
            // 
            this.pBoxStatus.BackgroundImage = global::controll.Properties.Resources.ball_red;
            this.pBoxStatus.ErrorImage = null;
            this.pBoxStatus.Location = new System.Drawing.Point(244, 39);
            this.pBoxStatus.Name = "pBoxStatus";
            this.pBoxStatus.Size = new System.Drawing.Size(24, 24);
            this.pBoxStatus.TabIndex = 3;
            this.pBoxStatus.TabStop = false;
            // 
            // BtnConnect
            // 
            this.BtnConnect.Enabled = false;
            this.BtnConnect.Location = new System.Drawing.Point(132, 112);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(106, 23);
            this.BtnConnect.TabIndex = 2;
            this.BtnConnect.Text = "手动连接";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // lBDevID
            // 
            this.lBDevID.Location = new System.Drawing.Point(15, 74);
            this.lBDevID.Name = "lBDevID";
            this.lBDevID.Size = new System.Drawing.Size(111, 18);
            this.lBDevID.TabIndex = 6;
            this.lBDevID.Text = "设备ID";
            this.lBDevID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cBoxDevID
            // 
            this.cBoxDevID.Enabled = false;
            this.cBoxDevID.FormattingEnabled = true;
            this.cBoxDevID.Location = new System.Drawing.Point(148, 71);
            this.cBoxDevID.Name = "cBoxDevID";
            this.cBoxDevID.Size = new System.Drawing.Size(90, 21);
            this.cBoxDevID.TabIndex = 7;
            // 
            // BtnFile
            // 
            this.BtnFile.Location = new System.Drawing.Point(406, 192);
            this.BtnFile.Name = "BtnFile";
            this.BtnFile.Size = new System.Drawing.Size(75, 23);
            this.BtnFile.TabIndex = 2;
            this.BtnFile.Text = "...";
            this.BtnFile.UseVisualStyleBackColor = true;
            this.BtnFile.Click += new System.EventHandler(this.BtnFile_Click);
            // 
            // cBoxCfg
            // 
            this.cBoxCfg.Enabled = false;
            this.cBoxCfg.Location = new System.Drawing.Point(12, 112);
            this.cBoxCfg.Name = "cBoxCfg";
            this.cBoxCfg.Size = new System.Drawing.Size(114, 21);
            this.cBoxCfg.TabIndex = 10;
            this.cBoxCfg.Text = "自动配置";
            this.cBoxCfg.UseVisualStyleBackColor = true;
            // 
            // lBFile
            // 
            this.lBFile.Location = new System.Drawing.Point(12, 195);
            this.lBFile.Name = "lBFile";
            this.lBFile.Size = new System.Drawing.Size(49, 16);
            this.lBFile.TabIndex = 9;
            this.lBFile.Text = "文件";
            this.lBFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tBoxFileName
            // 
            this.tBoxFileName.Location = new System.Drawing.Point(67, 194);
            this.tBoxFileName.Name = "tBoxFileName";
            this.tBoxFileName.ReadOnly = true;
            this.tBoxFileName.Size = new System.Drawing.Size(329, 20);
            this.tBoxFileName.TabIndex = 5;
            // 
            // BtnUpGradeAll
            // 
            this.BtnUpGradeAll.Location = new System.Drawing.Point(406, 108);
            this.BtnUpGradeAll.Name = "BtnUpGradeAll";
            this.BtnUpGradeAll.Size = new System.Drawing.Size(75, 76);
            this.BtnUpGradeAll.TabIndex = 18;
            this.BtnUpGradeAll.Text = "一键升级";
            this.BtnUpGradeAll.UseVisualStyleBackColor = true;
            this.BtnUpGradeAll.Click += new System.EventHandler(this.BtnUpGradeAll_Click);
            // 
            // bTnDownLoad
            // 
            this.bTnDownLoad.Enabled = false;
            this.bTnDownLoad.Location = new System.Drawing.Point(132, 152);
            this.bTnDownLoad.Name = "bTnDownLoad";
            this.bTnDownLoad.Size = new System.Drawing.Size(106, 23);
            this.bTnDownLoad.TabIndex = 2;
            this.bTnDownLoad.Text = "手动升级";
            this.bTnDownLoad.UseVisualStyleBackColor = true;
            this.bTnDownLoad.Click += new System.EventHandler(this.bTnDownLoad_Click);
            // 
            // gBoxCurrentDev
            // 
            this.gBoxCurrentDev.Controls.Add(this.LBDebug);
            this.gBoxCurrentDev.Controls.Add(this.LBIrdaCmd);
            this.gBoxCurrentDev.Controls.Add(this.cBoxIrdaCmd);
            this.gBoxCurrentDev.Controls.Add(this.cBoxSystem);
            this.gBoxCurrentDev.Controls.Add(this.BtnPowerOff);
            this.gBoxCurrentDev.Controls.Add(this.BtnPwrOn);
            this.gBoxCurrentDev.Controls.Add(this.BtnImport);
            this.gBoxCurrentDev.Controls.Add(this.BtnExport);
            this.gBoxCurrentDev.Controls.Add(this.BtnSend);
            this.gBoxCurrentDev.Controls.Add(this.BtnStudy);
            this.gBoxCurrentDev.Controls.Add(this.label17);
            this.gBoxCurrentDev.Controls.Add(this.cBoxDevType);
            this.gBoxCurrentDev.Controls.Add(this.bTnDownLoad);
            this.gBoxCurrentDev.Controls.Add(this.pBoxStatus);
            this.gBoxCurrentDev.Controls.Add(this.BtnConnect);
            this.gBoxCurrentDev.Controls.Add(this.LbDevType);
            this.gBoxCurrentDev.Controls.Add(this.cBoxCfg);
            this.gBoxCurrentDev.Controls.Add(this.lBDevID);
            this.gBoxCurrentDev.Controls.Add(this.cBoxDevID);
            this.gBoxCurrentDev.Location = new System.Drawing.Point(15, 255);
            this.gBoxCurrentDev.Name = "gBoxCurrentDev";
            this.gBoxCurrentDev.Size = new System.Drawing.Size(498, 193);
            this.gBoxCurrentDev.TabIndex = 13;
            this.gBoxCurrentDev.TabStop = false;
            this.gBoxCurrentDev.Text = "当前设备";
            // 
            // LBDebug
            // 
            this.LBDebug.Location = new System.Drawing.Point(347, 16);
            this.LBDebug.Name = "LBDebug";
            this.LBDebug.Size = new System.Drawing.Size(91, 18);
            this.LBDebug.TabIndex = 27;
            this.LBDebug.Text = "空调控制器测试";
            // 
            // LBIrdaCmd
            // 
            this.LBIrdaCmd.Location = new System.Drawing.Point(307, 42);
            this.LBIrdaCmd.Name = "LBIrdaCmd";
            this.LBIrdaCmd.Size = new System.Drawing.Size(72, 18);
            this.LBIrdaCmd.TabIndex = 18;
            this.LBIrdaCmd.Text = "红外指令";
            this.LBIrdaCmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cBoxIrdaCmd
            // 
            this.cBoxIrdaCmd.Enabled = false;
            this.cBoxIrdaCmd.FormattingEnabled = true;
            this.cBoxIrdaCmd.Location = new System.Drawing.Point(385, 42);
            this.cBoxIrdaCmd.Name = "cBoxIrdaCmd";
            this.cBoxIrdaCmd.Size = new System.Drawing.Size(96, 21);
            this.cBoxIrdaCmd.TabIndex = 26;
            // 
            // cBoxSystem
            // 
            this.cBoxSystem.Enabled = false;
            this.cBoxSystem.Location = new System.Drawing.Point(12, 152);
            this.cBoxSystem.Name = "cBoxSystem";
            this.cBoxSystem.Size = new System.Drawing.Size(114, 21);
            this.cBoxSystem.TabIndex = 25;
            this.cBoxSystem.Text = "升级系统";
            this.cBoxSystem.UseVisualStyleBackColor = true;
            // 
            // BtnPowerOff
            // 
            this.BtnPowerOff.Enabled = false;
            this.BtnPowerOff.Location = new System.Drawing.Point(406, 152);
            this.BtnPowerOff.Name = "BtnPowerOff";
            this.BtnPowerOff.Size = new System.Drawing.Size(75, 23);
            this.BtnPowerOff.TabIndex = 24;
            this.BtnPowerOff.Text = "电源关";
            this.BtnPowerOff.UseVisualStyleBackColor = true;
            this.BtnPowerOff.Click += new System.EventHandler(this.BtnPowerOff_Click);
            // 
            // BtnPwrOn
            // 
            this.BtnPwrOn.Enabled = false;
            this.BtnPwrOn.Location = new System.Drawing.Point(292, 152);
            this.BtnPwrOn.Name = "BtnPwrOn";
            this.BtnPwrOn.Size = new System.Drawing.Size(75, 23);
            this.BtnPwrOn.TabIndex = 23;
            this.BtnPwrOn.Text = "电源开";
            this.BtnPwrOn.UseVisualStyleBackColor = true;
            this.BtnPwrOn.Click += new System.EventHandler(this.BtnPwrOn_Click);
            // 
            // BtnImport
            // 
            this.BtnImport.Enabled = false;
            this.BtnImport.Location = new System.Drawing.Point(406, 112);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(75, 23);
            this.BtnImport.TabIndex = 17;
            this.BtnImport.Text = "红外码导入";
            this.BtnImport.UseVisualStyleBackColor = true;
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Location = new System.Drawing.Point(292, 112);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(75, 23);
            this.BtnExport.TabIndex = 16;
            this.BtnExport.Text = "红外码导出";
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // BtnSend
            // 
            this.BtnSend.Enabled = false;
            this.BtnSend.Location = new System.Drawing.Point(406, 71);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(75, 23);
            this.BtnSend.TabIndex = 15;
            this.BtnSend.Text = "红外发送";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // BtnStudy
            // 
            this.BtnStudy.Enabled = false;
            this.BtnStudy.Location = new System.Drawing.Point(292, 71);
            this.BtnStudy.Name = "BtnStudy";
            this.BtnStudy.Size = new System.Drawing.Size(75, 23);
            this.BtnStudy.TabIndex = 14;
            this.BtnStudy.Text = "红外学习";
            this.BtnStudy.UseVisualStyleBackColor = true;
            this.BtnStudy.Click += new System.EventHandler(this.BtnStudy_Click);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Location = new System.Drawing.Point(274, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(3, 160);
            this.label17.TabIndex = 11;
            // 
            // lBState
            // 
            this.lBState.Location = new System.Drawing.Point(104, 454);
            this.lBState.Name = "lBState";
            this.lBState.Size = new System.Drawing.Size(89, 18);
            this.lBState.TabIndex = 14;
            this.lBState.Text = "未连接";
            this.lBState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pBDownload
            // 
            this.pBDownload.Location = new System.Drawing.Point(199, 454);
            this.pBDownload.Name = "pBDownload";
            this.pBDownload.Size = new System.Drawing.Size(314, 15);
            this.pBDownload.Step = 0;
            this.pBDownload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pBDownload.TabIndex = 15;
            // 
            // oPenFirmware
            // 
            this.oPenFirmware.Filter = "(Bin file)*.bin | *.bin";
            // 
            // LbDevName
            // 
            this.LbDevName.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbDevName.Location = new System.Drawing.Point(0, 0);
            this.LbDevName.Name = "LbDevName";
            this.LbDevName.Size = new System.Drawing.Size(525, 13);
            this.LbDevName.TabIndex = 0;
            this.LbDevName.Text = "    ";
            this.LbDevName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gBoxDev
            // 
            this.gBoxDev.Controls.Add(this.DeviceList);
            this.gBoxDev.Controls.Add(this.tBoxFileName);
            this.gBoxDev.Controls.Add(this.lBFile);
            this.gBoxDev.Controls.Add(this.BtnFile);
            this.gBoxDev.Controls.Add(this.BtnUpGradeAll);
            this.gBoxDev.Location = new System.Drawing.Point(15, 26);
            this.gBoxDev.Name = "gBoxDev";
            this.gBoxDev.Size = new System.Drawing.Size(498, 223);
            this.gBoxDev.TabIndex = 16;
            this.gBoxDev.TabStop = false;
            this.gBoxDev.Text = "设备列表";
            // 
            // DeviceList
            // 
            this.DeviceList.AutoArrange = false;
            this.DeviceList.BackColor = System.Drawing.SystemColors.Window;
            this.DeviceList.CheckBoxes = true;
            this.DeviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Col1,
            this.Col,
            this.Col2});
            this.DeviceList.GridLines = true;
            this.DeviceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.DeviceList.HideSelection = false;
            this.DeviceList.Location = new System.Drawing.Point(12, 20);
            this.DeviceList.Name = "DeviceList";
            this.DeviceList.Scrollable = false;
            this.DeviceList.Size = new System.Drawing.Size(384, 164);
            this.DeviceList.TabIndex = 19;
            this.DeviceList.UseCompatibleStateImageBehavior = false;
            this.DeviceList.View = System.Windows.Forms.View.Details;
            // 
            // Col1
            // 
            this.Col1.Text = "设备名称";
            this.Col1.Width = 180;
            // 
            // Col
            // 
            this.Col.Text = "当前版本";
            this.Col.Width = 100;
            // 
            // Col2
            // 
            this.Col2.Text = "可升级版本";
            this.Col2.Width = 100;
            // 
            // LBCurrentDev
            // 
            this.LBCurrentDev.Location = new System.Drawing.Point(12, 457);
            this.LBCurrentDev.Name = "LBCurrentDev";
            this.LBCurrentDev.Size = new System.Drawing.Size(86, 18);
            this.LBCurrentDev.TabIndex = 17;
            // 
            // FrmDeviceFw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(525, 477);
            this.Controls.Add(this.LBCurrentDev);
            this.Controls.Add(this.gBoxDev);
            this.Controls.Add(this.LbDevName);
            this.Controls.Add(this.pBDownload);
            this.Controls.Add(this.lBState);
            this.Controls.Add(this.gBoxCurrentDev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmDeviceFw";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "固件升级";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDeviceFw_FormClosed);
            this.Load += new System.EventHandler(this.FrmDeviceFw_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxStatus)).EndInit();
            this.gBoxCurrentDev.ResumeLayout(false);
            this.gBoxDev.ResumeLayout(false);
            this.gBoxDev.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cBoxDevType;
        private System.Windows.Forms.Label LbDevType;
        private System.Windows.Forms.PictureBox pBoxStatus;
        private System.Windows.Forms.Button BtnConnect;
        private System.Windows.Forms.Label lBDevID;
        private System.Windows.Forms.ComboBox cBoxDevID;
        private System.Windows.Forms.Button BtnFile;
        private System.Windows.Forms.CheckBox cBoxCfg;
        private System.Windows.Forms.Label lBFile;
        private System.Windows.Forms.Button bTnDownLoad;
        private System.Windows.Forms.TextBox tBoxFileName;
        private System.Windows.Forms.GroupBox gBoxCurrentDev;
        private System.Windows.Forms.Label lBState;
        private System.Windows.Forms.ProgressBar pBDownload;
        private System.Windows.Forms.OpenFileDialog oPenFirmware;
        private System.Windows.Forms.Label LbDevName;
        private System.Windows.Forms.GroupBox gBoxDev;
        private System.Windows.Forms.Button BtnUpGradeAll;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button BtnStudy;
        private System.Windows.Forms.Button BtnImport;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.Button BtnPowerOff;
        private System.Windows.Forms.Button BtnPwrOn;
        private System.Windows.Forms.CheckBox cBoxSystem;
        private System.Windows.Forms.ListView DeviceList;
        private System.Windows.Forms.ColumnHeader Col1;
        private System.Windows.Forms.ColumnHeader Col;
        private System.Windows.Forms.Label LBCurrentDev;
        private System.Windows.Forms.SaveFileDialog SaveCfgFile;
        private System.Windows.Forms.OpenFileDialog OpenCfgFile;
        private System.Windows.Forms.ColumnHeader Col2;
        private System.Windows.Forms.ComboBox cBoxIrdaCmd;
        private System.Windows.Forms.Label LBDebug;
        private System.Windows.Forms.Label LBIrdaCmd;
    }
}
