namespace controll
{
    partial class FrmIPSet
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
            this.tabCtl_IP = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_ipSet = new System.Windows.Forms.GroupBox();
            this.gateTb = new iptb.IPTextBox();
            this.maskTb = new iptb.IPTextBox();
            this.rBtn_static = new System.Windows.Forms.RadioButton();
            this.ipTb = new iptb.IPTextBox();
            this.lbl_GateWay = new System.Windows.Forms.Label();
            this.lbl_Mask = new System.Windows.Forms.Label();
            this.lbl_IP = new System.Windows.Forms.Label();
            this.rBtn_dynamic = new System.Windows.Forms.RadioButton();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tabCtl_IP.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_ipSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtl_IP
            // 
            this.tabCtl_IP.Controls.Add(this.tabPage1);
            this.tabCtl_IP.Location = new System.Drawing.Point(12, 13);
            this.tabCtl_IP.Name = "tabCtl_IP";
            this.tabCtl_IP.SelectedIndex = 0;
            this.tabCtl_IP.Size = new System.Drawing.Size(269, 185);
            this.tabCtl_IP.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox_ipSet);
            this.tabPage1.Controls.Add(this.rBtn_dynamic);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(261, 159);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox_ipSet
            // 
            this.groupBox_ipSet.Controls.Add(this.gateTb);
            this.groupBox_ipSet.Controls.Add(this.maskTb);
            this.groupBox_ipSet.Controls.Add(this.rBtn_static);
            this.groupBox_ipSet.Controls.Add(this.ipTb);
            this.groupBox_ipSet.Controls.Add(this.lbl_GateWay);
            this.groupBox_ipSet.Controls.Add(this.lbl_Mask);
            this.groupBox_ipSet.Controls.Add(this.lbl_IP);
            this.groupBox_ipSet.Location = new System.Drawing.Point(18, 30);
            this.groupBox_ipSet.Name = "groupBox_ipSet";
            this.groupBox_ipSet.Size = new System.Drawing.Size(226, 112);
            this.groupBox_ipSet.TabIndex = 2;
            this.groupBox_ipSet.TabStop = false;
            this.groupBox_ipSet.Text = "\u3000\u3000\u3000   ";
            // 
            // gateTb
            // 
            this.gateTb.Location = new System.Drawing.Point(79, 82);
            this.gateTb.Name = "gateTb";
            this.gateTb.Size = new System.Drawing.Size(128, 20);
            this.gateTb.TabIndex = 5;
            this.gateTb.ToolTipText = "";
            // 
            // maskTb
            // 
            this.maskTb.Location = new System.Drawing.Point(79, 51);
            this.maskTb.Name = "maskTb";
            this.maskTb.Size = new System.Drawing.Size(128, 20);
            this.maskTb.TabIndex = 4;
            this.maskTb.ToolTipText = "";
            // 
            // rBtn_static
            // 
            this.rBtn_static.AutoSize = true;
            this.rBtn_static.Location = new System.Drawing.Point(11, 0);
            this.rBtn_static.Name = "rBtn_static";
            this.rBtn_static.Size = new System.Drawing.Size(59, 17);
            this.rBtn_static.TabIndex = 1;
            this.rBtn_static.TabStop = true;
            this.rBtn_static.Text = "静态IP";
            this.rBtn_static.UseVisualStyleBackColor = true;
            this.rBtn_static.CheckedChanged += new System.EventHandler(this.rBtn_static_CheckedChanged);
            // 
            // ipTb
            // 
            this.ipTb.Location = new System.Drawing.Point(79, 18);
            this.ipTb.Name = "ipTb";
            this.ipTb.Size = new System.Drawing.Size(128, 20);
            this.ipTb.TabIndex = 3;
            this.ipTb.ToolTipText = "";
            // 
            // lbl_GateWay
            // 
            this.lbl_GateWay.Location = new System.Drawing.Point(0, 82);
            this.lbl_GateWay.Name = "lbl_GateWay";
            this.lbl_GateWay.Size = new System.Drawing.Size(70, 13);
            this.lbl_GateWay.TabIndex = 2;
            this.lbl_GateWay.Text = "默认网关:";
            this.lbl_GateWay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Mask
            // 
            this.lbl_Mask.Location = new System.Drawing.Point(1, 51);
            this.lbl_Mask.Name = "lbl_Mask";
            this.lbl_Mask.Size = new System.Drawing.Size(69, 18);
            this.lbl_Mask.TabIndex = 1;
            this.lbl_Mask.Text = "子网掩码:";
            this.lbl_Mask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IP
            // 
            this.lbl_IP.Location = new System.Drawing.Point(0, 20);
            this.lbl_IP.Name = "lbl_IP";
            this.lbl_IP.Size = new System.Drawing.Size(70, 18);
            this.lbl_IP.TabIndex = 0;
            this.lbl_IP.Text = "IP地址:";
            this.lbl_IP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rBtn_dynamic
            // 
            this.rBtn_dynamic.AutoSize = true;
            this.rBtn_dynamic.Location = new System.Drawing.Point(29, 7);
            this.rBtn_dynamic.Name = "rBtn_dynamic";
            this.rBtn_dynamic.Size = new System.Drawing.Size(59, 17);
            this.rBtn_dynamic.TabIndex = 0;
            this.rBtn_dynamic.TabStop = true;
            this.rBtn_dynamic.Text = "动态IP";
            this.rBtn_dynamic.UseVisualStyleBackColor = true;
            this.rBtn_dynamic.CheckedChanged += new System.EventHandler(this.rBtn_dynamic_CheckedChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(113, 205);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(202, 205);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "返回";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmIPSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 243);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tabCtl_IP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIPSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IP属性";
            this.tabCtl_IP.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox_ipSet.ResumeLayout(false);
            this.groupBox_ipSet.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabCtl_IP;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.RadioButton rBtn_static;
        private System.Windows.Forms.GroupBox groupBox_ipSet;
        private System.Windows.Forms.RadioButton rBtn_dynamic;
        private System.Windows.Forms.Label lbl_GateWay;
        private System.Windows.Forms.Label lbl_Mask;
        private System.Windows.Forms.Label lbl_IP;
        private iptb.IPTextBox gateTb;
        private iptb.IPTextBox maskTb;
        private iptb.IPTextBox ipTb;
    }
}
