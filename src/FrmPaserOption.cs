/*
 * Shows a small dialog of check boxes that edit the bit flags in Option. The constructor stores
 * the caller's value and sets the localized texts, Load turns the bits into check states, and OK
 * writes the check states back before closing with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel and leaves Option as it was passed in, so the caller should read Option only
 * after OK. Unchecking the base configuration box also unchecks and disables the name box.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmPaserOption : Form
    {
        /// <summary>
        /// Flag word read by Load and rewritten by OK; bit 0x01 drives cBoxConfiguration, 0x02
        /// cBoxDeviceName, 0x04 cBoxTasks and 0x10 cBoxPri.
        /// </summary>
        public uint Option;

        public FrmPaserOption(uint PaserOption)
        {
            this.Option = PaserOption;

            InitializeComponent();
            this.cBoxDeviceName.Text = controll.Properties.Resources.FrmPaserOption_Name;
            this.cBoxConfiguration.Text = controll.Properties.Resources.FrmPaserOption_Base;
            this.cBoxTasks.Text = controll.Properties.Resources.FrmPaserOption_Task;
            this.cBoxPri.Text = controll.Properties.Resources.FrmUserCfg_Priviledge;
            BtnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            BtnOK.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            this.Text = controll.Properties.Resources.FrmPaserOption_Title;

        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Each box ORs in its bits when checked and ANDs with a mask without them when not;
            // e.g. starting from 0x05 with configuration and name checked and the rest unchecked
            // gives 0x05, then 0x0F, then 0x0B, then 0x0B.
            if (cBoxConfiguration.Checked == true)
            {
                Option |= 0x0001;
            }
            else
            {
                Option &= 0x00FE;
            }

            if (cBoxDeviceName.Checked == true)
            {
                // The name box sets two bits, 0x02 and 0x08, and its mask 0x00F5 clears the same
                // two, while Load reads back only 0x02.
                Option |= 0x000A;
            }
            else
            {
                Option &= 0x00F5;
            }

            if (cBoxTasks.Checked == true)
            {
                Option |= 0x0004;
            }
            else
            {
                Option &= 0x00FB;
            }

            if (cBoxPri.Checked == true)
            {
                Option |= 0x0010;
            }
            else
            {
                Option &= 0x00EF;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Configuration is applied first so that, when it turns on, its CheckedChanged handler
        /// enables the name box before the name bit is applied.
        /// </summary>
        private void FrmPaserOption_Load(object sender, EventArgs e)
        {
            if ((Option & 0x0001) != 0)
            {
                cBoxConfiguration.Checked = true;
            }
            else
            {
                cBoxConfiguration.Checked = false;
            }

            if ((0x0010 & Option) != 0)
            {
                this.cBoxPri.Checked = true;
            }
            else
            {
                this.cBoxPri.Checked = false;
            }
            if ((Option & 0x0002) != 0)
            {
                cBoxDeviceName.Checked = true;
            }
            else
            {
                cBoxDeviceName.Checked = false;
            }

            if ((Option & 0x0004) != 0)
            {
                cBoxTasks.Checked = true;
            }
            else
            {
                cBoxTasks.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the name option tied to the base configuration: while configuration is unchecked
        /// the name box is unchecked and the user cannot change it.
        /// </summary>
        private void cBoxConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            if (cBoxConfiguration.Checked == false)
            {
                cBoxDeviceName.Checked = false;
                cBoxDeviceName.Enabled = false;
            }
            else
            {
                cBoxDeviceName.Enabled = true;
            }

        }
    }
}
