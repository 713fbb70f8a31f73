/*
 * Builds a dialog with one row per entry from DB_GetDsplSeting: an enable check box, a mode combo
 * box and a local-control check box, pre-filled from stored per-device bytes when a deviceId is
 * given. The controls of a row are chained through Tag (enable box to combo to local box to
 * PwrDsplSet), and both the CheckedChanged handler and BtnRun_Click walk that chain. On confirm,
 * each checked row with a selected mode writes one byte, indexed by DevID, into a 16-byte command
 * that the caller reads through GetRfCtrlCmd after an OK result.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace controll
{
    public class FrmRfDevCtrl : Form
    {
        /// <summary>
        /// Count of rows laid out so far; it sets each row's top (10 + row * 30) and tab order (row
        /// * 3 to row * 3 + 2), and afterwards the form height and whether the no-device label
        /// stays visible.
        /// </summary>
        private int row;
        /// <summary>
        /// Holds only the enable check boxes, in creation order; BtnRun_Click reaches the rest of
        /// each row through their Tag chain.
        /// </summary>
        private ArrayList CheckBoxList;
        private ArrayList RfDevList;
        /// <summary>
        /// Stays null until BtnRun_Click meets a checked row with a selected mode, so GetRfCtrlCmd
        /// returns null after Cancel or when no row qualifies.
        /// </summary>
        private byte[] RfDevCmd;
        private System.ComponentModel.IContainer components;
        private Button BtnRun;
        private Button BtnClose;
        private Label LbNoDevice;

        public byte[] GetRfCtrlCmd()
        {
            return RfDevCmd;
        }

        public FrmRfDevCtrl(string deviceId)
        {
            InitializeComponent();
            SysBaseInfo nf = MysqlAccess.MySql.DB_GetSysBaseInfo();
            // Only slots 0 to 3 are filled and read; slot 0 is always the close text, and when
            // base info exists the database descriptions replace the resource names for modes 1 to
            // 3.
            string[] modeNames = new string[5];
            if (nf == null)
            {
                modeNames[0] = Properties.Resources.Dev_Property_RfDev_Close;
                modeNames[1] = Properties.Resources.Dev_Property_RfDev_Mode1;
                modeNames[2] = Properties.Resources.Dev_Property_RfDev_Mode2;
                modeNames[3] = Properties.Resources.Dev_Property_RfDev_Mode3;
            }
            else
            {
                modeNames[0] = Properties.Resources.Dev_Property_RfDev_Close;
                modeNames[1] = nf.AirMode1Desc;
                modeNames[2] = nf.AirMode2Desc;
                modeNames[3] = nf.AirMode3Desc;
            }
            CheckBoxList = new ArrayList();
            RfDevList = MysqlAccess.MySql.DB_GetDsplSeting();
            // Fetched even without a deviceId, but only read when deviceId is not null; it is
            // indexed by DevID, so it must cover every listed device.
            byte[] storedStates = MysqlAccess.MySql.DB_GetRfDevCtrlCmd(deviceId);
            foreach (PwrDsplSet devset in RfDevList)
            {
                CheckBox enableBox = new CheckBox();
                enableBox.Text = devset.Name;
                enableBox.Location = new System.Drawing.Point(10, 10 + row * 30);
                enableBox.Name = "cBoxCfg";
                enableBox.Size = new System.Drawing.Size(80, 20);
                enableBox.TabIndex = row * 3;
                enableBox.UseVisualStyleBackColor = true;
                // The row starts unchecked, so its combo and local box start disabled until this
                // handler enables them.
                enableBox.CheckedChanged += new System.EventHandler(checkBox_CheckedChanged);
                ComboBox comboBox = new ComboBox();
                if (devset.Type == 0)
                {
                    for (int index = 0; index < 4; ++index)
                    {
                        comboBox.Items.Add(modeNames[index]);
                    }
                }
                else
                {
                    comboBox.Items.Add((object)Properties.Resources.Dev_Property_RfDev_Close);
                    comboBox.Items.Add((object)Properties.Resources.Dev_Property_RfDev_Open);
                }
                comboBox.Location = new System.Drawing.Point(100, 10 + row * 30);
                comboBox.Size = new System.Drawing.Size(100, 20);
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.Enabled = enableBox.Checked;
                comboBox.TabIndex = row * 3 + 1;
                CheckBox localBox = new CheckBox();
                localBox.Text = Properties.Resources.Dev_Property_RfDev_LocalCtrl;
                localBox.Location = new System.Drawing.Point(210, 7 + row * 30);
                localBox.Name = "Manually";
                localBox.TabIndex = row * 3 + 2;
                localBox.UseVisualStyleBackColor = true;
                localBox.Enabled = false;
                Controls.Add((Control)enableBox);
                Controls.Add((Control)comboBox);
                Controls.Add((Control)localBox);
                CheckBoxList.Add((object)enableBox);
                enableBox.Tag = (object)comboBox;
                comboBox.Tag = (object)localBox;
                localBox.Tag = (object)devset;
                if (deviceId != null)
                {
                    // Bit value 16 holds local control and the low bits hold the mode: two bits
                    // for type 0, one bit otherwise. Example: a stored 26 on a type 0 device
                    // checks local control and selects index 26 & 3 = 2.
                    localBox.Checked = (storedStates[(int)devset.DevID] & 16) != 0;
                    comboBox.SelectedIndex = devset.Type != 0 ? (int)storedStates[(int)devset.DevID] & 1 : (int)storedStates[(int)devset.DevID] & 3;
                }
                ++row;
            }
            // With no rows the confirm button stays hidden and the label stays shown, so only
            // Cancel closes the dialog.
            if (row != 0)
            {
                LbNoDevice.Visible = false;
                BtnRun.Visible = true;
            }
            // Example: 3 rows give 180, above 130, so the height becomes 180; 1 row gives 120 and
            // the designer size is kept.
            int formHeight = 30 * row + 90;
            if (formHeight <= 130)
                return;
            Size = new Size(Size.Width, formHeight);
        }

        private void BtnRun_Click(object sender, EventArgs e)
        {
            // Unchecked rows and rows without a selection leave their byte at 0 once the array
            // exists.
            foreach (CheckBox checkBox in CheckBoxList)
            {
                if (checkBox.Checked)
                {
                    ComboBox comboBox = (ComboBox)checkBox.Tag;
                    if (comboBox.SelectedIndex >= 0)
                    {
                        if (RfDevCmd == null)
                        {
                            // Created on the first qualifying row; with 16 entries every DevID
                            // used must be below 16.
                            RfDevCmd = new byte[16];
                            for (int index = 0; index < 16; ++index)
                                RfDevCmd[index] = (byte)0;
                        }
                        CheckBox localBox = comboBox.Tag as CheckBox;
                        PwrDsplSet pwrDsplSet = localBox.Tag as PwrDsplSet;
                        if (pwrDsplSet.Type == 0)
                        {
                            // Bit value 8 marks the byte as set and the low bits carry the index:
                            // mode 3 gives 8 | 3 = 11, and local control below adds 16 for 27.
                            RfDevCmd[(int)pwrDsplSet.DevID] = (byte)(8U | (uint)comboBox.SelectedIndex);
                        }
                        else if (comboBox.SelectedIndex == 2)
                        {
                            RfDevCmd[(int)pwrDsplSet.DevID] = (byte)12;
                        }
                        else
                        {
                            RfDevCmd[(int)pwrDsplSet.DevID] = (byte)(8U | (uint)comboBox.SelectedIndex);
                        }
                        if (localBox.Checked)
                        {
                            RfDevCmd[(int)pwrDsplSet.DevID] |= (byte)16;
                        }
                    }
                }
            }
            // The caller should still check GetRfCtrlCmd for null, since OK is returned even when
            // no row qualified.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            ComboBox comboBox = (ComboBox)checkBox.Tag;
            CheckBox localBox = comboBox.Tag as CheckBox;
            comboBox.Enabled = checkBox.Checked;
            localBox.Enabled = checkBox.Checked;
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
            BtnRun = new Button();
            BtnClose = new Button();
            LbNoDevice = new Label();
            SuspendLayout();
            // 
            // BtnRun
            // 
            BtnRun.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnRun.Location = new System.Drawing.Point(164, 58);
            BtnRun.Name = "BtnRun";
            BtnRun.Size = new System.Drawing.Size(57, 23);
            BtnRun.TabIndex = 1000;
            BtnRun.Text = Properties.Resources.Common_Dialog_Confirm;
            BtnRun.UseVisualStyleBackColor = true;
            BtnRun.Visible = false;
            BtnRun.Click += new System.EventHandler(BtnRun_Click);
            // 
            // BtnClose
            // 
            BtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnClose.Location = new System.Drawing.Point(227, 58);
            BtnClose.Name = "BtnClose";
            BtnClose.Size = new System.Drawing.Size(57, 23);
            BtnClose.TabIndex = 1001;
            BtnClose.Text = Properties.Resources.Common_Dialog_Cancel;
            BtnClose.UseVisualStyleBackColor = true;
            BtnClose.Click += new System.EventHandler(BtnClose_Click);
            // 
            // LbNoDevice
            // 
            LbNoDevice.AutoSize = true;
            LbNoDevice.Location = new System.Drawing.Point(30, 28);
            LbNoDevice.Name = "LbNoDevice";
            LbNoDevice.Size = new System.Drawing.Size(119, 12);
            LbNoDevice.TabIndex = 7;
            LbNoDevice.Text = "未设置空调/电源设备";
            // 
            // FrmRfDevCtrl
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(294, 93);
            Controls.Add(LbNoDevice);
            Controls.Add(BtnClose);
            Controls.Add(BtnRun);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FrmRfDevCtrl";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = " ";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
