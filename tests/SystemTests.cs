/*
 * Tests for the dialogs behind the System and Help menus, run against the shared database. Each
 * test first clears the rows it may leave behind: the test device, users whose name or description
 * starts with "systest", and two dates in 2031. It then seeds rows with Db.Exec and logs in,
 * either with Db.Login or through the real login form in Start. Next it shows the dialog, drives
 * its controls and reads the result back from the database. Press answers any window a click opens
 * through Modal and returns the captions seen, so a test can count messages. Tests that rewrite
 * shared tables (BaseInfo, PwrDisplaySet) copy the rows first and put them back in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GlacialComponents.Controls;
using Xunit;

namespace controll.Tests
{
    // The System and Help menus: which items FrmMain shows to whom, and each dialog created as
    // FrmMain's handler creates it, driven through its controls, on rows of their own.
    public class SystemTests : IDisposable
    {
        /// <summary>
        /// Device ID used by every test; Cleanup removes its rows in UserDevices, DeviceLog and
        /// DeviceList by exact match.
        /// </summary>
        const string Dev = "2990900001";
        /// <summary>
        /// Starts with "systest", so Cleanup's like 'systest%' on User_Name removes the operator
        /// row.
        /// </summary>
        const string OpName = "systestop";
        const string OpPasswd = "systestpw";

        /// <summary>
        /// xUnit builds a new instance for each test, so leftovers from an earlier failed run are
        /// cleared before every test.
        /// </summary>
        public SystemTests()
        {
            Cleanup();
        }

        public void Dispose()
        {
            // Copies the forms first, because disposing a form changes Application.OpenForms while
            // it is being enumerated; this also disposes the hidden main windows left by Start.
            foreach (Form f in new List<Form>(OpenForms()))
                f.Dispose();
            Cleanup();
        }

        /// <summary>
        /// Yields Application.OpenForms as Form so that new List&lt;Form&gt; can copy it.
        /// </summary>
        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        /// <summary>
        /// Rows that refer to the test device are deleted first, then the device itself.
        /// </summary>
        static void Cleanup()
        {
            Db.Exec("delete from UserDevices where DevID = @0", Dev);
            Db.Exec("delete from DeviceLog where DeviceID = @0", Dev);
            Db.Exec("delete from DeviceList where DevID = @0", Dev);
            // Operators carry the prefix in User_Name; card users from AddUser have only a
            // User_Desc, hence both conditions.
            Db.Exec("delete from Users where User_Name like 'systest%' or User_Desc like 'systest%'");
            Db.Exec("delete from AlternateDate where SpecialDate in ('2031-05-07', '2031-05-08')");
        }

        // An ordinary login user with the IC-management and log privileges who sees every device.
        static int AddOperator()
        {
            // password(@1) stores the value in the same form that PasswdIs compares, so the
            // operator can log in with OpPasswd.
            Db.Exec("insert into Users (User_Name, Pass_Word, privilege, Mgr_Privilege, User_Desc, User_Type) values (@0, password(@1), 48, 1, 'systest operator', 2)", OpName, OpPasswd);
            return UserId(OpName);
        }

        static int AddUser(string desc, string card, int type)
        {
            // @2 is used twice: only type 3 gets the expiry 2030-05-01, every other type gets
            // null. Every user gets password 'gpw', which UserCfg checks afterwards.
            Db.Exec("insert into Users (User_Desc, IcCard, User_Type, Pass_Word, User_Expiry) values (@0, @1, @2, password('gpw'), if(@2 = 3, '2030-05-01', null))", desc, card, type);
            // Looked up by description because card users have no User_Name; descriptions are
            // unique since Cleanup removes all systest rows.
            return Convert.ToInt32(Db.Scalar("select User_ID from Users where User_Desc = @0", desc));
        }

        static int UserId(string name)
        {
            return Convert.ToInt32(Db.Scalar("select User_ID from Users where User_Name = @0", name));
        }

        static bool PasswdIs(int uid, string passwd)
        {
            // The count is 1 only when the stored value equals password(passwd) for that ID; an
            // unknown ID gives 0, so false.
            return Convert.ToInt32(Db.Scalar("select count(*) from Users where User_ID = @0 and Pass_Word = password(@1)", uid, passwd)) == 1;
        }

        static T Show<T>(T form) where T : Form
        {
            form.Show();
            // Lets the Load handlers and the first paint run before the test reads or sets
            // controls.
            Application.DoEvents();
            return form;
        }

        static T Get<T>(Control parent, string name) where T : Control
        {
            T c = Modal.Find<T>(parent, name);
            // Fails at the lookup when a control name does not exist, instead of with a null
            // reference later.
            Assert.NotNull(c);
            return c;
        }

        // Presses a button; the windows it opens are answered by the steps (OK when none is
        // left) and returned as Modal.Seen lists them.
        static List<string> Press(Control parent, string name, params Action<Form>[] steps)
        {
            // Modal records the forms already open, so only windows opened by this click are
            // answered; its timer ticks inside the nested modal loop of a message box or dialog.
            using (var modal = new Modal(steps))
            {
                Get<Button>(parent, name).PerformClick();
                // Gives pending timer ticks a chance to run before Seen is read; Dispose only
                // stops the timer, so the returned list stays filled.
                Application.DoEvents();
                return modal.Seen;
            }
        }

        // Presses a button that must open no window.
        static void Click(Control parent, string name)
        {
            // Any message box, error or confirmation, makes this fail.
            Assert.Empty(Press(parent, name));
        }

        static object Field(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field throws here.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Logs in through the login form as the program's start does; returns the main window.
        static FrmMain Start(string user, string passwd)
        {
            // Clears the static first so a window from an earlier Start cannot be mistaken for
            // this login's window.
            FrmLogin.frmMain = null;
            var login = Show(new FrmLogin());
            Get<TextBox>(login, "tBox_server").Text = Db.Server;
            Get<TextBox>(login, "tBox_userName").Text = user;
            Get<TextBox>(login, "tBox_pwd").Text = passwd;
            using (var modal = new Modal())
            {
                // Calls the private click handler of the confirm picture box with null sender and
                // arguments; any message box it opens is recorded, and Assert.Empty requires a
                // silent, successful login.
                login.GetType().GetMethod("pBox_confirm_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, null });
                Assert.Empty(modal.Seen);
            }
            // After the handler, FrmLogin.frmMain holds the main window it created.
            FrmMain main = FrmLogin.frmMain;
            // Closing the main window would end the process, so it is only stopped and hidden.
            ((System.Windows.Forms.Timer)Field(main, "DeamonTimer")).Enabled = false;
            main.Hide();
            // Cleared again so later code cannot reach this window through the static.
            FrmLogin.frmMain = null;
            return main;
        }

        // Whether each System-menu dialog's item is on a menu and not hidden.
        static bool[] Shown(FrmMain main)
        {
            // The order defines the positions in the bool arrays that
            // Menus_OrdinaryUserKeepsOnlyHisItems expects.
            string[] items = { "MenuItemDevAuthorize", "MenuItemSysAuthorize", "MenuItemUserLog", "MenuItemClearLog", "MenuItemBaseInfo", "MenuItemPwrSet", "MenuItemChangeSche" };
            var shown = new bool[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                var item = (ToolStripItem)Field(main, items[i]);
                // An item counts as shown only when it still belongs to a menu and Available is
                // true; either removing it from the menu or hiding it makes it false.
                shown[i] = item.Owner != null && item.Available;
            }
            return shown;
        }

        [Fact]
        public void Menus_OrdinaryUserKeepsOnlyHisItems()
        {
            // The operator exists before either login; the administrator sees all seven items.
            AddOperator();
            Assert.Equal(new[] { true, true, true, true, true, true, true }, Shown(Start("admin", "admin")));
            FrmMain main = Start(OpName, OpPasswd);
            // IC management and logs are granted to him; the rest is the administrator's.
            Assert.Equal(new[] { true, false, true, false, false, false, false }, Shown(main));
            string opened = null;
            // The first window the click opens reports its type name; the step leaves DialogResult
            // None, so Modal closes it with OK.
            using (new Modal(d => opened = d.GetType().Name))
                ((ToolStripMenuItem)Field(main, "MenuItemChPwd")).PerformClick();
            Assert.Equal("FrmChangePasswd", opened);
        }

        [Fact]
        public void ClearLog_DeletesEntriesBeforeTheChosenDay()
        {
            Assert.True(Db.Login());
            // One entry before the chosen day and one after it.
            Db.Exec("insert into DeviceLog (DeviceID, `DateTime`, Event) values (@0, '2001-01-01 10:00:00', 2), (@0, '2001-12-01 10:00:00', 2)", Dev);
            var f = Show(new FrmDiaClearLog());
            // Cut-off on 2001-06-01 at 15:00: the January entry goes, the December one stays.
            Get<DateTimePicker>(f, "dtp_Date").Value = new DateTime(2001, 6, 1, 15, 0, 0);
            Click(f, "btn_OK");
            // With exactly one row left, group_concat returns just its timestamp, which parses to
            // 2001-12-01.
            Assert.Equal("2001-12-01", Convert.ToDateTime(Db.Scalar("select group_concat(`DateTime`) from DeviceLog where DeviceID = @0", Dev)).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void BaseInfo_SavesSystemAndModeNames()
        {
            Assert.True(Db.Login());
            // All rows with ID below 5 are copied, because the dialog saves more fields than the
            // two checked here.
            var saved = new List<object[]>();
            using (var c = new MySql.Data.MySqlClient.MySqlConnection("server=" + Db.Server + ";uid=admin;pwd=" + Db.Password + ";database=nccs;charset=utf8mb4"))
            {
                c.Open();
                using (var r = new MySql.Data.MySqlClient.MySqlCommand("select InfomationID, Description, InfoValue from BaseInfo where InfomationID < 5", c).ExecuteReader())
                    while (r.Read())
                        saved.Add(new object[] { r[0], r[1], r[2] });
            }
            try
            {
                var f = Show(new FrmBaseInfo());
                Get<TextBox>(f, "tb_SysName").Text = "systest system";
                Get<TextBox>(f, "tb_Mode2").Text = "systest cool 22";
                Click(f, "btn_OK");
                Assert.Equal("systest system", Db.Scalar("select Description from BaseInfo where InfomationID = 0"));
                Assert.Equal("systest cool 22", Db.Scalar("select Description from BaseInfo where InfomationID = 2"));
                // Reading through MysqlAccess shows that the program's own accessor sees the new
                // name.
                Assert.Equal("systest system", MysqlAccess.MySql.DB_GetSysBaseInfo().SystemName);
            }
            finally
            {
                // Deleting and reinserting restores the exact earlier rows, including any the
                // dialog added.
                Db.Exec("delete from BaseInfo where InfomationID < 5");
                foreach (object[] row in saved)
                    Db.Exec("insert into BaseInfo (InfomationID, Description, InfoValue) values (@0, @1, @2)", row);
            }
        }

        [Fact]
        public void PwrDsplSet_SavesSlotNamesAndTypes()
        {
            Assert.True(Db.Login());
            var saved = new List<object[]>();
            using (var c = new MySql.Data.MySqlClient.MySqlConnection("server=" + Db.Server + ";uid=admin;pwd=" + Db.Password + ";database=nccs;charset=utf8mb4"))
            {
                c.Open();
                using (var r = new MySql.Data.MySqlClient.MySqlCommand("select PwrID, Name, Type from PwrDisplaySet", c).ExecuteReader())
                    while (r.Read())
                        saved.Add(new object[] { r[0], r[1], r[2] });
            }
            try
            {
                var f = Show(new FrmPwrDsplSet());
                var grid = Get<DataGridView>(f, "dgv_Slots");
                // The grid lists 16 slots; rows 14 and 15 are saved under PwrID 14 and 15.
                Assert.Equal(16, grid.Rows.Count);
                grid.Rows[14].Cells[1].Value = "systest air";
                grid.Rows[14].Cells[2].Value = Properties.Resources.FrmPwrDsplSet_TypeAir;
                grid.Rows[15].Cells[1].Value = "systest lamp";
                grid.Rows[15].Cells[2].Value = Properties.Resources.FrmPwrDsplSet_TypePower;
                Click(f, "btn_OK");
                // The air type text is stored as 0 and the power type text as 1, as the concat
                // strings show.
                Assert.Equal("systest air/0", Db.Scalar("select concat(Name, '/', Type) from PwrDisplaySet where PwrID = 14"));
                Assert.Equal("systest lamp/1", Db.Scalar("select concat(Name, '/', Type) from PwrDisplaySet where PwrID = 15"));
            }
            finally
            {
                // The whole table is rewritten from the copy, since the dialog may have saved
                // every slot.
                Db.Exec("delete from PwrDisplaySet");
                foreach (object[] row in saved)
                    Db.Exec("insert into PwrDisplaySet (PwrID, Name, Type) values (@0, @1, @2)", row);
            }
        }

        [Fact]
        public void DevAuth_GrantsAndRevokesARoomAsOrdinaryUser()
        {
            AddOperator();
            int card = AddUser("systest card", "systest-ic-1", 2);
            Db.Exec("insert into DeviceList (DevID, Dev_Name) values (@0, 'systest room')", Dev);
            // The dialog is used under the operator's own login, not the administrator's.
            Assert.True(Db.Login(OpName, OpPasswd));
            // Checked here so a privilege problem fails before the dialog is involved.
            Assert.True(MysqlAccess.MySql.DB_HaveIcMgrPri());

            var f = Show(new FrmDevAuth());
            var users = Get<ListView>(f, "lv_Users");
            ListViewItem item = null;
            // Each list item carries its AuthorizedUsers in Tag; the card user is found by ID.
            foreach (ListViewItem i in users.Items)
                if (((AuthorizedUsers)i.Tag).UserID == card)
                    item = i;
            Assert.NotNull(item);
            Assert.Equal("systest-ic-1", item.SubItems[2].Text);
            // Selecting the user and running DoEvents lets the selection handler set the tree
            // checks for that user.
            item.Selected = true;
            Application.DoEvents();

            TreeNode room = null;
            foreach (TreeNode n in Get<TreeView>(f, "tv_Devices").Nodes)
                if (n.Tag is DeviceStatus && ((DeviceStatus)n.Tag).DeviceID == Dev)
                    room = n;
            Assert.NotNull(room);
            // Unchecked because no UserDevices row exists yet.
            Assert.False(room.Checked);
            room.Checked = true;
            Click(f, "btn_Save");
            // Only bit 0 of Pri is compared.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select Pri & 1 from UserDevices where DevID = @0 and UserID = @1", Dev, card)));

            // Unchecks the same room node again and saves.
            foreach (TreeNode n in Get<TreeView>(f, "tv_Devices").Nodes)
                if (n.Tag is DeviceStatus && ((DeviceStatus)n.Tag).DeviceID == Dev)
                    n.Checked = false;
            Click(f, "btn_Save");
            // Convert.ToInt32 turns null into 0, so this also passes when the row was deleted
            // instead of updated.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select Pri & 1 from UserDevices where DevID = @0 and UserID = @1", Dev, card)));
        }

        [Fact]
        public void DevAuth_DeletedUserTakesHisLessonsAndRooms()
        {
            Assert.True(Db.Login());
            int card = AddUser("systest teacher", "systest-ic-7", 2);
            Db.Exec("insert into DeviceList (DevID, Dev_Name) values (@0, 'systest room')", Dev);
            // The teacher gets a room and a lesson, so deleting must remove rows from three
            // tables.
            Db.Exec("insert into UserDevices (DevID, UserID, Pri) values (@0, @1, 1)", Dev, card);
            Db.Exec("insert into Timetable (DevId, UserId, WeekDay, Start, End) values (@0, @1, 0, '2015-12-12 06:10', '2015-12-12 06:55')", Dev, card);
            var f = Show(new FrmDevAuth());
            foreach (ListViewItem i in Get<ListView>(f, "lv_Users").Items)
                i.Selected = ((AuthorizedUsers)i.Tag).UserID == card;
            Application.DoEvents();
            // The one window is the confirmation, answered Yes; no error message may follow.
            Assert.Single(Press(f, "btn_Delete", Modal.Press(DialogResult.Yes)));
            // The three counts are joined into one string, so one assert checks all three tables.
            Assert.Equal("0 0 0", Db.Scalar("select concat((select count(*) from Users where User_ID = @0), ' ', (select count(*) from UserDevices where UserID = @0), ' ', (select count(*) from Timetable where UserId = @0))", card));
        }

        // Lets the dialog's worker thread run until the condition holds or the time is up.
        static void Until(Func<bool> done)
        {
            // Up to 500 passes of 10 ms plus event handling; on timeout it returns quietly and the
            // following asserts fail.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void IcUserImport_SavesGoodRowsAndRefusesAShortLine()
        {
            Assert.True(Db.Login());
            string file = Path.Combine(Path.GetTempPath(), "systest-users.csv");
            // Header line, one complete row, and a line with a single field.
            File.WriteAllLines(file, new[]
            {
                Properties.Resources.FrmUserCfg_UserName + "," + Properties.Resources.FrmUserCfg_ICCard + "," + Properties.Resources.FrmDevAuth_UserType,
                "systest pupil,systest-ic-5,student",
                "systest short"
            }, System.Text.Encoding.Default);
            var f = Show(new FrmDevAuth());
            var colours = new List<string>();
            // The threads that switch the dialog's buttons: only the UI thread may.
            var threads = new HashSet<int>();
            // The outer window is the import dialog; the nested Press calls inside the step answer
            // its file dialog and save.
            Assert.Single(Press(f, "btn_Import", d =>
            {
                var rows = Get<ListView>(d, "TableList");
                // Subscribed before loading, so every change of btnSave's Enabled state records
                // its thread.
                Get<Button>(d, "btnSave").EnabledChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                Press(d, "btnFile", Modal.FileName(file));
                // Both lines are listed, the short one included, before saving.
                Until(() => rows.Items.Count == 2 && Get<Button>(d, "btnSave").Enabled);
                Press(d, "btnSave");
                // Waits until the first row is coloured and the button is enabled again after the
                // save.
                Until(() => rows.Items[0].BackColor != rows.BackColor && Get<Button>(d, "btnSave").Enabled);
                foreach (ListViewItem i in rows.Items)
                    colours.Add(i.BackColor.Name);
            }));
            // Green marks the saved row, Red the refused short line.
            Assert.Equal(new[] { "Green", "Red" }, colours);
            // The set must hold exactly the test's UI thread ID.
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
            // The text "student" is stored as User_Type 1.
            Assert.Equal("1/systest-ic-5", Db.Scalar("select concat(User_Type, '/', IcCard) from Users where User_Desc = 'systest pupil'"));
            // No row means the short line was not saved.
            Assert.Null(Db.Scalar("select User_ID from Users where User_Desc = 'systest short'"));
        }

        [Fact]
        public void SysAuth_AddsALoginUserThroughTheUserList()
        {
            Assert.True(Db.Login());
            // Adding login users requires a root login.
            Assert.True(MysqlAccess.MySql.DB_UserIsRoot());
            // FrmMain's System Authorization item opens the existing user list.
            var f = Show(new FrmUserList());
            // The one window is the add-user dialog, filled and confirmed by the step.
            Assert.Single(Press(f, "BtdAddUser", d =>
            {
                Get<TextBox>(d, "tb_Remark").Text = "systest new";
                Get<TextBox>(d, "tb_Name").Text = "systestnew";
                Get<TextBox>(d, "tb_Passwd").Text = "pw9";
                // Only the log box is checked, which is stored as privilege 0x20 (checked below).
                Get<CheckBox>(d, "cb_PriLog").Checked = true;
                Get<Button>(d, "btn_OK").PerformClick();
            }));
            int uid = UserId("systestnew");
            Assert.True(PasswdIs(uid, "pw9"));
            Assert.Equal(0x20, Convert.ToInt32(Db.Scalar("select privilege from Users where User_ID = @0", uid)));
            bool listed = false;
            // The user list shows the new user's remark in its first column.
            foreach (GLItem i in Get<GlacialList>(f, "lViewUsers").Items)
                listed |= i.SubItems[0].Text == "systest new";
            Assert.True(listed);
        }

        [Fact]
        public void UserCfg_RejectsATakenCardAndResavesAGuest()
        {
            Assert.True(Db.Login());
            // The guest is type 3 and has an expiry; "systest-ic-3" belongs to another user.
            int guest = AddUser("systest guest", "systest-ic-2", 3);
            AddUser("systest other", "systest-ic-3", 2);
            // Loads the guest as the program does and hands it to the dialog.
            var user = (AuthorizedUsers)MysqlAccess.MySql.DB_GetUserList(guest)[0];

            var f = Show(new FrmUserCfg(user));
            Get<TextBox>(f, "tb_IcCard").Text = "systest-ic-3";
            // A taken card gives one message; the dialog does not end with OK and the stored card
            // is unchanged.
            Assert.Single(Press(f, "btn_OK"));
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.Equal("systest-ic-2", Db.Scalar("select IcCard from Users where User_ID = @0", guest));

            // The dialog stays open, so the same form is saved again with a free card.
            Get<TextBox>(f, "tb_IcCard").Text = "systest-ic-4";
            Get<TextBox>(f, "tb_Phone").Text = "5550199";
            Click(f, "btn_OK");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // The expiry is still there after the resave.
            Assert.Equal("systest-ic-4/5550199/2030-05-01", Db.Scalar("select concat(IcCard, '/', Phone, '/', User_Expiry) from Users where User_ID = @0", guest));
            // The resave must not touch the stored password.
            Assert.True(PasswdIs(guest, "gpw"));
        }

        [Fact]
        public void ChangePasswd_OrdinaryUserChangesOwnPassword()
        {
            int op = AddOperator();
            Assert.True(Db.Login(OpName, OpPasswd));
            // The dialog for the logged-in operator's own ID.
            var f = Show(new FrmChangePasswd(MysqlAccess.MySql.DB_GetUserID()));
            Get<TextBox>(f, "tb_Old").Text = "wrong";
            Get<TextBox>(f, "tb_New").Text = "systestnext";
            Get<TextBox>(f, "tb_Confirm").Text = "systestnext";
            // A wrong old password gives one message and leaves the password as it was.
            Assert.Single(Press(f, "btn_OK"));
            Assert.True(PasswdIs(op, OpPasswd));

            // New and confirm fields keep their text; only the old password is corrected.
            Get<TextBox>(f, "tb_Old").Text = OpPasswd;
            Click(f, "btn_OK");
            Assert.True(PasswdIs(op, "systestnext"));
        }

        [Fact]
        public void AdminChangePasswd_SetsAGuestUsersPassword()
        {
            int op = AddOperator();
            // Turns the operator into a guest with an expiry, to check that the administrator's
            // change keeps the expiry.
            Db.Exec("update Users set User_Type = 3, User_Expiry = '2030-05-01' where User_ID = @0", op);
            Assert.True(Db.Login());
            var f = Show(new FrmAdminChangePasswd(MysqlAccess.MySql.DB_GetUserID()));
            var who = Get<ComboBox>(f, "cb_User");
            who.SelectedIndex = who.Items.IndexOf(OpName);
            // tb_Old takes the logged-in administrator's password, not the operator's.
            Get<TextBox>(f, "tb_Old").Text = "admin";
            Get<TextBox>(f, "tb_New").Text = "systestset";
            Get<TextBox>(f, "tb_Confirm").Text = "systestset";
            Click(f, "btn_OK");
            Assert.True(PasswdIs(op, "systestset"));
            // The cast gives the date as yyyy-MM-dd text.
            Assert.Equal("2030-05-01", Db.Scalar("select cast(User_Expiry as char) from Users where User_ID = @0", op));
            // The row with User_ID 0 still has password admin, so only the chosen user changed.
            Assert.True(PasswdIs(0, "admin"));
        }

        [Fact]
        public void UserLog_ListsWhoUsedWhichDevice()
        {
            int op = AddOperator();
            Db.Exec("insert into DeviceList (DevID, Dev_Name) values (@0, 'systest room')", Dev);
            // Yesterday's entry by the operator lasts exactly one hour; the entry from two days
            // ago has no end time and no user.
            Db.Exec("insert into DeviceLog (DeviceID, `DateTime`, Event, EndTime, CtrlUser) values (@0, now() - interval 1 day, 2, now() - interval 1 day + interval 1 hour, @1), (@0, now() - interval 2 day, 2, null, null)", Dev, op);
            Assert.True(Db.Login(OpName, OpPasswd));
            var f = Show(new FrmUserLog(null));
            Assert.Equal(Properties.Resources.FrmUserLog_Title, f.Text);
            var rows = new List<string>();
            foreach (GLItem i in Get<GlacialList>(f, "DevLogList").Items)
                if (i.SubItems[0].Text == Dev)
                    rows.Add(i.SubItems[1].Text + "/" + i.SubItems[2].Text + "/" + i.SubItems[5].Text);
            // Only the finished entry is listed; 01:00:00 is EndTime minus DateTime.
            Assert.Equal(new[] { "systest room/systest operator/01:00:00" }, rows);
        }

        [Fact]
        public void DeviceLog_EachEventBoxHidesItsOwnRows()
        {
            // Two entries with different events on different days.
            Db.Exec("insert into DeviceLog (DeviceID, `DateTime`, Event) values (@0, now() - interval 1 day, 2), (@0, now() - interval 2 day, 3)", Dev);
            Assert.True(Db.Login());
            // FrmMain.MenuItemDevLog_Click
            var f = Show(new FrmDeviceLog(null));
            // Unchecking the power box leaves only the row shown as Enabled.
            Get<CheckBox>(f, "cBoxPower").Checked = false;
            Assert.Equal(new[] { Properties.Resources.Dev_Property_Status_Enabled }, LogEvents(f));
            Get<CheckBox>(f, "cBoxPower").Checked = true;
            // Power is checked again and the enable box is unchecked, which leaves only the
            // PowerOn row.
            Get<CheckBox>(f, "cBoxEnable").Checked = false;
            Assert.Equal(new[] { Properties.Resources.Dev_Property_Status_PowerOn }, LogEvents(f));
        }

        // The event column of the test device's rows.
        static List<string> LogEvents(Form f)
        {
            var rows = new List<string>();
            // Sub-item 0 holds the device ID; other devices' rows are skipped.
            foreach (GLItem i in Get<GlacialList>(f, "DevLogList").Items)
                if (i.SubItems[0].Text == Dev)
                    rows.Add(i.SubItems[6].Text);
            return rows;
        }

        [Fact]
        public void AlterSchedule_StoresDaysWhateverTheCulture()
        {
            Assert.True(Db.Login());
            // A date that already exists and must keep its value.
            Db.Exec("insert into AlternateDate (SpecialDate, AlteredScheduleDay) values ('2031-05-08', 0)");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-US is set for the dialog's whole life and restored in finally, so later tests
            // keep their culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var f = Show(new FrmAlterSchedule());
                Get<DateTimePicker>(f, "dtp_Date").Value = new DateTime(2031, 5, 7);
                // Weekday index 4, stored as AlteredScheduleDay 4 (checked below).
                Get<ComboBox>(f, "cb_WeekDay").SelectedIndex = 4;
                Click(f, "btn_Add");
                Click(f, "btn_OK");
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("select AlteredScheduleDay from AlternateDate where SpecialDate = '2031-05-07'")));
            // Saving the new date leaves the existing one unchanged.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select AlteredScheduleDay from AlternateDate where SpecialDate = '2031-05-08'")));
        }

        [Fact]
        public void About_ShowsTheServerVersion()
        {
            AddOperator();
            FrmMain main = Start(OpName, OpPasswd);
            string srv = null, shown = null;
            using (new Modal(d =>
            {
                srv = Get<Label>(d, "lbl_SrvVersion").Text;
                shown = Get<Label>(d, "lbl_Version").Text;
            }))
                ((ToolStripMenuItem)Field(main, "TStripMenuItem_about")).PerformClick();
            // The server version is BaseInfo entry 0x200's Description, shown after ": ".
            Assert.EndsWith(": " + Db.Scalar("select Description from BaseInfo where InfomationID = 0x200"), srv);
            // controll.exe's version, with no "+<source revision>" that would wrap out of the label.
            string version = typeof(AboutControlloer).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.DoesNotContain("+", version);
            // The label must end with the assembly's informational version.
            Assert.EndsWith(": " + version, shown);
        }

        [Fact]
        public void Help_HandsTheShippedFileToTheViewer()
        {
            // The help item is opened from an administrator's main window.
            FrmMain main = Start("admin", "admin");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The help file must ship in the program folder.
            Assert.True(File.Exists(Path.Combine(dir, Properties.Resources.Help_File)));
            // The viewer is a shell script that copies its first argument to a .out file.
            string viewer = Path.Combine(Path.GetTempPath(), "systest-help-viewer.sh");
            string copy = viewer + ".out";
            // Removes a copy from an earlier run so that it cannot satisfy the check.
            File.Delete(copy);
            File.WriteAllText(viewer, "#!/bin/sh\ncp \"$1\" \"" + copy + "\"\n");
            // Makes the script executable before it is handed over as the viewer.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            string cwd = Environment.CurrentDirectory;
            // Points the viewer variable at the script and the current directory at the program
            // folder; both are restored in finally.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Environment.CurrentDirectory = dir;
            try
            {
                ((ToolStripMenuItem)Field(main, "MenuItemHelp")).PerformClick();
                // Polls for up to 50 × 100 ms for the copy to appear.
                for (int i = 0; i < 50 && !File.Exists(copy); i++)
                    Thread.Sleep(100);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
            }
            // The file can exist before cp has finished writing, so the test waits a little
            // longer.
            Thread.Sleep(200);
            // The copy must match the shipped help file exactly.
            Assert.Equal(File.ReadAllText(Path.Combine(dir, Properties.Resources.Help_File)), File.ReadAllText(copy));
        }
    }
}
