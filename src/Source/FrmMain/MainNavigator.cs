/*
 * Builds a navigation bar with three buttons, one each for devices, tasks and media, and gives
 * each button a browser control as its RelatedControl. The constructor creates the browsers and
 * subscribes to their selection events. Each handler reads the current selection back from its
 * browser and raises SelectedItemChanged with a NavigatorEventArgs that names the view to show and
 * carries the selected object. Selecting a bar button replays that browser's handler with null
 * arguments, so the view switches even when the selection inside has not changed. The same file
 * also defines MediaFolderBrowser, a media list wrapper that returns only items whose TotalTime is
 * zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MT.WindowsUI.NavigationPane;

namespace controll.Source.FrmMain
{
	/// <summary>
	/// MainNavigator 的摘要说明。
	/// </summary>
	public class MainNavigator : System.Windows.Forms.UserControl
	{
  	/// <summary>
  	/// The handlers raise this directly, so a subscriber must be attached before any browser
  	/// selection or bar-button selection can occur.
  	/// </summary>
  	public event EventHandler SelectedItemChanged;
  	private System.ComponentModel.IContainer components;
    private MT.WindowsUI.NavigationPane.NavigateBar MainMenu;
    public MT.WindowsUI.NavigationPane.NavigateBarButton MediaManager;
    public MT.WindowsUI.NavigationPane.NavigateBarButton SessionManager;
    public MT.WindowsUI.NavigationPane.NavigateBarButton DeviceManager;

  	public MainNavigator()
  	{
  		InitializeComponent();

      // Replaces the designer's literal captions with localized resource strings, so it must run
      // after InitializeComponent, which sets the literal captions.
      this.DeviceManager.Caption = controll.Properties.Resources.Main_DevManagement;
      this.DeviceManager.CaptionDescription = controll.Properties.Resources.Main_DevManagement;
      this.DeviceManager.ToolTipText = controll.Properties.Resources.Main_DevManagement; 
      this.SessionManager.Caption = controll.Properties.Resources.Main_TaskManagement;
      this.SessionManager.CaptionDescription = controll.Properties.Resources.Main_TaskManagement;
      this.SessionManager.ToolTipText = controll.Properties.Resources.Main_TaskManagement;
      this.MediaManager.Caption = controll.Properties.Resources.Main_MediaManagement;
      this.MediaManager.CaptionDescription = controll.Properties.Resources.Main_MediaManagement;
      this.MediaManager.ToolTipText = controll.Properties.Resources.Main_MediaManagement;
      // Each browser is stored as its button's RelatedControl, and every later cast of
      // RelatedControl in this class depends on these exact types being stored here.
      DevGroupBrowser GroupViewer = new DevGroupBrowser();
      GroupViewer.SelectedGroupChanged +=new EventHandler(GroupViewer_SelectedGroupChanged);
			DeviceManager.RelatedControl = GroupViewer;
      SessionFolderBrowser SesFolderViewer = new SessionFolderBrowser();     
			SessionManager.RelatedControl = SesFolderViewer;
      SesFolderViewer.SelectedFolderChanged+=new EventHandler(SesFolderViewer_SelectedGroupChanged);
      MediaFolderBrowser MediaFolderViewer = new MediaFolderBrowser();
			MediaManager.RelatedControl = MediaFolderViewer;
      MediaFolderViewer.SelectedFolderChanged+=new EventHandler(MediaFolderViewer_SelectedGroupChanged);
  	}
   
    /// <summary>
    /// 刷新所有子控件
    /// </summary>
    public void RefreshSubControl()
    {
      ((SessionFolderBrowser)SessionManager.RelatedControl).RefreshDisplay();
      ((MediaFolderBrowser)MediaManager.RelatedControl).RefreshDisplay();
      ((DevGroupBrowser)DeviceManager.RelatedControl).RefreshDisplay();
    }
    
		#region 设备管理
    /// <summary>
    /// Reads the group back from the browser and ignores sender, so it works both for list events
    /// and for the null-argument replay from the bar button. GroupInfo is null when no group is
    /// selected, and it is still sent with DeviceView.
    /// </summary>
    private void GroupViewer_SelectedGroupChanged(object sender, EventArgs e)
    {
      DevGroupBrowser Ctrl = (DevGroupBrowser)DeviceManager.RelatedControl;
      DeviceStatus GroupInfo = Ctrl.GetSelctedGroup();
      SelectedItemChanged(this, new NavigatorEventArgs(NavigatorView.DeviceView, GroupInfo));
    }
		#endregion

		#region 加载时间表管理
		/// <summary>
		/// Routes a broadcast-mode selection to either the schedule view or the session view. A
		/// ModeID above zero goes straight to ScheduleView. Other IDs are matched against the list
		/// view's menu constants, and an ID that matches none of them raises nothing.
		/// </summary>
		private void SesFolderViewer_SelectedGroupChanged(object sender, EventArgs e)
		{
      SessionFolderBrowser Ctrl = (SessionFolderBrowser)SessionManager.RelatedControl;
      BrdMode Mode = Ctrl.GetSelctedMode();

			// Selection changes that arrive while the task button is not the selected one raise no
			// event.
			if(!SessionManager.IsSelected) return;
			if(Mode == null)
			{
				// With no selection the view still switches to ScheduleView, with a null argument.
				SelectedItemChanged(this, new NavigatorEventArgs(NavigatorView.ScheduleView,null));
			}
			else if(Mode.ModeID > 0)
			{
				SelectedItemChanged(this, new NavigatorEventArgs(NavigatorView.ScheduleView, Mode));
			}
			else
			{
				// For example, a ModeID equal to BRDMENU_PLAYER_ID opens SessionView, while one
				// equal to BRDMENU_USER_ID opens ScheduleView.
				switch(Mode.ModeID)
				{
					case BrdModeListView.BRDMENU_AUTOPLAY_ID:
          case BrdModeListView.BRDMENU_ENABLED_MODE_ID:
					case BrdModeListView.BRDMENU_DISABLED_MODE_ID:
          case BrdModeListView.BRDMENU_USER_ID:
					case BrdModeListView.BRDMENU_TASK_TEMPLATE_ID:
					case BrdModeListView.BRDMENU_TASK_TEMPLATE_ITEM_ID:
						SelectedItemChanged(this, new NavigatorEventArgs(NavigatorView.ScheduleView, Mode));
						break;
					case BrdModeListView.BRDMENU_MANUALPLAY_ID:
          case BrdModeListView.BRDMENU_PLAYER_ID:
						SelectedItemChanged(this, new NavigatorEventArgs(NavigatorView.SessionView, Mode));
						break;
					default:
						break;
				}
			}
		}

		#endregion

		#region 媒体库管理

		/// <summary>
		/// Forwards whatever GetSelctedMedia returns to Mediaview, which is null unless the
		/// selected item's TotalTime is zero.
		/// </summary>
		private void MediaFolderViewer_SelectedGroupChanged(object sender, EventArgs e)
		{
      MediaFolderBrowser Ctrl = (MediaFolderBrowser)MediaManager.RelatedControl;
      MediaFileInfo MediaInfo = Ctrl.GetSelctedMedia();

      SelectedItemChanged(this, new NavigatorEventArgs(NavigatorView.Mediaview, MediaInfo));
		}
		#endregion

		/// <summary>
		/// Refreshes only the device group browser, whereas RefreshSubControl refreshes all three
		/// browsers.
		/// </summary>
		public void MainNavigatorRefreshView()
		{
			((DevGroupBrowser)DeviceManager.RelatedControl).RefreshDisplay();
		}

		/// <summary>
		/// Each bar-button handler calls its browser's selection handler with null sender and args.
		/// Those handlers ignore both arguments, so this re-announces the current selection for the
		/// section just chosen.
		/// </summary>
		private void DeviceManager_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
		{
			GroupViewer_SelectedGroupChanged(null, null);
		}
		private void SessionManager_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
		{
			SesFolderViewer_SelectedGroupChanged(null, null);
		}
		private void MediaManager_OnNavigateBarButtonSelected(NavigateBarButtonEventArgs e)
		{
			MediaFolderViewer_SelectedGroupChanged(null, null);
		}

    /// <summary>
    /// Server messages go only to the task browser; the device and media browsers receive nothing
    /// from here.
    /// </summary>
    public void ProcessMsg(SrvMsg Message)
    {
      SessionFolderBrowser Ctrl = (SessionFolderBrowser)SessionManager.RelatedControl;
      Ctrl.ProcessMsg(Message);
    }
   
    #region 代码生成器生成的代码

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainNavigator));
      this.MainMenu = new MT.WindowsUI.NavigationPane.NavigateBar();
      this.DeviceManager = new MT.WindowsUI.NavigationPane.NavigateBarButton();
      this.SessionManager = new MT.WindowsUI.NavigationPane.NavigateBarButton();
      this.MediaManager = new MT.WindowsUI.NavigationPane.NavigateBarButton();
      this.MainMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // MainMenu
      // 
      this.MainMenu.AlwaysUseSystemColors = false;
      this.MainMenu.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.MainMenu.CollapsibleWidth = 52;
      this.MainMenu.Controls.Add(this.DeviceManager);
      this.MainMenu.Controls.Add(this.SessionManager);
      this.MainMenu.Controls.Add(this.MediaManager);
      this.MainMenu.DisplayedButtonCount = 3;
      this.MainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MainMenu.IsCollapsible = false;
      this.MainMenu.IsShowCollapseButton = false;
      this.MainMenu.Location = new System.Drawing.Point(0, 0);
      this.MainMenu.MinimumSize = new System.Drawing.Size(22, 108);
      this.MainMenu.Name = "MainMenu";
      this.MainMenu.NavigateBarButtons.AddRange(new MT.WindowsUI.NavigationPane.NavigateBarButton[] {
            this.DeviceManager,
            this.SessionManager,
            this.MediaManager});
      this.MainMenu.NavigateBarColorTable = ((MT.WindowsUI.NavigationPane.NavigateBarColorTable)(resources.GetObject("MainMenu.NavigateBarColorTable")));
      this.MainMenu.NavigateBarDisplayedButtonCount = 3;
      this.MainMenu.SelectedButton = this.DeviceManager;
      this.MainMenu.Size = new System.Drawing.Size(212, 497);
      this.MainMenu.TabIndex = 2;
      this.MainMenu.Text = "navigateBar1";
      // 
      // DeviceManager
      // 
      this.DeviceManager.Caption = "设备管理";
      this.DeviceManager.CaptionDescription = "设备管理";
      this.DeviceManager.Cursor = System.Windows.Forms.Cursors.Hand;
      this.DeviceManager.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.DeviceManager.IsSelected = true;
      this.DeviceManager.IsShowCaptionDescription = false;
      this.DeviceManager.IsShowCollapseScreenCaption = false;
      this.DeviceManager.Key = "CEA72C3AB014441BA6F4267103D10EBE";
      this.DeviceManager.Location = new System.Drawing.Point(0, 369);
      this.DeviceManager.MinimumSize = new System.Drawing.Size(22, 22);
      this.DeviceManager.Name = "DeviceManager";
      this.DeviceManager.Size = new System.Drawing.Size(212, 32);
      this.DeviceManager.TabIndex = 4;
      this.DeviceManager.ToolTipText = "设备管理";
      this.DeviceManager.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.DeviceManager_OnNavigateBarButtonSelected);
      // 
      // SessionManager
      // 
      this.SessionManager.Caption = "任务管理";
      this.SessionManager.CaptionDescription = "任务管理";
      this.SessionManager.Cursor = System.Windows.Forms.Cursors.Hand;
      this.SessionManager.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.SessionManager.IsSelected = false;
      this.SessionManager.IsShowCaptionDescription = false;
      this.SessionManager.IsShowCollapseScreenCaption = false;
      this.SessionManager.Key = "BB373F7C5E1A4BE8AA14808079ACA0BE";
      this.SessionManager.Location = new System.Drawing.Point(0, 401);
      this.SessionManager.MinimumSize = new System.Drawing.Size(22, 22);
      this.SessionManager.Name = "SessionManager";
      this.SessionManager.Size = new System.Drawing.Size(212, 32);
      this.SessionManager.TabIndex = 5;
      this.SessionManager.ToolTipText = "任务管理";
      this.SessionManager.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.SessionManager_OnNavigateBarButtonSelected);
      // 
      // MediaManager
      // 
      this.MediaManager.Caption = "媒体素材";
      this.MediaManager.CaptionDescription = "媒体素材";
      this.MediaManager.Cursor = System.Windows.Forms.Cursors.Hand;
      this.MediaManager.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.MediaManager.IsSelected = false;
      this.MediaManager.IsShowCaptionDescription = false;
      this.MediaManager.IsShowCollapseScreenCaption = false;
      this.MediaManager.Key = "86A52EF86A2E4B5190E17657532648B7";
      this.MediaManager.Location = new System.Drawing.Point(0, 433);
      this.MediaManager.MinimumSize = new System.Drawing.Size(22, 22);
      this.MediaManager.Name = "MediaManager";
      this.MediaManager.Size = new System.Drawing.Size(212, 32);
      this.MediaManager.TabIndex = 6;
      this.MediaManager.ToolTipText = "媒体库";
      this.MediaManager.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.MediaManager_OnNavigateBarButtonSelected);
      // 
      // MainNavigator
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.MainMenu);
      this.Name = "MainNavigator";
      this.Size = new System.Drawing.Size(212, 497);
      this.MainMenu.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}

namespace controll
{
  /// <summary>
  /// Media library tree with a hidden toolbar whose buttons call the list's own menu handlers.
  /// Selection changes are passed on through SelectedFolderChanged with null event args.
  /// </summary>
  public class MediaFolderBrowser : System.Windows.Forms.UserControl
  {
		
		public event EventHandler SelectedFolderChanged;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

    public MediaFolderBrowser()
    {
      InitializeComponent();
    }

    public void RefreshDisplay()
    {
      MediaList.ControlRefresh(null);
    }

    public void SetSelectNode(MediaFileInfo Media)
    {
      MediaList.SetSelectNode(Media);
    }

    /// <summary>
    /// Returns null when nothing is selected or when the item's TotalTime is nonzero. For example,
    /// an item with TotalTime 30 yields null, while one with TotalTime 0 is returned.
    /// </summary>
    public MediaFileInfo GetSelctedMedia()
    {
      MediaFileInfo MediaInfo = MediaList.GetSelectedMedia();
      if (MediaInfo == null)
        return null;

      if (MediaInfo.TotalTime != 0)
        return null;

      return MediaInfo;
    }

    private void MediaList_SelectedChange(object sender, EventArgs e)
    {
      if (SelectedFolderChanged != null)
        SelectedFolderChanged(sender, null);
    }

    public void toolStripRefreh_Click(object sender, System.EventArgs e)
    {
      MediaList.MenuItemRefresh_Click(null, null);
    }

    /// <summary>
    /// Each edit action calls the list's menu handler with null arguments and then gives focus back
    /// to the list, so the list keeps keyboard input after the toolbar click.
    /// </summary>
    public void toolStripRename_Click(object sender, System.EventArgs e)
    {
      MediaList.MenuItemRename_Click(null, null);
      MediaList.Focus();
    }

    public void toolStripNewfolder_Click(object sender, System.EventArgs e)
    {
      MediaList.MenuItemNewClass_Click(null, null);
      MediaList.Focus();
    }

    public void toolStripDelete_Click(object sender, System.EventArgs e)
    {
      MediaList.MenuItemDeleteFolder_Click(null, null);
      MediaList.Focus();
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaFolderBrowser));
      this.toolStripMain = new System.Windows.Forms.ToolStrip();
      this.toolStripRefreh = new System.Windows.Forms.ToolStripButton();
      this.toolStripNewfolder = new System.Windows.Forms.ToolStripButton();
      this.toolStripRename = new System.Windows.Forms.ToolStripButton();
      this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
      this.MediaList = new controll.Source.Public.MediaListView();
      this.toolStripMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripMain
      // 
      this.toolStripMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.toolStripMain.CanOverflow = false;
      this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRefreh,
            this.toolStripNewfolder,
            this.toolStripRename,
            this.toolStripDelete});
      this.toolStripMain.Location = new System.Drawing.Point(0, 0);
      this.toolStripMain.Name = "toolStripMain";
      this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.toolStripMain.Size = new System.Drawing.Size(150, 25);
      this.toolStripMain.TabIndex = 2;
      this.toolStripMain.Text = "toolStrip1";
      this.toolStripMain.Visible = false;
      // 
      // toolStripRefreh
      // 
      this.toolStripRefreh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripRefreh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripRefreh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRefreh.Image")));
      this.toolStripRefreh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripRefreh.Name = "toolStripRefreh";
      this.toolStripRefreh.Size = new System.Drawing.Size(23, 22);
      this.toolStripRefreh.Text = global::controll.Properties.Resources.Common_Refresh;
      this.toolStripRefreh.Click += new System.EventHandler(this.toolStripRefreh_Click);
      // 
      // toolStripNewfolder
      // 
      this.toolStripNewfolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripNewfolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNewfolder.Image")));
      this.toolStripNewfolder.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripNewfolder.Name = "toolStripNewfolder";
      this.toolStripNewfolder.Size = new System.Drawing.Size(23, 22);
      this.toolStripNewfolder.Text = global::controll.Properties.Resources.Media_Op_NewFolder;
      this.toolStripNewfolder.Click += new System.EventHandler(this.toolStripNewfolder_Click);
      // 
      // toolStripRename
      // 
      this.toolStripRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripRename.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRename.Image")));
      this.toolStripRename.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripRename.Name = "toolStripRename";
      this.toolStripRename.Size = new System.Drawing.Size(23, 22);
      this.toolStripRename.Text = global::controll.Properties.Resources.Media_Op_Rename;
      this.toolStripRename.Click += new System.EventHandler(this.toolStripRename_Click);
      // 
      // toolStripDelete
      // 
      this.toolStripDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
      this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripDelete.Name = "toolStripDelete";
      this.toolStripDelete.Size = new System.Drawing.Size(23, 22);
      this.toolStripDelete.Text = global::controll.Properties.Resources.Media_Op_DeleteFolder;
      this.toolStripDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
      // 
      // MediaList
      // 
      this.MediaList.AllowDrop = true;
      this.MediaList.AllowNodeDrag = true;
      this.MediaList.AllowNodeDrop = true;
      this.MediaList.AutoScroll = true;
      this.MediaList.AutoSize = true;
      this.MediaList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
      this.MediaList.BrowserMode = false;
      this.MediaList.CompactedMode = true;
      this.MediaList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MediaList.LoadMainMenu = false;
      this.MediaList.LoadMediaFile = false;
      this.MediaList.LoadSubNode = true;
      this.MediaList.Location = new System.Drawing.Point(0, 0);
      this.MediaList.MultiSelect = true;
      this.MediaList.Name = "MediaList";
      this.MediaList.Padding = new System.Windows.Forms.Padding(1);
      this.MediaList.SelectAllColumn = true;
      this.MediaList.Size = new System.Drawing.Size(150, 361);
      this.MediaList.TabIndex = 3;
      this.MediaList.SelectedChange += new System.EventHandler(this.MediaList_SelectedChange);
      // 
      // MediaFolderBrowser
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.MediaList);
      this.Controls.Add(this.toolStripMain);
      this.Name = "MediaFolderBrowser";
      this.Size = new System.Drawing.Size(150, 361);
      this.toolStripMain.ResumeLayout(false);
      this.toolStripMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private controll.Source.Public.MediaListView MediaList;
    private System.Windows.Forms.ToolStrip toolStripMain;
    private System.Windows.Forms.ToolStripButton toolStripRefreh;
    private System.Windows.Forms.ToolStripButton toolStripNewfolder;
    private System.Windows.Forms.ToolStripButton toolStripRename;
    private System.Windows.Forms.ToolStripButton toolStripDelete;
  }
}
