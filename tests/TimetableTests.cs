/*
 * Drives the classroom timetable editor and the dialogs it opens against a live database, checking
 * the rows written or the CSV produced. The constructor logs in, clears leftovers, saves and
 * switches on BaseInfo 280, and creates one group, two rooms, two teachers and one slot. Dispose
 * deletes the same rows and restores the saved value. Tests open room A's timetable through Open,
 * move the grid's current cell with Select, and press buttons inside Nested. Nested hands Modal
 * the steps that fill in and close whatever dialog the click opens.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using controll.Source.Public;
using Xunit;

namespace controll.Tests
{
    // Classroom timetable jobs (FrmTimetableEdit and the dialogs it opens), as admin with the
    // timetable switched on in BaseInfo 280, on rows of their own.
    public class TimetableTests : IDisposable
    {
        /// <summary>
        /// Both room IDs start with '29960', the prefix Cleanup's like-patterns match, so every row
        /// made for them is removed.
        /// </summary>
        const string Room1 = "2996000001";
        const string Room2 = "2996000002";
        /// <summary>
        /// Holds the BaseInfo 280 value from before the tests, which Dispose writes back.
        /// </summary>
        readonly object savedState;
        readonly int group, teacher1, teacher2, slot;
        /// <summary>
        /// One CSV path is shared by the import and export tests, and Cleanup deletes it.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "tabletest-timetable.csv");

        public TimetableTests()
        {
            Assert.True(Db.Login());
            // Cleanup runs before any insert, so rows left by a run that stopped before Dispose do
            // not duplicate the names looked up below.
            Cleanup();
            // This read must come before the update on the next line, or the saved value would
            // already be 1.
            savedState = Db.Scalar("select InfoValue from BaseInfo where InfomationID = 280");
            Db.Exec("update BaseInfo set InfoValue = 1 where InfomationID = 280");
            Db.Exec("insert into DevClasses (Name, Parent) values ('tabletest group', 0)");
            // If more than one group has this name, max picks the newest ID.
            group = Convert.ToInt32(Db.Scalar("select max(ClassID) from DevClasses where Name = 'tabletest group'"));
            foreach (string[] r in new[] { new[] { Room1, "tabletest room A" }, new[] { Room2, "tabletest room B" } })
            {
                // Each room gets a row in DeviceList, DeviceStatus and DeviceDesiredStaus, the
                // same three tables Cleanup clears by prefix.
                Db.Exec("insert into DeviceList (DevID, Dev_Name, Parent) values (@0, @1, @2)", r[0], r[1], group);
                Db.Exec("insert into DeviceStatus (DeviceID, DeviceStatus, State_SysPower, IpAddress) values (@0, 1, 0, '127.0.78.1')", r[0]);
                Db.Exec("insert into DeviceDesiredStaus (DeviceID) values (@0)", r[0]);
            }
            teacher1 = AddTeacher("tabletestt1", "tabletest teacher one");
            teacher2 = AddTeacher("tabletestt2", "tabletest teacher two");
            // The slot uses the same date-time text as AddLesson and the test queries, so lessons
            // and slot match exactly.
            Db.Exec("insert into TimeTemplate (Start, End, Tag) values ('2015-12-12 06:10', '2015-12-12 06:55', 'tabletest P1')");
            slot = Convert.ToInt32(Db.Scalar("select Id from TimeTemplate where Tag = 'tabletest P1'"));
        }

        public void Dispose()
        {
            // Rows are removed first, then the flag is restored.
            Cleanup();
            Db.Exec("update BaseInfo set InfoValue = @0 where InfomationID = 280", savedState);
        }

        void Cleanup()
        {
            Db.Exec("delete from Timetable where DevId like '29960%'");
            Db.Exec("delete from TimeTemplate where Tag like 'tabletest%'");
            Db.Exec("delete from Users where User_Name like 'tabletest%'");
            Db.Exec("delete from DeviceList where DevID like '29960%'");
            Db.Exec("delete from DeviceStatus where DeviceID like '29960%'");
            Db.Exec("delete from DeviceDesiredStaus where DeviceID like '29960%'");
            Db.Exec("delete from DevClasses where Name like 'tabletest%'");
            // File.Delete does not throw when the file does not exist, so this is fine before a
            // test has written it.
            File.Delete(file);
        }

        static int AddTeacher(string name, string desc)
        {
            // The IC card is the upper-cased name and the serial is the name plus "sn". For
            // example, "tabletestt1" gives "TABLETESTT1" and "tabletestt1sn", which the CSV tests
            // expect.
            Db.Exec("insert into Users (User_Name, User_Desc, IcCard, User_Sn, User_Type) values (@0, @1, @2, @3, 2)", name, desc, name.ToUpper(), name + "sn");
            return Convert.ToInt32(Db.Scalar("select User_ID from Users where User_Name = @0", name));
        }

        void AddLesson(int user, int weekDay)
        {
            // Always books room A in the slot's exact times, so the lesson shows in the "tabletest
            // P1" row.
            Db.Exec("insert into Timetable (DevId, UserId, WeekDay, Start, End) values (@0, @1, @2, '2015-12-12 06:10', '2015-12-12 06:55')", Room1, user, weekDay);
        }

        // The timetable of room A, opened as the device list's menu opens it.
        FrmTimetableEdit Open()
        {
            // Finds room A's index in the device list, which the form takes along with the list.
            // If the room is missing, the ArrayList indexer throws once i runs past the end.
            ArrayList devs = MysqlAccess.MySql.DB_GetDevList(0, false);
            int i = 0;
            while (((DeviceStatus)devs[i]).DeviceID != Room1)
                i++;
            var form = new FrmTimetableEdit(FrmTimetableEdit.DisplayMode.E_Classroom, devs, i);
            // Show, not ShowDialog, so the test continues with the form open.
            form.Show();
            return form;
        }

        static DataGridView Grid(Form f)
        {
            return Modal.Find<DataGridView>(f, "grid");
        }

        // Makes the cell of the slot row (found by its text) and weekday (0 = Monday) current.
        static void Select(Form f, string slotText, int weekDay)
        {
            DataGridView grid = Grid(f);
            // Column 0 holds the row's slot text and columns 1 to 7 the weekdays, so Wednesday (2)
            // is column 3. Rows are matched by prefix.
            foreach (DataGridViewRow row in grid.Rows)
                if (((string)row.Cells[0].Value).StartsWith(slotText))
                {
                    grid.CurrentCell = row.Cells[weekDay + 1];
                    return;
                }
            // Fails loudly rather than leaving some other cell current.
            throw new Exception("no row " + slotText);
        }

        static void Click(Form f, string button)
        {
            Modal.Find<Button>(f, button).PerformClick();
        }

        // Picks the user with this name in FrmTimeTableSet and presses OK.
        static Action<Form> PickUser(string desc)
        {
            return f =>
            {
                // Selects only the item whose text equals the description and deselects all
                // others.
                foreach (ListViewItem item in Modal.Find<ListView>(f, "usersList").Items)
                    item.Selected = item.Text == desc;
                Click(f, "btnOk");
            };
        }

        static Action<Form> SetSlot(string tag, string interval)
        {
            return f =>
            {
                Modal.Find<TextBox>(f, "tbTag").Text = tag;
                // The interval is typed as "HH:mm-HH:mm", e.g. "07:00-07:45".
                Modal.Find<TextBox>(f, "tbInterval").Text = interval;
                Click(f, "btnOk");
            };
        }

        static void Nested(Action click, params Action<Form>[] steps)
        {
            // The click runs inside the using, so the Modal exists for the whole time the dialog
            // it opens is shown.
            using (new Modal(steps))
                click();
        }

        // Answers the file dialog of the import form as a user does: types the file name and
        // presses Open (Mono's dialog keeps both in fields).
        static Action<Form> UseFile(Form import, string path)
        {
            return f =>
            {
                // Reads private fields by name. If a name does not match, GetField returns null
                // and the step fails with NullReferenceException.
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                object dialog = import.GetType().GetField("openFileDialog", flags).GetValue(import);
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            };
        }

        [Fact]
        public void DeviceViewMenuOpensTimetableOfClassroom()
        {
            AddLesson(teacher1, 0);
            var view = new FrmDeviceView();
            view.Show();
            // Groups come back as DeviceStatus items, and the one whose OnLine equals the new
            // group's ID is shown.
            foreach (DeviceStatus g in MysqlAccess.MySql.DB_GetAllGroup())
                if (g.OnLine == group)
                    view.RefreshView(true, g);
            var list = Modal.Find<DeviceListView>(view, "DeviceList");
            // Selects room A as a central board, the node the context menu acts on.
            list.SetSelectNode(new DeviceStatus { DeviceID = Room1, DevType = DeviceType.DEV_TYPE_CENTRAL_BRD });
            Control tree = Modal.Find<Control>(list, "TreeList");
            ToolStripItem item = tree.ContextMenuStrip.Items["MenuItemCourse"];
            Assert.True(item.Enabled);
            string room = null, cell = null;
            // The room name and cell text are captured inside the dialog step and asserted after
            // it closes.
            using (new Modal(f =>
            {
                room = Modal.Find<ComboBox>(f, "cbItem").Text;
                Select(f, "tabletest P1", 0);
                cell = (string)Grid(f).CurrentCell.Value;
            }))
                item.PerformClick();
            Assert.Equal("tabletest room A", room);
            Assert.Equal("tabletest teacher one", cell);
            view.Close();
        }

        [Fact]
        public void AddLessonSavesIt()
        {
            FrmTimetableEdit form = Open();
            // Weekday 1 is Tuesday.
            Select(form, "tabletest P1", 1);
            Exception typed = null;
            // An ArgumentException from typing is kept and asserted null afterwards, so the pick
            // still runs and the dialog closes.
            Nested(() => Click(form, "btnSet"), f =>
            {
                // Half typed, a name with a bracket is no pattern yet.
                try { Modal.Find<TextBox>(f, "tbSearch").Text = "tabletest teacher ("; }
                catch (ArgumentException e) { typed = e; }
                PickUser("tabletest teacher one")(f);
            });
            Click(form, "btnSave");
            Assert.Null(typed);
            // The saved row must carry the slot's start and end, Tuesday, and Type 'normal'.
            Assert.Equal(teacher1, Convert.ToInt32(Db.Scalar("select UserId from Timetable where DevId = @0 and WeekDay = 1 and Start = '2015-12-12 06:10' and End = '2015-12-12 06:55' and Type = 'normal'", Room1)));
            form.Close();
        }

        [Fact]
        public void LessonsOffTheSlotsShowInTimeOrder()
        {
            // 09:00 is inserted before 08:00, so insertion order differs from time order. Each end
            // swaps ":00" for ":45", e.g. 09:00 gives 09:45.
            foreach (string start in new[] { "09:00", "08:00" })
                Db.Exec("insert into Timetable (DevId, UserId, WeekDay, Start, End) values (@0, @1, 1, @2, @3)", Room1, teacher1, "2015-12-12 " + start, "2015-12-12 " + start.Replace(":00", ":45"));
            FrmTimetableEdit form = Open();
            var rows = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow row in Grid(form).Rows)
                rows.Add((string)row.Cells[0].Value);
            // The range requires that 08:00-08:45 exists and comes before 09:00-09:45. If 09:00
            // were missing, the upper bound would be -2 and the check fails.
            Assert.InRange(rows.IndexOf("08:00-08:45"), 0, rows.IndexOf("09:00-09:45") - 1);
            form.Close();
        }

        [Fact]
        public void ChangeLessonUpdatesTeacher()
        {
            AddLesson(teacher1, 2);
            // The ID is taken first, so the assertion proves the same row was updated and no new
            // row was added.
            object id = Db.Scalar("select Id from Timetable where DevId = @0", Room1);
            FrmTimetableEdit form = Open();
            Select(form, "tabletest P1", 2);
            Nested(() => Click(form, "btnSet"), PickUser("tabletest teacher two"));
            Click(form, "btnSave");
            Assert.Equal(teacher2, Convert.ToInt32(Db.Scalar("select UserId from Timetable where Id = @0", id)));
            form.Close();
        }

        [Fact]
        public void DeleteLessonAfterConfirmation()
        {
            AddLesson(teacher1, 3);
            FrmTimetableEdit form = Open();
            Select(form, "tabletest P1", 3);
            Nested(() => Click(form, "btnDelete"), f =>
            {
                // Confirmation needs the label's text typed back into the box.
                Modal.Find<TextBox>(f, "tbConfirm").Text = Modal.Find<Label>(f, "lblConfirm").Text;
                Click(f, "btnOk");
            });
            // Scalar yields null once no timetable row remains for room A.
            Assert.Null(Db.Scalar("select Id from Timetable where DevId = @0", Room1));
            form.Close();
        }

        [Fact]
        public void AddSlotInsertsTemplate()
        {
            FrmTimetableEdit form = Open();
            Nested(() => Click(form, "btnAddSlot"), SetSlot("tabletest P2", "07:00-07:45"));
            // Only times are typed, yet the template is stored on 2015-12-12, the slot date used
            // throughout.
            Assert.Equal(new DateTime(2015, 12, 12, 7, 0, 0), Db.Scalar("select Start from TimeTemplate where Tag = 'tabletest P2'"));
            Assert.Equal(new DateTime(2015, 12, 12, 7, 45, 0), Db.Scalar("select End from TimeTemplate where Tag = 'tabletest P2'"));
            form.Close();
        }

        [Fact]
        public void ChangeSlotUpdatesTemplate()
        {
            FrmTimetableEdit form = Open();
            Select(form, "tabletest P1", 0);
            Nested(() => Click(form, "btnModifySlot"), SetSlot("tabletest P1b", "06:15-07:00"));
            // The slot keeps its ID, so it is changed in place.
            Assert.Equal("tabletest P1b", Db.Scalar("select Tag from TimeTemplate where Id = @0", slot));
            Assert.Equal(new DateTime(2015, 12, 12, 6, 15, 0), Db.Scalar("select Start from TimeTemplate where Id = @0", slot));
            form.Close();
        }

        [Fact]
        public void ImportCsvAddsLessons()
        {
            // The header is built from the same resource strings the import reads, so it matches
            // the localized column names.
            string header = string.Join(",", Properties.Resources.FrmUserCfg_UserName, Properties.Resources.FrmUserCfg_Sn,
                Properties.Resources.FrmUserCfg_ICCard, Properties.Resources.FrmDeviceFw_DevName, Properties.Resources.TimeTable_Name,
                Properties.Resources.Common_WeekDay, Properties.Resources.Common_StartTime, Properties.Resources.Common_EndTime);
            // "fri" is expected to land as WeekDay 4, counting Monday as 0. Writing and reading
            // both use Encoding.Default.
            File.WriteAllText(file, header + "\r\ntabletest teacher two,tabletestt2sn,TABLETESTT2,tabletest room A,tabletest P1,fri,6:10,6:55\r\n", Encoding.Default);
            FrmTimetableEdit form = Open();
            Nested(() => Click(form, "btnImport"), f =>
            {
                // btnFile opens the file dialog, which UseFile answers. btnSave then shows a
                // message, which is answered with OK.
                Nested(() => Click(f, "btnFile"), UseFile(f, file));
                Nested(() => Click(f, "btnSave"), Modal.Press(DialogResult.OK));
            });
            Assert.Equal(teacher2, Convert.ToInt32(Db.Scalar("select UserId from Timetable where DevId = @0 and WeekDay = 4 and Start = '2015-12-12 06:10'", Room1)));
            form.Close();
        }

        [Fact]
        public void ExportWritesCsv()
        {
            AddLesson(teacher1, 0);
            FrmTimetableEdit form = Open();
            Nested(() => Click(form, "btnExport"), f =>
            {
                // In the export form, btnSave opens the file dialog that receives the path.
                Nested(() => Click(f, "btnSave"), UseFile(f, file));
            });
            // Export writes times with seconds and the weekday as the localized Monday name.
            Assert.Contains("tabletest teacher one,tabletestt1sn,TABLETESTT1,tabletest room A,tabletest P1," + Properties.Resources.Common_Mon + ",06:10:00,06:55:00",
                File.ReadAllLines(file, Encoding.Default));
            form.Close();
        }
    }
}
