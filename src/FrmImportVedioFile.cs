using System;
using System.Windows.Forms;

using controll.Properties;

namespace controll
{
    /// <summary>
    /// Adds a program source, a stream address stored as the row's path, to a media folder.
    /// </summary>
    public partial class FrmImportVedioFile : Form
    {
        private MediaFileInfo Folder;

        /// <summary>
        /// Folder null adds the source at the top level.
        /// </summary>
        public FrmImportVedioFile(MediaFileInfo folder)
        {
            InitializeComponent();
            Folder = folder;
            this.Text = Resources.Media_Op_AddProgramSource;
            LbName.Text = Resources.Media_File_Property_Name;
            LbPath.Text = Resources.Media_File_Property_Path;
            BtnOk.Text = Resources.Common_Dialog_Confirm;
            BtnCancel.Text = Resources.Common_Dialog_Cancel;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string Name = TBoxName.Text.Trim();
            string Url = TBoxPath.Text.Trim();
            if (Name.Length == 0 || Url.Length == 0)
                return;
            MediaFileInfo Media = new MediaFileInfo();
            Media.MediaID = 0;
            Media.FileName = Name;
            Media.ParentID = Folder == null ? 0 : Folder.MediaID;
            Media.DstPathName = Url;
            Media.PathName = Url;
            // FileFmt -1 is what MediaListView shows with the address icon; no codec is known.
            Media.FileFmt = -1;
            Media.VedioCodec = -1;
            Media.AudioCodec = -1;
            Media.BitRate = 0;
            // A stream has no length of its own, but TotalTime 0 would make the row a folder.
            Media.TotalTime = 1;
            // SetPath keeps the address as FilePath instead of the upload path.
            if (MysqlAccess.MySql.DB_UpdateMedia(Media, true) > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            MessageBox.Show(Resources.Media_Msg_SaveFailed, Resources.Common_Error);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
