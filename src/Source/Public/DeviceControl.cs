/*
 * Shows one device's state (system power, PC power, projector source and power, speaker and mic
 * volume and mute, session status) as images and radio buttons, and turns mouse actions on those
 * images into device commands. SetCurrentDevice stores a DeviceStatus and calls
 * UpdateControlPanel, which either draws an inert look or, for central devices, draws every part
 * from the DeviceStatus fields. Click, drag and release handlers never change that state locally:
 * they post commands through MysqlAccess.MySql.DB_PostDevCtrlCmd, and only when the user's
 * privilege mask has the PRIV_TYPE_BROADCAST_LIVE bit. The new state appears only when
 * UpdateControlPanel runs again, which here happens on Load and in SetCurrentDevice. Each group of
 * handlers first calls its own validity check, and hover and press handlers choose images from the
 * same fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace controll.Source.Public
{
    public partial class DeviceControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Cursor X in screen coordinates when the audio knob was pressed (posX) and during the
        /// drag (_posX). Their difference is how far the knob has moved. posX_mic and _posX_mic do
        /// the same for the mic knob.
        /// </summary>
        private int posX;
        private int _posX;
        private int posX_mic;
        private int _posX_mic;

        /// <summary>
        /// Left and right X bounds for both slider knobs. Knob X maps to volume as (X - 60) / 2, so
        /// X = 60 gives 0 and X = 186 gives 63.
        /// </summary>
        private const int POSX_LEFTLIMIT = 60;
        private const int POSX_RIGHTLIMIT = 186;
		/// <summary>
		/// Milliseconds the PC power button has been held. pcButtonDownTimer_Tick adds to it, and
		/// the release handler reads it to tell a short press from a long one.
		/// </summary>
		private int pcButtonDownTimer_TickCnt=0;
		
        /// <summary>
        /// Device whose state is shown and whose ID and address every command uses. It is null
        /// until SetCurrentDevice supplies one, and the validity checks below treat null as not
        /// valid.
        /// </summary>
        DeviceStatus CurrentDevice = null;


        /// <summary>
        /// Knob X at the start of a drag, which the release handler sets to the clamped end
        /// position. Knob Y is read from the layout in SetControlPanelForCentral so drags only move
        /// the knobs sideways.
        /// </summary>
        int positionX = 0;
        int positionX_mic = 0;
        int positionY = 0;
        int positionY_mic = 0;
        
        public DeviceControl()
        {
            InitializeComponent();
            // Set after InitializeComponent so the resource strings replace the literal captions
            // written in the designer.
            rBtn_pc.Text = controll.Properties.Resources.Dev_Property_Channel_Computer;
            rBtn_laptop.Text = controll.Properties.Resources.Dev_Property_Channel_Laptop;
            rBtn_digit.Text = controll.Properties.Resources.Dev_Property_Channel_Camera;
            rBtn_video.Text = controll.Properties.Resources.Dev_Property_Channel_Video;
        }

        /// <summary>
        /// Formats a count of seconds as hh:mm:ss with two-digit zero padding. For example, 3725
        /// gives hour 1, minute 2 and second 5, and returns "01:02:05". Hours of 100 or more print
        /// with three or more digits.
        /// </summary>
        private string ConvertTime(int time)
        {

            System.Int64 hour = time / 3600;
            System.Int64 minute = (time % 3600) / 60;
            System.Int64 second = time % 60;

            string timeStr;

            timeStr = (hour < 10 ? "0" + hour.ToString() : hour.ToString()) + ":" +
                             (minute < 10 ? "0" + minute.ToString() : minute.ToString()) + ":" +
                             (second < 10 ? "0" + second.ToString() : second.ToString());

            return timeStr;

        }

        /// <summary>
        /// Draws the inert look: the radio buttons and the device power button are disabled, and
        /// the power, PC and projector buttons show off or unusable images. The other picture boxes
        /// stay enabled and depend on their handlers' validity checks to do nothing.
        /// </summary>
        private void SetControlPanelDisableAll()
        {
            rBtn_digit.Enabled = false;
            rBtn_laptop.Enabled = false;
            rBtn_pc.Enabled = false;
            rBtn_video.Enabled = false;

            pBox_dev_open.Enabled = false;

            pBox_dev_open.Image = global::controll.Properties.Resources.btn_openUnuse;
            pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjOpenUnuseStart;

            pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_openUnuse;
	        pBox_Pc.Image = global::controll.Properties.Resources.pc_power_off;
            pBox_power.Image = global::controll.Properties.Resources.powerOff;

            // Default session image. It is replaced below when a device is known, so the session
            // icon still follows the device while everything else looks off.
            pBox_sesStatus.Image = global::controll.Properties.Resources.noSes;

            if (CurrentDevice != null) 
            {
                // An ActualSessionID of 0 shows the no-session image. Otherwise the icon shows
                // inhibited unless the current audio type is AUDIO_TYPE_NORMAL.
                if (CurrentDevice.ActualSessionID == 0)
                {
                    pBox_sesStatus.Image = global::controll.Properties.Resources.noSes; 
                }
                else
                {
                    if (CurrentDevice.State_CurrAudio != Define.AUDIO_TYPE_NORMAL)
                    {
                       pBox_sesStatus.Image = global::controll.Properties.Resources.sesInhibit; 
                    }
                    else
                    {
                        pBox_sesStatus.Image = global::controll.Properties.Resources.sesNomarl; 
                    }
                }

            }
        }

        /// <summary>
        /// Draws the full state of a central device. It is only called from UpdateControlPanel
        /// after that method has confirmed CurrentDevice is non-null, online and not restarting, so
        /// there is no null check here.
        /// </summary>
        private void SetControlPanelForCentral()
        {
            // The projector source buttons are enabled only when State_SysPower is exactly 1. Any
            // other value disables them.
            if (CurrentDevice.State_SysPower == 1)
            {
                rBtn_digit.Enabled = true;
                rBtn_laptop.Enabled = true;
                rBtn_pc.Enabled = true;
                rBtn_video.Enabled = true;
            }
            else
            {
                rBtn_digit.Enabled = false;
                rBtn_laptop.Enabled = false;
                rBtn_pc.Enabled = false;
                rBtn_video.Enabled = false;
            }

            pBox_dev_open.Enabled = true;

            // Setting Checked raises the matching CheckedChanged handler. That handler posts only
            // when its source differs from State_CurrProjectorSrc, which is never the case here,
            // so syncing the radios sends no command. An unknown source leaves the previous
            // selection in place.
            switch (CurrentDevice.State_CurrProjectorSrc)
            {
                case Define.PROJECTOR_TYPE_INPUT_PC:
                    rBtn_pc.Checked = true;
                    break;
                case Define.PROJECTOR_TYPE_INPUT_LAPTOP:
                    rBtn_laptop.Checked = true;
                    break;
                case Define.PROJECTOR_TYPE_INPUT_DIGIT:
                    rBtn_digit.Checked = true;
                    break;
                case Define.PROJECTOR_TYPE_INPUT_VIDEO:
                    rBtn_video.Checked = true;
                    break;
                default:
                    break;
            }


            // The designer Y positions are kept so the drag handlers hold each knob on its own
            // row.
            positionY = pBox_pointAudio.Location.Y;
            positionY_mic = pBox_pointMic.Location.Y;

            pBox_pointAudio.Image = global::controll.Properties.Resources.point;
            pBox_pointMic.Image = global::controll.Properties.Resources.point;

            // Inverse of the drag mapping: X = 60 + volume * 2. For example, volume 30 puts the
            // knob at X 120 and the label reads "30".
            pBox_pointAudio.Location = new Point(POSX_LEFTLIMIT + CurrentDevice.State_CurrAudioVolume * 2, positionY);
            lbl_audioVol.Text = CurrentDevice.State_CurrAudioVolume.ToString();

            pBox_pointMic.Location = new Point(POSX_LEFTLIMIT + CurrentDevice.State_CurrMicVolume * 2, positionY_mic);
            lbl_micVol.Text = CurrentDevice.State_CurrMicVolume.ToString();

            // Opening and closing have their own images. Any other status leaves the projector
            // button image unchanged.
            switch (CurrentDevice.State_ProjectorStatus)
            {
                case Define.PROJECTOR_STATUS_CLOSE:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjOpen;
                    break;
                case Define.PROJECTOR_STATUS_OPEN:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjClose;
                    break;
                case Define.PROJECTOR_STATUS_OPENING:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjOpenning;
                    break;
                case Define.PROJECTOR_STATUS_CLOSING:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjClosing;
                    break;
                default:
                    break;

            }

            if (CurrentDevice.ActualSessionID == 0)
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.noSes;
            }
            else
            {
                if (CurrentDevice.State_CurrAudio != Define.AUDIO_TYPE_NORMAL)
                {
                    pBox_sesStatus.Image = global::controll.Properties.Resources.sesInhibit;
                }
                else
                {
                    pBox_sesStatus.Image = global::controll.Properties.Resources.sesNomarl;
                }
            }

            // When central power is off or restarting, the device button offers "open" and the PC
            // button shows unusable. The PC handlers act only while central power is on.
            if (CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF ||
                CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING)
            {

                pBox_power.Image = global::controll.Properties.Resources.powerOff;

                pBox_dev_open.Image = global::controll.Properties.Resources.btn_open;

                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_openUnuse;
            }
            else
            {
                pBox_power.Image = global::controll.Properties.Resources.powerOn;

                pBox_dev_open.Image = global::controll.Properties.Resources.btn_close;

                // Speaker and mic images are refreshed only while the system is powered. A mute
                // value other than 0 or 1, or a mic state other than MIC_OPEN or MIC_CLOSE, leaves
                // the image as it was.
                if (CurrentDevice.State_Mute == 0)
                    pBox_audio.Image = global::controll.Properties.Resources.imgVolume;
                else if (CurrentDevice.State_Mute == 1)
                    pBox_audio.Image = global::controll.Properties.Resources.imgVolume_unUse;

                switch (CurrentDevice.State_MicState)
                {
                    case Define.MIC_OPEN:
                        pBox_mic.Image = global::controll.Properties.Resources.imgMic;
                        break;
                    case Define.MIC_CLOSE:
                        pBox_mic.Image = global::controll.Properties.Resources.imgMic_unUse;
                        break;
                    default:
                        break;
                }

				// The PC button offers the opposite of the PC's current power state.
				if (CurrentDevice.State_PC == Define.PC_POWER_OFF)
                {
                    pBox_Pc.Image = global::controll.Properties.Resources.pc_power_off;

                    pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_open;

                }
                else
                {
                    pBox_Pc.Image = global::controll.Properties.Resources.pc_power_on;

                    pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_close;
                }
            }
      
        }


        /// <summary>
        /// The one place that redraws the whole panel. A missing or offline device, a restarting
        /// system, or any type other than the two central types gets the inert look.
        /// </summary>
        private void UpdateControlPanel()
        {
            if ( ( CurrentDevice == null ) || ( CurrentDevice.OnLine == 0 ) ||
                 ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING ) ) 
            {
                SetControlPanelDisableAll();
                return;
            }

            switch (CurrentDevice.DevType)
            {
                case DeviceType.DEV_TYPE_CENTRAL_NON_BRD:
                case DeviceType.DEV_TYPE_CENTRAL_BRD:
                    SetControlPanelForCentral();
                    break;
                default:
                    SetControlPanelDisableAll();
                    break;
            }

        }

        /// <summary>
        /// Runs when the control first loads. Until SetCurrentDevice is called, CurrentDevice is
        /// null, so this draws the inert look.
        /// </summary>
        private void DeviceControl_Load(object sender, EventArgs e)
        {
            UpdateControlPanel();
        }

		/// <summary>
		/// Switches to another device and redraws. When the device ID changes, command type 56 is
		/// first posted to the new device. On the first call CurrentDevice is null, so reading its
		/// DeviceID throws; the empty catch swallows that and any failure from the post. No command
		/// is sent then, but the new device is still stored and drawn.
		/// </summary>
		public void SetCurrentDevice(DeviceStatus Device)
        {
			try
			{	
	            if (CurrentDevice.DeviceID != Device.DeviceID)
	            {
	                MysqlAccess.MySql.DB_PostDevCtrlCmd(Device.DeviceID, Device.IpAddress, 56, 0, 0, 0);
	            }
			}
			catch (System.Exception )
			{
				;
			}
            CurrentDevice = Device;
            UpdateControlPanel();
        }

        /// <summary>
        /// Wraps the seven-argument DB_PostDevCtrlCmd, passing 0 and null for the last two
        /// arguments. The handlers below call DB_PostDevCtrlCmd directly.
        /// </summary>
        private void PostDevCtrlCmd(string Devid,string Ipaddr,int CmdType,int param1,int param2)
        {
            MysqlAccess.MySql.DB_PostDevCtrlCmd(
                    Devid, Ipaddr,
                    CmdType, param1, param2, 0, null);
        }

        #region 设备开机按钮
        /// <summary>
        /// Check for the power buttons: the device is known, online, and is one of the two central
        /// types or a broadcast cabinet. Power state is not checked here; each handler tests it
        /// itself.
        /// </summary>
        private bool IsOpenValid()
        {
            if ( ( CurrentDevice == null ) || 
                 ( CurrentDevice.OnLine == 0 ) ||
                 (( CurrentDevice.DevType != DeviceType.DEV_TYPE_CENTRAL_BRD ) &&
                  ( CurrentDevice.DevType != DeviceType.DEV_TYPE_CENTRAL_NON_BRD ) && 
                  ( CurrentDevice.DevType != DeviceType.DEV_TYPE_BRD_CABINET ) ) )
            {
                return false;
            }

            return true;
        }

        private void pBox_dev_open_MouseClick(object sender, MouseEventArgs e)
        {
            if ( !IsOpenValid() ) 
            {
                return;
            }

            // Requests power-on when State_SysPower is 0 or restarting, and power-off for any
            // other value.
            int param1 = (CurrentDevice.State_SysPower == 0 || 
                          CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING
                          ) ? Define.RQST_POWER_ON : Define.RQST_POWER_OFF;

            // The shift builds a single-bit mask; for example, a type value of 3 gives mask 8. The
            // same privilege test guards every command in this class, and without the bit nothing
            // is posted.
            if ( ( MysqlAccess.MySql.DB_GetUserPriviledge() & ( 1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE ) ) != 0 )
            {
		        if (CurrentDevice.State_SysPower==Define.CENTRAL_POWER_RESTARTING)
		        {
			        // While restarting, this posts a restart query and waits CTRL_RETRIVE_PERIOD,
			        // up to CTRL_RETRIVE_COUNT times, and stops early once State_SysPower leaves
			        // restarting. Thread.Sleep runs on the UI thread, so the control does not
			        // respond during the wait, and the loop can only end early if another thread
			        // changes State_SysPower.
			        for (int i=0;i<Define.CTRL_RETRIVE_COUNT;i++)
			        {				
		                MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress, 
                                                            Define.QUERY_POWER_RESATRT, Define.RQST_POWER_ON, 0, 0);
				        Thread.Sleep(Define.CTRL_RETRIVE_PERIOD);		
				        if (CurrentDevice.State_SysPower!=Define.CENTRAL_POWER_RESTARTING)
					        break;
			        }
		        }
		
                // param1 was computed before the loop, so this still requests power-on even if the
                // restart finished during the wait.
                MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress, 
                                                    Define.QUERY_POWER, 
                                                    param1,
                                                    0,
                                                    0, null);
            }
        }

        /// <summary>
        /// Starts timing a press on the PC power button. The press is ignored unless central power
        /// is fully on. The counter is reset so each press is timed from zero, and the pressed
        /// image matches what a short press would do.
        /// </summary>
        private void pBox_Pc_Open_MouseDown(object sender, MouseEventArgs e) 
        { 
            if ( !IsOpenValid() )
            {
                return;
            }

            if ( CurrentDevice.State_SysPower != Define.CENTRAL_POWER_ON )
            {
                return;
            }

            pcButtonDownTimer.Enabled = true;
            pcButtonDownTimer_TickCnt = 0;

            if ( CurrentDevice.State_PC == Define.PC_POWER_OFF )			        			
            {
                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_openClick;
            }
            else
            {
                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_closeClick;
            }
        }

        private void pBox_Pc_Open_MouseUp(object sender, MouseEventArgs e)
        {
            if ( !IsOpenValid() )
            {
                return;
            }

            if ( CurrentDevice.State_SysPower != Define.CENTRAL_POWER_ON )
            {
                return;
            }

            // The hold time chooses the command: up to 4000 ms toggles PC power, anything longer
            // sends a reset. InitializeComponent sets no Interval, so the timer ticks at the 100
            // ms default. A 2-second hold sums to about 2000 and toggles; a 5-second hold sums to
            // about 5000 and resets.
            if ( pcButtonDownTimer_TickCnt <= 4000 )
            {
                // A PC in any state other than PC_POWER_OFF is asked to power off; an off PC is
                // asked to power on.
                int param1 = (CurrentDevice.State_PC != Define.PC_POWER_OFF ? Define.RQST_POWER_OFF : Define.RQST_POWER_ON);

                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PC_POWERONOFF,
                                                        param1,
                                                        0,
                                                        0, null);
                }
            }
            else
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PC_POWERONOFF, 
                                                        Define.RQST_PC_POWER_RESET,
                                                        0,
                                                        0, null);
                }
            }

            // Stops the timer so ticks stop adding to the count until the next press.
            pcButtonDownTimer.Enabled = false;
        }

        /// <summary>
        /// Unlike the press and release handlers, the hover handlers return only when central power
        /// is off, so they also swap images while restarting.
        /// </summary>
        private void pBox_Pc_Open_MouseEnter(object sender, EventArgs e)
        {
            if ( !IsOpenValid() )
            {
                return;
            }

            if ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF )
            {
                return;
            }

            if (CurrentDevice.State_PC == Define.PC_POWER_OFF)			        			
            {
                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_openEnter;
            }
            else
            {              
                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_closeEnter;
            }
        }

        private void pBox_Pc_Open_MouseLeave(object sender, EventArgs e)
        {
            if ( !IsOpenValid() )
            {
                return;
            }

            if ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF )
            {
                return;
            }

            if (CurrentDevice.State_PC == Define.PC_POWER_OFF)			        			
            {
                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_open;
            }
            else
            {                
                pBox_Pc_Open.Image = global::controll.Properties.Resources.btn_close;
            }
        }

        /// <summary>
        /// Restarting is treated like off, which matches the click handler requesting power-on in
        /// that state.
        /// </summary>
        private void pBox_dev_open_MouseEnter(object sender, EventArgs e)
        {
            if ( !IsOpenValid() )
            {
                return;
            }

            if ( ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF ) || 
                 ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING ) )
            {             
                 pBox_dev_open.Image = global::controll.Properties.Resources.btn_openEnter; 
            }
            else
            {
                pBox_dev_open.Image = global::controll.Properties.Resources.btn_closeEnter;
            }
        }

        private void pBox_dev_open_MouseDown(object sender, MouseEventArgs e)
        {
            if ( !IsOpenValid() )
            {
                return;
            }

            if (( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF ) || 
                ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING )) 
            {             
                pBox_dev_open.Image     = global::controll.Properties.Resources.btn_openClick; 
            }
            else
            {
                pBox_dev_open.Image     = global::controll.Properties.Resources.btn_closeClick;
            }
        }

        private void pBox_dev_open_MouseLeave(object sender, EventArgs e)
        {
            if (IsOpenValid() == false)
            {
                return;
            }

            if (( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF ) || 
                ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING )) 
            {             
                pBox_dev_open.Image = global::controll.Properties.Resources.btn_open;
            }
            else
            {
                pBox_dev_open.Image = global::controll.Properties.Resources.btn_close;
            }
        }

        #endregion

        #region 视频路径
        /// <summary>
        /// CheckedChanged fires both for the button losing the check and for the one gaining it.
        /// The Checked test keeps only the newly selected button, and the source comparison skips
        /// the programmatic syncs from SetControlPanelForCentral. Without the privilege, the radio
        /// still shows the new choice until the next redraw.
        /// </summary>
        private void rBtn_pc_CheckedChanged(object sender, EventArgs e)
        {
            if ( ( rBtn_pc.Checked == true ) && ( CurrentDevice.State_CurrProjectorSrc != Define.PROJECTOR_TYPE_INPUT_PC ) )
            {
                if ( ( MysqlAccess.MySql.DB_GetUserPriviledge() & ( 1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE) ) != 0 )
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PROJECTOR_INPUT, Define.PROJECTOR_TYPE_INPUT_PC, 0, 0);
                }               
            }
        }

        private void rBtn_digit_CheckedChanged(object sender, EventArgs e)
        {
            if ((rBtn_digit.Checked == true) && (CurrentDevice.State_CurrProjectorSrc != Define.PROJECTOR_TYPE_INPUT_DIGIT))
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PROJECTOR_INPUT, Define.PROJECTOR_TYPE_INPUT_DIGIT, 0, 0);
                }
            }
        }

        private void rBtn_laptop_CheckedChanged(object sender, EventArgs e)
        {
            if ((rBtn_laptop.Checked == true) && (CurrentDevice.State_CurrProjectorSrc != Define.PROJECTOR_TYPE_INPUT_LAPTOP))
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PROJECTOR_INPUT, Define.PROJECTOR_TYPE_INPUT_LAPTOP, 0, 0);
                }
            }
        }

        private void rBtn_video_CheckedChanged(object sender, EventArgs e)
        {
            if ((rBtn_video.Checked == true) && (CurrentDevice.State_CurrProjectorSrc != Define.PROJECTOR_TYPE_INPUT_VIDEO))
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PROJECTOR_INPUT, Define.PROJECTOR_TYPE_INPUT_VIDEO, 0, 0);
                }
            }
        }

        #endregion

        #region 投影仪
        /// <summary>
        /// Stricter than the power check: central power must be on (neither off nor restarting),
        /// and only the two central types qualify, so broadcast cabinets are excluded.
        /// </summary>
        private bool IsProjectorValid()
        {
            if ((CurrentDevice == null) ||
                 (CurrentDevice.OnLine == 0) ||
                 (CurrentDevice.State_SysPower == Define.CENTRAL_POWER_RESTARTING) ||
                 (CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF) ||
                 ((CurrentDevice.DevType != DeviceType.DEV_TYPE_CENTRAL_BRD) &&
                  (CurrentDevice.DevType != DeviceType.DEV_TYPE_CENTRAL_NON_BRD)) ) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only settled states act: closed sends open and open sends close. Clicks while opening or
        /// closing post nothing.
        /// </summary>
        private void pBox_prj_open_MouseClick(object sender, MouseEventArgs e)
        {
            if ( !IsProjectorValid() )
            {
                return;
            }

            if (CurrentDevice.State_ProjectorStatus == Define.PROJECTOR_STATUS_CLOSE)			        			
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PROJECTOR_ONOFF, Define.PROJECTOR_STATUS_OPEN, 0, 0);
                }
            }
            else if (CurrentDevice.State_ProjectorStatus == Define.PROJECTOR_STATUS_OPEN)			        			
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_PROJECTOR_ONOFF, Define.PROJECTOR_STATUS_CLOSE, 0, 0);
                }  
            }
        }

        /// <summary>
        /// Pressed images exist only for the settled states. While opening or closing, the image
        /// stays as it is.
        /// </summary>
        private void pBox_prj_open_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsProjectorValid() )
            {
                return;
            }

            switch (CurrentDevice.State_ProjectorStatus)
            {
                case Define.PROJECTOR_STATUS_CLOSE:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjOpenClick;
                    break;
                case Define.PROJECTOR_STATUS_OPEN:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjCloseClick;
                    break;
                default:
                    break;
            }
        }

        private void pBox_prj_open_MouseEnter(object sender, EventArgs e)
        {
            if (!IsProjectorValid() )
            {
                return;
            }

            switch (CurrentDevice.State_ProjectorStatus)
            {
                case Define.PROJECTOR_STATUS_CLOSE:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjOpenEnter;
                    break;
                case Define.PROJECTOR_STATUS_OPEN:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjCloseEnter;
                    break;
                default:
                    break;
            }
        }

        private void pBox_prj_open_MouseLeave(object sender, EventArgs e)
        {
            if (!IsProjectorValid() )
            {
                return;
            }

            switch (CurrentDevice.State_ProjectorStatus)
            {
                case Define.PROJECTOR_STATUS_CLOSE:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjOpen;
                    break;
                case Define.PROJECTOR_STATUS_OPEN:
                    pBox_prj_open.Image = global::controll.Properties.Resources.btn_prjClose;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 声音调节
        /// <summary>
        /// Volume check: rejects a null device, central power off, and broadcast cabinets. It does
        /// not look at OnLine or at restarting, so these handlers still run for an offline or
        /// restarting device of any other type.
        /// </summary>
        private bool IsVolumnValid()
        {
            if ( ( CurrentDevice == null ) ||
                 ( CurrentDevice.State_SysPower == Define.CENTRAL_POWER_OFF ) ||
                 ( CurrentDevice.DevType == DeviceType.DEV_TYPE_BRD_CABINET ) )

            {
                return false;
            }

            return true;
        }

        private void pBox_audio_MouseClick(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            // A State_Mute of 0 means sound is on, so the click requests mute. Any other value
            // requests unmute.
            if ( CurrentDevice.State_Mute == 0 )
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_AUDIO_MUTE, Define.RQST_AUDIO_MUTE, 0, 0);
                }
            }
            else 
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {            
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_AUDIO_MUTE, Define.RQST_AUDIO_UNMUTE, 0, 0);
                }
            }
        }

        private void pBox_audio_MouseDown(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if ( CurrentDevice.State_Mute == 0 )
            {
                pBox_audio.Image = global::controll.Properties.Resources.imgVolume_click;
            }
            else
            {
                pBox_audio.Image = global::controll.Properties.Resources.imgVolume_unUseClick;
            }
        }

        private void pBox_audio_MouseEnter(object sender, EventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if ( CurrentDevice.State_Mute == 0 )
            {
                pBox_audio.Image = global::controll.Properties.Resources.imgVolume_enter;
            }
            else
            {
                pBox_audio.Image = global::controll.Properties.Resources.imgVolume_unUseEnter;
            }
        }

        private void pBox_audio_MouseLeave(object sender, EventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if ( CurrentDevice.State_Mute == 0 )
            {
                pBox_audio.Image = global::controll.Properties.Resources.imgVolume;
            }
            else
            {
                pBox_audio.Image = global::controll.Properties.Resources.imgVolume_unUse;
            }
        }

        private void pBox_mic_MouseClick(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            // A closed mic requests unmute; any other mic state requests mute.
            if (CurrentDevice.State_MicState == Define.MIC_CLOSE)
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_MIC_MUTE, Define.RQST_MIC_UNMUTE, 0, 0);
                }
            }
            else
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                        Define.CMD_MIC_MUTE, Define.RQST_MIC_MUTE, 0, 0);
                }
            }
        }

        private void pBox_mic_MouseDown(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (CurrentDevice.State_MicState == Define.MIC_OPEN)
            {
                pBox_mic.Image = global::controll.Properties.Resources.imgMic_click;
            }
            else
            {
                pBox_mic.Image = global::controll.Properties.Resources.imgMic_unUseClick;
            }
        }

        private void pBox_mic_MouseEnter(object sender, EventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (CurrentDevice.State_MicState == Define.MIC_OPEN)
            {
                pBox_mic.Image = global::controll.Properties.Resources.imgMic_enter;
            }
            else
            {
                pBox_mic.Image = global::controll.Properties.Resources.imgMic_unUseEnter;
            }
        }

        private void pBox_mic_MouseLeave(object sender, EventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (CurrentDevice.State_MicState == Define.MIC_OPEN)
            {
                pBox_mic.Image = global::controll.Properties.Resources.imgMic;
            }
            else
            {
                pBox_mic.Image = global::controll.Properties.Resources.imgMic_unUse;
            }
        }

        private void pBox_pointAudio_MouseDown(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            // Records the cursor X in screen coordinates (Control.MousePosition, not e.X) together
            // with the knob X. Screen coordinates do not shift when the knob box moves under the
            // cursor, so the drag offset stays correct.
            posX = MousePosition.X;
            positionX = pBox_pointAudio.Location.X;
        }

        private void pBox_pointAudio_MouseMove(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                _posX = MousePosition.X;

                // New knob X is the start knob X plus the cursor movement. Example: knob at 120,
                // pressed at screen X 500, cursor now at 530, gives 120 - 500 + 530 = 150 and
                // volume (150 - 60) / 2 = 45. A result outside 60..186 is ignored, so the knob and
                // label stay at the last in-range value.
                if (((positionX - posX + _posX) < POSX_LEFTLIMIT) ||
                    ((positionX - posX + _posX) > POSX_RIGHTLIMIT))
                {
                    return;
                }

                pBox_pointAudio.Location = new Point(positionX - posX + _posX, positionY);
                int volume = (pBox_pointAudio.Location.X - POSX_LEFTLIMIT) / 2;
                lbl_audioVol.Text = volume.ToString();
            }
        }

        private void pBox_pointAudio_MouseUp(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            // Keeps the final knob X, clamped to the bounds, as the starting point for the next
            // drag.
            positionX = positionX - posX + _posX;	//调节滑块位置
            if (positionX < POSX_LEFTLIMIT)
            {
                positionX = POSX_LEFTLIMIT;
            }
            else if (positionX > POSX_RIGHTLIMIT)
            {
                positionX = POSX_RIGHTLIMIT;
            }	
	
            // The volume sent is parsed from the label, which holds the last in-range value shown
            // during the drag, not positionX. The audio slider sends 0 in the first parameter and
            // the mic slider sends 1; both pass the volume in the second.
            if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
            {
                MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                    Define.CMD_AUDIO_VOLUME_SET, 0, int.Parse(lbl_audioVol.Text.ToString()), 0);		
            }
        }

        private void pBox_pointMic_MouseDown(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (CurrentDevice.State_MicState == Define.MIC_CLOSE)
            {
                return;//麦克处于静音状态时，无法调节滑块
            }

            // Uses the same drag scheme as the audio knob, with the _mic fields and the mic row's
            // Y.
            posX_mic = MousePosition.X;
            positionX_mic = pBox_pointMic.Location.X;
        }

        private void pBox_pointMic_MouseMove(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (CurrentDevice.State_MicState == Define.MIC_CLOSE)
            {
                return;//麦克处于静音状态时，无法调节滑块
            }

            if (e.Button == MouseButtons.Left)
            {

                _posX_mic = MousePosition.X;
                // Same mapping as the audio knob. For example, the rightmost X of 186 gives (186 -
                // 60) / 2 = 63.
                if (((positionX_mic - posX_mic + _posX_mic) < POSX_LEFTLIMIT) ||
                    ((positionX_mic - posX_mic + _posX_mic) > POSX_RIGHTLIMIT))
                {
                    return;
                }
                pBox_pointMic.Location = new Point(positionX_mic - posX_mic + _posX_mic, positionY_mic);
                int volume = (pBox_pointMic.Location.X - POSX_LEFTLIMIT) / 2;
                lbl_micVol.Text = volume.ToString();
            }
        }

        private void pBox_pointMic_MouseUp(object sender, MouseEventArgs e)
        {
            if ( !IsVolumnValid() )
            {
                return;
            }

            if (CurrentDevice.State_MicState == Define.MIC_CLOSE)
            {
                return;//麦克处于静音状态时，无法调节滑块
            }

            // Clamped exactly like the audio knob, so the next mic drag starts from a position
            // within 60..186.
            positionX_mic = positionX_mic - posX_mic + _posX_mic;	//调节滑块位置
            if (positionX_mic < POSX_LEFTLIMIT)
            {
               positionX_mic = POSX_LEFTLIMIT;
            }
            else if (positionX_mic > POSX_RIGHTLIMIT)
            {
                positionX_mic = POSX_RIGHTLIMIT;
            }

            if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
            {
                MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress,
                                                    Define.CMD_AUDIO_VOLUME_SET, 1, int.Parse(lbl_micVol.Text.ToString()), 0);
            }
        }
        #endregion

        #region 节目播放状态
        /// <summary>
        /// Session check: the device is online and is a central broadcast unit, a broadcast decoder
        /// or a broadcast cabinet. Unlike the other checks, the non-broadcast central type is
        /// excluded.
        /// </summary>
        private bool IsSessionCtrlValid()
        {
            if ((CurrentDevice == null) ||
                 (CurrentDevice.OnLine == 0) ||
                 (( CurrentDevice.DevType != DeviceType.DEV_TYPE_CENTRAL_BRD ) &&
                  ( CurrentDevice.DevType != DeviceType.DEV_TYPE_BRD_DECODER ) && 
                  ( CurrentDevice.DevType != DeviceType.DEV_TYPE_BRD_CABINET ) ) )
            {
                return false;
            }

            return true;
        }

        private void pBox_sesStatus_MouseClick(object sender, MouseEventArgs e)
        {
            if ( !IsSessionCtrlValid() )
            {
                return;
            }

            // Normal audio sends CMD_CHANGE_SES with 0 and any other audio type sends it with 1.
            // The session ID is not checked, so a click with no session still posts.
            if (CurrentDevice.State_CurrAudio == Define.AUDIO_TYPE_NORMAL)
            {
                if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                {
                    MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress, Define.CMD_CHANGE_SES, 0, 0, 0);
                }
            }
            else
            {
                    if ((MysqlAccess.MySql.DB_GetUserPriviledge() & (1 << MysqlAccess.Model.PriviledgeType.PRIV_TYPE_BROADCAST_LIVE)) != 0)
                    {
                        MysqlAccess.MySql.DB_PostDevCtrlCmd(CurrentDevice.DeviceID, CurrentDevice.IpAddress, Define.CMD_CHANGE_SES, 1, 0, 0);
                    }

            }
        }

        #endregion

		private void pcButtonDownTimer_Tick(object sender, EventArgs e)
        {
            // Adds the timer's Interval in milliseconds on each tick, so the count approximates
            // how long the button has been held.
            pcButtonDownTimer_TickCnt += pcButtonDownTimer.Interval;
            return;
        }

        private void pBox_sesStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if ( !IsSessionCtrlValid() )
            {
                return;
            }
            // The press and hover images test the audio type before the session ID, the reverse of
            // the redraw methods. With no session but normal audio, they show the normal-session
            // images where a redraw shows noSes.
            if (CurrentDevice.State_CurrAudio == Define.AUDIO_TYPE_NORMAL)
            { 
                pBox_sesStatus.Image = global::controll.Properties.Resources.sesNomarlClick;
            }
            else if ( CurrentDevice.ActualSessionID == 0 )
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.noSes;
            }
			else
			{
                pBox_sesStatus.Image = global::controll.Properties.Resources.sesInhibitClick;
			     }
        }

        private void pBox_sesStatus_MouseEnter(object sender, EventArgs e)
        {
            if ( !IsSessionCtrlValid() )
            {
                return;
            }

            if (CurrentDevice.State_CurrAudio == Define.AUDIO_TYPE_NORMAL)
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.sesNormalEnter;
            }
            else if (CurrentDevice.ActualSessionID == 0)
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.noSes;
            }
            else
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.sesInhibitEnter;
            }
        }

        private void pBox_sesStatus_MouseLeave(object sender, EventArgs e)
        {
            if ( !IsSessionCtrlValid() )
            {
                return;
            }

            if (CurrentDevice.State_CurrAudio == Define.AUDIO_TYPE_NORMAL)
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.sesNomarl;
            }
            else if (CurrentDevice.ActualSessionID == 0)
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.noSes;
            }
            else
            {
                pBox_sesStatus.Image = global::controll.Properties.Resources.sesInhibit;
            }
        }
 
    }
}
