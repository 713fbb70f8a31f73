/*
 * Full-window live view that cycles through a set of cameras. The list constructor keeps only
 * valid configs and starts at the requested index. The single-camera constructor hides the arrows
 * and aborts on an invalid config. Next and previous wrap around, and closing pauses the video.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace controll
{
    public partial class FrmLiveDisp : Form
    {

        ArrayList cameras;
        int idx;

        public FrmLiveDisp(ArrayList CameraCfgs, int now)
        {
            Initialize();
            foreach (DevCameraConfig c in CameraCfgs)
            {
                if (c.IsValid())
                {
                    cameras.Add(c);
                }
            }
            // The index counts only valid configs: with invalid, A, B and now 1, B is shown. An
            // index past the end falls back to 0.
            if (now < cameras.Count)
            {
                idx = now;
            }
            else
            {
                idx = 0;
            }

            // Arrows are hidden for zero or one camera, and nothing starts when no config is
            // valid.
            if (cameras.Count <= 1)
            {
                showPrevNext(false);
            }

            if (cameras.Count > 0)
                startCamera(cameras[idx] as DevCameraConfig);
        }

        public FrmLiveDisp(DevCameraConfig camera)
        {
            Initialize();
            showPrevNext(false);
            if (!camera.IsValid())
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            startCamera(camera);
        }


        /// <summary>
        /// Both constructors call this first because it creates the cameras list.
        /// </summary>
        public void Initialize()
        {
            InitializeComponent();
            cameras = new ArrayList();
            this.Text = Properties.Resources.LiveDisp_Monitors;
        }

        //显示或隐藏切换设备按钮
        private void showPrevNext(bool show)
        {
            this.btnPrev.Visible = show;
            this.btnNext.Visible = show;
        }

        private void FrmLiveDisp_FormClosing(object sender, FormClosingEventArgs e)
        {
            LiveVideo.Pause();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // From the last camera Next goes to the first; Prev below goes from the first to the
            // last.
            if (this.idx >= cameras.Count - 1)
            {
                this.idx = 0;
            }
            else
            {
                this.idx++;
            }
            startCamera(cameras[this.idx] as DevCameraConfig);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (this.idx <= 0)
            {
                this.idx = cameras.Count - 1;
            }
            else
            {
                this.idx--;
            }
            startCamera(cameras[this.idx] as DevCameraConfig);
        }

        private void startCamera(DevCameraConfig camera)
        {
            // The title shows name/ID, so the name overlay in the video is turned off.
            this.LiveVideo.showDevName = false;
            this.Text = camera.DevName + "/" + camera.DevId;
            this.LiveVideo.SetCamera(camera);
        }
    }
}
