using System;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmDiaClearLog : Form
    {
        public FrmDiaClearLog()
        {
            InitializeComponent();

            this.Text = Properties.Resources.MainOp_ClearLoggs;
            lbl_Date.Text = Properties.Resources.Common_End + ":";
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            // A month of entries is kept unless the user picks another day.
            dtp_Date.Value = DateTime.Now.AddMonths(-1);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Deletes every device-log entry that began before the chosen day.
            MysqlAccess.MySql.DB_DelDeviceLog(dtp_Date.Value);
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
