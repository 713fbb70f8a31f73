using System;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmBaseInfo : Form
    {
        private SysBaseInfo Info;

        public FrmBaseInfo()
        {
            InitializeComponent();

            this.Text = Properties.Resources.MainOp_BaseInfo;
            lbl_SysName.Text = Properties.Resources.FrmBaseInfo_SystemName + ":";
            lbl_Mode1.Text = Properties.Resources.Dev_Property_RfDev_Mode1 + ":";
            lbl_Mode2.Text = Properties.Resources.Dev_Property_RfDev_Mode2 + ":";
            lbl_Mode3.Text = Properties.Resources.Dev_Property_RfDev_Mode3 + ":";
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;

            // Null only when the database lock fails; the class defaults are shown then.
            Info = MysqlAccess.MySql.DB_GetSysBaseInfo() ?? new SysBaseInfo();
            tb_SysName.Text = Info.SystemName;
            tb_Mode1.Text = Info.AirMode1Desc;
            tb_Mode2.Text = Info.AirMode2Desc;
            tb_Mode3.Text = Info.AirMode3Desc;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The system name is the root text of the device tree; modes 1 to 3 name the
            // air-conditioner modes. Mode 4 (local control) keeps its fixed text.
            Info.SystemName = tb_SysName.Text;
            Info.AirMode1Desc = tb_Mode1.Text;
            Info.AirMode2Desc = tb_Mode2.Text;
            Info.AirMode3Desc = tb_Mode3.Text;
            MysqlAccess.MySql.DB_PuttSysBaseInfo(Info);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
