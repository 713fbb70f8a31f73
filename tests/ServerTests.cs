using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using controll.Source.Public;
using GlacialComponents.Controls.GlacialTreeList;
using Xunit;

namespace controll.Tests
{
    // A command's way through the server: posted as the device view posts it, carried out by the
    // server stand-in (stubs/ServerStandIn, run once in this process) and handed back to the
    // view as its message, the way FrmMain.DeamonTimer_Tick does.
    public class ServerTests : IDisposable
    {
        const string Dev = "2995130001";
        const string Prefix = "299513%";
        const string GroupName = "server group";
        // FrmMain's MSG_DeviceStatus, for the messages.
        const int DeviceStatusMsg = 3;
        readonly int group;

        public ServerTests()
        {
            Assert.True(Db.Login());
            Cleanup();
            Db.Exec("insert into DevClasses (Name, Parent) values (@0, 0)", GroupName);
            // Cleanup removed every group of this name first, so max picks this one.
            group = Convert.ToInt32(Db.Scalar("select max(ClassID) from DevClasses where Name = @0", GroupName));
            byte[] cfg = new byte[480];
            System.Text.Encoding.ASCII.GetBytes("server unit").CopyTo(cfg, 0);
            Db.Exec("insert into DeviceList (DevID, Dev_Name, Parent, Dev_Configuration) values (@0, 'server unit', @1, @2)", Dev, group, cfg);
            Db.Exec("insert into DeviceStatus (DeviceID, DeviceStatus, State_SysPower, IpAddress) values (@0, 1, 1, '127.0.0.1')", Dev);
            Db.Exec("insert into DeviceDesiredStaus (DeviceID) values (@0)", Dev);
        }

        public void Dispose()
        {
            Cleanup();
        }

        static void Cleanup()
        {
            Db.Exec("delete from DeviceList where DevID like @0", Prefix);
            Db.Exec("delete from DeviceStatus where DeviceID like @0", Prefix);
            Db.Exec("delete from DeviceDesiredStaus where DeviceID like @0", Prefix);
            Db.Exec("delete from DeviceLog where DeviceID like @0", Prefix);
            // Messages are keyed by CmdObjID, which holds the device ID.
            Db.Exec("delete from Messages where CmdObjID like @0", Prefix);
            Db.Exec("delete from DevClasses where Name = @0", GroupName);
        }

        static GTLTreeNode Row(DeviceListView list)
        {
            foreach (GTLTreeNode node in Modal.Find<GlacialTreeList>(list, "TreeList").AllNodes)
                if (node.Tag is DeviceStatus && ((DeviceStatus)node.Tag).DeviceID == Dev)
                    return node;
            return null;
        }

        [Fact]
        public void PowerOffComesBackAndUpdatesRow()
        {
            var view = new FrmDeviceView();
            view.Show();
            DeviceStatus g = null;
            foreach (DeviceStatus d in MysqlAccess.MySql.DB_GetAllGroup())
                if (d.OnLine == group)
                    g = d;
            view.RefreshView(true, g);
            DeviceListView list = Modal.Find<DeviceListView>(view, "DeviceList");
            Assert.Equal(Properties.Resources.Dev_Property_Status_PowerOn, Row(list).SubItems[4].Text);
            // ifnull gives 0 on an empty table. Only messages with a later ID are run and handed
            // back.
            long before = Convert.ToInt64(Db.Scalar("select ifnull(max(ID), 0) from Messages"));

            // The power-off command as the list's Power Off item posts it (DeviceTests).
            MysqlAccess.MySql.DB_PostDevCtrlCmd(Dev, "127.0.0.1", 62, 0, 0, 0, null);
            Assembly server = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerStandIn.exe"));
            Assert.Equal(0, server.EntryPoint.Invoke(null, new object[] { new[] { "--once", "--since", before.ToString() } }));
            foreach (SrvMsg msg in MysqlAccess.MySql.DB_PeekSrvMessage(before))
                if (msg.MsgType == DeviceStatusMsg)
                    view.ProcessMsg(msg);

            GTLTreeNode row = Row(list);
            // Both the row's data and its Status column (SubItem 4) must show power off.
            Assert.Equal(0, ((DeviceStatus)row.Tag).State_SysPower);
            Assert.Equal(Properties.Resources.Dev_Property_Status_PowerOff, row.SubItems[4].Text);
            view.Close();
        }

        // Clicks on the control panel beside the list; the server's answer redraws it.
        static void Answered(FrmDeviceView view, Action click)
        {
            long before = Convert.ToInt64(Db.Scalar("select ifnull(max(ID), 0) from Messages"));
            click();
            Assembly server = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerStandIn.exe"));
            Assert.Equal(0, server.EntryPoint.Invoke(null, new object[] { new[] { "--once", "--since", before.ToString() } }));
            foreach (SrvMsg msg in MysqlAccess.MySql.DB_PeekSrvMessage(before))
                view.ProcessMsg(msg);
        }

        [Fact]
        public void PanelInputCameraThenComputer()
        {
            var view = new FrmDeviceView();
            view.Show();
            view.RefreshView(true, null);
            DeviceListView list = Modal.Find<DeviceListView>(view, "DeviceList");
            list.SetSelectNode(new DeviceStatus { DeviceID = Dev, DevType = DeviceType.DEV_TYPE_CENTRAL_BRD });
            Control panel = Modal.Find<DeviceControl>(view, "DevCtrl");

            // Each click's answer is handed back before the next click, because the pc post
            // depends on the state the first answer left.
            Answered(view, () => Modal.Find<RadioButton>(panel, "rBtn_digit").Checked = true);
            Assert.Equal(Define.PROJECTOR_TYPE_INPUT_DIGIT, ((DeviceStatus)Row(list).Tag).State_CurrProjectorSrc);
            // Computer is posted only when the panel holds the camera input from the answer.
            Answered(view, () => Modal.Find<RadioButton>(panel, "rBtn_pc").Checked = true);
            Assert.Equal(Define.PROJECTOR_TYPE_INPUT_PC, ((DeviceStatus)Row(list).Tag).State_CurrProjectorSrc);
            view.Close();
        }

        [Fact]
        public void PowerOnThenOffLogsOneClosedPowerRow()
        {
            var view = new FrmDeviceView();
            view.Show();
            view.RefreshView(true, null);
            Modal.Find<DeviceListView>(view, "DeviceList").SetSelectNode(new DeviceStatus { DeviceID = Dev, DevType = DeviceType.DEV_TYPE_CENTRAL_BRD });
            // FrmMain's frmGMcmdPowerOn (9) and frmGMcmdPowerOff (1), each confirmed.
            foreach (int cmd in new[] { 9, 1 })
                Answered(view, () => { using (new Modal(Modal.Press(DialogResult.Yes))) view.InvokeCommand(cmd); });
            // Power on then power off must leave exactly one Event 2 row, and its EndTime must be
            // set.
            Assert.Equal(1L, Db.Scalar("select count(*) from DeviceLog where DeviceID = @0 and Event = 2", Dev));
            Assert.Equal(0L, Db.Scalar("select count(*) from DeviceLog where DeviceID = @0 and Event = 2 and EndTime is null", Dev));
            view.Close();
        }
    }
}
