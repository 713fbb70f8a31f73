using System;
using System.Windows.Forms;

namespace controll
{
    /// <summary>
    /// Saves the group setting: each timer tick lets the owner write a few records through
    /// SubmitTimerTask, which returns the percentage done or -1 when all are written.
    /// </summary>
    public partial class FrmSubmitProgress : Form
    {
        private FrmGroupSetting GroupSetting = null;
        private bool Finished = false;

        public FrmSubmitProgress(FrmGroupSetting Setting)
        {
            InitializeComponent();
            GroupSetting = Setting;
            Text = Properties.Resources.MainOp_GroupSetting;
        }

        private void SubmitTimer_Tick(object sender, EventArgs e)
        {
            for (int i = 0; i < 10 && !Finished; i++)
            {
                int Percent;
                try
                {
                    Percent = GroupSetting.SubmitTimerTask();
                }
                catch (DivideByZeroException)
                {
                    // No groups and no devices: nothing to write.
                    Percent = -1;
                }
                if (Percent < 0)
                {
                    Finished = true;
                    SubmitTimer.Enabled = false;
                    ProgressSubmit.Value = ProgressSubmit.Maximum;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    ProgressSubmit.Value = Math.Min(Percent, ProgressSubmit.Maximum);
                }
            }
        }

        private void FrmSubmitProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user cannot stop a half-written setting.
            if (!Finished)
                e.Cancel = true;
        }
    }
}
