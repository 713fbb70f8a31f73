/*
 * Edits a player task's name and priority and, for each key from 0 to 15, the device group and
 * member devices bound to that key. Load fills the group list and shows key 0; changing the key
 * saves the key on screen before loading the new one, so CurrentKey must always name the key on
 * screen. OK stores the name and priority, then the current key. Cancel stores nothing more, but
 * keys saved while switching stay saved.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace controll
{
    //播放器配置对话框窗口: 名称, 优先级, 每个按键的分组和接收成员
    public class FrmPlayerConfig : Form
    {
        PlaySessionInfo Player;
        /// <summary>
        /// Group rows whose OnLine field is used as the group ID; combo item i + 1 stands for
        /// Groups[i].
        /// </summary>
        ArrayList Groups;
        // The key whose group and members are shown; saved when another key is chosen or on OK.
        int CurrentKey = 0;

        private System.ComponentModel.IContainer components = null;
        private Button BtnOK;
        private Button BtnCancel;
        private Label label2;
        private TextBox tBoxName;
        private Label label3;
        private NumericUpDown EditorPriority;
        private Label label4;
        private NumericUpDown EditorKey;
        private Label label5;
        private ComboBox cBoxGroup;
        private Label label1;
        private BrowseSessionDevs KeyDevs;

        /// <summary>
        /// Player: a task of the player list (mode -3), with its PlayerID.
        /// </summary>
        public FrmPlayerConfig(PlaySessionInfo Player)
        {
            InitializeComponent();
            this.Player = Player;
            this.Text = controll.Properties.Resources.DevCtrl_ModifyConfig;
            BtnOK.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            BtnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            label2.Text = controll.Properties.Resources.Dev_Property_Name;
            label3.Text = controll.Properties.Resources.Mode_Property_Priority;
            label4.Text = controll.Properties.Resources.Task_Property_Key;
            label5.Text = controll.Properties.Resources.DevGroup;
            label1.Text = controll.Properties.Resources.Task_Property_Member;
        }

        private void FrmPlayerConfig_Load(object sender, EventArgs e)
        {
            tBoxName.Text = Player.Name;
            // Clamps into the editor's range, which sets no Maximum here, so the default of 100
            // applies: a stored priority of 250 shows as 100.
            EditorPriority.Value = Math.Max(EditorPriority.Minimum, Math.Min(EditorPriority.Maximum, Player.Priority));
            // Item 0 is "no group", then the groups in DB_GetAllGroup order.
            Groups = MysqlAccess.MySql.DB_GetAllGroup();
            cBoxGroup.Items.Add("");
            foreach (DeviceStatus Group in Groups)
            {
                cBoxGroup.Items.Add(Group.DeviceName);
            }
            LoadKey(0);
            // Subscribed only after Groups is filled and key 0 is shown, so the first SaveKey
            // finds both ready.
            EditorKey.ValueChanged += new EventHandler(EditorKey_ValueChanged);
        }

        private void LoadKey(int Key)
        {
            CurrentKey = Key;
            cBoxGroup.SelectedIndex = 0;
            DeviceStatus KeyGroup = MysqlAccess.MySql.DB_GetCallerKeyGroup(Player.PlayerID, Key);
            // With no group found, the selection stays at 0, meaning no group; if several groups
            // share the same OnLine value, the last one wins.
            for (int i = 0; KeyGroup != null && i < Groups.Count; i++)
            {
                if (((DeviceStatus)Groups[i]).OnLine == KeyGroup.OnLine)
                    cBoxGroup.SelectedIndex = i + 1;
            }
            KeyDevs.UpdateSession(Player, Key);
        }

        private void SaveKey()
        {
            // Index 0 stores group 0; index 3 stores Groups[2].OnLine.
            int GroupID = cBoxGroup.SelectedIndex > 0 ? ((DeviceStatus)Groups[cBoxGroup.SelectedIndex - 1]).OnLine : 0;
            MysqlAccess.MySql.DB_UpdateCallerGroup(Player.PlayerID, CurrentKey, GroupID);
            KeyDevs.SubmitSessionDevice(Player.SessionID, CurrentKey);
        }

        private void EditorKey_ValueChanged(object sender, EventArgs e)
        {
            SaveKey();
            // SaveKey runs while CurrentKey still holds the old key, and LoadKey then moves it:
            // going from key 2 to key 5 saves 2, then shows 5.
            LoadKey((int)EditorKey.Value);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DeviceStatus Caller = new DeviceStatus();
            Caller.DeviceID = Player.PlayerID;
            Caller.DeviceName = tBoxName.Text.Trim();
            Caller.Priority = Program.Typed(EditorPriority);
            MysqlAccess.MySql.DB_UpdateCallerListInfo(Caller);
            // Stores the key still on screen; keys shown earlier were already stored when the key
            // changed.
            SaveKey();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.EditorPriority = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.EditorKey = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cBoxGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.KeyDevs = new controll.BrowseSessionDevs();
            ((System.ComponentModel.ISupportInitialize)(this.EditorPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorKey)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(118, 371);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 25);
            this.BtnOK.TabIndex = 6;
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(213, 371);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.AutoSize = true;
            // 
            // tBoxName
            // 
            this.tBoxName.Location = new System.Drawing.Point(92, 12);
            this.tBoxName.Name = "tBoxName";
            this.tBoxName.Size = new System.Drawing.Size(196, 20);
            this.tBoxName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.AutoSize = true;
            // 
            // EditorPriority
            // 
            this.EditorPriority.Location = new System.Drawing.Point(92, 38);
            this.EditorPriority.Name = "EditorPriority";
            this.EditorPriority.Size = new System.Drawing.Size(59, 20);
            this.EditorPriority.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.AutoSize = true;
            // 
            // EditorKey
            // 
            this.EditorKey.Location = new System.Drawing.Point(92, 64);
            this.EditorKey.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.EditorKey.Name = "EditorKey";
            this.EditorKey.Size = new System.Drawing.Size(59, 20);
            this.EditorKey.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.AutoSize = true;
            // 
            // cBoxGroup
            // 
            this.cBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGroup.Location = new System.Drawing.Point(92, 90);
            this.cBoxGroup.Name = "cBoxGroup";
            this.cBoxGroup.Size = new System.Drawing.Size(196, 21);
            this.cBoxGroup.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            // 
            // KeyDevs
            // 
            this.KeyDevs.AllowDrop = true;
            this.KeyDevs.AllowNodeDrag = false;
            this.KeyDevs.AllowNodeDrop = false;
            this.KeyDevs.AutoScroll = true;
            this.KeyDevs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.KeyDevs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeyDevs.BrdDeviceFilter = false;
            this.KeyDevs.BrowserMode = false;
            this.KeyDevs.CheckBoxDisabled = false;
            this.KeyDevs.LoadSubNode = true;
            this.KeyDevs.Location = new System.Drawing.Point(15, 138);
            this.KeyDevs.MultiSelect = true;
            this.KeyDevs.Name = "KeyDevs";
            this.KeyDevs.Padding = new System.Windows.Forms.Padding(1);
            this.KeyDevs.SelectAllColumn = true;
            this.KeyDevs.Size = new System.Drawing.Size(273, 221);
            this.KeyDevs.TabIndex = 5;
            // 
            // FrmPlayerConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(303, 404);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBoxName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EditorPriority);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EditorKey);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cBoxGroup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.KeyDevs);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlayerConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmPlayerConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EditorPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorKey)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
