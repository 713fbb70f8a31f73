/*
 * Dialog for arranging devices into groups: GroupList shows the group tree and DevList shows the
 * devices of the selected group. Choosing OK opens FrmSubmitProgress with this form and closes
 * with OK after it returns. SubmitTimerTask writes the cached groups and devices back one record
 * per call.
 */
using System;
using System.Windows.Forms;

using controll.Source.Public;

namespace controll
{
    public partial class FrmGroupSetting : Form
    {
        public FrmGroupSetting()
        {
            InitializeComponent();
            // The group view's own menu becomes its context menu, and the texts below replace the
            // designer strings with localized resources.
            GroupList.ContextMenuStrip = GroupList.MenuGroupCtrl;

            label1.Text = Properties.Resources.DevGroup;
            cBoxShowID.Text = Properties.Resources.Dev_Property_DevID;
            BtnCancel.Text = Properties.Resources.Common_Dialog_Cancel;
            BtnOk.Text = Properties.Resources.Common_Dialog_Confirm;
            Text = Properties.Resources.MainOp_GroupSetting;
        }

        // 取消处理
        private void BtnReturn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BtnAddGroup_Click(object sender, EventArgs e)
        {
            GroupList.MenuItemNewGroup_Click(null, null);
            GroupList.Focus();
        }

        private void BtnRename_Click(object sender, EventArgs e)
        {
            GroupList.MenuItemRename_Click(null, null);
            GroupList.Focus();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            GroupList.MenuItemDelete_Click(null, null);
            GroupList.Focus();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            FrmSubmitProgress SubmitInterface = new FrmSubmitProgress(this);
            SubmitInterface.ShowDialog();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cBoxShowID_CheckedChanged(object sender, EventArgs e)
        {
            GroupList.ShowDevID = cBoxShowID.Checked;
            GroupList.TreeExpendAll(true);
        }

        private void FrmGroupSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
 
        }
        
        // 分区选择发生改变
        private void GroupList_SelectedChange(object sender, EventArgs e)
        {
            // With no selection the label shows a backslash as the root path, and DevList is still
            // refreshed with null.
            CurrentGroup = GroupList.GetSelectedDevices();
            if (null == CurrentGroup)
            {
                LbCurrentGroup.Text = "\\";
            }
            else
            {
                LbCurrentGroup.Text = GroupList.GetSelectedNodePath();
            }
            DevList.ControlRefresh(true, CurrentGroup);
        }

        public int SubmitTimerTask()
        {
            // Each call writes one record: every group with SetGroup false, then a call that only
            // switches SetGroup and rewinds the index, then every group again with true, then
            // every device. It returns the percent done, or -1 once all are written.
            if (SubmitGroupIndex < CacheGroupList.Count)
            {
                MysqlAccess.MySql.DB_UpdateGroup(CacheGroupList[SubmitGroupIndex++] as DeviceStatus, SetGroup);
            }
            else if (!SetGroup)
            {
                SetGroup = true;
                SubmitGroupIndex = 0;
            }
            else if (SubmitGroupIndex - CacheGroupList.Count < CacheDevList.Count)
            {
                MysqlAccess.MySql.DB_UpdateGroup(CacheDevList[SubmitGroupIndex++ - CacheGroupList.Count] as DeviceStatus, true);
            }
            else
            {
                return -1;
            }
            if (!SetGroup)
            {
                // With 2 groups and 3 devices the calls return 14, 28, 28, 42, 57, 71, 85 and 100,
                // and then -1. After the switch the group count is added back because the first
                // pass is done.
                return ((SubmitGroupIndex * 100) / ((CacheGroupList.Count * 2) + CacheDevList.Count));
            }
            return (((SubmitGroupIndex + CacheGroupList.Count) * 100) / Math.Max(1, (CacheGroupList.Count * 2) + CacheDevList.Count));
        }
        
    }

}
