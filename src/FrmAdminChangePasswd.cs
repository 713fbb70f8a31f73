using System;
using System.Collections.Generic;

namespace controll
{
    /// <summary>
    /// The administrator's password dialog: the same checks, and any login user may be chosen.
    /// </summary>
    public class FrmAdminChangePasswd : FrmChangePasswd
    {
        /// <summary>
        /// The other login users, in the order of cb_User items 1, 2, ...
        /// </summary>
        private List<AuthorizedUsers> Users = new List<AuthorizedUsers>();

        public FrmAdminChangePasswd(int uid)
            : base(uid)
        {
            this.Text = Properties.Resources.FrmAdminChangePassword_title;
            foreach (AuthorizedUsers User in MysqlAccess.MySql.DB_GetUserList(-1))
            {
                if (User.Name != null && User.UserID != uid)
                {
                    Users.Add(User);
                    cb_User.Items.Add(User.Name);
                }
            }
            cb_User.Enabled = true;
        }

        protected override bool SetPasswd(string Passwd)
        {
            if (cb_User.SelectedIndex <= 0)
            {
                return base.SetPasswd(Passwd);
            }
            // Re-saves the user as read, with the new password.
            AuthorizedUsers User = Users[cb_User.SelectedIndex - 1];
            User.PassWd = Passwd;
            return MysqlAccess.MySql.DB_UpdateUser(User) != -1;
        }
    }
}
