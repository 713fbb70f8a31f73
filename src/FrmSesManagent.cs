using System;
using System.Windows.Forms;

namespace controll
{
    /// <summary>
    /// Task view for the manual tasks (mode -2) and the players (-3): the schedule view, whose
    /// list shows one row per task for these modes, plus the player configuration (command 13).
    /// </summary>
    public class FrmSesManagent : FrmScheduleView
    {
        public const int ExternalCmdPlayConfig = 13;

        private BrdMode CurrentMode;

        /// <summary>
        /// FrmMain assigns the navigator's RelatedControl, a SessionFolderBrowser.
        /// </summary>
        public new Control FolderBrowsers
        {
            get { return base.FolderBrowsers; }
            set { base.FolderBrowsers = (SessionFolderBrowser)value; }
        }

        public void RefreshView(bool Enable, BrdMode Mode)
        {
            CurrentMode = Mode;
            RefreshView(Mode);
            // The header names the list instead of the schedule and its weekday.
            foreach (Control Header in Controls.Find("LBScheType", true))
                Header.Text = Mode != null && Mode.ModeID == BrdModeListView.BRDMENU_PLAYER_ID ?
                    controll.Properties.Resources.ModeList_Recording : controll.Properties.Resources.ModeList_ManualTask;
            foreach (Control Header in Controls.Find("LBCurrentWeekTitle", true))
                Header.Visible = false;
            foreach (Control Header in Controls.Find("LBCurrentWeek", true))
                Header.Visible = false;
        }

        public new void InvokeExternalCmd(int cmd)
        {
            if (cmd != ExternalCmdPlayConfig)
            {
                base.InvokeExternalCmd(cmd);
                return;
            }
            if (!CheckCommandEnabled(cmd))
                return;
            FrmPlayerConfig Dialog = new FrmPlayerConfig(SesScheduleList.GetSelectedSession());
            if (Dialog.ShowDialog() == DialogResult.OK)
                RefreshView(true, CurrentMode);
        }

        /// <summary>
        /// Command 13 needs one selected player.
        /// </summary>
        public new bool CheckCommandEnabled(int cmd)
        {
            if (cmd != ExternalCmdPlayConfig)
                return base.CheckCommandEnabled(cmd);
            if (CurrentMode == null || CurrentMode.ModeID != BrdModeListView.BRDMENU_PLAYER_ID)
                return false;
            PlaySessionInfo Player = SesScheduleList.GetSelectedSession();
            return Player != null && Player.PlayerID != null;
        }
    }
}
