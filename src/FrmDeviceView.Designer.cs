namespace controll
{
    partial class FrmDeviceView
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
            this.DeviceList = new controll.Source.Public.DeviceListView();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.DevCtrl = new controll.Source.Public.DeviceControl();
            this.panelCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeviceList
            // 
            this.DeviceList.AllowDrop = true;
            this.DeviceList.AllowNodeDrag = true;
            this.DeviceList.AllowNodeDrop = true;
            this.DeviceList.BrowserMode = false;
            this.DeviceList.CompactedMode = false;
            this.DeviceList.DisplayGroupOnly = false;
            this.DeviceList.DisplayMode = controll.Source.Public.DevListDisplayType.Tree;
            this.DeviceList.ListeMode = controll.Source.Public.DevListViewType.Normal;
            this.DeviceList.LoadSubNode = true;
            this.DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceList.Location = new System.Drawing.Point(0, 0);
            this.DeviceList.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceList.MultiSelect = true;
            this.DeviceList.Name = "DeviceList";
            this.DeviceList.SelectAllColumn = true;
            this.DeviceList.ShowDevID = false;
            this.DeviceList.ShowDevIP = false;
            this.DeviceList.Size = new System.Drawing.Size(543, 480);
            this.DeviceList.TabIndex = 0;
            this.DeviceList.SelectedChange += new System.EventHandler(this.DeviceList_SelectedChange);
            this.DeviceList.DeviceChanged += new System.EventHandler(this.DeviceList_SelectedChange);
            this.DeviceList.CallStatusChanged += new System.EventHandler(this.DeviceList_CallStatusChanged);
            // 
            // panelCtrl
            // 
            this.panelCtrl.Controls.Add(this.DevCtrl);
            this.panelCtrl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCtrl.Location = new System.Drawing.Point(543, 0);
            this.panelCtrl.Name = "panelCtrl";
            this.panelCtrl.Size = new System.Drawing.Size(257, 480);
            this.panelCtrl.TabIndex = 1;
            // 
            // DevCtrl
            // 
            this.DevCtrl.Location = new System.Drawing.Point(0, 0);
            this.DevCtrl.Name = "DevCtrl";
            this.DevCtrl.Size = new System.Drawing.Size(257, 474);
            this.DevCtrl.TabIndex = 0;
            // 
            // FrmDeviceView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.DeviceList);
            this.Controls.Add(this.panelCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmDeviceView";
            this.ShowInTaskbar = false;
            this.panelCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private controll.Source.Public.DeviceListView DeviceList;
        private System.Windows.Forms.Panel panelCtrl;
        private controll.Source.Public.DeviceControl DevCtrl;
    }
}
