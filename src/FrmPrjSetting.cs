/*
 * Edits one projector type record. The parameterless constructor starts with an empty form; the
 * string constructor loads the record by name, clamps its stored numbers into each spinner's range
 * and keeps the loaded name. OK trims every field and rejects an empty name, a name over 64 bytes
 * in gb2312, or any command that is not even-length hex of up to 128 characters. It then stores
 * the record together with the kept name, and only a successful store sets the static flag and
 * closes with OK.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace controll.Dialog
{
    /// <summary>
    /// Adds (no type given) or modifies one projector type. The serial values are the device's
    /// byte codes, not baud rates; the four commands are hex text.
    /// </summary>
    public partial class FrmPrjSetting : Form
    {
        /// <summary>
        /// Set true when a type was saved; FrmPrjManagent reads and resets it after adding.
        /// </summary>
        public static bool prjSetting = false;

        /// <summary>
        /// Stays null when no type was given or none was found; otherwise holds the loaded name,
        /// which is passed to DB_PutProjType next to the edited record.
        /// </summary>
        private string OldType = null;

        public FrmPrjSetting()
        {
            InitializeComponent();
            // The labels have empty designer text, so their captions come only from here, after
            // the controls exist.
            Localize();
        }

        public FrmPrjSetting(string type)
            : this()
        {
            ProjectorType pt = MysqlAccess.MySql.DB_GetProjType(type);
            // An unknown type leaves the form empty and OldType null, so OK then behaves as when
            // adding.
            if (pt == null || pt.Type == null)
                return;
            OldType = pt.Type;
            tBoxType.Text = pt.Type;
            // Setting Value outside Minimum..Maximum throws, hence every stored number goes
            // through Clamp first.
            numPoweroffDelay.Value = Clamp(numPoweroffDelay, pt.PoweroffDelay);
            numCheckBit.Value = Clamp(numCheckBit, pt.CheckBit);
            numStopBit.Value = Clamp(numStopBit, pt.StopBit);
            numDataBit.Value = Clamp(numDataBit, pt.DataBit);
            numBaudRate.Value = Clamp(numBaudRate, pt.BaudRate);
            tBoxCmdOpen.Text = pt.CmdOpen;
            tBoxCmdClose.Text = pt.CmdClose;
            tBoxCmdFromPc.Text = pt.CmdFromPc;
            tBoxCmdFromVideo.Text = pt.CmdFromVideo;
        }

        private void Localize()
        {
            lblType.Text = Properties.Resources.FrmModifyConfig_Type;
            lblPoweroffDelay.Text = Properties.Resources.FrmModifyConfig_PoweroffDelay;
            lblCheckBit.Text = Properties.Resources.FrmPrjSetting_CheckBit;
            lblStopBit.Text = Properties.Resources.FrmPrjSetting_StopBit;
            lblDataBit.Text = Properties.Resources.FrmPrjSetting_DataBit;
            lblBaudRate.Text = Properties.Resources.FrmPrjSetting_BaudRate;
            lblCmdOpen.Text = Properties.Resources.FrmPrjSetting_CmdOpen;
            lblCmdClose.Text = Properties.Resources.FrmPrjSetting_CmdClose;
            lblCmdFromPc.Text = Properties.Resources.FrmPrjSetting_CmdFromPc;
            lblCmdFromVideo.Text = Properties.Resources.FrmPrjSetting_CmdFromVideo;
            BtnOK.Text = Properties.Resources.Common_Dialog_Confirm;
            BtnCancel.Text = Properties.Resources.Common_Dialog_Cancel;
            Text = Properties.Resources.DevCtrl_PrjConfig;
        }

        private static decimal Clamp(NumericUpDown num, int value)
        {
            // Example: numBaudRate ranges 0..255, so a stored 300 shows as 255 and -5 shows as 0.
            return Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        /// <summary>
        /// Hex text of an even length up to 128 characters (64 bytes in the device's
        /// configuration); empty is allowed.
        /// </summary>
        public static bool IsHexCommand(string cmd)
        {
            // The & 1 test rejects odd lengths, so "0A1" fails; "" passes the checks and the empty
            // loop, and returns true.
            if (cmd == null || cmd.Length > 128 || (cmd.Length & 1) != 0)
                return false;
            foreach (char c in cmd)
            {
                // Accepts 0-9, a-f and A-F, so mixed case passes.
                if (!Uri.IsHexDigit(c))
                    return false;
            }
            return true;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            ProjectorType pt = new ProjectorType();
            pt.Type = tBoxType.Text.Trim();
            pt.PoweroffDelay = Program.Typed(numPoweroffDelay);
            pt.CheckBit = Program.Typed(numCheckBit);
            pt.StopBit = Program.Typed(numStopBit);
            pt.DataBit = Program.Typed(numDataBit);
            pt.BaudRate = Program.Typed(numBaudRate);
            pt.CmdOpen = tBoxCmdOpen.Text.Trim();
            pt.CmdClose = tBoxCmdClose.Text.Trim();
            pt.CmdFromPc = tBoxCmdFromPc.Text.Trim();
            pt.CmdFromVideo = tBoxCmdFromVideo.Text.Trim();
            // The name limit counts gb2312 bytes, not characters: 32 two-byte characters already
            // reach 64, although the text box allows 64 characters.
            if (pt.Type.Length == 0 || Encoding.GetEncoding("gb2312").GetByteCount(pt.Type) > 64
                || !IsHexCommand(pt.CmdOpen) || !IsHexCommand(pt.CmdClose)
                || !IsHexCommand(pt.CmdFromPc) || !IsHexCommand(pt.CmdFromVideo))
            {
                MessageBox.Show(Properties.Resources.FrmPrjSetting_InvalidInput, Text);
                return;
            }
            // A failed store leaves the dialog open with the input kept and prjSetting unchanged.
            if (!MysqlAccess.MySql.DB_PutProjType(pt, OldType))
                return;
            prjSetting = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // A modal form closed this way reports DialogResult.Cancel to ShowDialog.
            Close();
        }
    }
}
