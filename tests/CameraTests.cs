using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace controll.Tests
{
    // Cameras and IP intercom on rows of their own: the monitor wall the device view opens, a
    // snapshot from a live video, and a device call through FrmMain's caller icon. The camera
    // SDKs, winmm and audio_api are the native stand-ins (stubs/native) that controll.exe.config
    // maps.
    public class CameraTests : IDisposable
    {
        const string Cam1 = "2911000001";
        const string Cam2 = "2911000002";
        const string NoCam = "2911000003";
        const string Prefix = "29110%";

        public CameraTests()
        {
            Assert.True(Db.Login());
            Cleanup();
        }

        public void Dispose()
        {
            Cleanup();
        }

        static void Cleanup()
        {
            Db.Exec("delete from DeviceList where DevID like @0", Prefix);
            Db.Exec("delete from DeviceStatus where DeviceID like @0", Prefix);
            Db.Exec("delete from Messages where CmdObjID like @0", Prefix);
        }

        // A device and its status; a camera type of null leaves the camera columns empty.
        static void AddDevice(string id, string name, int online, uint? camType)
        {
            Db.Exec("insert into DeviceList (DevID, Dev_Name, CameraIpAddr, CameraPort, CameraUser, CameraPasswd, CameraType, CameraChannel) " +
                "values (@0, @1, @2, @3, 'admin', '12345', @4, '1')",
                id, name, camType == null ? null : "127.0.0.1", camType == null ? (object)null : 8000, camType);
            Db.Exec("insert into DeviceStatus (DeviceID, DeviceStatus, IpAddress) values (@0, @1, '127.0.0.1')", id, online);
        }

        static DeviceStatus Status(string id)
        {
            return MysqlAccess.MySql.DB_GetDeviceInfo(id);
        }

        [Fact]
        public void MonitorWallShowsConfiguredCamerasInTurn()
        {
            AddDevice(Cam1, "room one", 1, 0);
            AddDevice(NoCam, "room two", 1, null);
            AddDevice(Cam2, "room three", 1, 1);

            using (var modal = new Modal())
            {
                var wall = new DevLivesVideo(new ArrayList { Status(Cam1), Status(NoCam), Status(Cam2) });
                wall.Show();
                var video = Modal.Find<DevLiveVideo>(wall, "LiveVideo");
                var next = Modal.Find<Button>(wall, "btnNext");
                Assert.Equal("room one/" + Cam1, wall.Text);
                Assert.True(video.camera.CamRealHandle >= 0);
                Assert.True(next.Visible);

                next.PerformClick();
                Assert.Equal("room three/" + Cam2, wall.Text);
                next.PerformClick();
                Assert.Equal("room one/" + Cam1, wall.Text);
                Assert.True(video.camera.CamRealHandle >= 0);
                wall.Close();
                Assert.Empty(modal.Seen);
            }
        }

        [Fact]
        public void SnapshotIsSavedToTheChosenFolder()
        {
            AddDevice(Cam1, "room one", 1, 0);
            string work = Path.Combine(Path.GetTempPath(), "camtest-shots-" + Guid.NewGuid().ToString("N"));
            string shots = Path.Combine(work, "shots");
            Directory.CreateDirectory(work);
            string cwd = Environment.CurrentDirectory;
            // DevLiveVideo keeps the remembered folder in LogInList.ini in the working directory.
            Environment.CurrentDirectory = work;
            try
            {
                var host = new Form();
                var video = new DevLiveVideo { Dock = DockStyle.Fill };
                host.Controls.Add(video);
                host.Show();
                video.SetCamera(Status(Cam1));
                video.Play();

                using (var modal = new Modal(f =>
                {
                    Modal.Find<TextBox>(f, "tBox_Path").Text = shots;
                    Modal.Find<Button>(f, "btn_OK").PerformClick();
                }))
                {
                    Modal.Find<Button>(video, "btnShoot").PerformClick();
                    Assert.Single(modal.Seen);
                }
                string[] files = Directory.GetFiles(shots, "*.jpg");
                Assert.Single(files);
                byte[] jpg = File.ReadAllBytes(files[0]);
                Assert.True(jpg.Length > 100 && jpg[0] == 0xFF && jpg[1] == 0xD8);
                host.Close();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void CallingDeviceBringsUpTheCallWindowThatAnswersAndRefuses()
        {
            AddDevice(Cam1, "room one", 2, null);
            long last = Convert.ToInt64(Db.Scalar("select coalesce(max(ID), 0) from Messages"));
            var main = new Form();
            var alert = new CallAlert { Visible = false };
            main.Controls.Add(alert);
            main.Show();

            // The device calls: its window opens and the caller icon shows.
            alert.CheckDevCall(Status(Cam1));
            FrmIpCall call = OpenCall();
            Assert.NotNull(call);
            Assert.True(alert.Visible);
            Modal.Find<Button>(call, "BtnCallStart").PerformClick();
            Assert.Equal(1L, Commands(last, 1, 8210));

            // The device hangs up.
            Db.Exec("update DeviceStatus set DeviceStatus = 1 where DeviceID = @0", Cam1);
            alert.CheckDevCall(Status(Cam1));
            Assert.Null(OpenCall());
            Assert.False(alert.Visible);

            // It calls again and the call is refused.
            Db.Exec("update DeviceStatus set DeviceStatus = 2 where DeviceID = @0", Cam1);
            alert.CheckDevCall(Status(Cam1));
            call = OpenCall();
            Assert.NotNull(call);
            Modal.Find<Button>(call, "BtnDeny").PerformClick();
            Assert.Equal(1L, Commands(last, 0, 0));
            Assert.Null(OpenCall());
            Assert.False(alert.Visible);
            main.Close();
        }

        static FrmIpCall OpenCall()
        {
            foreach (Form f in Application.OpenForms)
                if (f is FrmIpCall)
                    return (FrmIpCall)f;
            return null;
        }

        // Intercom commands (135) queued for the server for the calling device since last.
        static long Commands(long last, int p1, int p2)
        {
            return Convert.ToInt64(Db.Scalar("select count(*) from Messages where ID > @0 and MsgTo = 1 and CmdType = 135 " +
                "and CmdObjID = @1 and CmdObjIP = '127.0.0.1' and Param1 = @2 and Param2 = @3", last, Cam1, p1, p2));
        }
    }
}
