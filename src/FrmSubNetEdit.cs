/*
 * Edits an IP address and subnet mask in a small dialog and exposes the result in the public
 * SubNet field, which the caller reads after an OK result. The constructor copies the values of
 * the optional Net into a fresh SubNetDef and shows them; BtnOk_Click parses both boxes back into
 * it.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace controll
{
    public class FrmSubNetEdit : Form
    {
        public SubNetDef SubNet;
        private System.ComponentModel.IContainer components;
        private Label LbMask;
        private Label LbIpaddr;
        private iptb.IPTextBox TboxIPAddr;
        private iptb.IPTextBox TBoxNetMask;
        private Button BtnOk;

        public FrmSubNetEdit(SubNetDef Net = null)
        {
            InitializeComponent();
            this.Text = Properties.Resources.MainOp_NetworkSetting;
               BtnOk.Text = Properties.Resources.Common_Dialog_Confirm;
            LbIpaddr.Text = Properties.Resources.Common_IpAddr;
            LbMask.Text = Properties.Resources.Common_NetMask;
            // A new instance is always created, so the Net passed in is never changed by this
            // dialog.
            SubNet = new SubNetDef();
            if (Net == null)
                return;
            SubNet.IpAddr = Net.IpAddr;
            SubNet.NetMask = Net.NetMask;
            ((Control)TboxIPAddr).Text = SubNet.IpAddr.ToString();
            ((Control)TBoxNetMask).Text = SubNet.NetMask.ToString();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // If either text fails to parse the dialog stays open with no message; when only the
            // mask fails, IpAddr has already been overwritten.
            try
            {
                SubNet.IpAddr = IPAddress.Parse(((Control)TboxIPAddr).Text);
                SubNet.NetMask = IPAddress.Parse(((Control)TBoxNetMask).Text);
            }
            catch (Exception)
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LbMask = new Label();
            LbIpaddr = new Label();
            TboxIPAddr = new iptb.IPTextBox();
            TBoxNetMask = new iptb.IPTextBox();
            BtnOk = new Button();
            SuspendLayout();
            // 
            // LbMask
            // 
            LbMask.Location = new System.Drawing.Point(3, 57);
            LbMask.Name = "LbMask";
            LbMask.Size = new System.Drawing.Size(76, 19);
            LbMask.TabIndex = 1;
            LbMask.Text = "子网掩码";
            LbMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LbIpaddr
            // 
            LbIpaddr.Location = new System.Drawing.Point(3, 26);
            LbIpaddr.Name = "LbIpaddr";
            LbIpaddr.Size = new System.Drawing.Size(76, 19);
            LbIpaddr.TabIndex = 2;
            LbIpaddr.Text = "IP 地址";
            LbIpaddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TboxIPAddr
            // 
            TboxIPAddr.Location = new System.Drawing.Point(96, 25);
            TboxIPAddr.Name = "TboxIPAddr";
            TboxIPAddr.Size = new System.Drawing.Size(128, 20);
            TboxIPAddr.TabIndex = 4;
            TboxIPAddr.ToolTipText = "";
            // 
            // TBoxNetMask
            // 
            TBoxNetMask.Location = new System.Drawing.Point(96, 57);
            TBoxNetMask.Name = "TBoxNetMask";
            TBoxNetMask.Size = new System.Drawing.Size(128, 20);
            TBoxNetMask.TabIndex = 5;
            TBoxNetMask.ToolTipText = "";
            // 
            // BtnOk
            // 
            BtnOk.Location = new System.Drawing.Point(149, 87);
            BtnOk.Name = "BtnOk";
            BtnOk.Size = new System.Drawing.Size(75, 23);
            BtnOk.TabIndex = 6;
            BtnOk.Text = "确定";
            BtnOk.UseVisualStyleBackColor = true;
            BtnOk.Click += new System.EventHandler(BtnOk_Click);
            // 
            // FrmSubNetEdit
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(240, 122);
            Controls.Add(BtnOk);
            Controls.Add(TBoxNetMask);
            Controls.Add(TboxIPAddr);
            Controls.Add(LbIpaddr);
            Controls.Add(LbMask);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FrmSubNetEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmSubNetEdit";
            ResumeLayout(false);
        }
    }
}
