using System;
using System.Reflection;
using System.Windows.Forms;
using controll.Source.FrmMain;
using controll.Source.Public;
using GlacialComponents.Controls.GlacialTreeList;
using Xunit;

namespace controll.Tests
{
    // The program's start as a user goes through it: FrmLogin's confirm handler with each answer
    // the database gives, then the main window it opens, its panes and its message polling.
    public class StartTests : IDisposable
    {
        const string NoPriUser = "start nopri";
        /// <summary>
        /// Device IDs differ between test classes, so one class's Cleanup never deletes another
        /// class's rows.
        /// </summary>
        const string Dev = "2996100001";

        public StartTests()
        {
            Db.Start();
            // Rows left by an interrupted run are removed first, or the insert below would add a
            // second user with the same name.
            Cleanup();
            Db.Exec("insert into Users (User_Name, Pass_Word, privilege) values (@0, PASSWORD('pw'), 0)", NoPriUser);
            // Cleared so each test reads only the main window its own login opens.
            FrmLogin.frmMain = null;
        }

        public void Dispose()
        {
            if (FrmLogin.frmMain != null)
            {
                // Closing the main window ends the process (FrmMain_FormClosed), so it is only
                // stopped and hidden.
                ((Timer)Field(FrmLogin.frmMain, "DeamonTimer")).Enabled = false;
                FrmLogin.frmMain.Hide();
                FrmLogin.frmMain = null;
            }
            Cleanup();
        }

        static void Cleanup()
        {
            Db.Exec("delete from Users where User_Name = @0", NoPriUser);
            Db.Exec("delete from DeviceList where DevID = @0", Dev);
            Db.Exec("delete from DeviceStatus where DeviceID = @0", Dev);
            Db.Exec("delete from DeviceDesiredStaus where DeviceID = @0", Dev);
            Db.Exec("delete from Messages where CmdObjID = @0", Dev);
        }

        static object Field(object o, string name)
        {
            // Passing a Type reads a static field, with no instance given to GetValue; any other
            // object reads its own field.
            Type t = o as Type ?? o.GetType();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            return t.GetField(name, flags).GetValue(o is Type ? null : o);
        }

        static void Call(object o, string method)
        {
            // Handlers are invoked directly with a null sender and null arguments, so only
            // handlers that use neither can be called this way.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, null });
        }

        // Fills the login form and presses its confirm button; returns the messages shown.
        static Modal Confirm(string user, string passwd)
        {
            var login = new FrmLogin();
            login.Show();
            Modal.Find<TextBox>(login, "tBox_server").Text = Db.Server;
            Modal.Find<TextBox>(login, "tBox_userName").Text = user;
            Modal.Find<TextBox>(login, "tBox_pwd").Text = passwd;
            var m = new Modal();
            // Messages raised while the handler runs are answered and recorded; Seen stays
            // readable after disposal.
            using (m)
                Call(login, "pBox_confirm_MouseClick");
            return m;
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndUserWithoutPrivilege()
        {
            Modal wrong = Confirm("admin", "not the password");
            Assert.Contains(wrong.Seen, s => s.Contains(Properties.Resources.Tip_PasswordError));
            Modal noPri = Confirm(NoPriUser, "pw");
            Assert.Contains(noPri.Seen, s => s.Contains(Properties.Resources.FrmLogin_MsgNeedPri));
            // A refused login leaves no main window behind.
            Assert.Null(FrmLogin.frmMain);
        }

        [Fact]
        public void LoginOpensMainWindowWhosePanesSwitch()
        {
            Assert.Empty(Confirm("admin", "admin").Seen);
            FrmMain main = FrmLogin.frmMain;
            Assert.True(main.Visible);
            var nav = (MainNavigator)Field(main, "Navigator");
            // frmMed and frmGM are static fields, so they are read from the type.
            var media = (Form)Field(typeof(FrmMain), "frmMed");
            var devices = (Form)Field(typeof(FrmMain), "frmGM");
            Assert.True(devices.Visible);

            nav.MediaManager.PerformClick();
            Assert.True(media.Visible);
            Assert.False(devices.Visible);
            AssertToolbarShown(main, "toolStripMediaCtrl");

            nav.SessionManager.PerformClick();
            AssertToolbarShown(main, "toolStripBrdCtrl");

            nav.DeviceManager.PerformClick();
            Assert.True(devices.Visible);
            Assert.False(media.Visible);
            AssertToolbarShown(main, "ToolStripDevCtrl");
        }

        // The view's toolbar is visible and lies inside the top panel, where it is drawn.
        static void AssertToolbarShown(FrmMain main, string name)
        {
            var strip = (ToolStrip)Field(main, name);
            // Mono sizes the panel when it handles its messages.
            Application.DoEvents();
            Assert.True(strip.Visible);
            Assert.True(strip.Parent.ClientRectangle.Contains(strip.Bounds), name + " " + strip.Bounds + " outside " + strip.Parent.ClientRectangle);
        }

        [Fact]
        public void ServerMessageReachesDeviceViewAndClockRuns()
        {
            Db.Exec("insert into DeviceList (DevID, Dev_Name, Parent) values (@0, 'start room', 0)", Dev);
            // Power starts at 0, so reading 1 later shows the message reached the view.
            Db.Exec("insert into DeviceStatus (DeviceID, DeviceStatus, State_SysPower, IpAddress) values (@0, 1, 0, '127.0.96.1')", Dev);
            Db.Exec("insert into DeviceDesiredStaus (DeviceID) values (@0)", Dev);
            Assert.Empty(Confirm("admin", "admin").Seen);
            FrmMain main = FrmLogin.frmMain;
            ((Timer)Field(main, "DeamonTimer")).Enabled = false;

            // The server powers the device on and tells the client.
            Db.Exec("update DeviceStatus set State_SysPower = 1 where DeviceID = @0", Dev);
            Db.Exec("insert into Messages (MsgFrom, MsgTo, MsgType, MsgTime, CmdType, CmdObjType, CmdObjID) values (1, 2, 3, now(), 62, 0, @0)", Dev);
            // One tick in three peeks; three ticks always reach a peek.
            for (int i = 0; i < 3; i++)
                Call(main, "DeamonTimer_Tick");

            var view = (FrmDeviceView)Field(typeof(FrmMain), "frmGM");
            var tree = Modal.Find<GlacialTreeList>(Modal.Find<DeviceListView>(view, "DeviceList"), "TreeList");
            DeviceStatus shown = null;
            foreach (GTLTreeNode node in tree.AllNodes)
            {
                var d = node.Tag as DeviceStatus;
                if (d != null && d.DeviceID == Dev)
                    shown = d;
            }
            Assert.NotNull(shown);
            Assert.Equal(1, shown.State_SysPower);
            // The ticks also set the clock label, which starts with today's date.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), ((Label)Field(main, "lbl_Time")).Text);
        }
    }
}
