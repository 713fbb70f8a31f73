/*
 * Edits a list of subnets, each an address and a mask, shown in listSubnet with each row's
 * SubNetDef held in its Tag. On load, the rows come from MysqlAccess.MySql.DB_GetSubNet, after
 * filtering and renumbering. Add and Modify take input from a FrmSubNetEdit dialog and accept it
 * only when CheckData passes against the other rows. The row Tags are the state every handler
 * shares: OK gathers them in list order and hands them to DB_UpdateSubNet, while Cancel closes
 * without that call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Collections;

namespace controll
{
    /// <summary>
    /// 网络设置窗口
    /// </summary>
    public partial class FrmNetSetting : Form
    {
        /// <summary>
        /// Caps both the NetID values accepted at load and the number of rows Add allows.
        /// </summary>
        private const int MAX_NETWORK = 32;

        /// <summary>
        /// IP地址
        /// </summary>
        IPAddress[] IpAddr = new IPAddress[8];
        /// <summary>
        /// 网络掩码
        /// </summary>
        IPAddress[] NetMask = new IPAddress[8];
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FrmNetSetting()
        {
            InitializeComponent();

            // Replaces the designer's fixed texts with resource strings, so these assignments must
            // come after InitializeComponent.
            this.Text = Properties.Resources.MainOp_NetworkSetting;
            listSubnet.Columns[0].Text = Properties.Resources.Common_IpAddr;
            listSubnet.Columns[1].Text = Properties.Resources.Common_NetMask;

            BtnOk.Text = Properties.Resources.Common_Dialog_Confirm;
            BtnCancel.Text = Properties.Resources.Common_Dialog_Cancel;
            BtnAdd.Text = Properties.Resources.Common_Add;
            BtnDel.Text = Properties.Resources.Common_Delete;
            BtnModify.Text = Properties.Resources.Common_Modify;
        }

        private int GetIpAddrInt(IPAddress addr)
        {
            int rtn = 0;
            byte[] bytes = addr.GetAddressBytes();
            for (int i = 0; i < bytes.Length; i++)
            {
                rtn = rtn << 8 | bytes[i];
            }
            return rtn;
        }

        private bool CheckData(SubNetDef Net, ArrayList ExistNets)
        {
            int iAddr = GetIpAddrInt(Net.IpAddr);
            int iMask = GetIpAddrInt(Net.NetMask);
            // A valid mask is a run of ones starting at bit 31, because the arithmetic shift
            // copies the sign bit. 0xFFFFFF00 survives the AND unchanged, 0xFF00FF00 gives
            // 0xFF007F00, and a mask with bit 31 clear loses its top one bit. Zero passes this
            // test and is caught by the next one.
            if ((iMask & (iMask >> 1)) != iMask) //非法掩码
            {
                return false;
            }
            if (iAddr == 0 || iMask == 0)
            {
                return false;
            }

            int iEAddr, iEMask;
            foreach (SubNetDef EN in ExistNets)
            {
                iEAddr = GetIpAddrInt(EN.IpAddr);
                iEMask = GetIpAddrInt(EN.NetMask);
                if (((iAddr & iMask) == (iEAddr & iMask)) || ((iAddr & iEMask) == (iEAddr & iEMask)))
                {
                    return false;
                }
            }
            return true;
        }

        private void FrmNetSetting_Load(object sender, EventArgs e)
        {

            ArrayList arr = MysqlAccess.MySql.DB_GetSubNet();
            if (arr == null)
            {
                return;
            }
            
            int iIndex = 1;
            listSubnet.BeginUpdate();
            foreach (SubNetDef net in arr)
            {
                // Entries with NetID 0 or above MAX_NETWORK, or with a bad mask or a zero value,
                // are dropped silently. Loaded rows are not checked for overlap with each other.
                if (net.NetID != 0 && net.NetID <= MAX_NETWORK)
                {
                    int iAddr = GetIpAddrInt(net.IpAddr);
                    int iMask = GetIpAddrInt(net.NetMask);
                    if ((iMask & (iMask >> 1)) != iMask || iAddr == 0 || iMask == 0)
                    {
                        continue;
                    }

                    ListViewItem item = new ListViewItem();
                    // Renumbers kept entries 1, 2, 3 in load order, overwriting the NetID on the
                    // same object the row's Tag holds.
                    net.NetID = iIndex++;
                    item.Tag = net;

                    item.SubItems[0].Text = net.IpAddr.ToString();
                    item.SubItems.Add(new ListViewItem.ListViewSubItem());
                    item.SubItems[1].Text = net.NetMask.ToString();

                    listSubnet.Items.Add(item);
                }
            }
            listSubnet.EndUpdate();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            ArrayList arr = new ArrayList();
            foreach (ListViewItem item in listSubnet.Items)
            {
                SubNetDef net = (SubNetDef)item.Tag;
                arr.Add(net);
            }

            // The list as it stands, with added and edited rows, is what gets passed; deleted rows
            // are simply absent.
            MysqlAccess.MySql.DB_UpdateSubNet(arr);
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // At 32 rows the button does nothing and shows no message.
            if (listSubnet.Items.Count >= MAX_NETWORK)
            {
                return;
            }
            FrmSubNetEdit form = new FrmSubNetEdit(null);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SubNetDef net = form.SubNet;
            ArrayList arr = new ArrayList();
            foreach (ListViewItem item in listSubnet.Items)
            {
                arr.Add(((SubNetDef)item.Tag));
            }
            if (!CheckData(net, arr))
            {
                MessageBox.Show(Properties.Resources.Error_Data_Format, Properties.Resources.Common_Error);
                return;
            }

            listSubnet.BeginUpdate();
            ListViewItem newItem = new ListViewItem();
            newItem.Tag = net;
            newItem.SubItems[0].Text = net.IpAddr.ToString();
            newItem.SubItems.Add(new ListViewItem.ListViewSubItem());
            newItem.SubItems[1].Text = net.NetMask.ToString();
            listSubnet.Items.Add(newItem);

            listSubnet.EndUpdate();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            if (listSubnet.SelectedItems.Count == 0)
            {
                return;
            }
            // MultiSelect is false in the designer, so at most one row is selected.
            listSubnet.SelectedItems[0].Remove();
        }

        private void BtnModify_Click(object sender, EventArgs e)
        {
            if (listSubnet.SelectedItems.Count == 0)
            {
                return;
            }

            SubNetDef curnet = (SubNetDef)listSubnet.SelectedItems[0].Tag;

            FrmSubNetEdit form = new FrmSubNetEdit(curnet);

            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SubNetDef net = form.SubNet;
            ArrayList arr = new ArrayList();
            foreach (ListViewItem item in listSubnet.Items)
            {
                // Leaves out the edited row by reference, so a subnet is not refused as
                // overlapping its own old values.
                if (curnet != (SubNetDef)item.Tag)
                {
                    arr.Add(((SubNetDef)item.Tag));
                }
            }
            if (!CheckData(net, arr))
            {
                MessageBox.Show(Properties.Resources.Error_Data_Format, Properties.Resources.Common_Error);
                return;
            }

            // Updates the object in the row's Tag in place, so OK later sends the new values
            // without the Tag being replaced.
            curnet.IpAddr = net.IpAddr;
            curnet.NetMask = net.NetMask;

            listSubnet.BeginUpdate();
            listSubnet.SelectedItems[0].SubItems[0].Text = curnet.IpAddr.ToString();
            listSubnet.SelectedItems[0].SubItems[1].Text = curnet.NetMask.ToString();
            listSubnet.EndUpdate();
        }
    }
}
