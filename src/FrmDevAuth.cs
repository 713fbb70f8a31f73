/*
 * Manages IC-card users and their device rights in one dialog. The list holds users read from the
 * database, and the tree shows groups and devices for the selected user, checked where the right
 * is granted. Picking another user rebuilds the tree, which drops any unsaved checks. Save writes
 * only the devices whose check differs from the loaded state, then reloads. Add, Modify, Delete
 * and Import work through other dialogs or the database and then reload the user list, which
 * empties the tree because no user is selected afterwards.
 */
using System;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmDevAuth : Form
    {
        public FrmDevAuth()
        {
            InitializeComponent();

            this.Text = Properties.Resources.FrmDevAuth_Title;
            colName.Text = Properties.Resources.FrmUserCfg_UserName;
            colSn.Text = Properties.Resources.FrmUserCfg_Sn;
            colIcCard.Text = Properties.Resources.FrmUserCfg_ICCard;
            colPhone.Text = Properties.Resources.FrmDevAuth_UserPhone;
            colDpmSn.Text = Properties.Resources.FrmDevAuth_DpmSn;
            colDpmName.Text = Properties.Resources.FrmDevAuth_DpmName;
            colType.Text = Properties.Resources.FrmDevAuth_UserType;
            btn_Add.Text = Properties.Resources.Common_Add;
            btn_Modify.Text = Properties.Resources.Common_Modify;
            btn_Delete.Text = Properties.Resources.Common_Delete;
            btn_Import.Text = Properties.Resources.Common_Import;
            btn_Save.Text = Properties.Resources.Common_Save;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            LoadUsers();
        }

        /// <summary>
        /// Lists the IC-card users: every user with a card except the administrator (ID 0).
        /// </summary>
        private void LoadUsers()
        {
            lv_Users.BeginUpdate();
            lv_Users.Items.Clear();
            foreach (AuthorizedUsers User in MysqlAccess.MySql.DB_GetUserList(-1))
            {
                if (User.UserID == 0 || User.IcCard == null)
                {
                    continue;
                }
                // The seven strings follow the column order set up above; IcCard needs no fallback
                // because null cards were skipped.
                ListViewItem Item = new ListViewItem(new string[] { User.Remark ?? "", User.UserSn ?? "", User.IcCard,
                    User.MobilePhone ?? "", User.DpmSn ?? "", User.DpmName ?? "", FrmUserCfg.TypeName(User.UserType) });
                // The user object rides in Tag so SelectedUser can hand it back without a lookup.
                Item.Tag = User;
                lv_Users.Items.Add(Item);
            }
            lv_Users.EndUpdate();
            // The rebuilt list has no selection, so this leaves the tree empty until a user is
            // clicked.
            LoadDevices();
        }

        private AuthorizedUsers SelectedUser()
        {
            // MultiSelect is off, so at most one item is selected; every caller checks for the
            // null case.
            return (lv_Users.SelectedItems.Count == 0) ? null : (AuthorizedUsers)lv_Users.SelectedItems[0].Tag;
        }

        /// <summary>
        /// The device tree of the selected user: groups, and devices checked where the user may
        /// use the room (UserDevices.Pri bit 1).
        /// </summary>
        private void LoadDevices()
        {
            tv_Devices.BeginUpdate();
            tv_Devices.Nodes.Clear();
            AuthorizedUsers User = SelectedUser();
            if (User != null)
            {
                // Parent 0 is the top level of the group hierarchy.
                AddNodes(tv_Devices.Nodes, 0, User.UserID);
                tv_Devices.ExpandAll();
            }
            tv_Devices.EndUpdate();
        }

        private void AddNodes(TreeNodeCollection Nodes, int Parent, int Uid)
        {
            foreach (DeviceStatus Group in MysqlAccess.MySql.DB_GetDevGroup(Parent))
            {
                // Nodes.Add returns the new group node, so its children nest under it; the group's
                // OnLine value serves as the parent for the next level. Group nodes get no Tag,
                // which is how SaveNodes and the check handler tell them apart from devices.
                AddNodes(Nodes.Add(Group.DeviceName).Nodes, Group.OnLine, Uid);
            }
            // DB_GetUserDevList puts the user's ID in ShouldSessionID when the right is granted.
            foreach (DeviceStatus Dev in MysqlAccess.MySql.DB_GetUserDevList(Parent, Uid, false))
            {
                TreeNode Node = Nodes.Add(Dev.DeviceName ?? Dev.DeviceID);
                Node.Tag = Dev;
                // The check mirrors the stored state, so SaveNodes can detect a change by
                // comparing against the same test.
                Node.Checked = (Dev.ShouldSessionID == Uid);
            }
        }

        /// <summary>
        /// Writes the devices whose check changed: a grant carries the user in ActualSessionID,
        /// a revoke has ActualSessionID 0 and the user in ShouldSessionID.
        /// </summary>
        private void SaveNodes(TreeNodeCollection Nodes, int Uid)
        {
            foreach (TreeNode Node in Nodes)
            {
                DeviceStatus Dev = Node.Tag as DeviceStatus;
                // A node without a device is a group, so only its children are examined.
                if (Dev == null)
                {
                    SaveNodes(Node.Nodes, Uid);
                }
                else if (Node.Checked != (Dev.ShouldSessionID == Uid))
                {
                    // For user 5, a newly checked device is written with ActualSessionID 5 and
                    // ShouldSessionID 5, and a newly unchecked one with ActualSessionID 0 and
                    // ShouldSessionID 5.
                    Dev.ActualSessionID = Node.Checked ? Uid : 0;
                    Dev.ShouldSessionID = Uid;
                    MysqlAccess.MySql.DB_UpdateUserDevice(Dev, false);
                }
            }
        }

        private void tv_Devices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // A group's check goes to everything below it.
            if (e.Node.Tag == null)
            {
                foreach (TreeNode Node in e.Node.Nodes)
                {
                    // Setting Checked raises AfterCheck again for each child, so nested groups
                    // pass the value on down; device nodes carry a Tag and stop there.
                    Node.Checked = e.Node.Checked;
                }
            }
        }

        private void lv_Users_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDevices();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            AuthorizedUsers User = SelectedUser();
            if (User == null)
            {
                return;
            }
            // Reloading afterwards shows the stored state rather than the edited objects.
            SaveNodes(tv_Devices.Nodes, User.UserID);
            LoadDevices();
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // A null user opens the configuration dialog for a new entry.
            if (new FrmUserCfg(null).ShowDialog() == DialogResult.OK)
            {
                LoadUsers();
            }
        }

        private void btn_Modify_Click(object sender, EventArgs e)
        {
            AuthorizedUsers User = SelectedUser();
            if (User != null && new FrmUserCfg(User).ShowDialog() == DialogResult.OK)
            {
                LoadUsers();
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            AuthorizedUsers User = SelectedUser();
            // Remark is the text shown in the name column, so the prompt names the user as listed.
            if (User == null || MessageBox.Show(Properties.Resources.Common_Delete + " " + User.Remark + "?", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            MysqlAccess.MySql.DB_DeleteUser(User);
            LoadUsers();
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            // The CSV import saves the users itself; the list is read again afterwards.
            new FrmIcUserImport().ShowDialog();
            // The reload runs whatever the import dialog returns.
            LoadUsers();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, and unsaved check changes are discarded.
            this.Close();
        }
    }
}
