/*
 * Hosts a BrdModeListView that fills the control, and passes refresh, selection lookup, server
 * messages and toolbar commands on to it. The list's SelectedChange is raised again to subscribers
 * as SelectedFolderChanged. Each toolbar handler calls the list's matching menu handler with null
 * sender and args. The new, modify and delete commands then give focus back to the list.
 */
using System;
using System.Windows.Forms;

namespace controll
{
  /// <summary>
  /// Task tree of the navigator: modes, templates, users, manual tasks and players, held in a
  /// BrdModeListView. The toolbar commands of the task views call into it.
  /// </summary>
  public class SessionFolderBrowser : System.Windows.Forms.UserControl
  {
    public event EventHandler SelectedFolderChanged;

    private System.ComponentModel.IContainer components = null;
    private BrdModeListView ModeList;

    public SessionFolderBrowser()
    {
      InitializeComponent();
    }

    public void RefreshDisplay()
    {
      ModeList.ControlRefresh();
    }

    public BrdMode GetSelctedMode()
    {
      return ModeList.GetSelectedMode();
    }

    public void ProcessMsg(SrvMsg Message)
    {
      ModeList.ProcessMsg(Message);
    }

    /// <summary>
    /// The sender passed on is the inner list, not this control, and the event args are null.
    /// </summary>
    private void ModeList_SelectedChange(object sender, EventArgs e)
    {
      // As in MediaFolderBrowser, subscribers read the selection through GetSelctedMode.
      if (SelectedFolderChanged != null)
        SelectedFolderChanged(sender, null);
    }

    public void toolStripRefreh_Click(object sender, System.EventArgs e)
    {
      // Calls the list's own menu handler with null sender and args.
      ModeList.MenuItemRefresh_Click(null, null);
    }

    public void toolStripNew_Click(object sender, System.EventArgs e)
    {
      ModeList.MenuItemNewMode_Click(null, null);
      // Focus returns to the list after the command, so keyboard input goes to the tree again.
      ModeList.Focus();
    }

    public void toolStripModify_Click(object sender, System.EventArgs e)
    {
      ModeList.MenuItemModifyMode_Click(null, null);
      ModeList.Focus();
    }

    public void toolStripDelete_Click(object sender, System.EventArgs e)
    {
      ModeList.MenuItemDeleteMode_Click(null, null);
      ModeList.Focus();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.ModeList = new BrdModeListView();
      this.SuspendLayout();
      // 
      // ModeList
      // 
      this.ModeList.AllowDrop = true;
      this.ModeList.AllowNodeDrag = false;
      this.ModeList.AllowNodeDrop = false;
      this.ModeList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
      this.ModeList.BrowserMode = false;
      this.ModeList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ModeList.LoadSubNode = true;
      this.ModeList.Location = new System.Drawing.Point(0, 0);
      this.ModeList.MultiSelect = false;
      this.ModeList.Name = "ModeList";
      this.ModeList.Padding = new System.Windows.Forms.Padding(1);
      this.ModeList.SelectAllColumn = true;
      this.ModeList.Size = new System.Drawing.Size(150, 361);
      this.ModeList.TabIndex = 0;
      this.ModeList.SelectedChange += new System.EventHandler(this.ModeList_SelectedChange);
      // 
      // SessionFolderBrowser
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.ModeList);
      this.Name = "SessionFolderBrowser";
      this.Size = new System.Drawing.Size(150, 361);
      this.ResumeLayout(false);

    }
  }
}
