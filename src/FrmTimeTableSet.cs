/*
 * A dialog that has the operator pick exactly one target and, optionally, type a time span into a
 * fixed "HH:mm-HH:mm" mask. The constructor stores the mode and the user list. On Load the form
 * shows either a device tree (E_Teacher mode) or a filterable user list, and both sit in the same
 * spot. Key handlers on tbInterval overwrite characters in place so the 11-character mask keeps
 * its separators, and each text change re-runs the check that sets tbValid. OK demands one
 * selection and a valid span before closing with DialogResult.OK, after which callers read device
 * or user, and interval.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace controll
{
    
    public class FrmTimeTableSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// True only while tbInterval holds a span that passed the check in tbInterval_TextChanged,
        /// or when the span box is hidden; btnOk_Click and interval both read it.
        /// </summary>
        bool tbValid = false;
        /// <summary>
        /// Guards tbInterval_Click so that only the first click swaps the notice text for the blank
        /// mask; later clicks leave typed digits alone.
        /// </summary>
        bool clicked = false;

        /// <summary>
        /// Result in E_Teacher mode: filled through the ref argument of getCheckedNodeNum when OK
        /// is pressed, and set to null when the number of checked devices is not exactly one.
        /// </summary>
        public DeviceStatus device = new DeviceStatus();
        /// <summary>
        /// Returns null until the span validates, so callers can treat null as no usable interval.
        /// </summary>
        public string interval
        {
            get
            {
                if (tbValid)
                {
                    return tbInterval.Text;
                }
                return null;
            }

        }
        /// <summary>
        /// Result in the other modes: the Tag of the single selected list row, set on OK before the
        /// span is checked.
        /// </summary>
        public AuthorizedUsers user;

        /// <summary>
        /// The caller's list of AuthorizedUsers; in E_Teacher mode only its first element is used.
        /// </summary>
        ArrayList userCache;
        FrmTimetableEdit.DisplayMode modeNow;
        /// <summary>
        /// Search filter built by tbSearch_TextChanged; null means no filter, so every user that
        /// passes the ID and card checks is listed.
        /// </summary>
        Regex nameRegex = null;

        private System.ComponentModel.IContainer components;
        private BrowseSessionDevs devList;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbInterval;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.ListView usersList;
        private System.Windows.Forms.ColumnHeader name;
        private System.Windows.Forms.ColumnHeader sn;
        private System.Windows.Forms.ColumnHeader dpm;
        private System.Windows.Forms.ColumnHeader icCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSearch;


        /// <summary>
        /// Caption texts come from resources once InitializeComponent has created the controls, and
        /// the interval box starts with the notice text in both Text and Tag. With needInterval
        /// false the box is hidden and tbValid is preset, so OK depends only on the selection.
        /// </summary>
        public FrmTimeTableSet(FrmTimetableEdit.DisplayMode mode, ArrayList users, bool needInterval = true)
        {
            InitializeComponent();
            btnOk.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            btnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            name.Text = controll.Properties.Resources.FrmUserCfg_UserName;
            sn.Text = controll.Properties.Resources.FrmUserCfg_Sn;
            dpm.Text = controll.Properties.Resources.FrmDevAuth_DpmName;
            icCard.Text = controll.Properties.Resources.FrmUserCfg_ICCard;
            tbInterval.Tag = controll.Properties.Resources.TimeTable_IntervalNotice;
            tbInterval.Text = controll.Properties.Resources.TimeTable_IntervalNotice;
            userCache = users;
            modeNow = mode;
            if (needInterval == false)
            {
                tbInterval.Visible = false;
                tbValid = true;
            }
        }

        private void FrmTimeTableSet_Load(object sender, EventArgs e)
        {
            // Needs users to hold at least one element, since index 0 is read here; an element
            // that is not an AuthorizedUsers reaches UpdateUser as null through the as cast.
            if (modeNow == FrmTimetableEdit.DisplayMode.E_Teacher)
            {
                devList.Visible = true;
                usersList.Visible = false;
                
                devList.UpdateUser(userCache[0] as AuthorizedUsers, false);
                devList.CheckAll(false);
                label1.Visible = false;// 此模式下暂时屏蔽搜索
                tbSearch.Visible = false;
                // With the search controls hidden, the span box moves to the label's old position.
                tbInterval.Location = label1.Location;
            }
            else
            {
                devList.Visible = false;
                usersList.Visible = true;
                updateUserList();
            }
        }

        /// <summary>
        /// Rebuilds the list from userCache between BeginUpdate and EndUpdate so the control
        /// repaints once. Sub-items are added in the order Remark, DpmName, UserSn, IcCard, which
        /// matches the column order name, dpm, sn, icCard set in InitializeComponent.
        /// </summary>
        private void updateUserList()
        {
            usersList.BeginUpdate();
            usersList.Items.Clear();

            ListViewItem userItem;
            foreach (AuthorizedUsers usr in userCache)
            {

                // Users with ID 0 or no IC card are never shown, whatever the filter.
                if (usr.UserID == 0 || usr.IcCard == null)
                {
                    continue;
                }
                // With a filter, a user stays only if at least one of name, IC card, serial number
                // or department matches; for example "^20" keeps anyone whose serial number starts
                // with 20 even if the name does not match.
                if (nameRegex != null
                    && (!(usr.Remark != null && nameRegex.Match(usr.Remark).Success)
                    && !(usr.IcCard != null && nameRegex.Match(usr.IcCard).Success)
                    && !(usr.UserSn != null && nameRegex.Match(usr.UserSn).Success)
                    && !(usr.DpmName != null && nameRegex.Match(usr.DpmName).Success)))
                {
                    continue;
                }

                userItem = new ListViewItem();
                userItem.Tag = usr;
                userItem.SubItems[0].Text = usr.Remark;
                userItem.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem());
                userItem.SubItems[1].Text = usr.DpmName;
                userItem.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem());
                userItem.SubItems[2].Text = usr.UserSn;
                userItem.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem());
                userItem.SubItems[3].Text = usr.IcCard;
                usersList.Items.Add(userItem);
            }
            usersList.EndUpdate();
        }

        /// <summary>
        /// Counts checked leaves under nodes by recursion and writes each checked leaf's Tag into
        /// device, so the last one found wins; with exactly one checked leaf, device holds that
        /// leaf's DeviceStatus. A checked leaf whose Tag is not a DeviceStatus still counts but
        /// sets device to null.
        /// </summary>
        private int getCheckedNodeNum(GlacialComponents.Controls.GlacialTreeList.GTLTreeNodeCollection nodes, ref DeviceStatus device)
        {
            int checkedCount = 0;
            foreach (GlacialComponents.Controls.GlacialTreeList.GTLTreeNode node in nodes)
            {
                if (node.Nodes.Count == 0)
                {
                    if (node.Checked == true)
                    {
                        device = node.Tag as DeviceStatus;
                        checkedCount += 1;
                    }
                }
                else
                {
                    // Branches in the GTL_TERNARY_FALSE state are skipped without descending into
                    // their children.
                    if (node.CheckState == GlacialComponents.Controls.GlacialTreeList.GTLNodeCheckState.GTL_TERNARY_FALSE)
                    {
                        continue;
                    }
                    checkedCount += getCheckedNodeNum(node.Nodes, ref device);
                }

            }
            return checkedCount;
        }

        /// <summary>
        /// The selection is checked first and the span second; a failed selection shows a message
        /// box and returns without touching the error marker.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (modeNow == FrmTimetableEdit.DisplayMode.E_Teacher)
            {
                GlacialComponents.Controls.GlacialTreeList.GTLTreeNodeCollection nodes = devList.GetNodes();
                
                // Example: two checked leaves give 2, so device is cleared and the dialog stays
                // open; zero checked leaves give 0 with the same result.
                if (getCheckedNodeNum(nodes, ref device) != 1)
                {
                    MessageBox.Show("error", controll.Properties.Resources.TimeTable_SelectOne, MessageBoxButtons.OK);
                    device = null;
                    return;
                }
            }
            else
            {
                if (usersList.SelectedItems.Count != 1)
                {
                    MessageBox.Show("error", controll.Properties.Resources.TimeTable_PleaseSelect, MessageBoxButtons.OK);
                    return;
                }
                // user is assigned here even when the span check below fails and the dialog stays
                // open.
                user = (AuthorizedUsers)(usersList.SelectedItems[0].Tag);
            }

            if (tbValid == true)
            {
                // Setting DialogResult on a modal form closes it; otherwise the ErrorProvider
                // flags the span box and the form stays open.
                DialogResult = DialogResult.OK;
                return;
            }
            error.SetError(tbInterval, controll.Properties.Resources.TimeTable_IntervalNotice);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Delete writes a space over the character at the caret instead of removing it, so the
        /// text stays 11 characters long. When the caret is on a separator (2, 5 or 8), the digit
        /// after it is blanked and the caret jumps past it: caret 2 in "08:30-..." gives "08:
        /// 0-..." with the caret at 4. Space only moves the caret one place right, up to 11;
        /// KeyPress drops the space character itself.
        /// </summary>
        private void tbInterval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;

                try
                {
                    int nowPos = tbInterval.SelectionStart;
                    string newText = tbInterval.Text;

                    // 11 is the end of the mask, so there is nothing to blank.
                    if (nowPos == 11)
                    {
                        return;
                    }
                    if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                    {
                        newText = newText.Substring(0, nowPos + 1) + " " + newText.Substring(nowPos + 2);
                        nowPos += 2;
                    }
                    else
                    {
                        newText = newText.Substring(0, nowPos) + " " + newText.Substring(nowPos + 1);
                        nowPos += 1;
                        if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                        {
                            nowPos += 1;
                        }
                    }

                    tbInterval.Text = newText;
                    tbInterval.Select(nowPos, 0);
                }
                catch { }
            }
            else if (e.KeyCode == Keys.Space)
            {
                int pos = tbInterval.SelectionStart;
                if (pos < 11)
                {
                    pos += 1;
                }
                tbInterval.Select(pos, 0);
            }
        }

        /// <summary>
        /// Handled is set for every key so the text box never inserts a character itself; every
        /// edit is done by rewriting Text. Digits overwrite the slot at the caret and skip
        /// separators: in "  :  -  :  ", typing 0 at caret 0 and then 8 gives "08:  -  :  ", with
        /// the caret moved from 2 on to 3. The ':' and '-' keys only step over a separator.
        /// Backspace blanks the slot before the caret and hops back over a separator, so caret 3 in
        /// "08:" blanks index 1 and lands on 1.
        /// </summary>
        private void tbInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nowPos = tbInterval.SelectionStart;
            string newText = tbInterval.Text;
            e.Handled = true;

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != ':' && e.KeyChar != '-' && e.KeyChar != '\b' && e.KeyChar != '.')
                {
                    return;
                }
            }

            // Substring throws when the caret and the text length do not fit the expected layout;
            // the empty catch then drops the keystroke without changing Text.
            try
            {
                if (e.KeyChar == ':' || e.KeyChar == '-')
                {
                    if (nowPos >= 11)
                    {
                        return;
                    }
                    if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                    {
                        nowPos += 1;
                    }
                }
                else if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    if (nowPos >= 11)
                    {
                        return;
                    }
                    if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                    {
                        newText = newText.Substring(0, nowPos + 1) + e.KeyChar + newText.Substring(nowPos + 2);
                        nowPos += 2;
                    }
                    else
                    {
                        newText = newText.Substring(0, nowPos) + e.KeyChar + newText.Substring(nowPos + 1);
                        nowPos += 1;
                        if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                        {
                            nowPos += 1;
                        }
                    }
                }
                else if (e.KeyChar == '\b')
                {
                    if (nowPos == 0)
                    {
                        return;
                    }
                    if (nowPos == 3 || nowPos == 6 || nowPos == 9)
                    {
                        newText = newText.Substring(0, nowPos - 2) + " " + newText.Substring(nowPos - 1);
                        nowPos -= 2;
                    }
                    else
                    {
                        newText = newText.Substring(0, nowPos - 1) + " " + newText.Substring(nowPos);
                        nowPos -= 1;
                    }
                }
                // Assigning Text raises TextChanged, which re-validates the span.
                tbInterval.Text = newText;
                tbInterval.Select(nowPos, 0);
            }
            catch { }
        }

        /// <summary>
        /// Resets tbValid, then splits the text into runs of one or two digits or spaces; exactly
        /// four runs must parse as hour, minute, hour, minute. int.Parse accepts surrounding
        /// spaces, so "8 " reads as 8, while an all-blank run throws and leaves tbValid false. The
        /// start must be strictly earlier than the end, compared as hour*100+minute: "08:00-17:30"
        /// gives 800 &lt; 1730 and passes, while "17:30-08:00" fails.
        /// </summary>
        private void tbInterval_TextChanged(object sender, EventArgs e)
        {
            tbValid = false;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9 ]{1,2}");
            try
            {
                System.Text.RegularExpressions.MatchCollection t = regex.Matches(tbInterval.Text);
                if (t.Count == 4)
                {
                    int[] pos = new int[4] { -1, -1, -1, -1 };
                    pos[3] = int.Parse(t[3].Value);
                    pos[2] = int.Parse(t[2].Value);
                    pos[1] = int.Parse(t[1].Value);
                    pos[0] = int.Parse(t[0].Value);
                    if ((pos[0] >= 0 && pos[0] <= 23)
                        && (pos[1] >= 0 && pos[1] <= 59)
                        && (pos[2] >= 0 && pos[2] <= 23)
                        && (pos[3] >= 0 && pos[3] <= 59)
                        && (pos[0] * 100 + pos[1] < pos[2] * 100 + pos[3]))
                    {
                        tbValid = true;
                        return;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// On the first click only, replaces the notice text with the blank 11-character mask; that
        /// assignment also raises TextChanged, which leaves the span invalid.
        /// </summary>
        private void tbInterval_Click(object sender, EventArgs e)
        {
            TextBox tb = sender as System.Windows.Forms.TextBox;
            if (!clicked)
            {
                tb.Text = "  :  -  :  ";
                clicked = true;
            }
        }

        /// <summary>
        /// An invalid pattern raises ArgumentException, and the previous filter and list are kept.
        /// An empty box builds a pattern that matches any string, so every listable user with at
        /// least one non-null searched field comes back.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                nameRegex = new Regex(tbSearch.Text);
            }
            catch (ArgumentException)
            {
                return;
            }
            this.updateUserList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. devList and usersList share the same location and
        /// size, and FrmTimeTableSet_Load makes just one of them visible. btnCancel carries
        /// DialogResult.Cancel and is the form's CancelButton, so Escape closes the dialog as
        /// Cancel; btnOk is the AcceptButton, so Enter runs btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbInterval = new System.Windows.Forms.TextBox();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.devList = new BrowseSessionDevs();
            this.usersList = new System.Windows.Forms.ListView();
            this.name = new System.Windows.Forms.ColumnHeader();
            this.dpm = new System.Windows.Forms.ColumnHeader();
            this.sn = new System.Windows.Forms.ColumnHeader();
            this.icCard = new System.Windows.Forms.ColumnHeader();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(278, 522);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 23);
            this.btnOk.TabIndex = 54;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(339, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbInterval
            // 
            this.tbInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbInterval.Location = new System.Drawing.Point(153, 522);
            this.tbInterval.Name = "tbInterval";
            this.tbInterval.Size = new System.Drawing.Size(119, 21);
            this.tbInterval.TabIndex = 56;
            this.tbInterval.Text = "请输入时段";
            this.tbInterval.Click += new System.EventHandler(this.tbInterval_Click);
            this.tbInterval.TextChanged += new System.EventHandler(this.tbInterval_TextChanged);
            this.tbInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbInterval_KeyPress);
            this.tbInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInterval_KeyDown);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // devList
            // 
            this.devList.AllowDrop = true;
            this.devList.AllowNodeDrag = false;
            this.devList.AllowNodeDrop = false;
            this.devList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.devList.AutoScroll = true;
            this.devList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.devList.BrdDeviceFilter = false;
            this.devList.BrowserMode = false;
            this.devList.CheckBoxDisabled = false;
            this.devList.CompactedMode = false;
            this.devList.LoadSubNode = true;
            this.devList.Location = new System.Drawing.Point(12, 12);
            this.devList.MultiSelect = true;
            this.devList.Name = "devList";
            this.devList.Padding = new System.Windows.Forms.Padding(1);
            this.devList.SelectAllColumn = true;
            this.devList.Size = new System.Drawing.Size(382, 502);
            this.devList.TabIndex = 53;
            // 
            // usersList
            // 
            this.usersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usersList.AutoArrange = false;
            this.usersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.name,
            this.dpm,
            this.sn,
            this.icCard});
            this.usersList.FullRowSelect = true;
            this.usersList.GridLines = true;
            this.usersList.HideSelection = false;
            this.usersList.Location = new System.Drawing.Point(12, 12);
            this.usersList.Name = "usersList";
            this.usersList.Size = new System.Drawing.Size(382, 502);
            this.usersList.TabIndex = 57;
            this.usersList.UseCompatibleStateImageBehavior = false;
            this.usersList.View = System.Windows.Forms.View.Details;
            // 
            // name
            // 
            this.name.Text = "姓名";
            this.name.Width = 85;
            // 
            // dpm
            // 
            this.dpm.Text = "部门名称";
            this.dpm.Width = 120;
            // 
            // sn
            // 
            this.sn.Text = "学 工 号";
            this.sn.Width = 80;
            // 
            // icCard
            // 
            this.icCard.Text = "IC卡号";
            this.icCard.Width = 85;
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSearch.Location = new System.Drawing.Point(67, 522);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(74, 21);
            this.tbSearch.TabIndex = 58;
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 527);
            this.label1.MaximumSize = new System.Drawing.Size(47, 12);
            this.label1.MinimumSize = new System.Drawing.Size(47, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 59;
            this.label1.Text = "搜索:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmTimeTableSet
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(406, 553);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.usersList);
            this.Controls.Add(this.tbInterval);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.devList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(261, 510);
            this.Name = "FrmTimeTableSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmTimeTableSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
