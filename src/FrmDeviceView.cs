using System;
using System.Windows.Forms;

using controll.Source.Public;

namespace controll
{
    /// <summary>
    /// Device screen: the device list with the control panel of the selected device on the
    /// right. The owner drives it through RefreshView, ProcessMsg and the command codes of
    /// FrmMain (frmGMcmd*).
    /// </summary>
    public partial class FrmDeviceView : Form
    {
        public const int CmdPowerOff = 1;
        public const int CmdDisable = 2;
        public const int CmdSetConfig = 3;
        public const int CmdGetIpAddr = 4;
        public const int CmdProjReset = 5;
        public const int CmdEditSchedule = 6;
        public const int CmdDelete = 8;
        public const int CmdPowerOn = 9;

        private DeviceStatus CurrentGroup = null;

        public event EventHandler ListViewChanged;

        /// <summary>
        /// Forwarded from the list with the DeviceStatus as sender.
        /// </summary>
        public event EventHandler CallStatusChanged;

        public FrmDeviceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Group null shows every device from the root.
        /// </summary>
        public void RefreshView(bool Enable, DeviceStatus Group)
        {
            CurrentGroup = Group;
            DeviceList.ControlRefresh(Enable, Group);
            DeviceList_SelectedChange(this, EventArgs.Empty);
        }

        public void ProcessMsg(SrvMsg Message)
        {
            DeviceList.ProcessMsg(Message);
        }

        public void InvokeCommand(int cmd)
        {
            switch (cmd)
            {
                case CmdPowerOff:
                    DeviceList.MenuItemEnable_Click(null, null);
                    break;
                case CmdPowerOn:
                    DeviceList.MenuItemPowerOn_Click(null, null);
                    break;
                case CmdDisable:
                    DeviceList.MenuItemDisable_Click(null, null);
                    break;
                case CmdSetConfig:
                    DeviceList.MenuItemConfig_Click(null, null);
                    break;
                case CmdGetIpAddr:
                    DeviceList.MenuItemSetIp_Click(null, null);
                    break;
                case CmdDelete:
                    DeviceList.MenuItemDevDelete_Click(null, null);
                    break;
                case CmdEditSchedule:
                    DeviceStatus Device = DeviceList.GetSelectedDevices() ?? CurrentGroup;
                    if (Device != null)
                        new FrmDevSchedule(Device).ShowDialog();
                    break;
                // CmdProjReset: no command code for a projector reset is known.
                default:
                    break;
            }
        }

        public bool CheckCommandEnabled(int cmd)
        {
            switch (cmd)
            {
                case CmdPowerOff:
                case CmdPowerOn:
                    return DeviceList.MenuItemEnable.Enabled;
                case CmdDisable:
                    return DeviceList.MenuItemDisable.Enabled;
                case CmdSetConfig:
                    return DeviceList.MenuItemConfig.Enabled;
                case CmdGetIpAddr:
                    return DeviceList.MenuItemSetIp.Enabled;
                case CmdDelete:
                    return DeviceList.MenuItemDevDelete.Enabled;
                case CmdEditSchedule:
                    return DeviceList.GetSelectedDevices() != null || CurrentGroup != null;
                default:
                    return false;
            }
        }

        private void OnListViewChanged()
        {
            if (ListViewChanged != null)
                ListViewChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Also handles DeviceChanged, which the list raises without a null check whenever a
        /// node's status is re-read.
        /// </summary>
        private void DeviceList_SelectedChange(object sender, EventArgs e)
        {
            DevCtrl.SetCurrentDevice(DeviceList.GetSelectedDevices());
            OnListViewChanged();
        }

        private void DeviceList_CallStatusChanged(object sender, EventArgs e)
        {
            if (CallStatusChanged != null)
                CallStatusChanged(sender, e);
        }
    }
}
