using System;
using System.Text;
using System.Windows.Forms;

using controll.Dialog;

namespace controll
{
    /// <summary>
    /// Edits a device's configuration. The caller asks the device for its configuration (command
    /// 55) after creating this form; until the answer is in the database the form waits, and
    /// DeviceListView.ProcessMsg posts WM_CONFIG_ARRIVED with the device ID when the device
    /// reports. The timer reads again as well, for hosts where that message does not arrive.
    /// </summary>
    public partial class FrmModifyConfig : Form
    {
        private const int WM_CONFIG_ARRIVED = 1325;

        private string DevID = null;
        private DevConfig Cfg = null;

        public FrmModifyConfig(string devId)
        {
            InitializeComponent();
            DevID = devId;
            lblName.Text = Properties.Resources.Dev_Property_Name;
            lblRemark.Text = Properties.Resources.Dev_Property_Location;
            lblPrjType.Text = Properties.Resources.FrmModifyConfig_Type;
            lblPoweroffDelay.Text = Properties.Resources.FrmModifyConfig_PoweroffDelay;
            lblStatus.Text = Properties.Resources.FrmModifyConfig_Waiting;
            BtnPrjSelect.Text = Properties.Resources.DevCtrl_PrjConfig;
            BtnOK.Text = Properties.Resources.Common_Dialog_Confirm;
            BtnCancel.Text = Properties.Resources.Common_Dialog_Cancel;
            Text = Properties.Resources.DevCtrl_ModifyConfig;
            LoadConfig();
        }

        /// <summary>
        /// Reads the configuration; null (not yet uploaded) keeps the form waiting.
        /// </summary>
        private void LoadConfig()
        {
            Cfg = MysqlAccess.MySql.DB_DevConfigGet(DevID);
            bool Loaded = Cfg != null;
            lblStatus.Visible = !Loaded;
            tBoxName.Enabled = Loaded;
            tBoxRemark.Enabled = Loaded;
            BtnPrjSelect.Enabled = Loaded;
            numPoweroffDelay.Enabled = Loaded;
            BtnOK.Enabled = Loaded;
            ConfigTimer.Enabled = !Loaded;
            if (!Loaded)
                return;
            tBoxName.Text = Cfg.DeviceName;
            tBoxRemark.Text = Cfg.Cfg_Remark;
            ShowProjector();
        }

        private void ShowProjector()
        {
            tBoxPrjType.Text = Cfg.Cfg_ProjectorType;
            numPoweroffDelay.Value = Math.Max(numPoweroffDelay.Minimum, Math.Min(numPoweroffDelay.Maximum, Cfg.Cfg_PoweroffDelay));
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONFIG_ARRIVED && Cfg == null && ((uint)m.WParam.ToInt64()).ToString() == DevID)
                LoadConfig();
            base.WndProc(ref m);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ConfigTimer.Enabled = false;
            base.OnFormClosed(e);
        }

        private void ConfigTimer_Tick(object sender, EventArgs e)
        {
            if (Cfg == null)
                LoadConfig();
        }

        private void BtnPrjSelect_Click(object sender, EventArgs e)
        {
            // Select mode copies the chosen type, its serial settings and commands into Cfg.
            new FrmPrjManagent(Cfg).ShowDialog();
            ShowProjector();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Encoding gb = Encoding.GetEncoding("gb2312");
            Cfg.DeviceName = tBoxName.Text.Trim();
            Cfg.Cfg_Remark = tBoxRemark.Text.Trim();
            Cfg.Cfg_PoweroffDelay = Program.Typed(numPoweroffDelay);
            if (gb.GetByteCount(Cfg.DeviceName) > 32 || gb.GetByteCount(Cfg.Cfg_Remark) > 96
                || !FrmPrjSetting.IsHexCommand(Cfg.CmdOpen) || !FrmPrjSetting.IsHexCommand(Cfg.CmdClose)
                || !FrmPrjSetting.IsHexCommand(Cfg.CmdFromPc) || !FrmPrjSetting.IsHexCommand(Cfg.CmdFromVideo))
            {
                MessageBox.Show(Properties.Resources.FrmPrjSetting_InvalidInput, Text);
                return;
            }
            if (!MysqlAccess.MySql.DB_DevConfigSet(Cfg))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
