using System;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmChangePasswd : Form
    {
        /// <summary>
        /// The logged-in user; the old password is always this user's.
        /// </summary>
        protected int UserID;

        public FrmChangePasswd(int uid)
        {
            InitializeComponent();

            UserID = uid;
            this.Text = Properties.Resources.FrmChangePassword_title;
            lbl_User.Text = Properties.Resources.Login_User + ":";
            lbl_Old.Text = Properties.Resources.FrmChangePasswd_Old + ":";
            lbl_New.Text = Properties.Resources.FrmChangePasswd_New + ":";
            lbl_Confirm.Text = Properties.Resources.FrmChangePasswd_Confirm + ":";
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            // Only the own account is offered here; item 0 is always the logged-in user.
            cb_User.Items.Add(MysqlAccess.MySql.DB_GetUserName());
            cb_User.SelectedIndex = 0;
            cb_User.Enabled = false;
        }

        /// <summary>
        /// Stores the new password of the chosen account, here the logged-in one.
        /// </summary>
        protected virtual bool SetPasswd(string Passwd)
        {
            return MysqlAccess.MySql.ChangeLogPasswd(Passwd);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // An empty password could never log in (DB_PasswdCheck rejects it).
            if (tb_New.Text.Length == 0 || tb_New.Text != tb_Confirm.Text)
            {
                MessageBox.Show(Properties.Resources.Error_Password, this.Text);
                return;
            }
            if (MysqlAccess.MySql.DB_PasswdCheck(MysqlAccess.MySql.DB_GetUserName(), tb_Old.Text) != UserID)
            {
                MessageBox.Show(Properties.Resources.Tip_PasswordError, this.Text);
                return;
            }
            if (!SetPasswd(tb_New.Text))
            {
                MessageBox.Show(Properties.Resources.Common_Error, this.Text);
                return;
            }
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
