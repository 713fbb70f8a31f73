using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using controll.Source.FrmMain;

namespace controll
{
    partial class FrmMain
    {
        private IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.MaintoolStrip = new System.Windows.Forms.ToolStripContainer();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.Navigator = new MainNavigator();
            this.ToolStripDevCtrl = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnConfig = new System.Windows.Forms.ToolStripButton();
            this.BtnSetIP = new System.Windows.Forms.ToolStripButton();
            this.BtnDevDelete = new System.Windows.Forms.ToolStripButton();
			this.BtnRefreshView = new System.Windows.Forms.ToolStripButton();
            this.toolStripBrdCtrl = new System.Windows.Forms.ToolStrip();
            this.BtnNewMode = new System.Windows.Forms.ToolStripButton();
            this.BtnModifyMode = new System.Windows.Forms.ToolStripButton();
            this.BtnModeDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnNewTask = new System.Windows.Forms.ToolStripButton();
            this.BtnModifyTask = new System.Windows.Forms.ToolStripButton();
            this.BtnDelTask = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSchedule = new System.Windows.Forms.ToolStripButton();
            this.BtnPlayConfig = new System.Windows.Forms.ToolStripButton();
			this.BtnChangeSche = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnPlay = new System.Windows.Forms.ToolStripButton();
            this.BtnStop = new System.Windows.Forms.ToolStripButton();
            this.BtnPause = new System.Windows.Forms.ToolStripButton();
			this.BtnRefreshBrdView = new System.Windows.Forms.ToolStripButton();
            this.toolStripMediaCtrl = new System.Windows.Forms.ToolStrip();
            this.toolStripNewfolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnMewFiles = new System.Windows.Forms.ToolStripButton();
            this.BtnModify = new System.Windows.Forms.ToolStripButton();
            this.BtnDelete = new System.Windows.Forms.ToolStripButton();
			this.BtnRefreshMediaView = new System.Windows.Forms.ToolStripButton();
            this.panel_menuStrip = new System.Windows.Forms.Panel();
            this.lblUser = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBrd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMedia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TStripMenuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSetIpAddr = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevPowerOn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.TStripMenuItem_prj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_Net = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClearLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUser = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPwrSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemChPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBrdView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNewMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModeDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMode = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemNewTask = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyTask = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelTask = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEditSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPlayConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSche = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemChangeSche = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPause = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMediaView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRenameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileModify = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.TStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.TStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevLogStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemChangePasswd = new System.Windows.Forms.ToolStripMenuItem();           
            this.MenuItemDevAuthorize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSysAuthorize = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			this.DeamonTimer = new System.Windows.Forms.Timer(this.components);
            this.MaintoolStrip.ContentPanel.SuspendLayout();
            this.MaintoolStrip.TopToolStripPanel.SuspendLayout();
            this.MaintoolStrip.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.ToolStripDevCtrl.SuspendLayout();
            this.toolStripBrdCtrl.SuspendLayout();
            this.toolStripMediaCtrl.SuspendLayout();
            this.panel_menuStrip.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.CallStatus = new CallAlert();
            this.MenuItemUserLog = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemTimeTableEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // MaintoolStrip
            // 
			this.MaintoolStrip.BottomToolStripPanelVisible = false;
			this.MaintoolStrip.ContentPanel.Controls.Add(this.splitMain);
			this.MaintoolStrip.ContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MaintoolStrip.ContentPanel.Size = new Size(941, 575);
            this.MaintoolStrip.Dock = DockStyle.Fill;
            this.MaintoolStrip.LeftToolStripPanelVisible = false;
            this.MaintoolStrip.Location = new Point(0, 29);
            this.MaintoolStrip.Name = "MaintoolStrip";
            this.MaintoolStrip.RightToolStripPanelVisible = false;
            this.MaintoolStrip.Size = new Size(941, 600);
            this.MaintoolStrip.TabIndex = 60;
            this.MaintoolStrip.Text = "toolStripContainer1";
            // 
            // MaintoolStrip.TopToolStripPanel
            // 
            this.MaintoolStrip.TopToolStripPanel.BackColor = Color.FromArgb(220, 231, 249);
            this.MaintoolStrip.TopToolStripPanel.Controls.Add(this.ToolStripDevCtrl);
            this.MaintoolStrip.TopToolStripPanel.Controls.Add(this.toolStripMediaCtrl);
            this.MaintoolStrip.TopToolStripPanel.Controls.Add(this.toolStripBrdCtrl);
            // 
            // splitMain
            // 
            this.splitMain.BackColor = Color.FromArgb(220, 231, 249);
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.FixedPanel = FixedPanel.Panel1;
            this.splitMain.Location = new Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.Navigator);
            this.splitMain.Size = new Size(941, 575);
            this.splitMain.SplitterDistance = 187;
            this.splitMain.SplitterWidth = 3;
            this.splitMain.TabIndex = 59;
            // 
            // Navigator
            // 
            this.Navigator.Dock = DockStyle.Fill;
            this.Navigator.Location = new Point(0, 0);
            this.Navigator.Name = "Navigator";
            this.Navigator.Size = new Size(187, 575);
            this.Navigator.TabIndex = 0;
            this.Navigator.SelectedItemChanged += new System.EventHandler(this.Navigator_SelectedItemChanged);
            // 
            // ToolStripDevCtrl
            // 
            this.ToolStripDevCtrl.Dock = DockStyle.None;
            this.ToolStripDevCtrl.Items.AddRange(new ToolStripItem[] {
            this.toolStripSeparator1,
            this.BtnConfig,
            this.BtnSetIP,
            this.BtnDevDelete,
			this.BtnRefreshView});
            this.ToolStripDevCtrl.Location = new Point(0, 0);
            this.ToolStripDevCtrl.Name = "ToolStripDevCtrl";
			this.ToolStripDevCtrl.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ToolStripDevCtrl.Size = new Size(941, 25);
            this.ToolStripDevCtrl.Stretch = true;
            this.ToolStripDevCtrl.TabIndex = 1;
            this.ToolStripDevCtrl.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // BtnConfig
            // 
            this.BtnConfig.Enabled = false;
            this.BtnConfig.Image = ((System.Drawing.Image)(resources.GetObject("BtnConfig.Image")));
            this.BtnConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnConfig.Name = "BtnConfig";
            this.BtnConfig.Size = new System.Drawing.Size(76, 22);
            this.BtnConfig.Text = "修改配置";
            this.BtnConfig.ToolTipText = "修改中控配置";
            this.BtnConfig.Visible = false;
            this.BtnConfig.Click += new System.EventHandler(this.MenuItemDevConfig_Click);
            // 
            // BtnSetIP
            // 
            this.BtnSetIP.Enabled = false;
            this.BtnSetIP.Image = ((System.Drawing.Image)(resources.GetObject("BtnSetIP.Image")));
            this.BtnSetIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSetIP.Name = "BtnSetIP";
            this.BtnSetIP.Size = new System.Drawing.Size(87, 22);
            this.BtnSetIP.Text = "设置IP地址";
            this.BtnSetIP.ToolTipText = "设置IP地址";
            this.BtnSetIP.Visible = false;
            this.BtnSetIP.Click += new System.EventHandler(this.MenuItemSetIpAddr_Click);
            // 
            // BtnDevDelete
            // 
            this.BtnDevDelete.Enabled = false;
            this.BtnDevDelete.Image = ((System.Drawing.Image)(resources.GetObject("BtnDevDelete.Image")));
            this.BtnDevDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnDevDelete.Name = "BtnDevDelete";
            this.BtnDevDelete.Size = new System.Drawing.Size(52, 22);
            this.BtnDevDelete.Text = "删除";
            this.BtnDevDelete.Click += new System.EventHandler(this.BtnDevDelete_Click);
            // 
            // BtnRefreshView
            // 
            this.BtnRefreshView.Image = ((System.Drawing.Image)(resources.GetObject("BtnRefreshView.Image")));
            this.BtnRefreshView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRefreshView.Name = "BtnRefreshView";
            this.BtnRefreshView.Size = new System.Drawing.Size(52, 22);
            this.BtnRefreshView.Text = "刷新";
            this.BtnRefreshView.Click += new System.EventHandler(this.MenuItemRefreshGroupList_Click);
            // 
            // toolStripBrdCtrl
            // 
            this.toolStripBrdCtrl.Dock = DockStyle.None;
            this.toolStripBrdCtrl.Items.AddRange(new ToolStripItem[] {
            this.BtnNewMode,
            this.BtnModifyMode,
            this.BtnModeDelete,
            this.toolStripSeparator3,
            this.BtnNewTask,
            this.BtnModifyTask,
            this.BtnDelTask,
            this.BtnEditSchedule,
			this.BtnPlayConfig,
			this.BtnChangeSche,
            this.toolStripSeparator4,
            this.BtnPlay,
            this.BtnStop,
            this.BtnPause,
			this.BtnRefreshBrdView});
            this.toolStripBrdCtrl.Location = new Point(0, 25);
            this.toolStripBrdCtrl.Name = "toolStripBrdCtrl";
            this.toolStripBrdCtrl.Size = new Size(928, 25);
            this.toolStripBrdCtrl.Stretch = true;
            this.toolStripBrdCtrl.TabIndex = 2;
            this.toolStripBrdCtrl.Visible = false;
            // 
            // BtnNewMode
            // 
            this.BtnNewMode.Image = ((System.Drawing.Image)(resources.GetObject("BtnNewMode.Image")));
            this.BtnNewMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNewMode.Name = "BtnNewMode";
            this.BtnNewMode.Size = new System.Drawing.Size(76, 22);
            this.BtnNewMode.Text = "新建模式";
            this.BtnNewMode.Click += new System.EventHandler(this.BtnNewMode_Click);
            // 
            // BtnModifyMode
            // 
            this.BtnModifyMode.Image = ((System.Drawing.Image)(resources.GetObject("BtnModifyMode.Image")));
            this.BtnModifyMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnModifyMode.Name = "BtnModifyMode";
            this.BtnModifyMode.Size = new System.Drawing.Size(76, 22);
            this.BtnModifyMode.Text = "修改模式";
            this.BtnModifyMode.Click += new System.EventHandler(this.BtnModifyMode_Click);
            // 
            // BtnModeDelete
            // 
            this.BtnModeDelete.Image = ((System.Drawing.Image)(resources.GetObject("BtnModeDelete.Image")));
            this.BtnModeDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnModeDelete.Name = "BtnModeDelete";
            this.BtnModeDelete.Size = new System.Drawing.Size(76, 22);
            this.BtnModeDelete.Text = "删除模式";
            this.BtnModeDelete.Click += new System.EventHandler(this.BtnModeDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnNewTask
            // 
            this.BtnNewTask.Image = ((System.Drawing.Image)(resources.GetObject("BtnNewTask.Image")));
            this.BtnNewTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNewTask.Name = "BtnNewTask";
            this.BtnNewTask.Size = new System.Drawing.Size(76, 22);
            this.BtnNewTask.Text = "新建任务";
            this.BtnNewTask.Click += new System.EventHandler(this.BtnNewTask_Click);
            // 
            // BtnModifyTask
            // 
            this.BtnModifyTask.Image = ((System.Drawing.Image)(resources.GetObject("BtnModifyTask.Image")));
            this.BtnModifyTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnModifyTask.Name = "BtnModifyTask";
            this.BtnModifyTask.Size = new System.Drawing.Size(76, 22);
            this.BtnModifyTask.Text = "修改任务";
            this.BtnModifyTask.Click += new System.EventHandler(this.BtnModifyTask_Click);
            // 
            // BtnDelTask
            // 
            this.BtnDelTask.Image = ((System.Drawing.Image)(resources.GetObject("BtnDelTask.Image")));
            this.BtnDelTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnDelTask.Name = "BtnDelTask";
            this.BtnDelTask.Size = new System.Drawing.Size(76, 22);
            this.BtnDelTask.Text = "删除任务";
            this.BtnDelTask.Click += new System.EventHandler(this.BtnDelTask_Click);
            // 
            // BtnEditSchedule
            // 
            this.BtnEditSchedule.Image = ((System.Drawing.Image)(resources.GetObject("BtnEditSchedule.Image")));
            this.BtnEditSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSchedule.Name = "BtnEditSchedule";
            this.BtnEditSchedule.Size = new System.Drawing.Size(88, 22);
            this.BtnEditSchedule.Text = "编辑时间表";
            this.BtnEditSchedule.Click += new System.EventHandler(this.BtnEditSchedule_Click);
            // 
            // BtnPlayConfig
            // 
            this.BtnPlayConfig.Image = ((System.Drawing.Image)(resources.GetObject("BtnPlayConfig.Image")));
            this.BtnPlayConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPlayConfig.Name = "BtnPlayConfig";
            this.BtnPlayConfig.Size = new System.Drawing.Size(76, 22);
            this.BtnPlayConfig.Text = "修改配置";
            this.BtnPlayConfig.Visible = false;
            this.BtnPlayConfig.Click += new System.EventHandler(this.BtnPlayConfig_Click);
			// 
			// BtnChangeSche
			// 
			this.BtnChangeSche.Image = ((System.Drawing.Image)(resources.GetObject("BtnChangeSche.Image")));
			this.BtnChangeSche.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnChangeSche.Name = "BtnChangeSche";
			this.BtnChangeSche.Size = new System.Drawing.Size(76, 22);
			this.BtnChangeSche.Text = "调课设置";
			this.BtnChangeSche.Visible = false;
			this.BtnChangeSche.Click += new System.EventHandler(this.BtnChangeSche_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnPlay
            // 
            this.BtnPlay.Image = ((System.Drawing.Image)(resources.GetObject("BtnPlay.Image")));
            this.BtnPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPlay.Name = "BtnPlay";
            this.BtnPlay.Size = new System.Drawing.Size(52, 22);
            this.BtnPlay.Text = "播放";
            this.BtnPlay.Click += new System.EventHandler(this.BtnPlay_Click);
            // 
            // BtnStop
            // 
            this.BtnStop.Image = ((System.Drawing.Image)(resources.GetObject("BtnStop.Image")));
            this.BtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(52, 22);
            this.BtnStop.Text = "停止";
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // BtnPause
            // 
            this.BtnPause.Image = ((System.Drawing.Image)(resources.GetObject("BtnPause.Image")));
            this.BtnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPause.Name = "BtnPause";
            this.BtnPause.Size = new System.Drawing.Size(52, 22);
            this.BtnPause.Text = "暂停";
            this.BtnPause.Click += new System.EventHandler(this.BtnPause_Click);
			// 
			// BtnRefreshBrdView
			// 
			this.BtnRefreshBrdView.Image = ((System.Drawing.Image)(resources.GetObject("BtnRefreshBrdView.Image")));
			this.BtnRefreshBrdView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnRefreshBrdView.Name = "BtnRefreshBrdView";
			this.BtnRefreshBrdView.Size = new System.Drawing.Size(52, 22);
			this.BtnRefreshBrdView.Text = "刷新";
			this.BtnRefreshBrdView.Click += new System.EventHandler(this.MenuItemRefreshMode_Click);
            // 
            // toolStripMediaCtrl
            // 
            this.toolStripMediaCtrl.Dock = DockStyle.None;
            this.toolStripMediaCtrl.Items.AddRange(new ToolStripItem[] {
            this.toolStripNewfolder,
            this.toolStripRename,
            this.toolStripDelete,
            this.toolStripSeparator5,
            this.BtnMewFiles,
            this.BtnModify,
			this.BtnDelete,
			this.BtnRefreshMediaView});
            this.toolStripMediaCtrl.Location = new Point(0, 25);
            this.toolStripMediaCtrl.Name = "toolStripMediaCtrl";
            this.toolStripMediaCtrl.Size = new Size(490, 25);
            this.toolStripMediaCtrl.Stretch = true;
            this.toolStripMediaCtrl.TabIndex = 3;
            this.toolStripMediaCtrl.Visible = false;
            // 
            // toolStripNewfolder
            // 
            this.toolStripNewfolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNewfolder.Image")));
            this.toolStripNewfolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewfolder.Name = "toolStripNewfolder";
            this.toolStripNewfolder.Size = new System.Drawing.Size(88, 22);
            this.toolStripNewfolder.Text = "新建文件夹";
            this.toolStripNewfolder.Click += new System.EventHandler(this.toolStripNewfolder_Click);
            // 
            // toolStripRename
            // 
            this.toolStripRename.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRename.Image")));
            this.toolStripRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRename.Name = "toolStripRename";
            this.toolStripRename.Size = new System.Drawing.Size(64, 22);
            this.toolStripRename.Text = "重命名";
            this.toolStripRename.Visible = false;
            this.toolStripRename.Click += new System.EventHandler(this.toolStripRename_Click);
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
            this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.Size = new System.Drawing.Size(88, 22);
            this.toolStripDelete.Text = "删除文件夹";
            this.toolStripDelete.Visible = false;
            this.toolStripDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnMewFiles
            // 
            this.BtnMewFiles.Image = ((System.Drawing.Image)(resources.GetObject("BtnMewFiles.Image")));
            this.BtnMewFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnMewFiles.Name = "BtnMewFiles";
            this.BtnMewFiles.Size = new System.Drawing.Size(76, 22);
            this.BtnMewFiles.Text = "导入文件";
            this.BtnMewFiles.Click += new System.EventHandler(this.BtnMewFiles_Click);
            // 
            // BtnModify
            // 
            this.BtnModify.Image = ((System.Drawing.Image)(resources.GetObject("BtnModify.Image")));
            this.BtnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new System.Drawing.Size(52, 22);
            this.BtnModify.Text = "修改";
            this.BtnModify.Click += new System.EventHandler(this.BtnModify_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("BtnDelete.Image")));
            this.BtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(52, 22);
            this.BtnDelete.Text = "删除";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			//
			// BtnRefreshMediaView
			//
			this.BtnRefreshMediaView.Image = ((System.Drawing.Image)(resources.GetObject("BtnRefreshMediaView.Image")));
			this.BtnRefreshMediaView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnRefreshMediaView.Name = "BtnRefreshMediaView";
			this.BtnRefreshMediaView.Size = new System.Drawing.Size(52, 22);
			this.BtnRefreshMediaView.Text = "刷新";
			this.BtnRefreshMediaView.Click += new System.EventHandler(this.MenuItemRefreshFolder_Click);
            // 
            // panel_menuStrip
            // 
            this.panel_menuStrip.BackColor = Color.FromArgb(220, 231, 249);
            this.panel_menuStrip.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_menuStrip.Controls.Add(this.lblUser);
            this.panel_menuStrip.Controls.Add(this.lbl_Time);
            this.panel_menuStrip.Controls.Add(this.menuMain);
            this.panel_menuStrip.Dock = DockStyle.Top;
            this.panel_menuStrip.Location = new Point(0, 0);
            this.panel_menuStrip.Name = "panel_menuStrip";
            this.panel_menuStrip.Size = new Size(941, 29);
            this.panel_menuStrip.TabIndex = 37;
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblUser.ImeMode = ImeMode.NoControl;
            this.lblUser.Location = new Point(598, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblUser.Size = new Size(130, 29);
            this.lblUser.TabIndex = 6;
            this.lblUser.Text = "User:UserName";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Time
            // 
            this.lbl_Time.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Time.ImeMode = ImeMode.NoControl;
            this.lbl_Time.Location = new Point(728, 0);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Time.Size = new Size(213, 29);
            this.lbl_Time.TabIndex = 5;
            this.lbl_Time.Text = "当前时间";
            this.lbl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // menuMain
            // 
            this.menuMain.BackColor = Color.Transparent;
            this.menuMain.Dock = DockStyle.None;
            this.menuMain.Items.AddRange(new ToolStripItem[] {
            this.MenuItemView,
            this.MenuItemDevView,
            this.ToolStripMenuItemSystem,
            this.MenuItemBrdView,
            this.MenuItemMediaView,
            this.TStripMenuItem_help});
            this.menuMain.Location = new Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new Size(448, 25);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            // 
            // MenuItemView
            // 
            this.MenuItemView.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemDevice,
            this.MenuItemBrd,
            this.MenuItemMedia,
            this.toolStripSeparator2,
            this.TStripMenuItem_exit});
            this.MenuItemView.Name = "MenuItemView";
            this.MenuItemView.Size = new Size(44, 21);
            this.MenuItemView.Text = "视图";
            // 
            // MenuItemDevice
            // 
            this.MenuItemDevice.Name = "MenuItemDevice";
            this.MenuItemDevice.Size = new Size(124, 22);
            this.MenuItemDevice.Text = "设备管理";
            this.MenuItemDevice.Click += new System.EventHandler(this.MenuItemDevice_Click);
            // 
            // MenuItemBrd
            // 
            this.MenuItemBrd.Name = "MenuItemBrd";
            this.MenuItemBrd.Size = new Size(124, 22);
            this.MenuItemBrd.Text = "广播设置";
            this.MenuItemBrd.Click += new System.EventHandler(this.MenuItemBrd_Click);
            // 
            // MenuItemMedia
            // 
            this.MenuItemMedia.Name = "MenuItemMedia";
            this.MenuItemMedia.Size = new System.Drawing.Size(124, 22);
            this.MenuItemMedia.Text = "媒体库";
            this.MenuItemMedia.Click += new System.EventHandler(this.MenuItemMedia_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(121, 6);
            // 
            // TStripMenuItem_exit
            // 
            this.TStripMenuItem_exit.Name = "TStripMenuItem_exit";
            this.TStripMenuItem_exit.Size = new Size(124, 22);
            this.TStripMenuItem_exit.Text = "退出";
            this.TStripMenuItem_exit.Click += new System.EventHandler(this.TStripMenuItem_exit_Click);
            // 
            // MenuItemDevView
            // 
            this.MenuItemDevView.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemDevConfig,
            this.MenuItemSetIpAddr,
			this.MenuItemDevPowerOn,
            this.MenuItemDevEnable,
            this.MenuItemDevDisable,
            this.MenuItemDevDelete});
            this.MenuItemDevView.Name = "MenuItemDevView";
            this.MenuItemDevView.Size = new System.Drawing.Size(68, 21);
            this.MenuItemDevView.Text = "设备管理";
            // 
            // MenuItemDevConfig
            // 
            this.MenuItemDevConfig.Enabled = false;
            this.MenuItemDevConfig.Name = "MenuItemDevConfig";
            this.MenuItemDevConfig.Size = new System.Drawing.Size(152, 22);
            this.MenuItemDevConfig.Text = "修改配置";
            this.MenuItemDevConfig.Visible = false;
            this.MenuItemDevConfig.Click += new System.EventHandler(this.MenuItemDevConfig_Click);
            // 
            // MenuItemSetIpAddr
            // 
            this.MenuItemSetIpAddr.Enabled = false;
            this.MenuItemSetIpAddr.Name = "MenuItemSetIpAddr";
            this.MenuItemSetIpAddr.Size = new System.Drawing.Size(152, 22);
            this.MenuItemSetIpAddr.Text = "设置IP地址";
            this.MenuItemSetIpAddr.Visible = false;
            this.MenuItemSetIpAddr.Click += new System.EventHandler(this.MenuItemSetIpAddr_Click);
            // 
            // MenuItemDevEnable
            // 
            this.MenuItemDevEnable.Enabled = false;
            this.MenuItemDevEnable.Name = "MenuItemDevEnable";
            this.MenuItemDevEnable.Size = new System.Drawing.Size(152, 22);
            this.MenuItemDevEnable.Text = "关机";
            this.MenuItemDevEnable.Click += new System.EventHandler(this.MenuItemDevEnable_Click);
            // 
            // MenuItemDevDisable
            // 
            this.MenuItemDevDisable.Enabled = false;
            this.MenuItemDevDisable.Name = "MenuItemDevDisable";
            this.MenuItemDevDisable.Size = new System.Drawing.Size(152, 22);
            this.MenuItemDevDisable.Text = "禁用";
			this.MenuItemDevDisable.Click += new System.EventHandler(this.MenuItemDevDisable_Click);
            // 
            // MenuItemDevDelete
            // 
            this.MenuItemDevDelete.Enabled = false;
            this.MenuItemDevDelete.Name = "MenuItemDevDelete";
            this.MenuItemDevDelete.Size = new System.Drawing.Size(152, 22);
            this.MenuItemDevDelete.Text = "删除设备";
            this.MenuItemDevDelete.Click += new System.EventHandler(this.BtnDevDelete_Click);
			// 
			// MenuItemDevPowerOn
			// 
			this.MenuItemDevPowerOn.Enabled = false;
			this.MenuItemDevPowerOn.Name = "MenuItemDevPowerOn";
			this.MenuItemDevPowerOn.Size = new System.Drawing.Size(152, 22);
			this.MenuItemDevPowerOn.Text = "开机";
			this.MenuItemDevPowerOn.Click += new System.EventHandler(this.MenuItemDevPowerOn_Click);
            // 
            // ToolStripMenuItemSystem
            // 
            this.ToolStripMenuItemSystem.DropDownItems.AddRange(new ToolStripItem[] {
            this.TStripMenuItem_prj,
            this.toolStripMenu_Net,
            this.ToolStripMenuItemGroup,
            this.MenuItemClearLog,
            this.MenuItemUser,
			this.MenuItemBaseInfo,
            this.MenuItemPwrSet,
			this.MenuItemChPwd});
            this.ToolStripMenuItemSystem.Name = "ToolStripMenuItemSystem";
            this.ToolStripMenuItemSystem.Size = new System.Drawing.Size(68, 21);
            this.ToolStripMenuItemSystem.Text = "系统设置";
            // 
            // TStripMenuItem_prj
            // 
            this.TStripMenuItem_prj.Name = "TStripMenuItem_prj";
            this.TStripMenuItem_prj.Size = new System.Drawing.Size(160, 22);
            this.TStripMenuItem_prj.Text = "投影仪型号管理";
            this.TStripMenuItem_prj.Click += new System.EventHandler(this.TStripMenuItem_prjManage_Click);
            // 
            // toolStripMenu_Net
            // 
            this.toolStripMenu_Net.Name = "toolStripMenu_Net";
            this.toolStripMenu_Net.Size = new Size(160, 22);
            this.toolStripMenu_Net.Text = "网络设置";
            this.toolStripMenu_Net.Click += new System.EventHandler(this.toolStripMenu_Net_Click);
            // 
            // ToolStripMenuItemGroup
            // 
            this.ToolStripMenuItemGroup.Name = "ToolStripMenuItemGroup";
            this.ToolStripMenuItemGroup.Size = new Size(160, 22);
            this.ToolStripMenuItemGroup.Text = "分区设置";
            this.ToolStripMenuItemGroup.Click += new System.EventHandler(this.ToolStripMenuItemGroup_Click);
            // 
            // MenuItemClearLog
            // 
            this.MenuItemClearLog.Name = "MenuItemClearLog";
            this.MenuItemClearLog.Size = new System.Drawing.Size(160, 22);
            this.MenuItemClearLog.Text = "清除日志";
            this.MenuItemClearLog.Click += new System.EventHandler(this.MenuItemClearLog_Click);
            // 
            // MenuItemUser
            // 
            this.MenuItemUser.Name = "MenuItemUser";
            this.MenuItemUser.Size = new System.Drawing.Size(160, 22);
			// 
            // MenuItemBaseInfo
            // 
            this.MenuItemBaseInfo.Name = "MenuItemBaseInfo";
            this.MenuItemBaseInfo.Size = new System.Drawing.Size(160, 22);
            this.MenuItemBaseInfo.Text = "基本信息设置";
            this.MenuItemBaseInfo.Click += new System.EventHandler(this.MenuItemBaseInfo_Click);
            // 
            // MenuItemPwrSet
            // 
            this.MenuItemPwrSet.Name = "MenuItemPwrSet";
            this.MenuItemPwrSet.Size = new System.Drawing.Size(160, 22);
            this.MenuItemPwrSet.Text = "扩展电源设置";
            this.MenuItemPwrSet.Click += new System.EventHandler(this.MenuItemPwrSet_Click);
            // 
            // MenuItemChPwd
            // 
            this.MenuItemChPwd.Name = "MenuItemChPwd";
            this.MenuItemChPwd.Size = new System.Drawing.Size(160, 22);
            this.MenuItemChPwd.Text = "修改密码";
            this.MenuItemChPwd.Click += new System.EventHandler(this.MenuItemChPwd_Click);
            // 
            // MenuItemBrdView
            // 
            this.MenuItemBrdView.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemNewMode,
            this.MenuItemModifyMode,
            this.MenuItemModeDelete,
            this.toolStripSeparatorMode,
            this.MenuItemNewTask,
            this.MenuItemModifyTask,
            this.MenuItemDelTask,
            this.MenuItemEditSchedule,
            this.MenuItemPlayConfig,
            this.toolStripSeparatorSche,
			this.MenuItemChangeSche,
            this.MenuItemPlay,
            this.MenuItemPause,
            this.MenuItemStop});
            this.MenuItemBrdView.Name = "MenuItemBrdView";
            this.MenuItemBrdView.Size = new System.Drawing.Size(68, 21);
            this.MenuItemBrdView.Text = "广播设置";
            this.MenuItemBrdView.Visible = false;
            // 
            // MenuItemNewMode
            // 
            this.MenuItemNewMode.Name = "MenuItemNewMode";
            this.MenuItemNewMode.Size = new System.Drawing.Size(148, 22);
            this.MenuItemNewMode.Text = "新建广播模式";
            this.MenuItemNewMode.Click += new System.EventHandler(this.BtnNewMode_Click);
            // 
            // MenuItemModifyMode
            // 
            this.MenuItemModifyMode.Name = "MenuItemModifyMode";
            this.MenuItemModifyMode.Size = new System.Drawing.Size(148, 22);
            this.MenuItemModifyMode.Text = "修改广播模式";
            this.MenuItemModifyMode.Click += new System.EventHandler(this.BtnModifyMode_Click);
            // 
            // MenuItemModeDelete
            // 
            this.MenuItemModeDelete.Name = "MenuItemModeDelete";
            this.MenuItemModeDelete.Size = new System.Drawing.Size(148, 22);
            this.MenuItemModeDelete.Text = "删除广播模式";
            this.MenuItemModeDelete.Click += new System.EventHandler(this.BtnModeDelete_Click);
            // 
            // toolStripSeparatorMode
            // 
            this.toolStripSeparatorMode.Name = "toolStripSeparatorMode";
            this.toolStripSeparatorMode.Size = new Size(145, 6);
            // 
            // MenuItemNewTask
            // 
            this.MenuItemNewTask.Name = "MenuItemNewTask";
            this.MenuItemNewTask.Size = new System.Drawing.Size(148, 22);
            this.MenuItemNewTask.Text = "新建任务";
            this.MenuItemNewTask.Click += new System.EventHandler(this.BtnNewTask_Click);
            // 
            // MenuItemModifyTask
            // 
            this.MenuItemModifyTask.Name = "MenuItemModifyTask";
            this.MenuItemModifyTask.Size = new System.Drawing.Size(148, 22);
            this.MenuItemModifyTask.Text = "修改任务";
            this.MenuItemModifyTask.Click += new System.EventHandler(this.BtnModifyTask_Click);
            // 
            // MenuItemDelTask
            // 
            this.MenuItemDelTask.Name = "MenuItemDelTask";
            this.MenuItemDelTask.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDelTask.Text = "删除任务";
            this.MenuItemDelTask.Click += new System.EventHandler(this.BtnDelTask_Click);
            //
            // MenuItemEditSchedule
            //
            this.MenuItemEditSchedule.Name = "MenuItemEditSchedule";
            this.MenuItemEditSchedule.Size = new System.Drawing.Size(148, 22);
            this.MenuItemEditSchedule.Text = "编辑时间表";
            this.MenuItemEditSchedule.Click += new System.EventHandler(this.BtnEditSchedule_Click);
            // 
            // MenuItemPlayConfig
            // 
            this.MenuItemPlayConfig.Name = "MenuItemPlayConfig";
            this.MenuItemPlayConfig.Size = new System.Drawing.Size(148, 22);
            this.MenuItemPlayConfig.Text = "修改配置";
            this.MenuItemPlayConfig.Visible = false;
            this.MenuItemPlayConfig.Click += new System.EventHandler(this.BtnPlayConfig_Click);
            // 
            // toolStripSeparatorSche
            // 
            this.toolStripSeparatorSche.Name = "toolStripSeparatorSche";
            this.toolStripSeparatorSche.Size = new Size(145, 6);
			// 
			// MenuItemChangeSche
			// 
			this.MenuItemChangeSche.Name = "MenuItemChangeSche";
			this.MenuItemChangeSche.Size = new System.Drawing.Size(148, 22);
			this.MenuItemChangeSche.Text = "调课设置";
			this.MenuItemChangeSche.Click += new System.EventHandler(this.BtnChangeSche_Click);
            // 
            // MenuItemPlay
            // 
            this.MenuItemPlay.Name = "MenuItemPlay";
            this.MenuItemPlay.Size = new System.Drawing.Size(148, 22);
            this.MenuItemPlay.Text = "启动播放";
            this.MenuItemPlay.Visible = false;
            this.MenuItemPlay.Click += new System.EventHandler(this.BtnPlay_Click);
            // 
            // MenuItemPause
            // 
            this.MenuItemPause.Name = "MenuItemPause";
            this.MenuItemPause.Size = new System.Drawing.Size(148, 22);
            this.MenuItemPause.Text = "暂停播放";
            this.MenuItemPause.Visible = false;
            this.MenuItemPause.Click += new System.EventHandler(this.BtnPause_Click);
            // 
            // MenuItemStop
            // 
            this.MenuItemStop.Name = "MenuItemStop";
            this.MenuItemStop.Size = new System.Drawing.Size(148, 22);
            this.MenuItemStop.Text = "停止播放";
            this.MenuItemStop.Visible = false;
            this.MenuItemStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // MenuItemMediaView
            // 
            this.MenuItemMediaView.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemNewFolder,
            this.MenuItemRenameFolder,
            this.MenuItemDeleteFolder,
            this.toolStripSeparator6,
            this.MenuItemFileImport,
            this.MenuItemFileModify,
            this.MenuItemFileDelete});
            this.MenuItemMediaView.Name = "MenuItemMediaView";
            this.MenuItemMediaView.Size = new System.Drawing.Size(56, 21);
            this.MenuItemMediaView.Text = "媒体库";
            this.MenuItemMediaView.Visible = false;
            // 
            // MenuItemNewFolder
            // 
            this.MenuItemNewFolder.Name = "MenuItemNewFolder";
            this.MenuItemNewFolder.Size = new System.Drawing.Size(136, 22);
            this.MenuItemNewFolder.Text = "新建文件夹";
            this.MenuItemNewFolder.Click += new System.EventHandler(this.toolStripNewfolder_Click);
            // 
            // MenuItemRenameFolder
            // 
            this.MenuItemRenameFolder.Name = "MenuItemRenameFolder";
            this.MenuItemRenameFolder.Size = new System.Drawing.Size(136, 22);
            this.MenuItemRenameFolder.Text = "修改文件夹";
            this.MenuItemRenameFolder.Visible = false;
            this.MenuItemRenameFolder.Click += new System.EventHandler(this.toolStripRename_Click);
            // 
            // MenuItemDeleteFolder
            // 
            this.MenuItemDeleteFolder.Name = "MenuItemDeleteFolder";
            this.MenuItemDeleteFolder.Size = new System.Drawing.Size(136, 22);
            this.MenuItemDeleteFolder.Text = "删除文件夹";
            this.MenuItemDeleteFolder.Visible = false;
            this.MenuItemDeleteFolder.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(133, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // MenuItemFileImport
            // 
            this.MenuItemFileImport.Name = "MenuItemFileImport";
            this.MenuItemFileImport.Size = new System.Drawing.Size(136, 22);
            this.MenuItemFileImport.Text = "导入文件";
            this.MenuItemFileImport.Click += new System.EventHandler(this.BtnMewFiles_Click);
            // 
            // MenuItemFileModify
            // 
            this.MenuItemFileModify.Name = "MenuItemFileModify";
            this.MenuItemFileModify.Size = new System.Drawing.Size(136, 22);
            this.MenuItemFileModify.Text = "修改";
            this.MenuItemFileModify.Click += new System.EventHandler(this.BtnModify_Click);
            // 
            // MenuItemFileDelete
            // 
            this.MenuItemFileDelete.Name = "MenuItemFileDelete";
            this.MenuItemFileDelete.Size = new System.Drawing.Size(136, 22);
            this.MenuItemFileDelete.Text = "删除";
            this.MenuItemFileDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // TStripMenuItem_help
            // 
            this.TStripMenuItem_help.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemHelp,
            this.TStripMenuItem_about});
            this.TStripMenuItem_help.Name = "TStripMenuItem_help";
            this.TStripMenuItem_help.Size = new Size(44, 21);
            this.TStripMenuItem_help.Text = "帮助";
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new Size(124, 22);
            this.MenuItemHelp.Text = "使用说明";
            this.MenuItemHelp.Click += new System.EventHandler(this.MenuItemHelp_Click);
            // 
            // TStripMenuItem_about
            // 
            this.TStripMenuItem_about.Name = "TStripMenuItem_about";
            this.TStripMenuItem_about.Size = new Size(124, 22);
            this.TStripMenuItem_about.Text = "关于";
            this.TStripMenuItem_about.Click += new System.EventHandler(this.TStripMenuItem_about_Click);
            //
            // MenuItemDevLogStatus
            //
            this.MenuItemDevLogStatus.Name = "MenuItemDevLogStatus";
            this.MenuItemDevLogStatus.Size = new Size(160, 22);
            this.MenuItemDevLogStatus.Text = "设备日志";
            this.MenuItemDevLogStatus.Click += new System.EventHandler(this.MenuItemLogStatus_Click);
            //
            // MenuItemChangePasswd
            //
            this.MenuItemChangePasswd.Name = "MenuItemChangePasswd";
            this.MenuItemChangePasswd.Size = new System.Drawing.Size(32, 19);
            //
            // MenuItemDevAuthorize
            //
            this.MenuItemDevAuthorize.Name = "MenuItemDevAuthorize";
            this.MenuItemDevAuthorize.Size = new System.Drawing.Size(160, 22);
            this.MenuItemDevAuthorize.Text = "IC卡管理";
            this.MenuItemDevAuthorize.Click += new System.EventHandler(this.MenuItemDevAuthorize_Click);
            //
            // MenuItemSysAuthorize
            //
            this.MenuItemSysAuthorize.Name = "MenuItemSysAuthorize";
            this.MenuItemSysAuthorize.Size = new System.Drawing.Size(160, 22);
            this.MenuItemSysAuthorize.Text = "用户管理";
			this.MenuItemSysAuthorize.Click += new System.EventHandler(this.MenuItemSysAuthorize_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = Color.FromArgb(220, 231, 249);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Location = new System.Drawing.Point(0, 629);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusStrip1.Size = new System.Drawing.Size(941, 24);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.TabStop = true;
            this.statusStrip1.Text = "statusStrip1";
			// 
			// BottomToolStripPanel
			// 
			this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
			this.BottomToolStripPanel.Name = "BottomToolStripPanel";
			this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
			// 
			// TopToolStripPanel
			// 
			this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
			this.TopToolStripPanel.Name = "TopToolStripPanel";
			this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.TopToolStripPanel.Size = new System.Drawing.Size(100, 200);
			// 
			// RightToolStripPanel
			// 
			this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
			this.RightToolStripPanel.Name = "RightToolStripPanel";
			this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
			// 
			// LeftToolStripPanel
			// 
			this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftToolStripPanel.Name = "LeftToolStripPanel";
			this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
			// 
			// ContentPanel
			// 
			this.ContentPanel.Size = new System.Drawing.Size(150, 76);
			// 
			// DeamonTimer
			// 
			this.DeamonTimer.Enabled = true;
			this.DeamonTimer.Interval = 1000;
			this.DeamonTimer.Tick += new System.EventHandler(this.DeamonTimer_Tick);
            //
            // label1
            //
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.ImeMode = ImeMode.NoControl;
			this.label1.Location = new Point(609, 637);
            this.label1.Name = "label1";
            this.label1.Size = new Size(282, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "示例科技有限公司";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CallStatus
            // 
            this.CallStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CallStatus.Location = new Point(897, 634);
            this.CallStatus.Name = "CallStatus";
             this.CallStatus.Size = new Size(16, 16);
            this.CallStatus.TabIndex = 62;
            this.CallStatus.Visible = false;
 			//
            // MenuItemUserLog
            //
            this.MenuItemUserLog.Name = "MenuItemUserLog";
            this.MenuItemUserLog.Size = new System.Drawing.Size(160, 22);
            this.MenuItemUserLog.Text = "用户日志";
            this.MenuItemUserLog.Click += new System.EventHandler(MenuItemUserLog_Click);
            //
            // MenuItemTimeTableEnable
            //
            this.MenuItemTimeTableEnable.Name = "MenuItemTimeTableEnable";
            this.MenuItemTimeTableEnable.Size = new System.Drawing.Size(160, 22);
            this.MenuItemTimeTableEnable.Text = "禁用课表";
            this.MenuItemTimeTableEnable.Click += new System.EventHandler(menuItemTimeTableEnable_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.FromArgb(220, 231, 249);
			this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(941, 653);
            this.Controls.Add(this.CallStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MaintoolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel_menuStrip);
            this.Icon = global::controll.Properties.Resources.program_icon;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FrmMain";			
            this.Text = "中央网络管理系统";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MaintoolStrip.ContentPanel.ResumeLayout(false);
            this.MaintoolStrip.TopToolStripPanel.ResumeLayout(false);
            this.MaintoolStrip.TopToolStripPanel.PerformLayout();
            this.MaintoolStrip.ResumeLayout(false);
            this.MaintoolStrip.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.ToolStripDevCtrl.ResumeLayout(false);
            this.ToolStripDevCtrl.PerformLayout();
            this.toolStripBrdCtrl.ResumeLayout(false);
            this.toolStripBrdCtrl.PerformLayout();
            this.toolStripMediaCtrl.ResumeLayout(false);
            this.toolStripMediaCtrl.PerformLayout();
            this.panel_menuStrip.ResumeLayout(false);
            this.panel_menuStrip.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
