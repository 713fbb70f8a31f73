/*
 * Edits the week timetable of one classroom or one teacher in a grid and keeps its lessons in
 * memory until they are written back through MysqlAccess. Choosing an entry in the combo box first
 * offers to save modified lessons (AskSave), then LoadTable reads the time templates and that
 * entry's lessons and FillGrid rebuilds the grid. Lesson edits only change the tables list and set
 * modified; they reach the database on Save, on switching entry, before import or on closing.
 * Template edits and the deletion of stored lessons go to the database at once. Row and cell Tags
 * carry the TimeTemplate and TimeTable objects the buttons act on.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace controll
{
    /// <summary>
    /// Week timetable of one classroom (or one teacher): rows are the time slots, columns the
    /// weekdays from Monday (0) to Sunday (6). Slots that are no template get their own row, and
    /// the last row takes a lesson at any other time.
    /// </summary>
    public partial class FrmTimetableEdit : Form
    {
        public enum DisplayMode
        {
            E_Classroom,
            E_Teacher,
        }

        /// <summary>
        /// Decides whether itemList holds DeviceStatus (classroom) or AuthorizedUsers (teacher)
        /// items, and which side of a lesson a cell shows: the teacher's name for a classroom, the
        /// room's name for a teacher.
        /// </summary>
        private DisplayMode modeNow;
        /// <summary>
        /// Kept in the same order as cbItem.Items, so cbItem.SelectedIndex indexes this list.
        /// </summary>
        private ArrayList itemList;
        private ArrayList templates;
        /// <summary>
        /// Lessons of the current entry; new lessons are appended here with modified set, and
        /// Modified collects them for saving.
        /// </summary>
        private ArrayList tables;

        public FrmTimetableEdit(DisplayMode mode, ArrayList items, int index)
        {
            InitializeComponent();
            modeNow = mode;
            itemList = items;

            this.Text = Properties.Resources.TimeTable;
            btnSet.Text = Properties.Resources.Common_Add + "/" + Properties.Resources.Common_Modify;
            btnDelete.Text = Properties.Resources.Common_Delete;
            btnSave.Text = Properties.Resources.Common_Save;
            btnAddSlot.Text = Properties.Resources.Common_Add + " " + Properties.Resources.TimeTable_Name;
            btnModifySlot.Text = Properties.Resources.Common_Modify + " " + Properties.Resources.TimeTable_Name;
            btnDeleteSlot.Text = Properties.Resources.Common_Delete + " " + Properties.Resources.TimeTable_Name;
            btnImport.Text = Properties.Resources.Common_Import;
            btnExport.Text = Properties.Resources.Common_Export;

            // Column 0 holds the slot text and columns 1 to 7 the weekdays, so a lesson's column
            // is weekDay + 1.
            grid.Columns.Add("slot", Properties.Resources.TimeTable_Interval);
            string[] days = { Properties.Resources.Common_Mon, Properties.Resources.Common_Tue, Properties.Resources.Common_Wed,
                Properties.Resources.Common_Thu, Properties.Resources.Common_Fri, Properties.Resources.Common_Sat, Properties.Resources.Common_Sun };
            foreach (string day in days)
            {
                grid.Columns.Add(day, day);
            }

            foreach (object item in items)
            {
                cbItem.Items.Add(mode == DisplayMode.E_Classroom ? ((DeviceStatus)item).DeviceName : ((AuthorizedUsers)item).Remark);
            }
            // Loads the timetable through cbItem_SelectedIndexChanged.
            cbItem.SelectedIndex = index;
        }

        private void cbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AskSave must run before LoadTable replaces tables, or unsaved edits of the previous
            // entry would be lost; on the first selection tables is still null and nothing is
            // asked.
            AskSave();
            LoadTable();
        }

        private void LoadTable()
        {
            templates = MysqlAccess.MySql.DB_GetTimeTemplateTable();
            object item = itemList[cbItem.SelectedIndex];
            if (modeNow == DisplayMode.E_Classroom)
            {
                // A classroom's lessons are looked up by device id with -1 for the user; a
                // teacher's by user id alone.
                tables = MysqlAccess.MySql.DB_GetTimetable(TimeTable.TableType.normal, -1, ((DeviceStatus)item).DeviceID);
            }
            else
            {
                tables = MysqlAccess.MySql.DB_GetTimetable(TimeTable.TableType.normal, ((AuthorizedUsers)item).UserID);
            }
            FillGrid();
        }

        /// <summary>
        /// For 08:00 and 08:45 this gives "08:00-08:45", the same text the edit dialogs' interval
        /// is split on at '-'.
        /// </summary>
        private static string Interval(DateTime start, DateTime end)
        {
            return start.ToString("HH:mm") + "-" + end.ToString("HH:mm");
        }

        private int AddRow(string text, TimeTemplate slot)
        {
            int rowIndex = grid.Rows.Add();
            grid.Rows[rowIndex].Cells[0].Value = text;
            grid.Rows[rowIndex].Tag = slot;
            return rowIndex;
        }

        /// <summary>
        /// A row's Tag is its TimeTemplate (id -1 for a time that is no template, null for the
        /// last row); a cell's Tag is its TimeTable.
        /// </summary>
        private void FillGrid()
        {
            grid.Rows.Clear();
            foreach (TimeTemplate t in templates)
            {
                AddRow(t.tag + " " + Interval(t.start, t.end), t);
            }
            foreach (TimeTable t in tables)
            {
                // A weekday outside 0 to 6 would address a column past Sunday, so such a lesson is
                // not shown.
                if (t.weekDay < 0 || t.weekDay > 6)
                {
                    continue;
                }
                int rowIndex = -1;
                // The "..." row is added only after this loop, so no row met here has a null Tag;
                // rows added for earlier off-template lessons are searched too, so lessons at the
                // same off-template time share one row.
                foreach (DataGridViewRow row in grid.Rows)
                {
                    TimeTemplate slot = (TimeTemplate)row.Tag;
                    // DateTime equality compares the date as well as the clock time, so equal
                    // clock times on different dates would not match.
                    if (slot.start == t.start && slot.end == t.end)
                    {
                        rowIndex = row.Index;
                        break;
                    }
                }
                if (rowIndex < 0)
                {
                    TimeTemplate slot = new TimeTemplate();
                    slot.start = t.start;
                    slot.end = t.end;
                    rowIndex = AddRow(Interval(t.start, t.end), slot);
                }
                // weekDay 0 (Monday) lands in column 1; a later lesson with the same day and times
                // takes over this cell's Value and Tag.
                DataGridViewCell cell = grid.Rows[rowIndex].Cells[t.weekDay + 1];
                cell.Value = (modeNow == DisplayMode.E_Classroom) ? t.UserName : t.DevName;
                cell.Tag = t;
            }
            AddRow("...", null);
        }

        /// <summary>
        /// Returns an empty list while tables is null, before the first load.
        /// </summary>
        private ArrayList Modified()
        {
            ArrayList list = new ArrayList();
            if (tables != null)
            {
                foreach (TimeTable t in tables)
                {
                    if (t.modified)
                    {
                        list.Add(t);
                    }
                }
            }
            return list;
        }

        private void AskSave()
        {
            ArrayList list = Modified();
            // Nothing is asked when no lesson is modified.
            if (list.Count > 0
                && MessageBox.Show(Properties.Resources.Common_Save + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                MysqlAccess.MySql.DB_UpdateTimetables(list);
            }
        }

        /// <summary>
        /// Adds a lesson to the current cell or changes its teacher (classroom) or room (teacher);
        /// off the template rows the dialog also asks for the time.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = grid.CurrentCell;
            // Column 0 is the slot text, not a day, so it takes no lesson.
            if (cell == null || cell.ColumnIndex < 1)
            {
                return;
            }
            TimeTemplate slot = (TimeTemplate)grid.Rows[cell.RowIndex].Tag;
            // The last row and rows for off-template times have no fixed interval, so the dialog
            // must ask for one.
            bool needInterval = (slot == null || slot.id < 0);
            object item = itemList[cbItem.SelectedIndex];
            FrmTimeTableSet dlg;
            if (modeNow == DisplayMode.E_Classroom)
            {
                // In classroom mode the dialog gets the user list, otherwise a list holding only
                // the current teacher; its choice is read below as dlg.user or dlg.device.
                dlg = new FrmTimeTableSet(modeNow, MysqlAccess.MySql.DB_GetUserList(-1), needInterval);
            }
            else
            {
                dlg = new FrmTimeTableSet(modeNow, new ArrayList { item }, needInterval);
            }
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            TimeTable t = cell.Tag as TimeTable;
            // An empty cell gets a new lesson whose weekday comes from the column, e.g. column 3
            // gives weekDay 2.
            if (t == null)
            {
                t = new TimeTable();
                t.type = TimeTable.TableType.normal;
                t.weekDay = cell.ColumnIndex - 1;
                tables.Add(t);
            }
            if (needInterval)
            {
                string[] times = dlg.interval.Split('-');
                // The fixed date is the one SaveSlot gives templates, so a lesson and a template
                // with the same clock times compare equal in FillGrid.
                t.start = DateTime.Parse("2015-12-12 " + times[0]);
                t.end = DateTime.Parse("2015-12-12 " + times[1]);
            }
            else
            {
                t.start = slot.start;
                t.end = slot.end;
            }
            if (modeNow == DisplayMode.E_Classroom)
            {
                t.DevId = ((DeviceStatus)item).DeviceID;
                t.DevName = ((DeviceStatus)item).DeviceName;
                t.UserId = dlg.user.UserID;
                t.UserName = dlg.user.Remark;
            }
            else
            {
                t.UserId = ((AuthorizedUsers)item).UserID;
                t.UserName = ((AuthorizedUsers)item).Remark;
                t.DevId = dlg.device.DeviceID;
                t.DevName = dlg.device.DeviceName;
            }
            // FillGrid rebuilds every row, so a lesson given an off-template time moves to a row
            // of its own.
            t.modified = true;
            FillGrid();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnSet_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = grid.CurrentCell;
            TimeTable t = (cell == null) ? null : cell.Tag as TimeTable;
            if (t == null)
            {
                return;
            }
            // Only a lesson with id 0 or above is confirmed and deleted in the database; one never
            // saved is just dropped from tables.
            if (t.id >= 0)
            {
                // For example "Mon 08:00-08:45: " followed by the cell's name.
                string msg = grid.Columns[cell.ColumnIndex].HeaderText + " " + Interval(t.start, t.end) + ": " + cell.Value;
                if (new FrmTimeTableEditNotice(this.Text, msg).ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                MysqlAccess.MySql.DB_DeleteTimetable(t.id);
            }
            tables.Remove(t);
            FillGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MysqlAccess.MySql.DB_UpdateTimetables(Modified());
            // Reloading replaces tables with what the database now holds, which clears the
            // modified flags in the view.
            LoadTable();
        }

        private void SaveSlot(TimeTemplate slot, FrmTimeTemplateSet dlg)
        {
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] times = dlg.interval.Split('-');
            slot.start = DateTime.Parse("2015-12-12 " + times[0]);
            slot.end = DateTime.Parse("2015-12-12 " + times[1]);
            // A null tag is stored as an empty string.
            slot.tag = dlg.tag ?? "";
            // The second argument is false here and true in btnDeleteSlot_Click, the only
            // difference between writing and deleting a template.
            MysqlAccess.MySql.DB_UpdateTimeTemplate(slot, false);
            // Only templates are reloaded; tables is kept, so unsaved lesson edits stay in the
            // grid.
            templates = MysqlAccess.MySql.DB_GetTimeTemplateTable();
            FillGrid();
        }

        private TimeTemplate CurrentSlot()
        {
            if (grid.CurrentCell == null)
            {
                return null;
            }
            TimeTemplate slot = (TimeTemplate)grid.Rows[grid.CurrentCell.RowIndex].Tag;
            // Only template rows count: the "..." row and off-template rows give null, so modify
            // and delete do nothing there.
            return (slot == null || slot.id < 0) ? null : slot;
        }

        private void btnAddSlot_Click(object sender, EventArgs e)
        {
            // A new template goes through the same dialog and write path as a modified one.
            SaveSlot(new TimeTemplate(), new FrmTimeTemplateSet());
        }

        private void btnModifySlot_Click(object sender, EventArgs e)
        {
            TimeTemplate slot = CurrentSlot();
            if (slot != null)
            {
                SaveSlot(slot, new FrmTimeTemplateSet(slot));
            }
        }

        private void btnDeleteSlot_Click(object sender, EventArgs e)
        {
            TimeTemplate slot = CurrentSlot();
            if (slot == null
                || new FrmTimeTableEditNotice(this.Text, slot.tag + " " + Interval(slot.start, slot.end)).ShowDialog() != DialogResult.OK)
            {
                return;
            }
            MysqlAccess.MySql.DB_UpdateTimeTemplate(slot, true);
            templates = MysqlAccess.MySql.DB_GetTimeTemplateTable();
            FillGrid();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Modified lessons are offered for saving before the import, and the reload afterwards
            // shows what the import wrote; export changes nothing here, so it does not reload.
            AskSave();
            new FrmTimeTableImport(true).ShowDialog();
            LoadTable();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            new FrmTimeTableImport(false).ShowDialog();
        }

        private void FrmTimetableEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form closes whatever the answer; answering No drops the unsaved lessons.
            AskSave();
        }
    }
}
