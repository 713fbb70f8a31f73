/*
 * Window for an incoming call from a device: it shows the caller's name, remark and live video,
 * and it rings until the call is answered or denied. Answering posts command 135 with a 1 and the
 * talk port. It then opens a sending session to the caller and a receiving session on the same
 * port through audio_api.dll. Denying posts 135 with a 0 and closes the window. Closing stops the
 * ring and any open sessions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace controll
{
    /// <summary>
    /// 点对点呼叫
    /// </summary>
    public partial class FrmIpCall : Form
    {
        [DllImport("winmm.dll")]
        public static extern Boolean PlaySound(string pszSound, IntPtr hmod, Int32 fdwSound);

        [DllImport("winmm.dll")]
        private static extern long sndPlaySound(string name, UInt32 flags);
        // handle for Voice session establish.
        [DllImport("audio_api.dll")]
        private static extern IntPtr start_session(string addr, UInt16 port);
        [DllImport("audio_api.dll")]
        private static extern IntPtr start_rev_session(string addr, UInt16 port);
        [DllImport("audio_api.dll")]
        private static extern Int32 stop_session(IntPtr handler);

        [DllImport("audio_api.dll")]
        private static extern Int32 play_IpTalkEncoder(IntPtr handler);

        [DllImport("audio_api.dll")]
        private static extern Int32 play_IpTalkDecoder(IntPtr handler);
        /// <summary>
        /// Used as the remote port for sending, the local port for receiving, and the value sent to
        /// the device in the answer command.
        /// </summary>
        private const UInt16 TalkPort = 8210;

        public DeviceStatus GetPeer()
        {
            return CurrentCall.Device;
        }

        private IncomingCallRecord CurrentCall;

        /// <summary>
        /// Zero means no session. Answering only opens a session whose handle is zero, and
        /// OnFormClosed only stops nonzero ones.
        /// </summary>
        private IntPtr pEncoder = IntPtr.Zero;
        private IntPtr pDecoder = IntPtr.Zero;
        
        /*应答关闭呼叫铃声*/
        public void StopCall()
        {
            sndPlaySound(null, 0);
            stop_session(pEncoder);
            // Clearing the handles keeps OnFormClosed from stopping the same sessions again.
            pEncoder = IntPtr.Zero;
            stop_session(pDecoder);
            pDecoder = IntPtr.Zero;
        }

        public FrmIpCall(IncomingCallRecord Call)
        {
            InitializeComponent();

            CurrentCall = Call;
            // Name and remark come from the call record's device, and that device's camera also
            // feeds the preview.
            LbDevice.Text = Call.Device.DeviceName;
            LbLocation.Text = Call.Device.Remark;
            LbDevice.Visible = true;

            DevLiveVideo.SetCamera(CurrentCall.Device, true);
            // Flags 9 are SND_ASYNC with SND_LOOP, so the ring repeats in the background until a
            // sndPlaySound call with a null name stops it.
            sndPlaySound("ring.wav", 9);//呼叫按铃
        }
        
        private void BtnCallStart_Click(object sender, EventArgs e)
        {
            //(异步socket模式) 6915-135 发送应答；
            MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentCall.Device.DeviceID, CurrentCall.Device.IpAddress, 135, 1, TalkPort, 0);
            // 停止播放响铃声
            sndPlaySound(null, 0); 

            if (pEncoder == IntPtr.Zero)
            {
                pEncoder = start_session(CurrentCall.Device.IpAddress, TalkPort);
                
                play_IpTalkEncoder(pEncoder);

            }
            if (pDecoder == IntPtr.Zero)
            {
                pDecoder = start_rev_session(null, TalkPort);
                play_IpTalkDecoder(pDecoder);
            }
            // Disabled after answering so the button cannot be used again; deny remains available
            // to end the talk.
            BtnCallStart.Enabled = false;
        }


        //结束对讲
        private void BtnDeny_Click(object sender, EventArgs e)
        {
            //6909-135   拒绝对话
            MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentCall.Device.DeviceID, CurrentCall.Device.IpAddress, 135, 0);
            sndPlaySound(null, 0); 
            stop_session(pEncoder);
            pEncoder = IntPtr.Zero;
            stop_session(pDecoder);
            pDecoder = IntPtr.Zero;
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            sndPlaySound(null, 0);
            if (pEncoder != IntPtr.Zero)
            {
                stop_session(pEncoder);
                pEncoder = IntPtr.Zero;
            }
            if (pDecoder != IntPtr.Zero)
            {
                stop_session(pDecoder);
                pDecoder = IntPtr.Zero;
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The form is 330 pixels tall with video and 150 without, and keeps its 250-pixel width.
        /// </summary>
        private void DevLiveVideo_VisibleChanged(object sender, EventArgs e)
        {
            if (DevLiveVideo.Visible)
            {
                Size = new Size(250, 330);
                return;
            }
            else
            {
                Size = new Size(250, 150);
            }
        }

        private void BtnCallStart_MouseEnter(object sender, EventArgs e)
        {
            // A new ToolTip is attached each time the pointer enters the button.
            ToolTip ShowTip = new ToolTip();
            ShowTip.ShowAlways = true;
            ShowTip.SetToolTip(BtnCallStart, "开始对话");
        }

        private void BtnDeny_MouseEnter(object sender, EventArgs e)
        {
            ToolTip ShowTip = new ToolTip();
            ShowTip.ShowAlways = true;
            ShowTip.SetToolTip(BtnDeny, "结束对话");
        }

    }
}
