namespace controll
{
    partial class FrmIpCall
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
            this.BtnCallStart = new System.Windows.Forms.Button();
            this.BtnDeny = new System.Windows.Forms.Button();
            this.LbDevice = new System.Windows.Forms.Label();
            this.DevLiveVideo = new controll.DevLiveVideo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LbLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnCallStart
            // 
            this.BtnCallStart.BackgroundImage = global::controll.Properties.Resources.call_start;
            this.BtnCallStart.Location = new System.Drawing.Point(12, 60);
            this.BtnCallStart.Name = "BtnCallStart";
            this.BtnCallStart.Size = new System.Drawing.Size(48, 48);
            this.BtnCallStart.TabIndex = 0;
            this.BtnCallStart.UseVisualStyleBackColor = true;
            this.BtnCallStart.Click += new System.EventHandler(this.BtnCallStart_Click);
            this.BtnCallStart.MouseEnter += new System.EventHandler(this.BtnCallStart_MouseEnter);
            // 
            // BtnDeny
            // 
            this.BtnDeny.BackgroundImage = global::controll.Properties.Resources.call_stop;
            this.BtnDeny.Location = new System.Drawing.Point(181, 60);
            this.BtnDeny.Name = "BtnDeny";
            this.BtnDeny.Size = new System.Drawing.Size(48, 48);
            this.BtnDeny.TabIndex = 1;
            this.BtnDeny.UseVisualStyleBackColor = true;
            this.BtnDeny.Click += new System.EventHandler(this.BtnDeny_Click);
            this.BtnDeny.MouseEnter += new System.EventHandler(this.BtnDeny_MouseEnter);
            // 
            // LbDevice
            // 
            this.LbDevice.AutoSize = true;
            this.LbDevice.Location = new System.Drawing.Point(49, 9);
            this.LbDevice.Name = "LbDevice";
            this.LbDevice.Size = new System.Drawing.Size(41, 13);
            this.LbDevice.TabIndex = 4;
            this.LbDevice.Text = "Device";
            // 
            // DevLiveVideo
            // 
            this.DevLiveVideo.Location = new System.Drawing.Point(12, 114);
            this.DevLiveVideo.Name = "DevLiveVideo";
            this.DevLiveVideo.autoPlay = true;
            this.DevLiveVideo.Size = new System.Drawing.Size(217, 177);
            this.DevLiveVideo.TabIndex = 3;
            this.DevLiveVideo.VisibleChanged += new System.EventHandler(this.DevLiveVideo_VisibleChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "位置";
            // 
            // LbLocation
            // 
            this.LbLocation.AutoSize = true;
            this.LbLocation.Location = new System.Drawing.Point(52, 32);
            this.LbLocation.Name = "LbLocation";
            this.LbLocation.Size = new System.Drawing.Size(35, 13);
            this.LbLocation.TabIndex = 7;
            this.LbLocation.Text = "label3";
            // 
            // FrmIpCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 306);
            this.Controls.Add(this.LbLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LbDevice);
            this.Controls.Add(this.DevLiveVideo);
            this.Controls.Add(this.BtnDeny);
            this.Controls.Add(this.BtnCallStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmIpCall";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "呼叫请求";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnCallStart;
        private System.Windows.Forms.Button BtnDeny;
        private DevLiveVideo DevLiveVideo;
        private System.Windows.Forms.Label LbDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LbLocation;
    }
}
