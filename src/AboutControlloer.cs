/*
 * Shows a fixed-size About dialog. The constructor fills the designer labels from localized
 * resources, the client's product version and the server version read from the database, and OK
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace controll
{
    public partial class AboutControlloer : Form
    {
        public AboutControlloer()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so these texts replace the designer's placeholder
            // English ones.
            this.Text = Properties.Resources.MainOp_About;
            lbl_Product.Text = Properties.Resources.Common_Product;
            lbl_Version.Text = Properties.Resources.FrmDeviceFw_Version + ": " + Application.ProductVersion;
            // BaseInfo row 0x200 holds the server's version; it may be missing.
            lbl_SrvVersion.Text = Properties.Resources.Common_Server + " " + Properties.Resources.FrmDeviceFw_Version + ": "
                + (MysqlAccess.MySql.DB_GetSrvVersion() ?? "");
            lbl_Vendor.Text = Properties.Resources.Common_Vendor;
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
