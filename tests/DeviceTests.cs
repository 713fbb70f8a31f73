using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using controll.Dialog;
using controll.Source.Public;
using Xunit;

namespace controll.Tests
{
    // Device jobs through the device view as FrmMain builds it (FrmDeviceView with FrmMain's
    // command codes), the list's context menu and the dialogs they open, on rows of their own.
    public class DeviceTests : IDisposable
    {
        const string Dev1 = "2995000001";
        const string Dev2 = "2995000002";
        const string Prefix = "29950%";
        const string GroupName = "devtest group";
        readonly int group;

        public DeviceTests()
        {
            Assert.True(Db.Login());
            Cleanup();
            Db.Exec("insert into DevClasses (Name, Parent) values (@0, 0)", GroupName);
            group = Convert.ToInt32(Db.Scalar("select max(ClassID) from DevClasses where Name = @0", GroupName));
            AddDevice(Dev1, "devtest one", "127.0.77.11", 1);
            AddDevice(Dev2, "devtest two", "127.0.77.12", 1);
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
            Db.Exec("delete from DeviceStatistic where DeviceID like @0", Prefix);
            Db.Exec("delete from Messages where CmdObjID like @0", Prefix);
            Db.Exec("delete from DevClasses where Name like 'devtest%'");
            Db.Exec("delete from ProjectorType where Type like 'devtest%'");
        }

        void AddDevice(string id, string name, string ip, int online)
        {
            byte[] cfg = new byte[480];
            System.Text.Encoding.ASCII.GetBytes(name).CopyTo(cfg, 0);
            Db.Exec("insert into DeviceList (DevID, Dev_Name, Parent, Dev_Configuration) values (@0, @1, @2, @3)", id, name, group, cfg);
            Db.Exec("insert into DeviceStatus (DeviceID, DeviceStatus, State_SysPower, IpAddress) values (@0, @1, 0, @2)", id, online, ip);
            Db.Exec("insert into DeviceDesiredStaus (DeviceID) values (@0)", id);
        }

        DeviceStatus Group()
        {
            foreach (DeviceStatus g in MysqlAccess.MySql.DB_GetAllGroup())
                if (g.OnLine == group)
                    return g;
            throw new Exception("group not read");
        }

        // The device view as FrmMain shows it for the selected group, with the given devices
        // selected.
        FrmDeviceView View(params string[] select)
        {
            var view = new FrmDeviceView();
            view.Show();
            view.RefreshView(true, Group());
            DeviceListView list = ListOf(view);
            foreach (string id in select)
                list.SetSelectNode(new DeviceStatus { DeviceID = id, DevType = DeviceType.DEV_TYPE_CENTRAL_BRD });
            return view;
        }

        static DeviceListView ListOf(FrmDeviceView view)
        {
            return Modal.Find<DeviceListView>(view, "DeviceList");
        }

        // An item of the list's context menu, clicked as the user does.
        static void Click(FrmDeviceView view, string item)
        {
            Control tree = Modal.Find<Control>(ListOf(view), "TreeList");
            tree.ContextMenuStrip.Items[item].PerformClick();
        }

        static object[] LastCommand(string id)
        {
            object type = Db.Scalar("select CmdType from Messages where MsgTo = 1 and CmdObjID = @0 order by ID desc limit 1", id);
            object p1 = Db.Scalar("select Param1 from Messages where MsgTo = 1 and CmdObjID = @0 order by ID desc limit 1", id);
            return new object[] { type == null ? -1 : Convert.ToInt32(type), p1 == null ? -1 : Convert.ToInt64(p1) };
        }

        // Runs a click that opens a nested modal window while the current step still runs.
        static void Nested(Action click, params Action<Form>[] steps)
        {
            using (new Modal(steps))
                click();
        }

        [Theory]
        [InlineData(9, 1)]      // frmGMcmdPowerOn
        [InlineData(1, 0)]      // frmGMcmdPowerOff
        [InlineData(2, 2)]      // frmGMcmdDisable
        public void PowerCommandPostsCommand62(int cmd, int arg)
        {
            FrmDeviceView view = View(Dev1);
            Assert.True(view.CheckCommandEnabled(cmd == 9 ? 1 : cmd));
            using (var m = new Modal(Modal.Press(DialogResult.Yes)))
                view.InvokeCommand(cmd);
            Assert.Equal(new object[] { 62, (long)arg }, LastCommand(Dev1));
            view.Close();
        }

