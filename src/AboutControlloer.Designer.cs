namespace controll
{
    partial class AboutControlloer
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
            this.lbl_Product = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.lbl_SrvVersion = new System.Windows.Forms.Label();
            this.lbl_Vendor = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Product
            // 
            this.lbl_Product.Location = new System.Drawing.Point(20, 20);
            this.lbl_Product.Name = "lbl_Product";
            this.lbl_Product.Size = new System.Drawing.Size(300, 18);
            this.lbl_Product.TabIndex = 0;
            this.lbl_Product.Text = "Product";
            // 
            // lbl_Version
            // 
            this.lbl_Version.Location = new System.Drawing.Point(20, 48);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(300, 18);
            this.lbl_Version.TabIndex = 1;
            this.lbl_Version.Text = "Version:";
            // 
            // lbl_SrvVersion
            // 
            this.lbl_SrvVersion.Location = new System.Drawing.Point(20, 76);
            this.lbl_SrvVersion.Name = "lbl_SrvVersion";
            this.lbl_SrvVersion.Size = new System.Drawing.Size(300, 18);
            this.lbl_SrvVersion.TabIndex = 2;
            this.lbl_SrvVersion.Text = "Server Version:";
            // 
            // lbl_Vendor
            // 
            this.lbl_Vendor.Location = new System.Drawing.Point(20, 104);
            this.lbl_Vendor.Name = "lbl_Vendor";
            this.lbl_Vendor.Size = new System.Drawing.Size(300, 18);
            this.lbl_Vendor.TabIndex = 3;
            this.lbl_Vendor.Text = "Vendor";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(245, 140);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // AboutControlloer
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(340, 180);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Product);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_SrvVersion);
            this.Controls.Add(this.lbl_Vendor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutControlloer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_Product;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Label lbl_SrvVersion;
        private System.Windows.Forms.Label lbl_Vendor;
        private System.Windows.Forms.Button btn_OK;
    }
}
