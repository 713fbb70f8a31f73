/*
 * Drives the media manager wired the way the main window wires it: a FrmMedia view set inside a
 * host form, and a MediaFolderBrowser docked on its left whose selection changes feed the view's
 * RefreshView. Each test starts with a fresh folder row in MediaFiles. It picks nodes through the
 * browser or the view's list, fires the view's numbered commands or context menu items, and
 * answers the dialogs they open through Modal. It then reads MediaFiles and MediaBlocks back.
 * Every row the fixture writes has a name that starts with "mediatest ", so Cleanup can drop them
 * before and after each test.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GlacialComponents.Controls.GlacialTreeList;
using controll.Source.Public;
using Xunit;

namespace controll.Tests
{
    // Media jobs through FrmMedia and the navigator's MediaFolderBrowser joined as
    // FrmMain joins them, FrmMain's media command codes and the dialogs they open; each test
    // works in a folder of its own and checks its result in nccs.
    public class MediaTests : IDisposable
    {
        /// <summary>
        /// MediaID of the folder row created for this test; every test works under it.
        /// </summary>
        readonly int folder;
        readonly Form host = new Form { Width = 900, Height = 500 };
        readonly MediaFolderBrowser browser = new MediaFolderBrowser { Dock = DockStyle.Left, Width = 250 };
        readonly FrmMedia view = new FrmMedia();
        /// <summary>
        /// A fixed temp directory for import source files; Cleanup deletes it before each test, so
        /// files left by an earlier run cannot mix in.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mediatest-media");

        public MediaTests()
        {
            Assert.True(Db.Login());
            Cleanup();
            // A parent of 0 is stored as NULL, so this folder has no parent row.
            folder = AddRow("mediatest folder", 0, 0);
            // FrmMain's ctor and MainNavigator: the browser is the navigator's MediaManager
            // control, its selection goes to frmMed.RefreshView.
            view.TopLevel = false;
            view.Parent = host;
            view.Dock = DockStyle.Fill;
            view.Visible = true;
            host.Controls.Add(browser);
            view.FolderBrowsers = browser;
            // Open depends on this handler, because choosing a node in the browser is the only way
            // these tests load a folder into the view's list.
            browser.SelectedFolderChanged += (s, e) => view.RefreshView(browser.GetSelctedMedia());
            host.Show();
            browser.RefreshDisplay();
        }

        public void Dispose()
        {
            host.Close();
            Cleanup();
        }

        void Cleanup()
        {
            // The pattern includes the space after mediatest, which matches every name the tests
            // write: the folder, its subfolders and the imported file names.
            Db.Exec("delete from MediaFiles where FileName like 'mediatest %'");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        static int AddRow(string name, int totalTime, int parent)
        {
            // A totalTime of 0 marks a folder row here and gets FileSize 0; any other value gets
            // 1000. A parent of 0 is written as NULL.
            Db.Exec("insert into MediaFiles (FileName, TotalTime, Parent, FileSize, BitRate, FileFmt, Gain) values (@0, @1, @2, @3, 128, 1, 0)",
                name, totalTime, parent == 0 ? (object)null : parent, totalTime == 0 ? 0 : 1000);
            // When several rows share the name, the one with the highest MediaID is returned.
            return Convert.ToInt32(Db.Scalar("select max(MediaID) from MediaFiles where FileName = @0", name));
        }

        static MediaFileInfo Folder(int id)
        {
            // TotalTime 0 matches the way AddRow writes folders.
            return new MediaFileInfo { MediaID = id, TotalTime = 0 };
        }

        MediaListView List()
        {
            return Modal.Find<MediaListView>(view, "MediaList");
        }

        // Picks a folder in the navigator, which shows it in the view.
        void Open(int id)
        {
            // Reloads the tree first, so folders the test inserted after the constructor ran are
            // there to be chosen.
            browser.RefreshDisplay();
            browser.SetSelectNode(Folder(id));
            // Stops the test here if the node was not found, instead of failing later on an empty
            // view.
            Assert.Equal(id, browser.GetSelctedMedia().MediaID);
        }

        // Types a name into the tree's in-place editor once it shows, and ends it as Enter does.
        void Edit(string text)
        {
            TextBox box = Modal.Find<TextBox>(browser, "tBoxName");
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!box.Visible)
            {
                // The editor has to appear within 10 seconds. DoEvents lets the command's UI work
                // run while this loop waits.
                Assert.True(DateTime.Now < until, "the name editor did not show");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            box.Text = text;
            box.Visible = false;
        }

        static object Cell(string column, int id)
        {
            // The column name is pasted into the SQL text, so only the fixed names used in these
            // tests go there. A missing row gives null, which the delete tests check for.
            return Db.Scalar("select " + column + " from MediaFiles where MediaID = @0", id);
        }

        // A file's content is its blocks in order.
        static byte[] Content(int id)
        {
            // Joins the block data with an empty separator, ordered by BlockID, so the result can
            // be compared byte for byte with the source file.
            return (byte[])Db.Scalar("select group_concat(Data order by BlockID separator '') from MediaBlocks where MediaID = @0", id);
        }

        [Fact]
        public void NewFolder()
        {
            Open(folder);
            view.InvokeExternalCmd(0);      // frmGMcmdNewfolder
            Edit("mediatest new");
            // count(*) comes back as a long, hence 1L.
            Assert.Equal(1L, Db.Scalar("select count(*) from MediaFiles where FileName = 'mediatest new' and TotalTime = 0 and Parent = @0", folder));
        }

        [Fact]
        public void RenameFolder()
        {
            int sub = AddRow("mediatest old", 0, folder);
            Open(sub);
            view.InvokeExternalCmd(1);      // frmGMcmdRename
            Edit("mediatest renamed");
            Assert.Equal("mediatest renamed", Cell("FileName", sub));
        }

        [Fact]
        public void DeleteFolder()
        {
            int sub = AddRow("mediatest gone", 0, folder);
            Open(sub);
            using (var m = new Modal())
            {
                view.InvokeExternalCmd(2);  // frmGMcmdDeleteFolder
                Assert.Empty(m.Seen);
            }
            Assert.Null(Cell("MediaID", sub));
        }

        [Fact]
        public void ImportFiles()
        {
            Directory.CreateDirectory(dir);
            // A WAV file: 8000 Hz mono 16 bit (16000 bytes a second), 96000 bytes of samples.
            byte[] wav = new byte[44 + 96000];
            new Random(8).NextBytes(wav);
            // The RIFF size leaves out the 8 bytes of its own id and size field: 96044 - 8 =
            // 96036.
            Header(wav, 0, "RIFF", wav.Length - 8, "WAVE");
            Header(wav, 12, "fmt ", 16, null);
            // Format 1 (PCM) is at offset 20. Then come 1 channel at 22, 8000 Hz at 24, 16000
            // bytes a second at 28, a block align of 2 at 32 and 16 bits at 34.
            BitConverter.GetBytes((short)1).CopyTo(wav, 20);
            BitConverter.GetBytes((short)1).CopyTo(wav, 22);
            BitConverter.GetBytes(8000).CopyTo(wav, 24);
            BitConverter.GetBytes(16000).CopyTo(wav, 28);
            BitConverter.GetBytes((short)2).CopyTo(wav, 32);
            BitConverter.GetBytes((short)16).CopyTo(wav, 34);
            // The data chunk holds all 96000 sample bytes that follow the 44-byte header.
            Header(wav, 36, "data", 96000, null);
            // An MP3 file: MPEG-1 layer III frames of 128 kbps, 44100 Hz, stereo; 160000 bytes.
            byte[] mp3 = new byte[160000];
            new Random(9).NextBytes(mp3);
            // In this frame header, 0xff 0xfb is the sync plus MPEG-1 layer III, 0x90 picks 128
            // kbps at 44100 Hz, and 0x04 means stereo. The rest of the file stays random.
            new byte[] { 0xff, 0xfb, 0x90, 0x04 }.CopyTo(mp3, 0);
            string wavPath = Path.Combine(dir, "mediatest tone.wav"), mp3Path = Path.Combine(dir, "mediatest song.mp3");
            File.WriteAllBytes(wavPath, wav);
            File.WriteAllBytes(mp3Path, mp3);

            Open(folder);
            Assert.True(view.CheckCommandEnabled(3));
            using (new Modal(w =>
            {
                // The step fills the file list directly and confirms, so no file picker is
                // involved.
                ListBox files = Modal.Find<ListBox>(w, "LBoxFiles");
                files.Items.Add(wavPath);
                files.Items.Add(mp3Path);
                Modal.Find<Button>(w, "BtnOk").PerformClick();
            }))
                view.InvokeExternalCmd(3);  // frmGMcmdNewFile

            int wavId = Convert.ToInt32(Db.Scalar("select MediaID from MediaFiles where FileName = 'mediatest tone.wav' and Parent = @0", folder));
            int mp3Id = Convert.ToInt32(Db.Scalar("select MediaID from MediaFiles where FileName = 'mediatest song.mp3' and Parent = @0", folder));
            Assert.Equal(wav, Content(wavId));
            Assert.Equal((long)wav.Length, Cell("FileSize", wavId));
            // 96000 sample bytes at 16000 bytes a second give 6 s. 8000 samples of 16 bits each
            // second make 128000 bits, hence the expected 128.
            Assert.Equal(6, Cell("TotalTime", wavId));
            Assert.Equal(128, Cell("BitRate", wavId));
            Assert.Equal(mp3, Content(mp3Id));
            // 160000 bytes at 128 kbps, which is 16000 bytes a second, give 10 s.
            Assert.Equal(10, Cell("TotalTime", mp3Id));
            Assert.Equal(128, Cell("BitRate", mp3Id));
            Assert.Equal(44100, Cell("SampleRate", mp3Id));
            Assert.Equal("/home/upload/media/" + mp3Id, Cell("FilePath", mp3Id));
        }

        /// <summary>
        /// Writes a four-letter chunk id and its size, plus the form type when one is given.
        /// BitConverter writes the size little-endian on little-endian hosts, which is the order
        /// RIFF uses.
        /// </summary>
        static void Header(byte[] b, int at, string id, int size, string form)
        {
            System.Text.Encoding.ASCII.GetBytes(id).CopyTo(b, at);
            BitConverter.GetBytes(size).CopyTo(b, at + 4);
            if (form != null)
                System.Text.Encoding.ASCII.GetBytes(form).CopyTo(b, at + 8);
        }

        [Fact]
        public void ModifyFile()
        {
            // TotalTime 100 makes this a file row rather than a folder.
            int file = AddRow("mediatest song.mp3", 100, folder);
            Open(folder);
            List().SetSelectNode(file);
            Assert.True(view.CheckCommandEnabled(4));
            using (new Modal(w =>
            {
                Modal.Find<TextBox>(w, "TBoxName").Text = "mediatest better song";
                Modal.Find<NumericUpDown>(w, "NumGain").Value = 5;
                Modal.Find<Button>(w, "BtnOk").PerformClick();
            }))
                view.InvokeExternalCmd(4);  // frmGMcmdModifyMeida
            Assert.Equal("mediatest better song", Cell("FileName", file));
            Assert.Equal(5, Cell("Gain", file));
        }

        [Fact]
        public void DeleteFile()
        {
            int file = AddRow("mediatest song.mp3", 100, folder);
            Open(folder);
            List().SetSelectNode(file);
            Assert.True(view.CheckCommandEnabled(5));
            using (var m = new Modal())
            {
                view.InvokeExternalCmd(5);  // frmGmcmdDeleteMeida
                Assert.Empty(m.Seen);
            }
            Assert.Null(Cell("MediaID", file));
        }

        [Fact]
        public void AddProgramSource()
        {
            Open(folder);
            GlacialTreeList tree = Modal.Find<GlacialTreeList>(List(), "TreeList");
            using (new Modal(w =>
            {
                Modal.Find<TextBox>(w, "TBoxName").Text = "mediatest channel";
                Modal.Find<TextBox>(w, "TBoxPath").Text = "udp://239.1.1.1:5000";
                Modal.Find<Button>(w, "BtnOk").PerformClick();
            }))
                tree.ContextMenuStrip.Items["MenuItemAddURL"].PerformClick();
            int id = Convert.ToInt32(Db.Scalar("select MediaID from MediaFiles where FileName = 'mediatest channel' and Parent = @0", folder));
            Assert.Equal("udp://239.1.1.1:5000", Cell("FilePath", id));
            // In the rows this fixture writes, TotalTime 0 marks a folder, so a nonzero value sets
            // the source apart from folders.
            Assert.NotEqual(0, Cell("TotalTime", id));
        }

        [Fact]
        public void Refresh()
        {
            Open(folder);
            // The row is added after the view has loaded the folder, so it stays absent until
            // command 6 reloads the list.
            int file = AddRow("mediatest late.mp3", 100, folder);
            GlacialTreeList tree = Modal.Find<GlacialTreeList>(List(), "TreeList");
            Func<bool> shown = () =>
            {
                // Only the nodes in the tree's own Nodes collection are checked, and each Tag is
                // expected to hold the row's MediaFileInfo.
                foreach (GTLTreeNode n in tree.Nodes)
                    if (((MediaFileInfo)n.Tag).MediaID == file)
                        return true;
                return false;
            };
            Assert.False(shown());
            view.InvokeExternalCmd(6);      // frmGMcmdMediaRefresh
            Assert.True(shown());
        }
    }
}
