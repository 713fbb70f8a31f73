using System;
using System.Windows.Forms;

using controll.Source.Public;

namespace controll
{
    /// <summary>
    /// Media screen: the files and folders of the folder picked in the navigator's media tree.
    /// The owner drives it through RefreshView and the media command codes of FrmMain
    /// (frmGMcmdNewfolder ... frmGMcmdMediaRefresh).
    /// </summary>
    public partial class FrmMedia : Form
    {
        public const int CmdNewfolder = 0;
        public const int CmdRename = 1;
        public const int CmdDeleteFolder = 2;
        public const int CmdNewFile = 3;
        public const int CmdModify = 4;
        public const int CmdDelete = 5;
        public const int CmdRefresh = 6;

        /// <summary>
        /// The navigator's MediaFolderBrowser, assigned by the owner; the folder commands go to it.
        /// </summary>
        public Control FolderBrowsers;

        public event EventHandler ListViewChanged;

        public FrmMedia()
        {
            InitializeComponent();
            // MediaListView.MenuItemModify_Click calls back InvokeExternalCmd(CmdRefresh) through this.
            MediaList.SetMainForm(this);
        }

        /// <summary>
        /// Folder null shows the top level.
        /// </summary>
        public void RefreshView(MediaFileInfo Folder)
        {
            MediaList.ControlRefresh(Folder);
            OnListViewChanged();
        }

        public void InvokeExternalCmd(int cmd)
        {
            MediaFolderBrowser Browser = FolderBrowsers as MediaFolderBrowser;
            switch (cmd)
            {
                case CmdNewfolder:
                    if (Browser != null)
                        Browser.toolStripNewfolder_Click(null, null);
                    break;
                case CmdRename:
                    if (Browser != null)
                        Browser.toolStripRename_Click(null, null);
                    break;
                case CmdDeleteFolder:
                    if (Browser != null)
                        Browser.toolStripDelete_Click(null, null);
                    break;
                case CmdNewFile:
                    MediaList.MenuItemImport_Click(null, null);
                    OnListViewChanged();
                    break;
                case CmdModify:
                    MediaList.MenuItemModify_Click(null, null);
                    break;
                case CmdDelete:
                    MediaList.MenuItemDeleteFile_Click(null, null);
                    OnListViewChanged();
                    break;
                case CmdRefresh:
                    MediaList.MenuItemRefresh_Click(null, null);
                    OnListViewChanged();
                    break;
                default:
                    break;
            }
        }

        public bool CheckCommandEnabled(int cmd)
        {
            switch (cmd)
            {
                case CmdNewFile:
                    return true;
                case CmdModify:
                    return MediaList.MenuItemModify.Enabled;
                case CmdDelete:
                    return MediaList.MenuItemDeleteFile.Enabled;
                default:
                    return false;
            }
        }

        private void OnListViewChanged()
        {
            if (ListViewChanged != null)
                ListViewChanged(this, EventArgs.Empty);
        }

        private void MediaList_SelectedChange(object sender, EventArgs e)
        {
            OnListViewChanged();
        }

        /// <summary>
        /// A double-clicked folder is selected in the navigator, which then shows it here.
        /// </summary>
        private void MediaList_DoubleSelected(object sender, EventArgs e)
        {
            MediaFileInfo Media = sender as MediaFileInfo;
            MediaFolderBrowser Browser = FolderBrowsers as MediaFolderBrowser;
            if (Media != null && Media.TotalTime == 0 && Browser != null)
                Browser.SetSelectNode(Media);
        }
    }
}
