/*
 * Shows a timetable list that works in one of two modes chosen at construction. In import mode the
 * user picks a CSV file: the header line is matched by name against localized column titles to
 * build a column map, each later line becomes a list row, and each row is checked against users,
 * devices and time templates loaded when the form opens, with failing rows painted red; Save then
 * sends the remaining rows to the database. In export mode, timetables read from the database are
 * listed and Save writes them to a CSV file. TimeTableExport holds one exported row and turns a
 * numeric weekday into a localized day name.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

namespace controll
{
    public partial class FrmTimeTableImport : Form
    {
        /// <summary>
        /// Authorized users, loaded in Load only in import mode; validCheck matches rows against
        /// them by student/staff number or IC card.
        /// </summary>
        private ArrayList users;
        /// <summary>
        /// Devices loaded in import mode; validCheck resolves a row's classroom text to a device ID
        /// by exact name match.
        /// </summary>
        private ArrayList devs;
        /// <summary>
        /// Time templates loaded in import mode; a non-empty period cell must equal one template's
        /// tag.
        /// </summary>
        private ArrayList templates;
        /// <summary>
        /// Export rows, loaded only in export mode; saveTimeTable reads it only when writing data
        /// rows.
        /// </summary>
        private ArrayList tables;
        /// <summary>
        /// Maps each expected field to its position in the file: idxs[j] is the CSV column holding
        /// heads[j]. processHead builds it and processLine reads it, so the header must be
        /// processed before any data line.
        /// </summary>
        private int[] idxs;   
        private bool isImport = true;
        /// <summary>
        /// Expected header texts in the fixed display order, filled by processHead from the
        /// localized resources.
        /// </summary>
        private string[] heads = new string[8];

        /// <summary>
        /// Replaces the designer's column and button texts with localized resources; in export mode
        /// the template-file label is hidden.
        /// </summary>
        public FrmTimeTableImport(bool import = true)
        {
            InitializeComponent();
            btnSave.Text = Properties.Resources.Common_Save;
            btnCancel.Text = Properties.Resources.Common_Dialog_Cancel;

            id.Text = Properties.Resources.Common_Number;
            teacher.Text = Properties.Resources.FrmUserCfg_UserName;
            userSn.Text = Properties.Resources.FrmUserCfg_Sn;
            icCard.Text = Properties.Resources.FrmUserCfg_ICCard;
            classroom.Text = Properties.Resources.FrmDeviceFw_DevName;
            courseName.Text = Properties.Resources.TimeTable_Name;
            weekDay.Text = Properties.Resources.Common_WeekDay;
            startTime.Text = Properties.Resources.Common_StartTime;
            endTime.Text = Properties.Resources.Common_EndTime;

            if (import)
            {
                lblFileModel.Text = Properties.Resources.TimeTable_FileModel;
            }
            else
            {
                lblFileModel.Visible = false;
            }
            // Load reads this flag to choose between loading lookup data and loading export rows.
            isImport = import;
        }

        /// <summary>
        /// One Save button serves both modes: in import mode it writes rows to the database, in
        /// export mode it writes them to a file.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (isImport)
            {
                importTimeTable();
            }
            else
            {
                saveTimeTable();
            }
        }

        /// <summary>
        /// Builds TimeTable records from the rows that passed validCheck, relying on the Tags that
        /// validCheck attached to the user, device and weekday cells.
        /// </summary>
        private void importTimeTable()
        {
            ArrayList list = new ArrayList();
            int nItem = 0;
            foreach (ListViewItem item in TableList.Items)
            {
                try
                {
                    // Red marks a row that failed validCheck; those rows are never sent.
                    if (item.BackColor == Color.Red)
                        continue;

                    TimeTable tb = new TimeTable();
                    tb.DevName = item.SubItems[4].Text;
                    // Device ID Tag set by validCheck when the classroom name matched a device.
                    tb.DevId = (string)item.SubItems[4].Tag;
                    tb.type = TimeTable.TableType.normal;
                    // A fixed date is prefixed so that only the time of day matters; validCheck
                    // has already normalized the cell, e.g. "8:5" became "08:05".
                    tb.start = DateTime.Parse("2015-12-12 " + item.SubItems[7].Text);
                    tb.end = DateTime.Parse("2015-12-12 " + item.SubItems[8].Text);
                    tb.UserName = item.SubItems[1].Text;
                    tb.UserId = (int)item.SubItems[1].Tag;
                    // Weekday number set by validCheck: 0 is Monday through 6 is Sunday.
                    tb.weekDay = (int)item.SubItems[6].Tag;
                    list.Add(tb);
                    nItem++;
                }
                catch { }
            }

            // The database is called only when at least one row survived; the message shows the
            // count the update call returns.
            if (list.Count > 0)
            {
                int nSucc = MysqlAccess.MySql.DB_UpdateTimetables(list);
                MessageBox.Show(String.Format(Properties.Resources.TimeTable_ImportNotice, nSucc));
            }
        }

        /// <summary>
        /// With saveFileModel true, only the header line is written, producing an empty template;
        /// otherwise the header is followed by one line per export row. The &amp;&amp; in the guard
        /// short-circuits, so tables is not read in template mode, where it was never loaded.
        /// </summary>
        private void saveTimeTable(bool saveFileModel = false)
        {
            if (!saveFileModel && tables.Count == 0)
                return;

            // Lets the user type the name of a new file. The setting stays on the shared dialog,
            // so later opens in btnFile_Click also accept a missing file name; reading it then
            // fails and the file-error message appears.
            openFileDialog.CheckFileExists = false;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            string path = openFileDialog.FileName;
            try
            {
                // Written with the same encoding that btnFile_Click reads with, so a file saved
                // here reads back with the same text.
                StreamWriter txtFile = new StreamWriter(path, false, Encoding.Default);
                // Eight comma-separated titles: the count processHead requires, and the same names
                // it looks for, so an exported file can be imported again.
                StringBuilder header = new StringBuilder();
                header.Append(Properties.Resources.FrmUserCfg_UserName).Append(",");
                header.Append(Properties.Resources.FrmUserCfg_Sn).Append(",");
                header.Append(Properties.Resources.FrmUserCfg_ICCard).Append(",");
                header.Append(Properties.Resources.FrmDeviceFw_DevName).Append(",");
                header.Append(Properties.Resources.TimeTable_Name).Append(",");
                header.Append(Properties.Resources.Common_WeekDay).Append(",");
                header.Append(Properties.Resources.Common_StartTime).Append(",");
                header.Append(Properties.Resources.Common_EndTime);
                txtFile.WriteLine(header.ToString());

                if (!saveFileModel && tables.Count > 0)
                {
                    foreach (TimeTableExport tb in tables)
                    {
                        StringBuilder line = new StringBuilder();
                        line.Append(tb.UserName).Append(",");
                        line.Append(tb.UserSn).Append(",");
                        line.Append(tb.IcCard).Append(",");
                        line.Append(tb.DevName).Append(",");
                        line.Append(tb.Tag).Append(",");
                        // Holds the localized day name produced by the TimeTableExport setter, not
                        // the stored number.
                        line.Append(tb.weekDay).Append(",");
                        line.Append(tb.start).Append(",");
                        line.Append(tb.end);
                        txtFile.WriteLine(line.ToString());
                    }
                }
                txtFile.Flush();
                txtFile.Close();
            }
            catch { }
        }

        /// <summary>
        /// The form has no control box, so this button and the dialog result it sets are how a
        /// caller sees the form closed without saving.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Loads and checks a CSV file: reads the header, then each data line, adding every parsed
        /// row to the list.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            
            string path = openFileDialog.FileName;
            tbFilePath.Text = path;

            try
            {
                StreamReader txtFile = new StreamReader(path, Encoding.Default);
                string line = txtFile.ReadLine();
                // A header that does not match leaves the list as it was, because it is only
                // cleared after this check.
                if (!processHead(line))
                {
                    txtFile.Close();
                    return;
                }

                TableList.BeginUpdate();
                TableList.Items.Clear();
                // Counts only lines that processLine accepted, so skipped lines leave no gaps in
                // the row numbers.
                int nCount = 1;
                try
                {
                    // The loop has no exit of its own. At end of file ReadLine returns null,
                    // processLine's Split throws, and this inner catch ends reading while keeping
                    // every row already added; EndUpdate then still runs.
                    while (true)
                    {
                        line = txtFile.ReadLine();
                        ListViewItem item = processLine(line);
                        if (item != null)
                        {
                            item.SubItems[0].Text = nCount.ToString();
                            nCount++;
                            // validCheck also changes the row, attaching Tags and rewriting the
                            // name and times, before the colour is decided.
                            if (!validCheck(item))
                            {
                                item.BackColor = Color.Red;
                            }
                            TableList.Items.Add(item);
                        }
                    }
                }
                catch { }
                TableList.EndUpdate();
                txtFile.Close();
            }
            catch
            {
                MessageBox.Show(Properties.Resources.TimeTable_FileError);
            }
        }

        /// <summary>
        /// Accepts the header only if it has exactly eight fields and every expected title appears
        /// among them, in any order. Example: a header starting "EndTime,UserName" maps UserName to
        /// position 1, so idxs[0] becomes 1. With duplicate titles the first occurrence wins.
        /// </summary>
        private bool processHead(string line)
        {
            string[] headers = line.Split(',');
            // Reset on every call so no mapping from an earlier file survives.
            idxs = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };

            // Nine list columns minus the number column gives the eight data fields.
            if (headers.Count() == TableList.Columns.Count-1)
            {
                heads[0] = Properties.Resources.FrmUserCfg_UserName;
                heads[1] = Properties.Resources.FrmUserCfg_Sn;
                heads[2] = Properties.Resources.FrmUserCfg_ICCard;
                heads[3] = Properties.Resources.FrmDeviceFw_DevName;
                heads[4] = Properties.Resources.TimeTable_Name;
                heads[5] = Properties.Resources.Common_WeekDay;
                heads[6] = Properties.Resources.Common_StartTime;
                heads[7] = Properties.Resources.Common_EndTime;

                // Header fields are cleaned the same way as data cells, so quoted or padded titles
                // still match.
                headers[0] = processElement(headers[0]);
                headers[1] = processElement(headers[1]);
                headers[2] = processElement(headers[2]);
                headers[3] = processElement(headers[3]);
                headers[4] = processElement(headers[4]);
                headers[5] = processElement(headers[5]);
                headers[6] = processElement(headers[6]);
                headers[7] = processElement(headers[7]);

                for (int j = 0; j < 8; j++)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        if (heads[j] == headers[k])
                        {
                            idxs[j] = k;
                            break;
                        }
                    }

                    if (idxs[j] == -1)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reorders one CSV line into the fixed display order using idxs: subitem j+1 takes field
        /// idxs[j]. A line without exactly eight fields, such as a blank line or one with a comma
        /// inside a value, returns null and is skipped. A null line throws, which btnFile_Click
        /// uses to stop reading.
        /// </summary>
        private ListViewItem processLine(string line)
        {
            ListViewItem item = null;
            string[] items = line.Split(',');
            if (items.Count() == TableList.Columns.Count-1)
            {
                item = new ListViewItem();
                // Left blank here; btnFile_Click fills in the running number.
                item.SubItems[0].Text = "";//序号
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[1].Text = processElement(items[idxs[0]]);//姓名
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[2].Text = processElement(items[idxs[1]]);//学工号
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[3].Text = processElement(items[idxs[2]]);//IC卡号
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[4].Text = processElement(items[idxs[3]]);//教室
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[5].Text = processElement(items[idxs[4]]);//时段
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[6].Text = processElement(items[idxs[5]]);//周
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[7].Text = processElement(items[idxs[6]]);//开始时间
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[8].Text = processElement(items[idxs[7]]);//结束时间
            }
            return item;
        }

        /// <summary>
        /// Trims the value, then removes every &lt;, &gt;, newline, semicolon, double quote and
        /// single quote. Inner spaces stay: " ' a b ' " trims to "' a b '" and becomes " a b ". A
        /// value that is empty after trimming returns "".
        /// </summary>
        private string processElement(string element)
        {
            string e = "";
            element = element.Trim();
            if (element.Length == 0)
                return "";

            char[] cs = element.ToArray();
            for (int j = 0; j < element.Length; j++)
            {
                if (cs[j] != '<' && cs[j] != '>' && cs[j] != '\n' && cs[j] != ';' && cs[j] != '"' && cs[j] != '\'')
                {
                    e += cs[j];
                }
            }
            return e;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns false at the first failure: user, device,
        /// optional period, weekday, then start and end time. Tags set by earlier checks stay on a
        /// row that fails later, but such a row is painted red and skipped on import. Any
        /// exception, such as a non-numeric hour or a lookup list that was never loaded, also
        /// yields false.
        /// </summary>
        private bool validCheck(ListViewItem item)
        {
            bool isOk = false;

            try
            {
                foreach (AuthorizedUsers au in users)
                {
                    // Either identifier is enough, and the first user that matches is used.
                    if (au.UserSn == item.SubItems[2].Text || au.IcCard == item.SubItems[3].Text)
                    {
                        // The displayed name is replaced by the stored user's remark, so the
                        // file's name column is not checked.
                        item.SubItems[1].Text = au.Remark;
                        item.SubItems[1].Tag = au.UserID;
                        isOk = true;
                        break;
                    }
                }

                if (!isOk)
                    return false;

                isOk = false;
                foreach (DeviceStatus ds in devs)
                {
                    if (ds.DeviceName == item.SubItems[4].Text)
                    {
                        isOk = true;
                        item.SubItems[4].Tag = ds.DeviceID;
                        break;
                    }
                }

                if (!isOk)
                    return false;


                // An empty period is allowed; a non-empty one must equal a template's tag exactly.
                if (item.SubItems[5].Text != null && item.SubItems[5].Text.Length > 0)
                {
                    isOk = false;
                    foreach (TimeTemplate template in templates)
                    {
                        if (template.tag == item.SubItems[5].Text)
                        {
                            isOk = true;
                            break;
                        }
                    }
                    if (!isOk)
                        return false;
                }


                // Lowercasing makes the English names case-insensitive; the Chinese forms are
                // unaffected.
                string day = item.SubItems[6].Text.ToLower();
                if (day == "星期一" || day == "monday" || day == "mon" || day == "周一" ||  day == "一" || day == "1")
                {
                    // Monday is 0 and Sunday is 6; note that the input "7" maps to Sunday.
                    item.SubItems[6].Tag = 0;
                }
                else if (day == "星期二" || day == "tuesday" || day == "tues" || day == "tue" || day == "周二" || day == "二" || day == "2")
                {
                    item.SubItems[6].Tag = 1;
                }
                else if (day == "星期三" || day == "wednesday" || day == "wed" || day == "周三" || day == "三" || day == "3")
                {
                    item.SubItems[6].Tag = 2;
                }
                else if (day == "星期四" || day == "thursday" || day == "thur" || day == "thu" || day == "周四" || day == "四" || day == "4")
                {
                    item.SubItems[6].Tag = 3;
                }
                else if (day == "星期五" || day == "friday" || day == "fri" || day == "周五" || day == "五" || day == "5")
                {
                    item.SubItems[6].Tag = 4;
                }
                else if (day == "星期六" || day == "saturday" || day == "sat" || day == "周六" || day == "六" || day == "6")
                {
                    item.SubItems[6].Tag = 5;
                }
                else if (day == "星期日" || day == "星期天" || day == "sunday" || day == "sun" || day == "周天" || day == "周日" || day == "日" || day == "7")
                {
                    item.SubItems[6].Tag = 6;
                }
                else
                {
                    return false;
                }

                // Only the first two parts are used, so seconds are ignored: "8:5:30" becomes
                // "08:05".
                string[] time = item.SubItems[7].Text.Split(':');
                if(time.Count() < 2)
                {
                    return false;
                }
                // int.Parse throws on non-numeric text, which the catch below turns into false.
                int  hour = int.Parse(time[0]);
                if (hour < 0 || hour >= 24) return false;
                int min = int.Parse(time[1]);
                if (min < 0 || min >= 60) return false;
                // The normalized HH:mm text is what importTimeTable later parses.
                item.SubItems[7].Text = hour.ToString("D2") + ":" + min.ToString("D2");


                time = item.SubItems[8].Text.Split(':');
                if (time.Count() < 2)
                {
                    return false;
                }
                hour = int.Parse(time[0]);
                if (hour < 0 || hour >= 24) return false;
                min = int.Parse(time[1]);
                if (min < 0 || min >= 60) return false;
                item.SubItems[8].Text = hour.ToString("D2") + ":" + min.ToString("D2");   
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs before the user can click anything, so the lookup lists exist before validCheck
        /// needs them. In export mode the file picker is hidden and the list is filled from the
        /// database instead.
        /// </summary>
        private void FrmTimeTableImport_Load(object sender, EventArgs e)
        {
            if (isImport)
            {
                users = MysqlAccess.MySql.DB_GetUserList(-1);
                devs = MysqlAccess.MySql.DB_GetDevList(0, false);
                templates = MysqlAccess.MySql.DB_GetTimeTemplateTable();
            }
            else
            {
                tbFilePath.Visible = false;
                btnFile.Visible = false;

                tables = MysqlAccess.MySql.DB_GetExportTimetables();

                TableList.BeginUpdate();
                TableList.Items.Clear();

                // If loading fails or the list is null, the exception is swallowed and EndUpdate
                // below still runs, leaving whatever rows were added.
                try
                {
                    int j = 1;
                    foreach (TimeTableExport tb in tables)
                    {
                        ListViewItem item = new ListViewItem();
                        item.SubItems[0].Text = j.ToString();
                        j++;

                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[1].Text = tb.UserName;//姓名
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[2].Text = tb.UserSn;//学工号
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[3].Text = tb.IcCard;//IC卡号
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[4].Text = tb.DevName;//教室
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[5].Text = tb.Tag;//时段
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[6].Text = tb.weekDay;//周
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[7].Text = tb.start;//开始时间
                        item.SubItems.Add(new ListViewItem.ListViewSubItem());
                        item.SubItems[8].Text = tb.end;//结束时间

                        TableList.Items.Add(item);
                    }
                }
                catch { }

                TableList.EndUpdate();
            }
        }

        /// <summary>
        /// The template label is visible only in import mode; it saves a header-only file that
        /// shows the expected column titles.
        /// </summary>
        private void lblFileModel_Click(object sender, EventArgs e)
        {
            saveTimeTable(true);
        }   

    }

    /// <summary>
    /// One row of timetable export data, all held as display strings ready for the list and the CSV
    /// file.
    /// </summary>
    public class TimeTableExport
    {
        public string start;
        public string end;
        public string DevName;
        public string UserName;
        public string UserSn;
        public string IcCard;
        public string Tag;

        private string _weekday;
        /// <summary>
        /// The setter turns "0" to "6" into localized Monday to Sunday names, matching the
        /// numbering validCheck assigns on import. Any other value leaves the field unchanged,
        /// which is null if it was never set, so the cell stays empty.
        /// </summary>
        public string weekDay
        { 
            get 
            {
                return _weekday;
            }
            set
            {
                if (value == "0")
                {
                    _weekday = Properties.Resources.Common_Mon;
                }
                else if (value == "1")
                {
                    _weekday = Properties.Resources.Common_Tue;
                }
                else if (value == "2")
                {
                    _weekday = Properties.Resources.Common_Wed;
                }
                else if (value == "3")
                {
                    _weekday = Properties.Resources.Common_Thu;
                }
                else if (value == "4")
                {
                    _weekday = Properties.Resources.Common_Fri;
                }
                else if (value == "5")
                {
                    _weekday = Properties.Resources.Common_Sat;
                }
                else if (value == "6")
                {
                    _weekday = Properties.Resources.Common_Sun;
                }
            }
        }
    }
}