        [Fact]
        public void SetIpPostsAddressMaskGateway()
        {
            FrmDeviceView view = View(Dev1);
            using (new Modal(f =>
            {
                Modal.Find<Control>(f, "ipTb").Text = "127.0.77.21";
                Modal.Find<Control>(f, "maskTb").Text = "255.255.255.0";
                Modal.Find<Control>(f, "gateTb").Text = "127.0.77.1";
                Nested(() => Modal.Find<Button>(f, "btn_OK").PerformClick());
            }))
                view.InvokeCommand(4);
            Assert.Equal(new object[] { 0x3F, 0x7F004D15L }, LastCommand(Dev1));
            view.Close();
        }

        [Fact]
        public void ModifyConfigWritesConfiguration()
        {
            FrmDeviceView view = View(Dev1);
            using (new Modal(f =>
            {
                Modal.Find<Control>(f, "tBoxName").Text = "devtest renamed";
                Modal.Find<Button>(f, "BtnOK").PerformClick();
            }))
                view.InvokeCommand(3);
            Assert.Equal("devtest renamed", MysqlAccess.MySql.DB_DevConfigGet(Dev1).DeviceName);
            Assert.Equal(new object[] { 55, -1L }, LastCommand(Dev1));
            Assert.NotNull(Db.Scalar("select ExtArgs from Messages where MsgTo = 1 and CmdObjID = @0 order by ID desc limit 1", Dev1));
            view.Close();
        }

        [Fact]
        public void DeleteRemovesOfflineDeviceOnly()
        {
            Db.Exec("update DeviceStatus set DeviceStatus = 0 where DeviceID = @0", Dev2);
            FrmDeviceView view = View(Dev1, Dev2);
            view.InvokeCommand(8);
            Assert.Null(Db.Scalar("select DevID from DeviceList where DevID = @0", Dev2));
            Assert.NotNull(Db.Scalar("select DevID from DeviceList where DevID = @0", Dev1));
            view.Close();
        }

        [Fact]
        public void CopyPasteCopiesName()
        {
            FrmDeviceView view = View(Dev1);
            Click(view, "MenuItemCopy");
            ListOf(view).SetSelectNode(new DeviceStatus { DeviceID = Dev2, DevType = DeviceType.DEV_TYPE_CENTRAL_BRD });
            using (new Modal(f =>
            {
                Modal.Find<CheckBox>(f, "cBoxDeviceName").Checked = true;
                Modal.Find<Button>(f, "BtnOK").PerformClick();
            }))
                Click(view, "MenuItemPaser");
            Assert.Equal("devtest one", Db.Scalar("select Dev_Name from DeviceList where DevID = @0", Dev2));
            view.Close();
        }

        [Fact]
        public void ExternalPowerUpdatesDesiredState()
        {
            object[] saved = { Db.Scalar("select Name from PwrDisplaySet where PwrID = 15"), Db.Scalar("select Type from PwrDisplaySet where PwrID = 15") };
            Db.Exec("replace into PwrDisplaySet (PwrID, Name, Type) values (15, 'devtest socket', 1)");
            try
            {
                FrmDeviceView view = View(Dev1);
                using (new Modal(f =>
                {
                    foreach (Control c in f.Controls)
                    {
                        if (c is CheckBox && c.Text == "devtest socket")
                        {
                            ((CheckBox)c).Checked = true;
                            ((ComboBox)c.Tag).SelectedIndex = 1;
                        }
                    }
                    Modal.Find<Button>(f, "BtnRun").PerformClick();
                }))
                    Click(view, "menuItemRfDevCtrl");
                byte[] ctrl = (byte[])Db.Scalar("select RfDevCtrl from DeviceDesiredStaus where DeviceID = @0", Dev1);
                Assert.Equal(9, ctrl[15]);
                view.Close();
            }
            finally
            {
                if (saved[1] == null)
                    Db.Exec("delete from PwrDisplaySet where PwrID = 15");
                else
                    Db.Exec("replace into PwrDisplaySet (PwrID, Name, Type) values (15, @0, @1)", saved[0], saved[1]);
            }
        }

