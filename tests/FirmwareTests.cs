using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using controll.Source.Public;
using Xunit;

namespace controll.Tests
{
    // Firmware and maintenance jobs of FrmDeviceFw, opened by the Firmware item of the device
    // list in the device view, against the device stand-in (stubs/DeviceStandIn) that each test
    // starts on 127.0.0.1:8207, the IP of its device, with a folder of its own; the answer to the
    // first firmware download start is lost on the way. What the dialog did is read back from
    // what the stand-in printed and stored.
    public class FirmwareTests : IDisposable
    {
        const string Dev = "2995120001";
        const string Prefix = "299512%";
        const string GroupName = "firmware group";
        // A sub-device the stand-in reports online, set up as an IR and power unit (type 0).
        const byte RfId = 2;
        const string RfName = "firmware air";
        readonly int group;
        readonly object[] savedSet;
        readonly string folder = Path.Combine(Path.GetTempPath(), "firmware-" + Guid.NewGuid().ToString("N"));
        readonly byte[] cfg = new byte[5120];
        readonly Process standIn;
        readonly List<string> printed = new List<string>();

        public FirmwareTests()
        {
            Assert.True(Db.Login());
            Cleanup();
            savedSet = new object[] { Db.Scalar("select Name from PwrDisplaySet where PwrID = @0", RfId), Db.Scalar("select Type from PwrDisplaySet where PwrID = @0", RfId) };
            Db.Exec("replace into PwrDisplaySet (PwrID, Name, Type) values (@0, @1, 0)", RfId, RfName);
            Db.Exec("insert into DevClasses (Name, Parent) values (@0, 0)", GroupName);
            group = Convert.ToInt32(Db.Scalar("select max(ClassID) from DevClasses where Name = @0", GroupName));
            byte[] devCfg = new byte[480];
            System.Text.Encoding.ASCII.GetBytes("firmware unit").CopyTo(devCfg, 0);
            Db.Exec("insert into DeviceList (DevID, Dev_Name, Parent, Dev_Configuration) values (@0, 'firmware unit', @1, @2)", Dev, group, devCfg);
            Db.Exec("insert into DeviceStatus (DeviceID, DeviceStatus, State_SysPower, IpAddress) values (@0, 1, 1, '127.0.0.1')", Dev);
            Db.Exec("insert into DeviceDesiredStaus (DeviceID) values (@0)", Dev);

            Directory.CreateDirectory(folder);
            new Random(12).NextBytes(cfg);
            File.WriteAllBytes(Path.Combine(folder, "cfg-" + RfId + ".bin"), cfg);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
            standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + folder + "\" --ip 127.0.0.1 --id " + Dev + " --lose-start")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            standIn.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (printed)
                        printed.Add(e.Data);
            };
            standIn.BeginOutputReadLine();
            Assert.True(WaitFor(() => Saw("listening on") || standIn.HasExited) && !standIn.HasExited);
        }

        public void Dispose()
        {
            if (!standIn.HasExited)
                standIn.Kill();
            standIn.WaitForExit();
            Directory.Delete(folder, true);
            Cleanup();
            if (savedSet[1] == null)
                Db.Exec("delete from PwrDisplaySet where PwrID = @0", RfId);
            else
                Db.Exec("replace into PwrDisplaySet (PwrID, Name, Type) values (@0, @1, @2)", RfId, savedSet[0], savedSet[1]);
        }

        static void Cleanup()
        {
            Db.Exec("delete from DeviceList where DevID like @0", Prefix);
            Db.Exec("delete from DeviceStatus where DeviceID like @0", Prefix);
            Db.Exec("delete from DeviceDesiredStaus where DeviceID like @0", Prefix);
            Db.Exec("delete from DevClasses where Name = @0", GroupName);
        }

        // A line the stand-in printed contains the text.
        bool Saw(string text)
        {
            lock (printed)
                return printed.Exists(l => l.Contains(text));
        }

        // Lets the dialog and its link thread run until the condition holds or the time is up.
        static bool WaitFor(Func<bool> done, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        // The device view as FrmMain shows it for the group, with the device selected; the
        // Firmware item of its list opens the dialog, and the step runs once the dialog has
        // listed the units.
        void Firmware(Action<Form> step)
        {
            var view = new FrmDeviceView();
            view.Show();
            DeviceStatus g = null;
            foreach (DeviceStatus d in MysqlAccess.MySql.DB_GetAllGroup())
                if (d.OnLine == group)
                    g = d;
            view.RefreshView(true, g);
            DeviceListView list = Modal.Find<DeviceListView>(view, "DeviceList");
            list.SetSelectNode(new DeviceStatus { DeviceID = Dev, DevType = DeviceType.DEV_TYPE_CENTRAL_BRD });
            using (new Modal(f =>
            {
                if (WaitFor(() => Modal.Find<Button>(f, "BtnConnect").Enabled))
                    step(f);
            }))
                Modal.Find<Control>(list, "TreeList").ContextMenuStrip.Items["MenuItemFirmware"].PerformClick();
            view.Close();
        }

        static void Click(Form f, string button)
        {
            Modal.Find<Button>(f, button).PerformClick();
        }

        // Connects to the host (type 0) or to the RF unit (type 2) and waits for the link.
        static bool Connect(Form f, int type)
        {
            Modal.Find<ComboBox>(f, "cBoxDevType").SelectedIndex = type;
            if (type == 2)
            {
                ComboBox ids = Modal.Find<ComboBox>(f, "cBoxDevID");
                ids.SelectedIndex = ids.Items.IndexOf(RfName);
            }
            Click(f, "BtnConnect");
            return WaitFor(() => Modal.Find<Control>(f, "lBState").Text == Properties.Resources.FrmDeviceFw_Connected);
        }

        static bool Disconnect(Form f)
        {
            Click(f, "BtnConnect");
            return WaitFor(() => Modal.Find<Button>(f, "BtnConnect").Text == Properties.Resources.FrmDeviceFw_Connect);
        }

        // Runs a click that opens a nested modal window while the current step still runs.
        static void Nested(Action click, params Action<Form>[] steps)
        {
            using (new Modal(steps))
                click();
        }

        // A firmware file as CheckUpgradeFile reads it: header, count and total length, one
        // descriptor, the image.
        static byte[] FirmwareFile(byte fwType, byte platform, uint version, byte[] image)
        {
            var s = new MemoryStream();
            var w = new BinaryWriter(s);
            w.Write(System.Text.Encoding.ASCII.GetBytes("iDsteFiw"));
            w.Write(1);
            w.Write((uint)(32 + image.Length));
            w.Write(new byte[] { fwType, platform, 0, 0 });
            w.Write(version);
            w.Write((uint)image.Length);
            w.Write(32u);
            w.Write(image);
            return s.ToArray();
        }

        [Fact]
        public void ListsHostAndSubDevices()
        {
            var rows = new List<string>();
            Firmware(f =>
            {
                foreach (ListViewItem item in Modal.Find<ListView>(f, "DeviceList").Items)
                    rows.Add(item.Text + " " + item.SubItems[1].Text);
            });
            Assert.Equal(new[] { Properties.Resources.DevType_Host + " APP 1.2.3", Properties.Resources.DevType_Panel + " APP 1.2.3", RfName + " APP 1.2.3" }, rows);
            Assert.True(Saw("online query"));
            Assert.True(Saw("sub " + RfId + " version query"));
        }

        [Fact]
        public void ConnectsToHost()
        {
            bool connected = false, disconnected = false;
            string current = null;
            Firmware(f =>
            {
                connected = Connect(f, 0);
                current = Modal.Find<Control>(f, "LBCurrentDev").Text;
                disconnected = Disconnect(f);
            });
            Assert.True(connected);
            Assert.Equal(Properties.Resources.DevType_Host, current);
            Assert.True(disconnected);
            Assert.True(Saw("link sub 254 action 1 -> status 2"));
            Assert.True(Saw("link sub 254 action 2"));
        }

        [Fact]
        public void UpgradesHostFirmware()
        {
            byte[] image = new byte[2500];
            new Random(13).NextBytes(image);
            string file = Path.Combine(folder, "upgrade.bin");
            File.WriteAllBytes(file, FirmwareFile(FrmDeviceFw.Fw_Type_Host_NC, 0x51, 0x01030000, image));
            string available = null;
            bool closed = false;
            Firmware(f =>
            {
                Nested(() => Click(f, "BtnFile"), Modal.FileName(file));
                available = Modal.Find<ListView>(f, "DeviceList").Items[0].SubItems[2].Text;
                if (!Connect(f, 0))
                    return;
                // The dialog tells of the reboot and closes.
                using (new Modal())
                {
                    Click(f, "bTnDownLoad");
                    closed = WaitFor(() => !f.Visible);
                }
            });
            Assert.Equal("1.3.0", available);
            Assert.True(closed);
            Assert.Equal(image, File.ReadAllBytes(Path.Combine(folder, "fw-host-16.bin")));
            Assert.True(Saw("answer lost"));
            Assert.True(Saw("download stop -> 2500 of 2500 bytes"));
        }

        [Fact]
        public void ExportsConfiguration()
        {
            string file = Path.Combine(folder, "export.cfg");
            bool done = false;
            Firmware(f =>
            {
                if (!Connect(f, 2))
                    return;
                Nested(() => Click(f, "BtnExport"), Modal.FileName(file));
                // Each keep-alive reply enables the button too; the last block ends the export.
                done = WaitFor(() => Saw("config read offset 5104") && Modal.Find<Button>(f, "BtnExport").Enabled);
                Disconnect(f);
            });
            Assert.True(done);
            Assert.Equal(cfg, File.ReadAllBytes(file));
        }

        [Fact]
        public void ImportsConfiguration()
        {
            byte[] data = new byte[5120];
            new Random(14).NextBytes(data);
            string file = Path.Combine(folder, "import.cfg");
            File.WriteAllBytes(file, data);
            bool done = false;
            Firmware(f =>
            {
                if (!Connect(f, 2))
                    return;
                Nested(() => Click(f, "BtnImport"), Modal.FileName(file));
                done = WaitFor(() => Saw("config write offset 5104") && Modal.Find<Button>(f, "BtnImport").Enabled);
                Disconnect(f);
            });
            Assert.True(done);
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "cfg-" + RfId + ".bin")));
        }

        // IR study and power on; power off and IR send take the same path with other values.
        [Theory]
        [InlineData("BtnStudy", "IR study code 2")]
        [InlineData("BtnPwrOn", "power on")]
        public void SendsSubDeviceCommand(string button, string line)
        {
            bool seen = false;
            Firmware(f =>
            {
                if (!Connect(f, 2))
                    return;
                Modal.Find<ComboBox>(f, "cBoxIrdaCmd").SelectedIndex = 2;
                Click(f, button);
                seen = WaitFor(() => Saw("sub " + RfId + " " + line));
                Disconnect(f);
            });
            Assert.True(seen);
        }
    }
}
