/*
 * Edits one authorized user in a dialog. The constructor copies the given user, or a fresh one,
 * into the controls, and the privilege checkboxes are mapped to bits through their Tag values. On
 * OK the handler requires a user name and checks that the login name, IC card and user number are
 * not used by another user. It then writes every control back into the same User object and saves
 * it with DB_UpdateUser. The form closes with DialogResult.OK only after a successful save; Cancel
 * closes it with no changes.
 */
using System;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmUserCfg : Form
    {
        /// <summary>
        /// The user being edited, or a new one (UserID -1); its fields are written only on OK.
        /// </summary>
        private AuthorizedUsers User;

        /// <summary>
        /// Labels are replaced with resource strings, so the designer texts only matter at design
        /// time. The type items must be added before SelectedIndex is assigned below, or that
        /// assignment would throw.
        /// </summary>
        public FrmUserCfg(AuthorizedUsers user)
        {
            InitializeComponent();

            this.Text = Properties.Resources.FrmSysAuth_Title;
            lbl_Remark.Text = Properties.Resources.FrmUserCfg_UserName + ":";
            lbl_Sn.Text = Properties.Resources.FrmUserCfg_Sn + ":";
            lbl_IcCard.Text = Properties.Resources.FrmUserCfg_ICCard + ":";
            lbl_Phone.Text = Properties.Resources.FrmDevAuth_UserPhone + ":";
            lbl_DpmSn.Text = Properties.Resources.FrmDevAuth_DpmSn + ":";
            lbl_DpmName.Text = Properties.Resources.FrmDevAuth_DpmName + ":";
            lbl_Type.Text = Properties.Resources.FrmDevAuth_UserType + ":";
            lbl_Expiry.Text = Properties.Resources.Common_EndTime + ":";
            lbl_Name.Text = Properties.Resources.FrmUserCfg_LoginName + ":";
            lbl_Passwd.Text = Properties.Resources.Login_Passwd + ":";
            lbl_Priority.Text = Properties.Resources.Mode_Property_Priority + ":";
            gb_Priv.Text = Properties.Resources.FrmUserCfg_Priviledge;
            cb_PriDev.Text = Properties.Resources.Common_Device;
            cb_PriIc.Text = Properties.Resources.FrmDevAuth_Title;
            cb_PriLog.Text = Properties.Resources.FrmDevLog_Title;
            cb_PriBrd.Text = Properties.Resources.Dev_Property_Broadcast;
            cb_PriCall.Text = Properties.Resources.FrmUserCfg_IpCall;
            cb_PriExt.Text = Properties.Resources.DevCtrl_ExtPwrCtrl;
            cb_MgrAll.Text = Properties.Resources.FrmUserCfg_MgrAll;
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            // Item index + 1 is the user type (AuthorizedUsers.USER_STUDENT, _TEACHER, _GUEST).
            cb_Type.Items.AddRange(new object[] { TypeName(1), TypeName(2), TypeName(3) });

            User = (user != null) ? user : new AuthorizedUsers();
            tb_Remark.Text = User.Remark;
            tb_Sn.Text = User.UserSn;
            tb_IcCard.Text = User.IcCard;
            tb_Phone.Text = User.MobilePhone;
            tb_DpmSn.Text = User.DpmSn;
            tb_DpmName.Text = User.DpmName;
            // A stored type outside 1 to 3, such as 0, falls back to the teacher entry. Assigning
            // SelectedIndex raises cb_Type_SelectedIndexChanged, which sets whether the expiry
            // picker is enabled for the loaded type.
            cb_Type.SelectedIndex = (User.UserType >= 1 && User.UserType <= 3) ? User.UserType - 1 : AuthorizedUsers.USER_TEACHER - 1;
            DateTime Expiry;
            // A null or unparsable expiry string shows today plus one month; the value is only
            // kept on OK for guests.
            dtp_Expiry.Value = DateTime.TryParse(User.expiryDate, out Expiry) ? Expiry : DateTime.Today.AddMonths(1);
            tb_Name.Text = User.Name;
            // The stored password is never shown: an empty box keeps it.
            nud_Priority.Value = Math.Max(nud_Priority.Minimum, Math.Min(nud_Priority.Maximum, User.Priority));
            // Only checkboxes with a Tag hold privilege bits (1, 16, 32, 256, 512, 65536);
            // cb_MgrAll has none and is set from MgrPrivileges instead. For example, Privilege 17
            // checks Device and Device Authorization.
            foreach (Control c in gb_Priv.Controls)
            {
                if (c.Tag != null)
                {
                    ((CheckBox)c).Checked = (User.Privilege & int.Parse(c.Tag.ToString())) != 0;
                }
            }
            // Mgr_Privilege 1 lets the user see every device, not only those granted to it.
            cb_MgrAll.Checked = User.MgrPrivileges == 1;
            // Logins and privileges are the administrator's to grant; others edit card data.
            tb_Name.Enabled = tb_Passwd.Enabled = nud_Priority.Enabled = gb_Priv.Enabled = MysqlAccess.MySql.DB_UserIsRoot();
        }

        /// <summary>
        /// The shown name of a user type: 1 student, 2 teacher, 3 guest.
        /// </summary>
        public static string TypeName(int UserType)
        {
            switch (UserType)
            {
                case AuthorizedUsers.USER_STUDENT:
                    return Properties.Resources.FrmUserCfg_Student;
                case AuthorizedUsers.USER_TEACHER:
                    return Properties.Resources.FrmUserCfg_Teacher;
                case AuthorizedUsers.USER_GUEST:
                    return Properties.Resources.FrmUserCfg_Guest;
            }
            return "";
        }

        /// <summary>
        /// Trims the text and turns a blank result into null, so "  " becomes null and " ab "
        /// becomes "ab".
        /// </summary>
        private static string NullIfEmpty(string s)
        {
            s = s.Trim();
            return (s.Length == 0) ? null : s;
        }

        private void cb_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only guests have an expiry date.
            dtp_Expiry.Enabled = (cb_Type.SelectedIndex + 1 == AuthorizedUsers.USER_GUEST);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The user name is the only required field.
            if (NullIfEmpty(tb_Remark.Text) == null)
            {
                MessageBox.Show(Properties.Resources.Error_Input_Format, this.Text);
                return;
            }
            // Login name, card and user number each belong to one user only; DB_UserOnlyCheck
            // gives the ID of another user holding the value, or -1.
            TextBox[] Boxes = { tb_Name, tb_IcCard, tb_Sn };
            string[] Columns = { "User_Name", "IcCard", "User_Sn" };
            for (int i = 0; i < Boxes.Length; i++)
            {
                string Value = NullIfEmpty(Boxes[i].Text);
                // Passing the user's own ID keeps its current row from counting as a clash. Blank
                // values are not checked, so many users may leave them empty.
                if (Value != null && MysqlAccess.MySql.DB_UserOnlyCheck(User.UserID, Columns[i], Value) != -1)
                {
                    MessageBox.Show(Properties.Resources.FrmUserCfg_Exists + " " + Value, this.Text);
                    return;
                }
            }

            User.Remark = NullIfEmpty(tb_Remark.Text);
            User.UserSn = NullIfEmpty(tb_Sn.Text);
            User.IcCard = NullIfEmpty(tb_IcCard.Text);
            User.MobilePhone = NullIfEmpty(tb_Phone.Text);
            User.DpmSn = NullIfEmpty(tb_DpmSn.Text);
            User.DpmName = NullIfEmpty(tb_DpmName.Text);
            User.UserType = cb_Type.SelectedIndex + 1;
            // Only guests keep an expiry; for every other type it is cleared to null.
            User.expiryDate = User.IsGuest() ? dtp_Expiry.Value.ToString("yyyy-MM-dd") : null;
            // Disabled controls still hold the loaded values, so a non-root save writes the login,
            // priority and privileges back unchanged.
            User.Name = NullIfEmpty(tb_Name.Text);
            // Null keeps the stored password.
            User.PassWd = (tb_Passwd.Text.Length == 0) ? null : tb_Passwd.Text;
            User.Priority = Program.Typed(nud_Priority);
            // Each tagged bit is set or cleared on its own, and bits with no checkbox are kept.
            // For example, 4099 with only Device unchecked becomes 4098.
            foreach (Control c in gb_Priv.Controls)
            {
                if (c.Tag != null)
                {
                    int Bit = int.Parse(c.Tag.ToString());
                    User.Privilege = ((CheckBox)c).Checked ? (User.Privilege | Bit) : (User.Privilege & ~Bit);
                }
            }
            User.MgrPrivileges = cb_MgrAll.Checked ? 1 : 0;

            // The User fields are already assigned by this point, so the object keeps the new
            // values even when the save returns -1.
            if (MysqlAccess.MySql.DB_UpdateUser(User) == -1)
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