        [Fact]
        public void PowerStatisticsExport()
        {
            byte[] used = new byte[128], pwr = new byte[128];
            used[7] = 0x10; used[6] = 0x0E;    // UsedTime[1] = 3600 s
            pwr[7] = 0xD0; pwr[6] = 0x07;      // PwrConsumed[1] = 2000
            Db.Exec("insert into DeviceStatistic values (@0, current_date, @1, @2)", Dev1, pwr, used);
            string file = Path.Combine(Path.GetTempPath(), "devtest-power.csv");
            File.Delete(file);
            FrmDeviceView view = View();
            using (new Modal(f => Nested(() => Modal.Find<Button>(f, "BtnExport").PerformClick(), Modal.FileName(file))))
                Click(view, "MenuItemPowerStatistic");
            Assert.Contains("devtest one", File.ReadAllText(file, System.Text.Encoding.Default));
            view.Close();
        }

        [Fact]
        public void DeviceLogExport()
        {
            Db.Exec("insert into DeviceLog (DeviceID, `DateTime`, Event, EndTime) values (@0, now() - interval 1 hour, 2, now())", Dev1);
            string file = Path.Combine(Path.GetTempPath(), "devtest-log.csv");
            File.Delete(file);
            FrmDeviceView view = View(Dev1);
            using (new Modal(f => Nested(() => Modal.Find<Button>(f, "BtnExport").PerformClick(), Modal.FileName(file))))
                Click(view, "MenuItemLogAll");
            Assert.Contains(Dev1, File.ReadAllText(file, System.Text.Encoding.Default));
            view.Close();
        }

        [Fact]
        public void GroupSettingSaveDeletesGroup()
        {
            var setting = new FrmGroupSetting();
            using (new Modal(
                f =>
                {
                    var groups = Modal.Find<DeviceListView>(f, "GroupList");
                    groups.SetSelectNode(Group());
                    groups.ContextMenuStrip.Items["MenuItemDelete"].PerformClick();
                    Nested(() => Modal.Find<Button>(f, "BtnOk").PerformClick());
                }))
                setting.ShowDialog();
            Assert.Null(Db.Scalar("select ClassID from DevClasses where ClassID = @0", group));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select ifnull(Parent, 0) from DeviceList where DevID = @0", Dev1)));
        }

        [Fact]
        public void ExportWritesDeviceList()
        {
            string file = Path.Combine(Path.GetTempPath(), "devtest-list.csv");
            File.Delete(file);
            FrmDeviceView view = View();
            using (new Modal(Modal.FileName(file)))
                Click(view, "MenuItemExportDev");
            string[] lines = File.ReadAllLines(file, System.Text.Encoding.Default);
            Assert.StartsWith(Properties.Resources.Dev_Property_DevID + ",", lines[0]);
            Assert.Contains(Dev2 + ",devtest two,,127.0.77.12", lines);
            view.Close();
        }

        // Opens the group list's name editor by the item, types the name and leaves it as
        // Enter does.
        static void EditName(DeviceListView groups, string item, string name)
        {
            groups.ContextMenuStrip.Items[item].PerformClick();
            Application.DoEvents();
            TextBox box = Modal.Find<TextBox>(groups, "tBoxName");
            box.Text = name;
            box.Visible = false;
        }

        [Fact]
        public void GroupSettingSaveAddsAndRenamesGroup()
        {
            using (new Modal(
                f =>
                {
                    var groups = Modal.Find<DeviceListView>(f, "GroupList");
                    groups.SetSelectNode(Group());
                    EditName(groups, "MenuItemRename", "devtest renamed");
                    EditName(groups, "MenuItemNewGroup", "devtest child");
                    // The progress window closes itself once every group is written.
                    Nested(() => Modal.Find<Button>(f, "BtnOk").PerformClick(), p =>
                    {
                        while (p.DialogResult == DialogResult.None)
                            Application.DoEvents();
                    });
                }))
                new FrmGroupSetting().ShowDialog();
            Assert.Equal("devtest renamed", Db.Scalar("select Name from DevClasses where ClassID = @0", group));
            Assert.Equal(group, Convert.ToInt32(Db.Scalar("select Parent from DevClasses where Name = 'devtest child'")));
        }

