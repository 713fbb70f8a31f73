using System;
using System.Collections;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmPwrDsplSet : Form
    {
        /// <summary>
        /// Slots 0 to 15 of the extension power unit, the size of the RF command buffer.
        /// </summary>
        const int SlotCount = 16;

        public FrmPwrDsplSet()
        {
            InitializeComponent();

            this.Text = Properties.Resources.MainOp_ExtendPwr;
            colID.HeaderText = Properties.Resources.Common_Number;
            colName.HeaderText = Properties.Resources.Dev_Property_Name;
            colType.HeaderText = Properties.Resources.DevType;
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            // Item index 0 is an unused slot (stored as NULL), 1 is type 0 (IR and power, the
            // air conditioner with three modes), 2 is type 1 (power only).
            colType.Items.AddRange(new object[] { "", Properties.Resources.FrmPwrDsplSet_TypeAir, Properties.Resources.FrmPwrDsplSet_TypePower });

            for (int i = 0; i < SlotCount; i++)
            {
                dgv_Slots.Rows.Add(i, "", colType.Items[0]);
            }
            // Null when the database lock fails; all slots then show as unused.
            ArrayList List = MysqlAccess.MySql.DB_GetDsplSeting();
            if (List != null)
            {
                foreach (PwrDsplSet Rec in List)
                {
                    if (Rec.DevID >= SlotCount || Rec.Type > 1)
                    {
                        continue;
                    }
                    dgv_Slots.Rows[Rec.DevID].Cells[1].Value = Rec.Name;
                    dgv_Slots.Rows[Rec.DevID].Cells[2].Value = colType.Items[Rec.Type + 1];
                }
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            dgv_Slots.EndEdit();
            // Every slot is written, so a slot set back to unused loses its type (0xff = NULL).
            ArrayList List = new ArrayList();
            foreach (DataGridViewRow Row in dgv_Slots.Rows)
            {
                PwrDsplSet Rec = new PwrDsplSet();
                Rec.DevID = (byte)Row.Index;
                Rec.Name = Convert.ToString(Row.Cells[1].Value);
                int Type = colType.Items.IndexOf(Row.Cells[2].Value);
                Rec.Type = (Type <= 0) ? (byte)0xff : (byte)(Type - 1);
                List.Add(Rec);
            }
            MysqlAccess.MySql.DB_UpdateDsplSeting(List);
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
