/*
 * Shows a confirmation dialog with the caller's title and message and a random six-character code,
 * and closes with OK only once the user types that code, ignoring letter case. A wrong entry
 * replaces the code, clears the box and shows an error beside it.
 */
using System;
using System.Windows.Forms;



namespace controll
{
    public partial class FrmTimeTableEditNotice : Form
    {
        public FrmTimeTableEditNotice(string title, string msg)
        {
            InitializeComponent();
            btnOk.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            btnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            lblCaptcha.Text = controll.Properties.Resources.Common_Captcha;
            label1.Text = controll.Properties.Resources.TimeTable_EditNotice;
            this.Text = title;
            lblMsg.Text = msg;
            lblConfirm.Text = newConfirmCode();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.tbConfirm.Text.ToUpper()==this.lblConfirm.Text.ToUpper())
            {
                error.SetError(tbConfirm, "");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                lblConfirm.Text = newConfirmCode();
                tbConfirm.Text = "";
                error.SetError(tbConfirm, "Not Match");
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Draws values from 1 to 255 and keeps only ASCII digits and letters until six are
        /// collected; for example 65 becomes 'A' while 200 is drawn again.
        /// </summary>
        private string newConfirmCode()
        {
            char[] code = new char[6];
            Random random = new Random();
            int i = 0;
            while (i<6)
            {
                int charCode = random.Next(1, 256);
                if ((charCode >= 48 && charCode <= 57) || (charCode >= 97 && charCode <= 122) || (charCode >= 65 && charCode <= 90))
                {
                    code[i] = (char)charCode;
                    i++;
                }
            }
            return new string(code,0,6);
        }
    }
}
