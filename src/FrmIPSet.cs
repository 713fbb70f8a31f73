/*
 * Lets the user choose DHCP or a static IP, mask and gateway for one device and posts the choice
 * as a control command. Addresses are packed into 32-bit integers and checked for a contiguous
 * mask and a gateway on the same subnet before anything is sent. The two radio handlers keep the
 * three address boxes enabled only in static mode.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace controll
{
    public partial class FrmIPSet : Form
    {
        /// <summary>
        /// Both values come from the constructor and are passed unchanged to DB_PostDevCtrlCmd.
        /// </summary>
        private string DevlID = null;
        private string DevIpAddr = null;

        public FrmIPSet(string centralID,string Ipaddr)
        {
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();

            DevlID = centralID;
            DevIpAddr = Ipaddr;
            // This fires rBtn_static_CheckedChanged, which enables the boxes, so the form opens in
            // static mode.
            rBtn_static.Checked = true;

            tabPage1.Text = Properties.Resources.DevCtrl_SetIpAddr;
            rBtn_static.Text = Properties.Resources.Common_Static_IP;
            rBtn_dynamic.Text = Properties.Resources.Common_DHCP; ;
            lbl_GateWay.Text = Properties.Resources.Common_Gateway;
            lbl_Mask.Text = Properties.Resources.Common_NetMask;
            lbl_IP.Text = Properties.Resources.Common_IpAddr;
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            this.Text = Properties.Resources.DevCtrl_SetIpAddr;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            int ip, mask, gate;

            if (rBtn_dynamic.Checked)
            {
                // All zeros pass the check below, because 0 & 0 == 0.
                ip = 0;
                mask = 0;
                gate = 0;
            }
            else if (rBtn_static.Checked)
            {
                try
                {
                    byte[] datip = IPAddress.Parse(this.ipTb.Text).GetAddressBytes();
                    ip = (datip[0] << 24) | (datip[1] << 16) | (datip[2] << 8) | datip[3];
                    datip = IPAddress.Parse(maskTb.Text).GetAddressBytes();
                    mask = (datip[0] << 24) | (datip[1] << 16) | (datip[2] << 8) | datip[3];
                    datip = IPAddress.Parse(gateTb.Text).GetAddressBytes();
                    gate = (datip[0] << 24) | (datip[1] << 16) | (datip[2] << 8) | datip[3];
                }
                catch (Exception)
                {
                    MessageBox.Show("数据格式不正确!");
                    return;
                }
            }
            else
            {
                // With neither mode chosen, nothing is sent.
                return;
            }

            //掩码与网关设置不对
            if ((mask & (mask >> 1)) != mask
                || (ip & mask) != (gate & mask))
            {
                // Reached when the mask's ones are not contiguous from the top or the gateway is
                // outside the IP's subnet. The arithmetic >> copies the sign bit: 0xFFFFFF00
                // survives the AND, but 0xFF00FF00 becomes 0xFF007F00.
                MessageBox.Show("数据格式不正确!");
                return;
            }
            MysqlAccess.MySql.DB_PostDevCtrlCmd(DevlID, DevIpAddr, 0x3F, ip, mask, gate, null);
            MessageBox.Show("配置成功!");
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The two radio buttons sit in different containers, so WinForms does not uncheck either
        /// one automatically, and each handler clears the other.
        /// </summary>
        private void rBtn_dynamic_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBtn_dynamic.Checked)
            {
                this.maskTb.Enabled = false;
                this.ipTb.Enabled = false;
                this.gateTb.Enabled = false;
                this.rBtn_static.Checked = false;
            }
        }

        private void rBtn_static_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBtn_static.Checked)
            {
                this.maskTb.Enabled = true;
                this.ipTb.Enabled = true;
                this.gateTb.Enabled = true;
                this.rBtn_dynamic.Checked = false;
            }
        }
    }
}
