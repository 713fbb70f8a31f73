using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace controll
{
    /// <summary>
    /// 呼叫提示: the caller icon in FrmMain's status area. FrmMain hands it every device status
    /// change (frmGMCallStatusChange); it opens an FrmIpCall for a device that calls, closes it
    /// when the call ends, and shows itself while a call window is open. Clicking it brings the
    /// latest call window to the front.
    /// </summary>
    public class CallAlert : PictureBox
    {
        /// <summary>
        /// The device status carries no call flag of its own. A calling device is online, so the
        /// call is taken from the online state (DeviceStatus.DeviceStatus, read into OnLine): 0 is
        /// offline, 1 online, and 2 online and calling. Every other check in the code only tells
        /// 0 from not 0, so a calling device still counts as online everywhere else.
        /// </summary>
        public const int DEV_STATE_CALLING = 2;

        private List<FrmIpCall> Calls = new List<FrmIpCall>();

        public CallAlert()
        {
            Image = Properties.Resources.iconCaller;
            SizeMode = PictureBoxSizeMode.Zoom;
            Click += new EventHandler(CallAlert_Click);
        }

        public void CheckDevCall(DeviceStatus Dev)
        {
            if (!MysqlAccess.MySql.DB_HaveIpCallPri())
                return;

            FrmIpCall Call = Calls.Find(f => f.GetPeer().DeviceID == Dev.DeviceID);
            if (Dev.OnLine == DEV_STATE_CALLING)
            {
                if (Call == null)
                {
                    Call = new FrmIpCall(new IncomingCallRecord(Dev));
                    Call.FormClosed += new FormClosedEventHandler(Call_FormClosed);
                    Calls.Add(Call);
                    Call.Show();
                }
            }
            else if (Call != null)
            {
                // The device hung up or went offline.
                Call.StopCall();
                Call.Close();
            }
            Visible = Calls.Count > 0;
        }

        /// <summary>
        /// A call window also closes itself when the call is refused.
        /// </summary>
        private void Call_FormClosed(object sender, FormClosedEventArgs e)
        {
            Calls.Remove((FrmIpCall)sender);
            Visible = Calls.Count > 0;
        }

        private void CallAlert_Click(object sender, EventArgs e)
        {
            if (Calls.Count > 0)
                Calls[Calls.Count - 1].Activate();
        }
    }

    /// <summary>
    /// A call from a device, as FrmIpCall shows and answers it.
    /// </summary>
    public class IncomingCallRecord
    {
        public DeviceStatus Device;

        public IncomingCallRecord(DeviceStatus Device)
        {
            this.Device = Device;
        }
    }
}
