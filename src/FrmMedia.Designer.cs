namespace controll
{
    partial class FrmMedia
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
            this.MediaList = new controll.Source.Public.MediaListView();
            this.SuspendLayout();
            // 
            // MediaList
            // 
            this.MediaList.AllowDrop = true;
            this.MediaList.AllowNodeDrag = true;
            this.MediaList.AllowNodeDrop = true;
            this.MediaList.BrowserMode = false;
            this.MediaList.CompactedMode = false;
            this.MediaList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MediaList.LoadMainMenu = false;
            this.MediaList.LoadMediaFile = true;
            this.MediaList.LoadSubNode = false;
            this.MediaList.Location = new System.Drawing.Point(0, 0);
            this.MediaList.MultiSelect = true;
            this.MediaList.Name = "MediaList";
            this.MediaList.Padding = new System.Windows.Forms.Padding(1);
            this.MediaList.SelectAllColumn = true;
            this.MediaList.Size = new System.Drawing.Size(640, 480);
            this.MediaList.TabIndex = 0;
            this.MediaList.SelectedChange += new System.EventHandler(this.MediaList_SelectedChange);
            this.MediaList.DoubleSelected += new System.EventHandler(this.MediaList_DoubleSelected);
            // 
            // FrmMedia
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.MediaList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmMedia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private controll.Source.Public.MediaListView MediaList;
    }
}
