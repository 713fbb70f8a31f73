/*
 * Wraps a device list view set to show only groups as a tree, and passes its selection changes on
 * through SelectedGroupChanged. GetSelctedGroup narrows the current selection to group-type
 * devices. The toolbar is built hidden, so refreshes come through RefreshDisplay or a direct call
 * to toolStripRefreh_Click.
 */
using System;
using System.Windows.Forms;

namespace controll.Source.FrmMain
{
  /// <summary>
  /// GroupBrowser 的摘要说明。
  /// </summary>
  public class DevGroupBrowser :  System.Windows.Forms.UserControl
  {
    public event EventHandler SelectedGroupChanged;

    #region 代码生成器自动生成的代码
    private System.ComponentModel.IContainer components;

    public DevGroupBrowser()
    {
      // 该调用是 Windows.Forms 窗体设计器所必需的。
      InitializeComponent();
    }
    #endregion

    public void RefreshDisplay()
    {
      GroupList.ControlRefresh(false, null);
    }

    /// <summary>
    /// Returns null when nothing is selected or when the selection is not of group type, so callers
    /// must treat null as no group chosen.
    /// </summary>
    public DeviceStatus GetSelctedGroup()
    {
      DeviceStatus  GroupInfo = this.GroupList.GetSelectedDevices();
      if (GroupInfo == null)
        return null;

      if (GroupInfo.DevType != DeviceType.DEV_TYPE_GROUP)
        return null;

      return GroupInfo;
    }
    
    private void GroupList_SelectedChange(object sender, EventArgs e)
    {
      // Passes on the inner list's sender with null event args, so listeners must call
      // GetSelctedGroup to learn what was picked.
      if (SelectedGroupChanged != null)
        SelectedGroupChanged(sender, null);
    }

    /// <summary>
		/// 重新定义刷新事件
		/// </summary>
		/// <param name="sender">事件发起者</param>
		/// <param name="e">事件信息</param>
    public void toolStripRefreh_Click(object sender, System.EventArgs e)
    {
      GroupList.MenuItemRefresh_Click(null, null);
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region 组件设计器生成的代码
    /// <summary> 
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevGroupBrowser));
      this.toolStripMain = new System.Windows.Forms.ToolStrip();
      this.toolStripRefreh = new System.Windows.Forms.ToolStripButton();
      this.GroupList = new controll.Source.Public.DeviceListView();
      this.toolStripMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripMain
      // 
      this.toolStripMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.toolStripMain.CanOverflow = false;
      this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRefreh});
      this.toolStripMain.Location = new System.Drawing.Point(0, 0);
      this.toolStripMain.Name = "toolStripMain";
      this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.toolStripMain.Size = new System.Drawing.Size(166, 27);
      this.toolStripMain.TabIndex = 0;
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
      this.toolStripRefreh.Size = new System.Drawing.Size(23, 24);
      this.toolStripRefreh.Text = "刷新";
      this.toolStripRefreh.Click += new System.EventHandler(this.toolStripRefreh_Click);
      // 
      // GroupList
      // 
      this.GroupList.AllowDrop = true;
      this.GroupList.AllowNodeDrag = false;
      this.GroupList.AllowNodeDrop = false;
      this.GroupList.AutoScroll = true;
      this.GroupList.AutoSize = true;
      this.GroupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
      this.GroupList.BrowserMode = false;
      this.GroupList.CompactedMode = true;
      this.GroupList.DisplayGroupOnly = true;
      this.GroupList.DisplayMode = controll.Source.Public.DevListDisplayType.Tree;
      this.GroupList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GroupList.ListeMode = controll.Source.Public.DevListViewType.CompactNonCheck;
      this.GroupList.LoadSubNode = true;
      this.GroupList.Location = new System.Drawing.Point(0, 0);
      this.GroupList.MultiSelect = true;
      this.GroupList.Name = "GroupList";
      this.GroupList.Padding = new System.Windows.Forms.Padding(1);
      this.GroupList.SelectAllColumn = true;
      this.GroupList.ShowDevID = false;
      this.GroupList.ShowDevIP = false;
      this.GroupList.Size = new System.Drawing.Size(166, 423);
      this.GroupList.TabIndex = 1;
      this.GroupList.SelectedChange += new System.EventHandler(this.GroupList_SelectedChange);
      // 
      // DevGroupBrowser
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.GroupList);
      this.Controls.Add(this.toolStripMain);
      this.Name = "DevGroupBrowser";
      this.Size = new System.Drawing.Size(166, 423);
      this.toolStripMain.ResumeLayout(false);
      this.toolStripMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    #region 菜单处理
		private	ToolStrip toolStripMain;
		private	ToolStripButton	toolStripRefreh;
    private controll.Source.Public.DeviceListView GroupList;
    #endregion
  }
}