        [Fact]
        public void NetworkSettingAddsSubnet()
        {
            ArrayList saved = MysqlAccess.MySql.DB_GetSubNet();
            try
            {
                using (new Modal(f =>
                    {
                        Nested(() => Modal.Find<Button>(f, "BtnAdd").PerformClick(), g =>
                        {
                            Modal.Find<Control>(g, "TboxIPAddr").Text = "127.77.5.0";
                            Modal.Find<Control>(g, "TBoxNetMask").Text = "255.255.255.0";
                            Modal.Find<Button>(g, "BtnOk").PerformClick();
                        });
                        Modal.Find<Button>(f, "BtnOk").PerformClick();
                    }))
                    new FrmNetSetting().ShowDialog();
                Assert.NotNull(Db.Scalar("select idSubNetwork from SubNetwork where IpAddress = '127.77.5.0' and NetMask = '255.255.255.0'"));
            }
            finally
            {
                MysqlAccess.MySql.DB_UpdateSubNet(saved);
            }
        }

        static void PrjSetting(Form g, string type, string open)
        {
            Modal.Find<Control>(g, "tBoxType").Text = type;
            Modal.Find<NumericUpDown>(g, "numPoweroffDelay").Value = 30;
            Modal.Find<Control>(g, "tBoxCmdOpen").Text = open;
            Modal.Find<Button>(g, "BtnOK").PerformClick();
        }

        static void SelectRow(Form f, string type)
        {
            var list = Modal.Find<GlacialComponents.Controls.GlacialList>(f, "lView_prj");
            foreach (GlacialComponents.Controls.GLItem item in list.Items)
                item.Selected = item.SubItems[1].Text == type;
        }

        [Fact]
        public void ProjectorTypeTypedNumbersSaved()
        {
            using (new Modal(g =>
            {
                Modal.Find<Control>(g, "tBoxType").Text = "devtest typed";
                int n = 0;
                foreach (string name in new[] { "numPoweroffDelay", "numCheckBit", "numStopBit", "numDataBit", "numBaudRate" })
                    foreach (Control box in Modal.Find<NumericUpDown>(g, name).Controls)
                        if (box is TextBox)
                            box.Text = (++n * 3).ToString();    // typed into the editing box, as a user does
                Modal.Find<Button>(g, "BtnOK").PerformClick();
            }))
                new FrmPrjSetting().ShowDialog();
            Assert.Equal("3 6 9 12 15", Db.Scalar("select concat_ws(' ', PoweroffDelay, CheckBit, StopBit, DataBit, BaudRate) from ProjectorType where Type = 'devtest typed'"));
        }

        [Fact]
        public void ProjectorTypesAddModifyDeleteExportImport()
        {
            string file = Path.Combine(Path.GetTempPath(), "devtest-types.prj");
            File.Delete(file);
            object afterDelete = "";
            using (new Modal(f =>
            {
                Nested(() => Modal.Find<Button>(f, "btn_add").PerformClick(), g => PrjSetting(g, "devtest A", "0A0B"));
                SelectRow(f, "devtest A");
                Nested(() => Modal.Find<Button>(f, "btn_modify").PerformClick(), g => PrjSetting(g, "devtest B", "0C0D"));
                Nested(() => Modal.Find<Button>(f, "btn_export").PerformClick(), Modal.FileName(file));
                SelectRow(f, "devtest B");
                Modal.Find<Button>(f, "btn_delete").PerformClick();
                afterDelete = Db.Scalar("select Type from ProjectorType where Type like 'devtest%'");
                Nested(() => Modal.Find<Button>(f, "btn_import").PerformClick(), Modal.FileName(file));
            }))
                new FrmPrjManagent(null).ShowDialog();
            Assert.Null(afterDelete);
            Assert.Equal("0C0D", Db.Scalar("select CmdOpen from ProjectorType where Type = 'devtest B'"));
            Assert.Null(Db.Scalar("select Type from ProjectorType where Type = 'devtest A'"));
        }
    }
}
