/*
 * A user-management dialog that lists users from the database in a grid and lets the operator add,
 * edit or delete them. Load fills the grid from DB_GetUserList(-1), skipping UserID 0 and tagging
 * each row with its user object. Add and edit open FrmUserCfg and rebuild the whole list only when
 * that dialog returns OK. Delete removes each selected user from the database and then from the
 * grid. After a fill or a delete, the role column narrows once there are more than 17 rows,
 * leaving room for a scrollbar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace controll
{
    public class FrmUserList : Form
    {
        #region 变量
        /// <summary>
        /// Row count above which a scrollbar is expected: 17 rows of 22 plus the 22 header give
        /// 396, within the list's 419 height.
        /// </summary>
        const        int   MaxItemPerScreen    = 17;
        const        int   CloumnWidthNormal   = 100;
        /// <summary>
        /// With a scrollbar the columns total 120+100+85=305 instead of 320, within the list width
        /// of 323.
        /// </summary>
        const        int   CloumnWidthScrollbar= 85;

 	    #endregion

        private System.ComponentModel.IContainer components = null;
        private GlacialComponents.Controls.GlacialList lViewUsers;
        private System.Windows.Forms.Button BtdDelUser;
        private System.Windows.Forms.Button BtdCancel;
        private System.Windows.Forms.Button BtdAddUser;
        private System.Windows.Forms.Button BtnModify;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            GlacialComponents.Controls.GLColumn ColumnUserName = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn ColumnIcCard = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn ColumnRole = new GlacialComponents.Controls.GLColumn();
            this.lViewUsers = new GlacialComponents.Controls.GlacialList();
            this.BtdDelUser = new System.Windows.Forms.Button();
            this.BtdCancel = new System.Windows.Forms.Button();
            this.BtdAddUser = new System.Windows.Forms.Button();
            this.BtnModify = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lViewUsers
            // 
            this.lViewUsers.AllowColumnResize = false;
            this.lViewUsers.AllowMultiselect = false;
            this.lViewUsers.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.lViewUsers.AlternatingColors = false;
            this.lViewUsers.AutoHeight = false;
            this.lViewUsers.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lViewUsers.BackgroundStretchToFit = true;
            this.lViewUsers.CausesValidation = false;
            ColumnUserName.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            ColumnUserName.CheckBoxes = false;
            ColumnUserName.ImageIndex = -1;
            ColumnUserName.Name = "Column1";
            ColumnUserName.NumericSort = false;
            ColumnUserName.Text = "用户名";
            ColumnUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ColumnUserName.Width = 120;
            ColumnIcCard.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            ColumnIcCard.CheckBoxes = false;
            ColumnIcCard.ImageIndex = -1;
            ColumnIcCard.Name = "Column2";
            ColumnIcCard.NumericSort = false;
            ColumnIcCard.Text = " IC卡号";
            ColumnIcCard.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ColumnIcCard.Width = CloumnWidthNormal;
            ColumnRole.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.UserType;
            ColumnRole.CheckBoxes = false;
            ColumnRole.ImageIndex = -1;
            ColumnRole.Name = "Column3";
            ColumnRole.NumericSort = false;
            ColumnRole.Text = "用户角色";
            ColumnRole.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ColumnRole.Width = CloumnWidthNormal;
            this.lViewUsers.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            ColumnUserName,
            ColumnIcCard,
            ColumnRole});
            this.lViewUsers.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.lViewUsers.Font = new System.Drawing.Font("SimSun", 9F);
            this.lViewUsers.FullRowSelect = true;
            this.lViewUsers.GridColor = System.Drawing.Color.FromArgb(190, 201, 223);
            this.lViewUsers.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.lViewUsers.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.lViewUsers.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.lViewUsers.HeaderHeight = 22;
            this.lViewUsers.HeaderVisible = true;
            this.lViewUsers.HeaderWordWrap = false;
            this.lViewUsers.HotColumnTracking = true;
            this.lViewUsers.HotItemTracking = false;
            this.lViewUsers.HotTrackingColor = System.Drawing.Color.White;
            this.lViewUsers.HoverEvents = false;
            this.lViewUsers.HoverTime = 1;
            this.lViewUsers.ImageList = null;
            this.lViewUsers.ItemHeight = 22;
            this.lViewUsers.ItemWordWrap = false;
            this.lViewUsers.Location = new System.Drawing.Point(12, 0);
            this.lViewUsers.Name = "lViewUsers";
            this.lViewUsers.Selectable = true;
            this.lViewUsers.SelectedTextColor = System.Drawing.Color.White;
            this.lViewUsers.SelectionColor = System.Drawing.Color.FromArgb(48, 107, 196);
            this.lViewUsers.ShowBorder = true;
            this.lViewUsers.ShowFocusRect = false;
            this.lViewUsers.Size = new System.Drawing.Size(323, 419);
            this.lViewUsers.SortType = GlacialComponents.Controls.SortTypes.None;
            this.lViewUsers.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(236, 238, 237);
            this.lViewUsers.TabIndex = 25;
            this.lViewUsers.DoubleClick += new System.EventHandler(this.lViewUsers_DoubleClick);
            // 
            // BtdDelUser
            // 
            this.BtdDelUser.Location = new System.Drawing.Point(354, 338);
            this.BtdDelUser.Name = "BtdDelUser";
            this.BtdDelUser.Size = new System.Drawing.Size(75, 23);
            this.BtdDelUser.TabIndex = 26;
            this.BtdDelUser.Text = "删除";
            this.BtdDelUser.UseVisualStyleBackColor = true;
            this.BtdDelUser.Click += new System.EventHandler(this.BtdDelUser_Click);
            // 
            // BtdCancel
            // 
            this.BtdCancel.Location = new System.Drawing.Point(354, 396);
            this.BtdCancel.Name = "BtdCancel";
            this.BtdCancel.Size = new System.Drawing.Size(75, 23);
            this.BtdCancel.TabIndex = 27;
            this.BtdCancel.Text = "返回";
            this.BtdCancel.UseVisualStyleBackColor = true;
            this.BtdCancel.Click += new System.EventHandler(this.BtdCancel_Click);
            // 
            // BtdAddUser
            // 
            this.BtdAddUser.Location = new System.Drawing.Point(354, 309);
            this.BtdAddUser.Name = "BtdAddUser";
            this.BtdAddUser.Size = new System.Drawing.Size(75, 23);
            this.BtdAddUser.TabIndex = 28;
            this.BtdAddUser.Text = "增加";
            this.BtdAddUser.UseVisualStyleBackColor = true;
            this.BtdAddUser.Click += new System.EventHandler(this.BtdAddUser_Click);
            // 
            // BtnModify
            // 
            this.BtnModify.Location = new System.Drawing.Point(354, 367);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new System.Drawing.Size(75, 23);
            this.BtnModify.TabIndex = 29;
            this.BtnModify.Text = "修改";
            this.BtnModify.UseVisualStyleBackColor = true;
            this.BtnModify.Click += new System.EventHandler(this.BtnModify_Click);
            // 
            // FrmUserList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(441, 434);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.BtdAddUser);
            this.Controls.Add(this.BtdCancel);
            this.Controls.Add(this.BtdDelUser);
            this.Controls.Add(this.lViewUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.FrmUserList_Load);
            this.ResumeLayout(false);
        }

        public FrmUserList()
        {
            InitializeComponent();
        }
        
        private void BtdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmUserList_Load(object sender, EventArgs e)
        {
            this.lViewUsers.BeginUpdate();
            this.lViewUsers.Items.Clear();
            ArrayList Users = MysqlAccess.MySql.DB_GetUserList(-1); 
            foreach (AuthorizedUsers user in Users)
            {
                // The user with ID 0 is never listed, so it can't be edited or deleted from this
                // form.
                if (0 == user.UserID)
                {
                    continue;
                }
                GlacialComponents.Controls.GLItem Item = new GlacialComponents.Controls.GLItem();
                // The tag carries the user object to the edit and delete handlers.
                Item.Tag = user;
                Item.SubItems[0].Text = user.Remark;
                Item.SubItems[1].Text = user.IcCard;
                Item.SubItems[2].Text = "";
                // A non-null Name marks an administrator even if an IC card is also set; with
                // neither set, the role cell stays empty.
                if (null != user.Name)
                {
                    Item.SubItems[2].Text = "管理员";
                }
                else if (null != user.IcCard)
                {
                    Item.SubItems[2].Text = "IC卡用户";
                }

                Item.SubItems[3].Text = (null == user.PlayerID) ? string.Empty : user.PlayerID;
                this.lViewUsers.Items.Add(Item);
            }

            // For example, 18 users gives 18 > 17, so the role column drops to 85.
            if (this.lViewUsers.Items.Count > MaxItemPerScreen)
            {
                this.lViewUsers.Columns[2].Width = CloumnWidthScrollbar;
            }
            else
            {
                this.lViewUsers.Columns[2].Width = CloumnWidthNormal;
            }
            this.lViewUsers.EndUpdate();
        }

        private void BtdAddUser_Click(object sender, EventArgs e)
        {
            // Passing null opens the config form for a new user.
            FrmUserCfg UserCfgFrm = new FrmUserCfg(null);
            if (UserCfgFrm.ShowDialog() == DialogResult.OK)
            {
                // The Load handler ignores its arguments, so null is passed and the list is
                // rebuilt from the database.
                FrmUserList_Load(null, null);
            }
        }

        private void lViewUsers_DoubleClick(object sender, EventArgs e)
        {
            // With no selection, no dialog opens; the Modify button relies on this too.
            if (0 == this.lViewUsers.SelectedItems.Count)
            {
                return;
            }

            // Multiselect is off, so this is the one selected row.
            GlacialComponents.Controls.GLItem SelectedItem = (GlacialComponents.Controls.GLItem)this.lViewUsers.SelectedItems[0];
            AuthorizedUsers SelectedUser = (AuthorizedUsers)SelectedItem.Tag;
            FrmUserCfg UserCfgFrm = new FrmUserCfg(SelectedUser);
            if (UserCfgFrm.ShowDialog() == DialogResult.OK)
            {
                FrmUserList_Load(null, null);
            }
        }

        private void BtdDelUser_Click(object sender, EventArgs e)
        {
            // Answering anything but Yes leaves both the list and the database untouched.
            if (DialogResult.Yes != MessageBox.Show("确定删除选中的用户？", "删除用户", MessageBoxButtons.YesNo))
            {
                return;
            }

            this.lViewUsers.BeginUpdate();
            foreach (GlacialComponents.Controls.GLItem SelectedItem in this.lViewUsers.SelectedItems)
            {
                // Each user is deleted in the database before its row is removed; the grid is not
                // reloaded afterward.
                MysqlAccess.MySql.DB_DeleteUser((AuthorizedUsers)SelectedItem.Tag);
                this.lViewUsers.Items.Remove(SelectedItem);
            }
            
            // Same width rule as in Load, since a delete can bring the count back to 17 or fewer.
            if (this.lViewUsers.Items.Count > MaxItemPerScreen)
            {
                this.lViewUsers.Columns[2].Width = CloumnWidthScrollbar;
            }
            else
            {
                this.lViewUsers.Columns[2].Width = CloumnWidthNormal;
            }

            this.lViewUsers.EndUpdate();
        }

        private void BtnModify_Click(object sender, EventArgs e)
        {
            // Modify edits the selected row through the double-click path.
            this.lViewUsers_DoubleClick(null, null);
        }
    }
}
