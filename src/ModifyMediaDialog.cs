using System;
using System.Windows.Forms;

using controll.Properties;

namespace controll
{
    /// <summary>
    /// Edits the name and gain of a media row. The caller's object itself is changed, so the
    /// caller redraws its node from it after DialogResult.OK.
    /// </summary>
    public partial class ModifyMediaDialog : Form
    {
        private MediaFileInfo Media;

        public ModifyMediaDialog(MediaFileInfo media)
        {
            InitializeComponent();
            Media = media;
            this.Text = Resources.Common_Modify;
            LbName.Text = Resources.Media_File_Property_Name;
            LbGain.Text = Resources.Media_File_Property_audioGain;
            BtnOk.Text = Resources.Common_Dialog_Confirm;
            BtnCancel.Text = Resources.Common_Dialog_Cancel;
            TBoxName.Text = Media.FileName;
            NumGain.Value = Math.Max(NumGain.Minimum, Math.Min(NumGain.Maximum, Media.Gain));
            // A folder (TotalTime 0) has a name only.
            NumGain.Enabled = Media.TotalTime != 0;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string Name = TBoxName.Text.Trim();
            if (Name.Length == 0)
                return;
            string OldName = Media.FileName;
            int OldGain = Media.Gain;
            Media.FileName = Name;
            if (NumGain.Enabled)
                Media.Gain = Program.Typed(NumGain);
            if (MysqlAccess.MySql.DB_UpdateMedia(Media, false) > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // The object keeps matching the database when the update fails.
            Media.FileName = OldName;
            Media.Gain = OldGain;
            MessageBox.Show(Resources.Media_Msg_SaveFailed, Resources.Common_Error);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
