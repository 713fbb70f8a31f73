using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using controll.Properties;

namespace controll
{
    /// <summary>
    /// Stores the files the user picks into the media table under a folder: one row each through
    /// DB_UpdateMedia and the file's bytes through DB_AddMediaBlock. Upload false (the audio
    /// import) offers audio files only; no conversion is done in either mode.
    /// </summary>
    public partial class ImportMediaDialog : Form
    {
        private const int BlockSize = 64 * 1024;

        // Bit rates in kbps by the MP3 frame header's index, for MPEG-1 and MPEG-2/2.5 layer III.
        private static readonly int[] Mp3BitRateV1 = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
        private static readonly int[] Mp3BitRateV2 = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };
        private static readonly int[] Mp3SampleRate = { 44100, 48000, 32000 };

        private MediaFileInfo Folder;
        private bool Upload;

        /// <summary>
        /// Folder null stores the files at the top level.
        /// </summary>
        public ImportMediaDialog(MediaFileInfo folder, bool upload)
        {
            InitializeComponent();
            Folder = folder;
            Upload = upload;
            this.Text = upload ? Resources.Media_Op_UploadFile : Resources.Media_Op_ImportFile;
            BtnAdd.Text = Resources.Common_SelectFile;
            BtnOk.Text = Resources.Common_Dialog_Confirm;
            BtnCancel.Text = Resources.Common_Dialog_Cancel;
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            string Patterns = Upload ? "*.mp3;*.wav;*.ts;*.mp4;*.avi" : "*.mp3;*.wav";
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Multiselect = true;
            Dialog.Filter = Patterns + "|" + Patterns;
            if (Dialog.ShowDialog() != DialogResult.OK)
                return;
            foreach (string FileName in Dialog.FileNames)
            {
                if (!LBoxFiles.Items.Contains(FileName))
                    LBoxFiles.Items.Add(FileName);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (LBoxFiles.Items.Count == 0)
                return;
            BtnAdd.Enabled = false;
            BtnOk.Enabled = false;
            BtnCancel.Enabled = false;
            ArrayList Failed = new ArrayList();
            foreach (string FileName in LBoxFiles.Items)
            {
                if (!UploadFile(FileName))
                    Failed.Add(FileName);
            }
            if (Failed.Count > 0)
                MessageBox.Show(Resources.Media_Msg_UploadFailed + "\n" + string.Join("\n", (string[])Failed.ToArray(typeof(string))), Resources.Common_Error);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The row is inserted with FileSize 0, which DB_GetMediaList hides while BitRate is known,
        /// and gets its size once every block is stored; on any failure the row is deleted.
        /// </summary>
        private bool UploadFile(string PathName)
        {
            MediaFileInfo Media;
            long Size;
            try
            {
                Size = new FileInfo(PathName).Length;
                Media = ReadMediaInfo(PathName, Size);
            }
            catch (Exception)
            {
                return false;
            }
            Media.MediaID = 0;
            Media.FileName = Path.GetFileName(PathName);
            Media.ParentID = Folder == null ? 0 : Folder.MediaID;
            Media.PathName = PathName;
            Media.FileSize = 0;
            if (MysqlAccess.MySql.DB_UpdateMedia(Media, false) <= 0)
                return false;

            bool Ok = true;
            PBarUpload.Value = 0;
            try
            {
                using (FileStream Stream = File.OpenRead(PathName))
                {
                    byte[] Buffer = new byte[BlockSize];
                    long Done = 0;
                    int Count;
                    while ((Count = Stream.Read(Buffer, 0, BlockSize)) > 0)
                    {
                        // DB_AddMediaBlock sends the whole array, so the last block is cut to size.
                        byte[] Block = Buffer;
                        if (Count < BlockSize)
                        {
                            Block = new byte[Count];
                            Array.Copy(Buffer, Block, Count);
                        }
                        if (MysqlAccess.MySql.DB_AddMediaBlock(Media.MediaID, Block, Count) != Count)
                        {
                            Ok = false;
                            break;
                        }
                        Done += Count;
                        PBarUpload.Value = (int)(Done * 100 / Size);
                        PBarUpload.Update();
                    }
                }
            }
            catch (Exception)
            {
                Ok = false;
            }
            if (Ok)
            {
                Media.FileSize = Size;
                Ok = MysqlAccess.MySql.DB_UpdateMedia(Media, false) > 0;
            }
            if (!Ok)
                MysqlAccess.MySql.DB_DeleteMedia(Media);
            return Ok;
        }

        /// <summary>
        /// Format, codec indexes (as MediaListView lists them) and length from the file name and
        /// the plain header fields: the byte rate of a WAV file, the first frame of an MP3 file.
        /// Other files get no bit rate and a length of 1 second (TotalTime 0 would make a folder).
        /// </summary>
        private MediaFileInfo ReadMediaInfo(string PathName, long Size)
        {
            MediaFileInfo Media = new MediaFileInfo();
            int BitsPerSecond = 0;
            // -1: no video, so MediaListView shows it as audio.
            Media.VedioCodec = -1;
            switch (Path.GetExtension(PathName).ToLower())
            {
                case ".mp3":
                    Media.FileFmt = 1;
                    Media.AudioCodec = 1;
                    BitsPerSecond = ReadMp3Header(PathName, Media);
                    break;
                case ".ts":
                    Media.FileFmt = 2;
                    Media.VedioCodec = 0;
                    break;
                case ".mp4":
                    Media.FileFmt = 3;
                    Media.VedioCodec = 0;
                    break;
                case ".avi":
                    Media.FileFmt = 4;
                    Media.VedioCodec = 0;
                    break;
                default:
                    Media.FileFmt = 0;
                    Media.AudioCodec = 0;
                    BitsPerSecond = ReadWavHeader(PathName, Media);
                    break;
            }
            Media.BitRate = BitsPerSecond / 1000;
            Media.TotalTime = BitsPerSecond > 0 ? (int)(Size * 8 / BitsPerSecond) : 0;
            if (Media.TotalTime < 1)
                Media.TotalTime = 1;
            return Media;
        }

        /// <summary>
        /// Channels and sample rate from the "fmt " chunk; returns the bits per second, 0 when the
        /// file is no RIFF WAVE file.
        /// </summary>
        private static int ReadWavHeader(string PathName, MediaFileInfo Media)
        {
            byte[] Head = ReadBytes(PathName, 0, 4096);
            if (Head.Length < 12 || BitConverter.ToUInt32(Head, 0) != 0x46464952 || BitConverter.ToUInt32(Head, 8) != 0x45564157)
                return 0;
            int Pos = 12;
            while (Pos + 24 <= Head.Length)
            {
                int ChunkSize = BitConverter.ToInt32(Head, Pos + 4);
                if (BitConverter.ToUInt32(Head, Pos) == 0x20746d66)
                {
                    Media.Channels = BitConverter.ToUInt16(Head, Pos + 10);
                    Media.SampleRate = BitConverter.ToInt32(Head, Pos + 12);
                    return BitConverter.ToInt32(Head, Pos + 16) * 8;
                }
                if (ChunkSize < 0)
                    break;
                Pos += 8 + ChunkSize + (ChunkSize & 1);
            }
            return 0;
        }

        /// <summary>
        /// Channels and sample rate from the first layer III frame header after an ID3v2 tag;
        /// returns the bits per second, 0 when no frame header is found.
        /// </summary>
        private static int ReadMp3Header(string PathName, MediaFileInfo Media)
        {
            long Start = 0;
            byte[] Head = ReadBytes(PathName, 0, 10);
            if (Head.Length == 10 && Head[0] == 'I' && Head[1] == 'D' && Head[2] == '3')
                Start = 10 + ((Head[6] & 0x7f) << 21 | (Head[7] & 0x7f) << 14 | (Head[8] & 0x7f) << 7 | (Head[9] & 0x7f));
            Head = ReadBytes(PathName, Start, 65536);
            for (int i = 0; i + 3 < Head.Length; i++)
            {
                if (Head[i] != 0xff || (Head[i + 1] & 0xe0) != 0xe0)
                    continue;
                int Version = (Head[i + 1] >> 3) & 3;   // 3 MPEG-1, 2 MPEG-2, 0 MPEG-2.5
                int Layer = (Head[i + 1] >> 1) & 3;     // 1 layer III
                int BitRateIndex = Head[i + 2] >> 4;
                int SampleRateIndex = (Head[i + 2] >> 2) & 3;
                if (Version == 1 || Layer != 1 || BitRateIndex == 0 || BitRateIndex == 15 || SampleRateIndex == 3)
                    continue;
                Media.SampleRate = Mp3SampleRate[SampleRateIndex] >> (Version == 3 ? 0 : (Version == 2 ? 1 : 2));
                Media.Channels = (Head[i + 3] >> 6) == 3 ? 1 : 2;
                return (Version == 3 ? Mp3BitRateV1 : Mp3BitRateV2)[BitRateIndex] * 1000;
            }
            return 0;
        }

        private static byte[] ReadBytes(string PathName, long Offset, int Count)
        {
            using (FileStream Stream = File.OpenRead(PathName))
            {
                if (Offset >= Stream.Length)
                    return new byte[0];
                Stream.Seek(Offset, SeekOrigin.Begin);
                byte[] Buffer = new byte[(int)Math.Min(Count, Stream.Length - Offset)];
                int Done = 0, Read;
                while (Done < Buffer.Length && (Read = Stream.Read(Buffer, Done, Buffer.Length - Done)) > 0)
                    Done += Read;
                return Buffer;
            }
        }
    }
}
