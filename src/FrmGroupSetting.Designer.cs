namespace controll
{
    partial class FrmGroupSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxShowID = new System.Windows.Forms.CheckBox();
            this.LbCurrentGroup = new System.Windows.Forms.Label();
            this.DevList = new controll.Source.Public.DeviceListView();
            this.GroupList = new controll.Source.Public.DeviceListView();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "分区列表";
            // 
            // cBoxShowID
            // 
            this.cBoxShowID.AutoSize = true;
            this.cBoxShowID.Location = new System.Drawing.Point(518, 18);
            this.cBoxShowID.Name = "cBoxShowID";
            this.cBoxShowID.Size = new System.Drawing.Size(61, 17);
            this.cBoxShowID.TabIndex = 1;
            this.cBoxShowID.Text = "设备ID";
            this.cBoxShowID.UseVisualStyleBackColor = true;
            this.cBoxShowID.Visible = false;
            this.cBoxShowID.CheckedChanged += new System.EventHandler(this.cBoxShowID_CheckedChanged);
            // 
            // LbCurrentGroup
            // 
            this.LbCurrentGroup.AutoSize = true;
            this.LbCurrentGroup.Location = new System.Drawing.Point(317, 22);
            this.LbCurrentGroup.Name = "LbCurrentGroup";
            this.LbCurrentGroup.Size = new System.Drawing.Size(12, 13);
            this.LbCurrentGroup.TabIndex = 5;
            this.LbCurrentGroup.Text = "\\";
            // 
            // DevList
            // 
            this.DevList.AllowDrop = true;
            this.DevList.AllowNodeDrag = true;
            this.DevList.AllowNodeDrop = false;
            this.DevList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.DevList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DevList.BrowserMode = false;
            this.DevList.CompactedMode = false;
            this.DevList.DisplayGroupOnly = false;
            this.DevList.DisplayMode = controll.Source.Public.DevListDisplayType.Tree;
            this.DevList.ListeMode = controll.Source.Public.DevListViewType.CompactNonCheck;
            this.DevList.LoadSubNode = false;
            this.DevList.Location = new System.Drawing.Point(319, 39);
            this.DevList.Margin = new System.Windows.Forms.Padding(0);
            this.DevList.MultiSelect = true;
            this.DevList.Name = "DevList";
            this.DevList.Padding = new System.Windows.Forms.Padding(1);
            this.DevList.SelectAllColumn = true;
            this.DevList.ShowDevID = true;
            this.DevList.ShowDevIP = false;
            this.DevList.Size = new System.Drawing.Size(260, 506);
            this.DevList.TabIndex = 4;
            // 
            // GroupList
            // 
            this.GroupList.AllowDrop = true;
            this.GroupList.AllowNodeDrag = true;
            this.GroupList.AllowNodeDrop = true;
            this.GroupList.AutoScroll = true;
            this.GroupList.AutoSize = true;
            this.GroupList.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.GroupList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GroupList.BrowserMode = false;
            this.GroupList.CompactedMode = false;
            this.GroupList.DisplayGroupOnly = true;
            this.GroupList.DisplayMode = controll.Source.Public.DevListDisplayType.Tree;
            this.GroupList.ListeMode = controll.Source.Public.DevListViewType.CompactNonCheck;
            this.GroupList.LoadSubNode = true;
            this.GroupList.Location = new System.Drawing.Point(23, 39);
            this.GroupList.Margin = new System.Windows.Forms.Padding(0);
            this.GroupList.MultiSelect = true;
            this.GroupList.Name = "GroupList";
            this.GroupList.Padding = new System.Windows.Forms.Padding(1);
            this.GroupList.SelectAllColumn = true;
            this.GroupList.ShowDevID = false;
            this.GroupList.ShowDevIP = false;
            this.GroupList.Size = new System.Drawing.Size(243, 506);
            this.GroupList.TabIndex = 3;
            this.GroupList.SelectedChange += new System.EventHandler(this.GroupList_SelectedChange);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(504, 567);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Text = "返回";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnReturn_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(405, 567);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 25);
            this.BtnOk.TabIndex = 7;
            this.BtnOk.Text = "确定";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // FrmGroupSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(605, 602);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.DevList);
            this.Controls.Add(this.LbCurrentGroup);
            this.Controls.Add(this.GroupList);
            this.Controls.Add(this.cBoxShowID);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmGroupSetting";
            this.Padding = new System.Windows.Forms.Padding(20, 22, 20, 22);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分区设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGroupSetting_FormClosed);
            this.Load += new System.EventHandler(this.FrmGroupSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Source.Public.DeviceListView GroupList;
        private System.Windows.Forms.CheckBox cBoxShowID;
        private Source.Public.DeviceListView DevList;
        private System.Windows.Forms.Label LbCurrentGroup;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
    }
}
