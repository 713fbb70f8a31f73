/*
 * Edits the list of alternate schedule days, each a date paired with a weekday index. The
 * constructor localizes the controls, fills the weekday box and loads the stored days. New and
 * Delete change only the list view, and OK writes every listed day back in one call, so Cancel
 * discards all edits. Each row's Tag holds its BrdAlterSche, and OK collects these.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmAlterSchedule : Form
    {
        public FrmAlterSchedule()
        {
            InitializeComponent();

            this.Text = Properties.Resources.MainOp_ChangeTimeTable;
            colDate.Text = Properties.Resources.Common_Date;
            colWeekDay.Text = Properties.Resources.Common_WeekDay;
            lbl_Date.Text = Properties.Resources.Common_Date + ":";
            lbl_WeekDay.Text = Properties.Resources.Common_WeekDay + ":";
            btn_Add.Text = Properties.Resources.Common_Add;
            btn_Delete.Text = Properties.Resources.Common_Delete;
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
            // Index = the stored weekday, 0 = Monday as in MariaDB's weekday().
            cb_WeekDay.Items.AddRange(new object[] { Properties.Resources.Common_Mon, Properties.Resources.Common_Tue,
                Properties.Resources.Common_Wed, Properties.Resources.Common_Thu, Properties.Resources.Common_Fri,
                Properties.Resources.Common_Sat, Properties.Resources.Common_Sun });
            // Selecting Monday up front keeps SelectedIndex at 0 or more in this drop-down list,
            // so btn_Add never stores -1.
            cb_WeekDay.SelectedIndex = 0;

            foreach (BrdAlterSche s in MysqlAccess.MySql.DB_GetAterScheList())
            {
                AddDay(s);
            }
        }

        /// <summary>
        /// One row per date (the table's key): a date already listed takes the new weekday.
        /// </summary>
        private void AddDay(BrdAlterSche s)
        {
            string Date = s.Date.ToString("yyyy-MM-dd");
            // The removal inside the foreach is followed at once by break, so the enumeration
            // never continues over the changed collection.
            foreach (ListViewItem Old in lv_Days.Items)
            {
                if (Old.Text == Date)
                {
                    lv_Days.Items.Remove(Old);
                    break;
                }
            }
            ListViewItem Item = new ListViewItem(Date);
            // An index outside 0..6, such as 9 from stored data, is shown as the bare number
            // instead of indexing past the seven names.
            Item.SubItems.Add((s.WeekDay >= 0 && s.WeekDay < 7) ? cb_WeekDay.Items[s.WeekDay].ToString() : s.WeekDay.ToString());
            Item.Tag = s;
            lv_Days.Items.Add(Item);
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            BrdAlterSche s = new BrdAlterSche();
            // .Date drops the picker's time of day, so the stored value carries no time part.
            s.Date = dtp_Date.Value.Date;
            s.WeekDay = cb_WeekDay.SelectedIndex;
            AddDay(s);
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem Item in lv_Days.SelectedItems)
            {
                lv_Days.Items.Remove(Item);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The list replaces every stored day.
            ArrayList List = new ArrayList();
            foreach (ListViewItem Item in lv_Days.Items)
            {
                List.Add(Item.Tag);
            }
            // Items go in the list view's current order; Sorting orders them by the yyyy-MM-dd
            // text, which matches date order.
            MysqlAccess.MySql.DB_PutAterScheList(List);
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
