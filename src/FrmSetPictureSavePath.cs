using System;
using System.IO;
using System.Windows.Forms;

namespace controll
{
    /// <summary>
    /// Asks for the folder that DevLiveVideo saves snapshots in (DevLiveVideo.btnShoot_Click).
    /// </summary>
    public partial class FrmSetPictureSavePath : Form
    {
        /// <summary>
        /// The chosen folder, without a trailing separator: the caller appends "\\".
        /// </summary>
        public string dirPath = "";
        /// <summary>
        /// Set when the folder is to be remembered; the caller writes it to LogInList.ini.
        /// </summary>
        public bool setDefaultDir = false;

        public FrmSetPictureSavePath()
        {
            InitializeComponent();

            this.Text = Properties.Resources.LiveVideo_Shoot;
            lbl_Path.Text = Properties.Resources.Media_File_Property_Path;
            btn_Browse.Text = Properties.Resources.Common_Select;
            cBox_Default.Text = Properties.Resources.Common_Default;
            btn_OK.Text = Properties.Resources.Common_Dialog_Confirm;
            btn_Cancel.Text = Properties.Resources.Common_Dialog_Cancel;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = tBox_Path.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tBox_Path.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// OK only for a folder that exists or can be created; otherwise the dialog stays open.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            string path = tBox_Path.Text.Trim().TrimEnd('\\', '/');
            try
            {
                if (path.Length == 0)
                {
                    return;
                }
                Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.Common_Error);
                return;
            }
            dirPath = path;
            setDefaultDir = cBox_Default.Checked;
            this.DialogResult = DialogResult.OK;
        }
    }
}
