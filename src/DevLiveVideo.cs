/*
 * Previews live camera video in a WinForms user control through one of two native SDKs, chosen by
 * the config's Type: 0 uses HCNetSDK.dll and 1 uses NVSSDK.dll. SetCamera stores a config and,
 * when autoPlay is set, calls Play, which runs Init, Login and RealPlay in that order; Stop
 * releases the session and the SDK, while Pause ends only the stream. These steps share state
 * through CameraCfg.CamUser and CamRealHandle, m_cltInfo.m_iServerID and uiConID, where -1 or
 * 0xFFFFFFFF mean nothing is open. NVSSDK reports back in two ways: window messages handled by
 * DefWndProc and OnMessagePro, and delegate callbacks that set TianDyConFlag, which RealPlay
 * polls. A toolbar with play/stop and JPEG snapshot buttons shows on mouse move and is hidden by a
 * 500 ms timer, and the snapshot folder is kept in a LogInList.ini file.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;


namespace controll
{
    /// <summary>
    /// 视频预览控件,使用海康威视及天地伟业SDK开发
    /// </summary>
    public class DevLiveVideo : UserControl
    {
        #region 常量定义
        //消息类型，在notify回调中判断
        public const int WM_USER = 0x0400;
        /// <summary>
        /// 0x0400 + 1001 = 2025. Init registers this id with NetClient_SetMSGHandle, and DefWndProc
        /// matches it to route SDK messages to OnMessagePro.
        /// </summary>
        public const int WM_MAIN_MESSAGE = WM_USER + 1001;
        /// <summary>
        /// Passed to NetClient_SetMSGHandle as the parameter-change and alarm message ids.
        /// </summary>
        public const int MSG_PARACHG = 91934;		//参数改变
        public const int MSG_ALARM = 91935;		//报警消息

        //下面定义的是消息主类型
        public const int WCM_ERR_ORDER = 2;		//顺序错误
        public const int WCM_ERR_DATANET = 3;		//数据连接错误
        /// <summary>
        /// OnMessagePro compares these with the low 16 bits of wParam, and only WCM_LOGON_NOTIFY
        /// and WCM_VIDEO_HEAD trigger work. MyMAIN_NOTIFY_V4 compares the whole wParam with
        /// WCM_LOGON_NOTIFY.
        /// </summary>
        public const int WCM_LOGON_NOTIFY = 7;		//登录回调
        public const int WCM_VIDEO_HEAD = 8;		//开始解码
        public const int WCM_VIDEO_DISCONNECT = 9;	//连接取消
        public const int WCM_RECORD_ERR = 13;		//写文件错误

        /// <summary>
        /// Repeats the outer message constants and adds logon states and query/download codes.
        /// MyMAIN_NOTIFY_V4 reads its LOGON_SUCCESS and LOGON_TIMEOUT.
        /// </summary>
        public class SDKConstMsg
        {
            //报警消息
            public const int WM_USER = 0x0400;
            public const int WM_MAIN_MESSAGE = (WM_USER + 1001);
            public const int MSG_PARACHG = 91934;	//参数改变
            public const int MSG_ALARM = 91935;		//报警消息

            //下面定义的是消息主类型
            public const int WCM_ERR_ORDER = 2;		//顺序错误
            public const int WCM_ERR_DATANET = 3;		//数据连接错误
            public const int WCM_LOGON_NOTIFY = 7;		//登录回调
            public const int WCM_VIDEO_HEAD = 8;		//开始解码
            public const int WCM_VIDEO_DISCONNECT = 9;	//连接取消
            public const int WCM_RECORD_ERR = 13;		//写文件错误

            //登录状态
            public const int LOGON_SUCCESS = 0;		//登录成功
            /// <summary>
            /// Logon states arrive as lParam in MyMAIN_NOTIFY_V4. Only success (0) and timeout (5)
            /// change anything there.
            /// </summary>
            public const int LOGON_ING = 1;		//登录中
            public const int LOGON_RETRY = 2;		//重试中
            public const int LOGON_DSMING = 3;		//等待DSM响应中
            public const int LOGON_FAILED = 4;		//登录失败
            public const int LOGON_TIMEOUT = 5;		//登录超时 
            public const int NOT_LOGON = 6;		//未登录
            public const int LOGON_DSMFAILED = 7;		//与DSM登录失败
            public const int LOGON_DSMTIMEOUT = 8;		//与DSM登录超时


            public const int PLAYER_PLAYING = 2;

            public const int USER_ERROR = 268435456;

            public const int WCM_QUERYFILE_FINISHED = 18;// 查询文件完毕
            public const int WCM_DWONLOAD_FINISHED = 19;// 下载文件或文件段(按设定时间)完毕
            public const int WCM_DWONLOAD_FAULT = 20;// 下载文件或文件段(按设定时间)错误
        }

        /// <summary>
        /// 报警信息定义。
        /// </summary>
        public class AlarmConstMsgType
        {
            /// <summary>
            /// 移动报警
            /// </summary>
            public const int ALARM_VDO_MOTION = 0;

            /// <summary>
            /// 硬盘录像
            /// </summary>
            public const int ALARM_VDO_REC = 1;

            /// <summary>
            /// 视频丢失
            /// </summary>
            public const int ALARM_VDO_LOST = 2;

            /// <summary>
            /// 输入
            /// </summary>
            public const int ALARM_VDO_INPORT = 3;

            /// <summary>
            /// 输出
            /// </summary>
            public const int ALARM_VDO_OUTPORT = 4;

            /// <summary>
            /// 视频遮挡
            /// </summary>
            public const int ALARM_VDO_COVER = 5;

            /// <summary>
            /// 智能分析信息
            /// </summary>
            public const int ALARM_VCA_INFO = 6;

            /// <summary>
            /// 音频丢失报警
            /// </summary>
            public const int ALARM_AUDIO_LOST = 7;

            /// <summary>
            /// 异常
            /// </summary>
            public const int ALARM_EXCEPTION = 8;
        }
        #endregion

        #region 回调函数声明
        /// <summary>
        /// 报警消息回调函数
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALARM_NOTIFY_V4(int _ulLogonID, int _iChan, int _iAlarmState, int _iAlarmType, int _iUser);
        /// <summary>
        /// Cdecl signature that MyMAIN_NOTIFY_V4 matches; the native side passes the logon id, a
        /// message word and a status word.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void MAIN_NOTIFY_V4(uint _ulLogonID, IntPtr _iWparam, IntPtr _iLParam, int _iUser);
        /// <summary>
        /// 参数改变回调函数
        /// </summary>
        public delegate void PARACHANGE_NOTIFY_V4(int _ulLogonID, int _iChan, int _iParaType, ref STR_Para _strPara, int _iUser);
        /// <summary>
        /// 串口回调函数声明
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void COMRECV_NOTIFY_V4(int _ulLogonID, IntPtr _cData, int _iLen, int _iComNo, int _iUser);
        /// <summary>
        /// 代理通知回调函数
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PROXY_NOTIFY(int _ulLogonID, int _iCmdKey, IntPtr _cData, int _iLen, int _iUser);
        /// <summary>
        /// 接收数据到达回调函数
        /// </summary>
        public delegate void RECVDATA_NOTIFY(uint _ulID, string _strData, int _iLen);
        #endregion

        #region 预览参数定义
        #region 海康威视回调参数定义
        /// <summary>
        /// 解码回调 视频为YUV数据(YV12)，音频为PCM数据
        /// </summary>
        public delegate void fRealDataCallBack_V30(
            Int32 lRealHandle,
            uint dwDataType,
            IntPtr pBuffer, uint dwBufSize,
            IntPtr pUser);
        #endregion

        /// <summary>
        /// 底层消息回调
        /// </summary>
        MAIN_NOTIFY_V4 MainNotify_V40;
        /// <summary>
        /// Both delegates are held in fields rather than locals, so they stay referenced by this
        /// control for as long as NVSSDK may call them after NetClient_SetNotifyFunction_V4.
        /// </summary>
        ALARM_NOTIFY_V4 AlarmNotify_V40;
        /// <summary>
        /// Set true by MyMAIN_NOTIFY_V4 on LOGON_SUCCESS and reset false by Login. RealPlay waits
        /// up to 10 × 200 ms = 2 s for it, then goes on whether or not it was set.
        /// </summary>
        bool TianDyConFlag = false;
        /// <summary>
        /// 视频预览的相关配置
        /// </summary>
        DevCameraConfig CameraCfg;
        private bool _autoPlay = false;                       //自动开始预览
        private bool _showDevName = false;                    //视频上显示通道名称
        /// <summary>
        /// Set from NET_DVR_GetLastError when RealPlay fails, and reset to 0 after a successful
        /// HCNetSDK login.
        /// </summary>
        private uint _errorCode = 0;                           //公共错误码
        #endregion

        #region 海康威视视频参数
        /// <summary>
        /// 存储当前预览相关设置
        /// </summary>
        NET_DVR_CLIENTINFO clientinfo;
        /// <summary>
        /// 显示设备名称
        /// </summary>
        DRAWFUN drawFun = null;
        #endregion

        #region 天地伟业信道参数定义
        /// <summary>
        /// 存储当前预览相关设置
        /// </summary>
        private IntPtr LpDev = new IntPtr(0);
        /// <summary>
        /// 0xFFFFFFFF marks "no NVSSDK connection" for btnReview_Click and Video_DoubleClick.
        /// NetClient_StartRecv writes the real id into it by ref.
        /// </summary>
        private uint uiConID = 0xFFFFFFFF;
        private CLIENTINFO m_cltInfo;
        #endregion

        #region 新增加若干控件及方法
        #region 变量定义
        /// <summary>
        /// Snapshot folder; empty means the user is asked. PathInFileRead fills it at construction,
        /// or the path dialog in btnShoot_Click does. It is kept ending in a backslash so a file
        /// name can be appended directly.
        /// </summary>
        string dirPath = "";                                //图片保存路径
        /// <summary>
        /// Relative path, so it resolves against the process's current directory, not the
        /// executable's folder.
        /// </summary>
        string LogInListFile = ".\\LogInList.ini";          //LoginList文件的相对路径

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its window handle is the render target handed to both SDKs.
        /// </summary>
        public System.Windows.Forms.PictureBox Video;
        private System.Windows.Forms.Panel toolBar;
        public System.Windows.Forms.Button btnReview;
        private System.Windows.Forms.Button btnShoot;
        private System.Windows.Forms.Timer toolBarTimer;
        #endregion

        #region 相机相关变量属性类及枚举
        /// <summary>
        /// 当前相机配置
        /// </summary>
        public DevCameraConfig camera
        {
            get
            {
                // Init reads the camera type through this getter.
                return CameraCfg;
            }
        }
        #endregion
        #region 设置播放器状态及显示设备名称
        /// <summary>
        /// 启动预览时控制工具条的显示
        /// </summary>
        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("autoPlay")]
        public bool autoPlay
        {
            get
            {
                return _autoPlay;
            }
            set
            {
                _autoPlay = value;
                // Setting true hides the toolbar at once; setting false leaves it as it is.
                // SetCamera starts playback by itself only while this is true.
                if (_autoPlay == true)
                {
                    toolBar.Visible = false;
                }
            }
        }
        /// <summary>
        /// 视频预览显示通道名称
        /// </summary>
        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("showDevName")]
        public bool showDevName
        {
            set
            {
                _showDevName = value;
                if (_showDevName == true)
                {
                    // The drawFun field keeps this delegate referenced after the setter returns,
                    // while HCNetSDK holds a pointer to it.
                    drawFun = new DRAWFUN(cbDrawFun);
                    GC.KeepAlive(drawFun);                          //防止垃圾回收，保证回调成功
                }
                else
                {
                    drawFun = null;
                }

                //实时显示句柄赋值
                if (CameraCfg.CamRealHandle > 0)
                {
                    NET_DVR_RigisterDrawFun(CameraCfg.CamRealHandle, drawFun, 0);
                }
            }
        }

        #endregion
        #endregion

        #region 视频播放方法
        //添加构造函数
        /// <summary>
        /// 用户控件的构造函数
        /// </summary>
        public DevLiveVideo()
        {
            LpDev = (IntPtr)0;
            uiConID = 0xFFFFFFFF;            
            dirPath = "";
            LogInListFile = ".\\LogInList.ini";

            // Must come before the two Text assignments below, because it creates btnReview and
            // btnShoot.
            InitializeComponent();
            //从资源文件加载按钮文字
            this.btnReview.Text = controll.Properties.Resources.Common_Review;
            this.btnShoot.Text = controll.Properties.Resources.LiveVideo_Shoot;

            // A default config so that CamRealHandle, CamUser and Type can be read before the
            // first SetCamera.
            CameraCfg = new DevCameraConfig();            
            drawFun = null;

            // Loads any saved snapshot folder into dirPath. Snapshots stay disabled until RealPlay
            // enables the button.
            PathInFileRead();
            btnShoot.Enabled = false;
        }

        #region 设备SDK初始化及登录相关操作
        /// <summary>
        /// 视频相关的初始
        /// </summary>
        /// <returns></returns>
        private void Init()
        {
            try
            {
                // Type 0 initializes HCNetSDK with a 5000 ms connect wait and 1 try. Type 1 sets
                // the server port from the config and client port 6000, routes SDK messages to
                // this control's window handle, starts the NVSSDK and NSLook libraries, then
                // registers only the main and alarm callbacks. Other types do nothing.
                switch (camera.Type)
                {
                    #region 海康威视SDK
                    case 0:
                        NET_DVR_Init();
                        NET_DVR_SetConnectTime(5000, 1);
                        break;
                    #endregion
                    #region 天地伟业SDK
                    case 1:
                        NetClient_SetPort(CameraCfg.Port, 6000);
                        // Reading this.Handle creates the control's window if needed, so
                        // WM_MAIN_MESSAGE posts reach DefWndProc.
                        NetClient_SetMSGHandle(WM_MAIN_MESSAGE, this.Handle, (uint)MSG_PARACHG, (uint)MSG_ALARM);
                        NetClient_Startup();
                        NSLook_Startup();
                        MainNotify_V40 = new MAIN_NOTIFY_V4(this.MyMAIN_NOTIFY_V4);
                        AlarmNotify_V40 = new ALARM_NOTIFY_V4(this.MyAlarm_NOTIFY_V4);
                        NetClient_SetNotifyFunction_V4(MainNotify_V40, AlarmNotify_V40, null, null, null);
                        break;
                    #endregion
                    default:

                        break;
                }               
            }
            catch (Exception ex)
            {
                // Failures such as a DLL that cannot be loaded are shown here. Init then returns
                // normally, and Play still goes on to Login.
                MessageBox.Show("IO exception occured! Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        private bool Login()
        {
            #region 视频服务器登录
            try
            {
                switch (CameraCfg.Type)
                {
                    #region 海康威视登录
                    case 0:
                        LpDev = new IntPtr(0);
                        // A zero pointer is passed for the device-info buffer. A negative return
                        // means the login failed, and CamUser is what Stop later logs out.
                        CameraCfg.CamUser = NET_DVR_Login_V30(CameraCfg.Ipaddress, CameraCfg.Port, CameraCfg.User, CameraCfg.Passwd, LpDev);

                        if (CameraCfg.CamUser < 0)
                        {
                            return false;
                        }
                        _errorCode = 0;
                        return true;
                    #endregion
                    #region 天地伟业登录
                    case 1:
                        // A negative server id means the logon request failed. On success
                        // TianDyConFlag is cleared, so RealPlay waits for a fresh LOGON_SUCCESS
                        // from MyMAIN_NOTIFY_V4.
                        m_cltInfo.m_iServerID = NetClient_Logon("", CameraCfg.Ipaddress, CameraCfg.User, CameraCfg.Passwd, "", CameraCfg.Port);
                        if (m_cltInfo.m_iServerID < 0)
                        {
                            MessageBox.Show("Login failed!");
                            System.Threading.Thread.Sleep(10);
                            return false;
                        }
                        TianDyConFlag = false;
                        return true;
                    #endregion
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("IO exception occured! Error:" + ex.ToString());
            }
            #endregion
            // Reached for an unknown Type or after an exception, and counts as a failed login.
            return false;
        }
        #endregion
        #region 预览
        /// <summary>
        /// 根据句柄开启视频预览
        /// </summary>
        /// <returns></returns>
        private bool RealPlay()
        {
            try
            {
                switch (CameraCfg.Type)
                {
                    #region 相机为海康威视类型
                    case 0:
                        clientinfo = new NET_DVR_CLIENTINFO();
                        clientinfo.hPlayWnd = Video.Handle;     //预览窗口
                        // A null or empty channel string selects channel 1. Otherwise the text is
                        // parsed as a decimal number, so "2" gives channel 2.
                        if (CameraCfg.Channel == null || CameraCfg.Channel.Length == 0)
                        {
                            clientinfo.lChannel = 1;
                        }
                        else
                        {
                            clientinfo.lChannel = Int32.Parse(CameraCfg.Channel);   //预览通道
                        }
                        clientinfo.lLinkMode = 0;                                   //最高位(31)为0表示主码流，为1表示子码流，0～30位表示链路模式
                        clientinfo.sMultiCastIP = "234.5.6.7";                      //多播组地址
                        // Blocking real play with no data callback, drawn straight into Video. A
                        // return of -1 means failure, and the SDK error code is kept.
                        CameraCfg.CamRealHandle = NET_DVR_RealPlay_V30(CameraCfg.CamUser, ref clientinfo, null, (IntPtr)0, true);
                        if (CameraCfg.CamRealHandle == -1)
                        {
                            _errorCode = NET_DVR_GetLastError();
                            return false;
                        }
                        break;
                    #endregion
                    #region 天地伟业视频
                    case 1:
                        int iCount = 0;
                        // Polls the flag set by the logon callback, at most 10 times with 200 ms
                        // sleeps on the calling thread.
                        while (!TianDyConFlag && iCount < 10)
                        {
                            System.Threading.Thread.Sleep(200);                            
                            iCount++;
                        }
                        
                        m_cltInfo.m_iChannelNo = 0;
                        m_cltInfo.m_iNetMode = 2;   //TCP
                        m_cltInfo.m_iStreamNO = 1;  //主码流
                        m_cltInfo.m_cNetFile = new char[255];
                        m_cltInfo.m_cRemoteIP = new char[16];
                        Array.Copy(CameraCfg.Ipaddress.ToCharArray(), m_cltInfo.m_cRemoteIP, CameraCfg.Ipaddress.Length);

                        //开始接收码流
                        int iRe = NetClient_StartRecv(ref uiConID, ref m_cltInfo, null);
                        // A negative result means no stream was opened. On success uiConID holds
                        // the connection id that StartPlay, StopPlay and the message handler use.
                        if (iRe < 0)
                        {
                            return false;
                        }
                        System.Threading.Thread.Sleep(1000);
                        //开启码流回显
                        NetClient_StartPlay(uiConID, Video.Handle, new RECT(), 0);
                        break;
                    #endregion
                    default:break;
                }
            }
            catch (Exception)
            { }
            #region 打开预览后开启视频抓拍功能
            // The snapshot button is turned on here; Stop and Pause turn it off again.
            btnShoot.Enabled = true;
            #endregion

            return true;
        }
        /// <summary>
        /// 根据配置中的信息启动预览
        /// </summary>
        /// <param name="stopCam">切换到另一个摄像头时是否停止当前视频</param>
        public void SetCamera(DeviceStatus device, bool stopCam = true)
        {
            // Builds a config from the device id and defers to the config overload.
            var config = new DevCameraConfig(device.DeviceID);
            SetCamera(config, stopCam);
        }

        /// <summary>
        /// 根据配置中的信息启动预览
        /// </summary>
        /// <param name="stopCam">切换到另一个摄像头时是否停止当前视频</param>
        public void SetCamera(DevCameraConfig config, bool stopCam = true)
        {
            try
            {
                // An invalid config stops whatever is open and hides the control, and CameraCfg
                // keeps its previous value.
                if (!config.IsValid())
                {
                    this.Stop();
                    this.Visible = false;
                    return;
                }

                this.Visible = true;

                // Stop and Pause switch on CameraCfg.Type. They must run here, before CameraCfg is
                // replaced below, so they release the old camera's SDK session.
                if (m_cltInfo.m_iServerID >= 0 || CameraCfg.CamRealHandle >= 0)
                {
                    if (stopCam)
                    {
                        this.Stop();
                    }
                    else
                    {
                        this.Pause();
                    }
                }
            }
            catch
            { }
            // Replaced even if an exception was swallowed above.
            CameraCfg = config;            
            btnReview.Text = controll.Properties.Resources.Common_Review;
            if (_autoPlay == true)
            {
                this.Play();
            }
            // With nothing open for either SDK, the toolbar is shown so the user can press play.
            if (CameraCfg.CamRealHandle < 0 && m_cltInfo.m_iServerID < 0)
            {
                toolBar.Visible = true;
            }
        }
        /// <summary>
        /// 功能完全停止的版本
        /// </summary>
        public void Stop()
        {
            #region 视频服务中断
            try
            {
                // Type 0 stops the stream, logs out, and calls NET_DVR_Cleanup for the whole SDK.
                // Handles reset to -1, so the next Play runs Init and Login again. Type 1 stops
                // rendering, logs off, cleans up, and resets the server id and uiConID to their
                // "none" values.
                switch (this.CameraCfg.Type)
                {
                    case 0: //海康
                        if (CameraCfg.CamRealHandle >= 0)
                        {
                            NET_DVR_StopRealPlay(CameraCfg.CamRealHandle);
                            CameraCfg.CamRealHandle = -1;
                        }
                        if (CameraCfg.CamUser >= 0)
                        {
                            NET_DVR_Logout_V30(CameraCfg.CamUser);
                        }
                        CameraCfg.CamUser = -1;
                        NET_DVR_Cleanup();

                        CameraCfg.CamRealHandle = -1;
                        CameraCfg.CamUser = -1;
                        break;
                    case 1: //天地伟业
                        if (uiConID >= 0)
                        {
                            NetClient_StopPlay(uiConID);
                        }
                        if (m_cltInfo.m_iServerID >= 0)
                        {
                            NetClient_Logoff(m_cltInfo.m_iServerID);    //暂时无结果返回
                        }
                        NetClient_Cleanup();
                        m_cltInfo.m_iServerID = -1;
                        uiConID = 0xFFFFFFFF;
                        break;
                    default:
                        break;
                }
                
            }
            catch (Exception)
            {
                
            }
            #endregion
            #region 按键显示
            // Runs for every type, so the snapshot button and play text reset even when the switch
            // matched nothing.
            btnShoot.Enabled = false;
            btnReview.Text = controll.Properties.Resources.Common_Review;
            #endregion
            LpDev = (IntPtr)0;
        }
        /// <summary>
        /// 暂停播放并保持视频登录状态
        /// </summary>
        public void Pause()
        {
            try
            {
                switch (this.CameraCfg.Type)
                {
                    case 0: //海康
                        // The stream handle is cleared only when StopRealPlay reports success. The
                        // login in CamUser is kept.
                        if (NET_DVR_StopRealPlay(CameraCfg.CamRealHandle))
                        {
                            CameraCfg.CamRealHandle = -1;
                        }
                        btnShoot.Enabled = false;
                        btnReview.Text = controll.Properties.Resources.Common_Review;
                        break;
                    case 1: //天地伟业
                        // Only rendering stops; uiConID and the logon stay open.
                        NetClient_StopPlay(uiConID);
                        break;
                    default:
                        break;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 开始播放
        /// </summary>
        public void Play()
        {
            try
            {
                // Init and Login run when the HCNetSDK user id is negative or the NVSSDK server id
                // equals -1. Otherwise only RealPlay runs on the existing session.
                if (CameraCfg.CamUser < 0 || m_cltInfo.m_iServerID == -1)       //两个都为异常的情况下
                {
                    // A Type of 0xFFFFFFFF returns without starting anything.
                    if (CameraCfg == null || CameraCfg.Type == 0xFFFFFFFF)
                    {
                        return;
                    }

                    Init();

                    // On login failure, Stop releases what Init set up.
                    if (!Login())
                    {
                        MessageBox.Show(Properties.Resources.Error_Login);
                        Stop();
                        return;
                    }
                }
                // If the stream could not start, Stop tears down the login as well.
                if (!this.RealPlay())
                {
                    this.Stop();
                    return;
                }
            }
            catch
            {
                //不必处理                
            }
            // Play then shows the stop text and starts the timer that hides the toolbar 500 ms
            // later.
            Video.Visible = true;

            btnReview.Text = controll.Properties.Resources.Task_State_Stop;
            toolBarTimer.Enabled = true;
        }
        #endregion
        #endregion

        #region 新增方法
        #region 视频相关工具栏
        /// <summary>
        /// 双击预览
        /// </summary>
        private void Video_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only proceeds when a stream is open for the current type. Any other type falls
                // through and goes on.
                switch (this.CameraCfg.Type)
                {
                    case 0:
                        if(CameraCfg.CamUser < 0 || CameraCfg.CamRealHandle < 0)
                        {
                            return;
                        }
                        break;
                    case 1:
                        if(uiConID == 0xFFFFFFFF || m_cltInfo.m_iServerID < 0)
                        {
                            return;
                        }
                        break;
                }
            }
            catch
            {
                return;
            }
            // The preview is paused while FrmLiveDisp shows the same config modally. Play resumes
            // it once the dialog closes.
            this.Pause();
            FrmLiveDisp frm = new FrmLiveDisp(CameraCfg);
            frm.ShowDialog();           
            
            this.Play();
            
        }
        /// <summary>
        /// 工具栏显示
        /// </summary>
        private void Video_MouseMove(object sender, MouseEventArgs e)
        {
            // Stopping the timer keeps the toolbar up while the pointer moves over the video.
            toolBarTimer.Enabled = false;
            toolBar.Visible = true;
        }
        /// <summary>
        /// 视频显示窗口的移出消息，配合timer实现工具条在一定时间内的自动消失
        /// </summary>
        private void Video_MouseLeave(object sender, EventArgs e)
        {
            // The hide timer restarts only while an HCNetSDK stream handle is open.
            if (CameraCfg.CamRealHandle >= 0)
            {
                toolBarTimer.Enabled = true;//容易发生线程冲突
            }
        }
        #endregion       
        #region 视频消息处理
        /// <summary>
        /// 视频消息处理
        /// </summary>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        private void OnMessagePro(IntPtr wParam, IntPtr lParam)
        {
            // The low 16 bits give the message type and the high 16 bits a status. For example,
            // wParam 0x00000007 is type 7 (WCM_LOGON_NOTIFY) with status 0 and runs RealPlay.
            // 0x00040007 is type 7 with status 4 and does nothing.
            int MsgType = wParam.ToInt32() & 0xffff;

            // All messages are ignored while CameraCfg.CamUser is negative.
            if(CameraCfg.CamUser < 0)
            {
                return;
            }

            switch (MsgType)
            {
                case WCM_LOGON_NOTIFY:
                    if(wParam.ToInt32() >> 16 == 0)
                    {
                        bool fail = !RealPlay();
                        if (fail)
                        {
                            // If the stream cannot start after the logon notice, everything is
                            // released.
                            Stop();
                        }
                    }
                    break;
                case WCM_VIDEO_HEAD:
                    // When the video header arrives, capture starts and the stream renders into
                    // Video.
                    NetClient_StartCaptureData(uiConID);
                    NetClient_StartPlay(uiConID, Video.Handle, new RECT(), 0);
                    
                    Video.Visible = true;
                    break;
                case WCM_RECORD_ERR:
                default:
                    break;
            }
        }

        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Only WM_MAIN_MESSAGE is inspected; every message, that one included, still reaches
            // the base handler.
            if (m.Msg == WM_MAIN_MESSAGE)
            {
                this.OnMessagePro(m.WParam, m.LParam);
            }
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// 开启、关闭播放视频
        /// </summary>
        private void btnReview_Click(object sender, EventArgs e)
        {
            // Toggles: an open stream for either SDK is stopped; otherwise Play starts one.
            if(CameraCfg.CamRealHandle >= 0 || uiConID != 0xFFFFFFFF)
            {
                this.Stop();
                btnReview.Text = controll.Properties.Resources.Common_Review;
            }
            else
            {
                this.Play();
            }
        }
        /// <summary>
        /// 抓拍图像
        /// </summary>
        private void btnShoot_Click(object sender, EventArgs e)
        {
            // Snapshots use HCNetSDK calls only, so they need both an open login and an open
            // stream.
            if (CameraCfg.CamRealHandle < 0 || CameraCfg.CamUser < 0)
            {
                return;
            }
            #region 图片保存路径
            //图片保存路径
            bool needPath = dirPath.Length == 0;
            // A saved folder that no longer exists is recreated. If that throws, the user is asked
            // for a folder.
            if (!needPath && !Directory.Exists(dirPath))
            {
                try
                {
                    Directory.CreateDirectory(dirPath);
                }
                catch
                {
                    needPath = true;
                }
            }
            // The dialog's folder gets a trailing backslash and is written to the ini file only
            // when setDefaultDir is set. Cancelling aborts the snapshot.
            if (needPath)
            {
                //保存地址
                FrmSetPictureSavePath frm = new FrmSetPictureSavePath();
                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    dirPath = frm.dirPath + "\\";
                    if(frm.setDefaultDir)
                    {
                        this.PathInFileWrite(dirPath);
                    }                    
                }
                else
                {
                    return;
                }
            }
            #endregion
            //保存图片路径
            string sFileName = dirPath + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".jpg";

            // The file name is the folder plus the local time as yyyyMMdd-HHmmss and .jpg. The
            // capture uses the channel that RealPlay stored in clientinfo.
            NET_DVR_JPEGPARA oJpeg = new NET_DVR_JPEGPARA { wPicQuality = 0, wPicSize = 0xFF };
            // On failure the SDK's last error code is shown.
            if (!NET_DVR_CaptureJPEGPicture(CameraCfg.CamUser, clientinfo.lChannel, ref oJpeg, sFileName))
            {
                var err = NET_DVR_GetLastError();
                MessageBox.Show("NET_DVR_CaptureJPEGPicture failed, error code= " + err);
            }
        }
        /// <summary>
        /// 隐藏工具栏
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Once something is playing, the toolbar is hidden and the timer stops itself.
            // Otherwise it keeps ticking every 500 ms and the toolbar stays.
            if (CameraCfg.CamRealHandle >= 0 || m_cltInfo.m_iServerID >= 0)
            {
                toolBar.Visible = false;                
                toolBarTimer.Enabled = false;
            }
        }

        #region 设备SDK相关回调
        /// <summary>
        /// 采用海康威视SDK回调函数，视频中显示自定义信息
        /// </summary>
        public void cbDrawFun(Int32 lRealHandle, IntPtr hDC, uint dwUser)
        {
            Font font;
            // Font size follows the control height: below 400 gives 12, below 800 gives 16, and
            // above that 20. The designer height of 431 gives 16.
            if (this.Height < 400)
            {
                font = new Font("黑体", 12, FontStyle.Regular);
            }
            else if (this.Height < 800)
            {
                font = new Font("黑体", 16, FontStyle.Regular);
            }
            else
            {
                font = new Font("黑体", 20, FontStyle.Regular);
            }

            // Draws the device name in red at (4, 4) on the device context HCNetSDK supplies. Each
            // GDI object made for this call is disposed before it returns.
            System.Drawing.Graphics startImage = System.Drawing.Graphics.FromHdc(hDC);
            System.Drawing.Brush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            startImage.DrawString(CameraCfg.DevName, font, myBrush, new System.Drawing.PointF(4, 4));
            myBrush.Dispose();
            startImage.Dispose();
            font.Dispose();
        }
        /// <summary>
        /// 天地伟业移动侦测报警消息回调函数
        /// </summary>
        private void MyAlarm_NOTIFY_V4(int _ulLogonID, int _iChan, int _iAlarmState, int _iAlarmType, int _iUser)
        {
            // Builds text such as "AlarmMsg-<local time>- MOTION- ON" for type 0 and state 1.
            // Types 7 and 8 have no case, so they append "-7" and "-8".
            StringBuilder strAMsg = new StringBuilder("AlarmMsg-", 128);
            strAMsg.Append(DateTime.Now.ToLocalTime().ToString());
            switch (_iAlarmType)
            {
                case AlarmConstMsgType.ALARM_VDO_MOTION:
                    strAMsg.Append("- MOTION");
                    break;
                case AlarmConstMsgType.ALARM_VDO_REC:
                    strAMsg.Append("- REC");
                    break;
                case AlarmConstMsgType.ALARM_VDO_LOST:
                    strAMsg.Append("- LOST");
                    break;
                case AlarmConstMsgType.ALARM_VDO_INPORT:
                    strAMsg.Append("- INPORT");
                    break;
                case AlarmConstMsgType.ALARM_VDO_OUTPORT:
                    strAMsg.Append("- OUTPORT");
                    break;
                case AlarmConstMsgType.ALARM_VDO_COVER:
                    strAMsg.Append("- COVER");
                    break;
                case AlarmConstMsgType.ALARM_VCA_INFO:
                    strAMsg.Append("- VCA");
                    break;
                default:
                    strAMsg.Append("-" + _iAlarmType.ToString());
                    break;
            }

            // State 0 is OFF and 1 is ON. Any other value is appended as a number.
            switch (_iAlarmState)
            {
                case 0:
                    strAMsg.Append("- OFF");
                    break;
                case 1:
                    strAMsg.Append("- ON");
                    break;
                default:
                    strAMsg.Append("-" + _iAlarmState.ToString());
                    break;
            }
        }
        /// <summary>
        /// 天地伟业登录回调函数
        /// </summary>
        private void MyMAIN_NOTIFY_V4(uint _ulLogonID, IntPtr _iWparam, IntPtr _iLParam, int _iUser)
        {
            //精简
            int iWpara = _iWparam.ToInt32();
            // Unlike OnMessagePro, the whole wParam is compared, so only a bare logon notice is
            // handled.
            if (iWpara != WCM_LOGON_NOTIFY)
            {
                return;
            }
            // The logon id is stored whatever the status, before the status is checked.
            m_cltInfo.m_iServerID = (int)_ulLogonID;
            switch (_iLParam.ToInt32())
            {
                // Success lets RealPlay's wait loop end early. Timeout clears the flag and reports
                // the failure.
                case SDKConstMsg.LOGON_SUCCESS:
                    TianDyConFlag = true;
                    break;
                case SDKConstMsg.LOGON_TIMEOUT:
                    TianDyConFlag = false;
                    MessageBox.Show(@"login failed！notify_v4");
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 路径写入ini
        /// <summary>
        /// 加入路径的信息写入ini
        /// </summary>
        /// <param name="path">路径名</param>
        private void PathInFileWrite(string path)
        {
            try
            {
                // Each call appends a new "CAMERA = <path>" line and leaves earlier lines in the
                // file.
                FileStream sw = new FileStream(this.LogInListFile, FileMode.Append);        //定义流对象
                StreamWriter strW = new StreamWriter(sw);

                strW.WriteLine("CAMERA = " + path);   //使用流对象写入               
                strW.Close();
                sw.Close();                 //关闭流
            }
            catch (IOException e)
            {
                // IOExceptions are rethrown as a plain Exception carrying the original text.
                throw new Exception("IO exception occured! Error:" + e.ToString());
            }
        }
        /// <summary>
        /// 从LogInList.ini中读取路径
        /// </summary>
        /// <returns></returns>
        private void PathInFileRead()
        {
            string strLine = "";            //存储每一行的内容

            try
            {
                // OpenOrCreate makes an empty file when none exists, so the first run returns at
                // the null check with dirPath still empty.
                FileStream sw = new FileStream(this.LogInListFile, FileMode.OpenOrCreate);  //定义流对象
                StreamReader strW = new StreamReader(sw);  //使用流来读取

                //从ini中读取内容并且进行查看
                strLine = strW.ReadLine();              //读取第一行内容 
                if (strLine == null)
                {
                    strW.Close();
                    sw.Close();
                    return;
                }

                while (strLine != null)                 //如果strLine不为空则进行操作 
                {
                    try
                    {
                        if (strLine.Contains("CAMERA ="))
                        {
                            // Takes the text after "= ". For "CAMERA = D:\pics\", '=' is at index
                            // 7, so Substring(9) gives "D:\pics\".
                            dirPath = strLine.Substring(strLine.IndexOf('=') + 2);      //得到路径名
                            // A backslash is added only when the last backslash is second to last.
                            // For example, C:\a (index 2, length 4) becomes C:\a\, while a value
                            // that already ends in a backslash is left alone.
                            if (dirPath.LastIndexOf("\\") == dirPath.Length - 2)
                            {
                                dirPath += "\\";
                            }

                            if (!Directory.Exists(dirPath))
                            {
                                try
                                {
                                    Directory.CreateDirectory(dirPath);
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.ToString());
                                }
                            }

                            // Reading stops at the first CAMERA line found.
                            break;
                        }
                    }
                    catch
                    {
                        // A line of just "CAMERA =" makes Substring(9) run past its 8 characters
                        // and throw, landing here; dirPath then keeps its previous value.
                        strW.Close();
                        sw.Close();
                        return;                             //空路径，从ini中读取的数据影响dirPath的设置    
                    }


                    strLine = strW.ReadLine();              //没有查询到，则继续下一行查询
                }
                strW.Close();
                sw.Close();                 //关闭流
            }
            catch (IOException)
            {

            }
        }
        #endregion
        #endregion        
        #endregion
        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // Disposes the container, which holds toolBarTimer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Video fills the control, the toolbar sits at the bottom, and the timer
        /// ticks every 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Video = new System.Windows.Forms.PictureBox();
            this.toolBar = new System.Windows.Forms.Panel();
            this.btnShoot = new System.Windows.Forms.Button();
            this.btnReview = new System.Windows.Forms.Button();
            this.toolBarTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Video)).BeginInit();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Video
            // 
            this.Video.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Video.BackColor = System.Drawing.Color.Transparent;
            this.Video.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Video.Location = new System.Drawing.Point(0, 0);
            this.Video.Name = "Video";
            this.Video.Size = new System.Drawing.Size(573, 431);
            this.Video.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Video.TabIndex = 3;
            this.Video.TabStop = false;
            this.Video.DoubleClick += new System.EventHandler(this.Video_DoubleClick);
            this.Video.MouseLeave += new System.EventHandler(this.Video_MouseLeave);
            this.Video.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Video_MouseMove);
            // 
            // toolBar
            // 
            this.toolBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.toolBar.Controls.Add(this.btnShoot);
            this.toolBar.Controls.Add(this.btnReview);
            this.toolBar.Location = new System.Drawing.Point(218, 396);
            this.toolBar.MaximumSize = new System.Drawing.Size(320, 28);
            this.toolBar.MinimumSize = new System.Drawing.Size(0, 28);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(136, 28);
            this.toolBar.TabIndex = 4;
            // 
            // btnShoot
            // 
            this.btnShoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnShoot.Enabled = false;
            this.btnShoot.Location = new System.Drawing.Point(2, 2);
            this.btnShoot.Name = "btnShoot";
            this.btnShoot.Size = new System.Drawing.Size(60, 24);
            this.btnShoot.TabIndex = 4;
            this.btnShoot.Text = "Shoot";
            this.btnShoot.UseVisualStyleBackColor = true;
            this.btnShoot.Click += new System.EventHandler(this.btnShoot_Click);
            // 
            // btnReview
            // 
            this.btnReview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnReview.Location = new System.Drawing.Point(74, 2);
            this.btnReview.Name = "btnReview";
            this.btnReview.Size = new System.Drawing.Size(60, 24);
            this.btnReview.TabIndex = 1;
            this.btnReview.Text = "预览";
            this.btnReview.UseVisualStyleBackColor = true;
            this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
            // 
            // toolBarTimer
            // 
            this.toolBarTimer.Interval = 500;
            this.toolBarTimer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // DevLiveVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.Video);
            this.Name = "DevLiveVideo";
            this.Size = new System.Drawing.Size(573, 431);
            ((System.ComponentModel.ISupportInitialize)(this.Video)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region SDK 声明

        /// <summary>
        /// HCNetSDK imports, loaded from an HCNetSDK subfolder of the DLL search path.
        /// </summary>
        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_Init();

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_SetConnectTime(uint dwWaitTime, uint dwTryTimes);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_Cleanup();

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern Int32 NET_DVR_Login_V30(string sDVRIP, UInt16 wDVRPort, string sUserName, string sPassword, IntPtr lpDeviceInfo);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern Int32 NET_DVR_RealPlay(Int32 lUserID, ref NET_DVR_CLIENTINFO lpClientInfo);

        /// <summary>
        /// RealPlay passes a null data callback and blocking mode true.
        /// </summary>
        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern Int32 NET_DVR_RealPlay_V30(Int32 lUserID, ref NET_DVR_CLIENTINFO lpClientInfo, fRealDataCallBack_V30 fRealDataCallBack_V30, IntPtr pUser, bool bBlocked);


        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_StopRealPlay(Int32 iRealHandle);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_Logout_V30(Int32 lUserID);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern UInt32 NET_DVR_GetLastError(); 

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern UInt32 NET_DVR_JPEGPARA();

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_MakeKeyFrame(Int32 lUserID, Int32 lChannel);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_MakeKeyFrameSub(Int32 lUserID, Int32 lChannel);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_SaveRealData(Int32 lRealHandle, string sFileName);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_StopSaveRealData(Int32 lRealHandle);

        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        public static extern bool NET_DVR_CaptureJPEGPicture(Int32 lUserID, Int32 lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName);

        /// <summary>
        /// DRAWFUN is registered per real-play handle; showDevName passes null to clear it.
        /// </summary>
        [DllImport("HCNetSDK\\HCNetSDK.dll")]
        internal static extern bool NET_DVR_RigisterDrawFun(Int32 lRealHandle, DRAWFUN fDrawFun, UInt32 dwUser);
        #endregion
        #region  天地伟业SDK声明

        /// <summary>
        /// NVSSDK imports; NSLook_Startup comes from NSLook.dll in the same folder.
        /// </summary>
        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_SetPort(int _iServerPort, int _iClientPort);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_SetMSGHandle(uint _uiMessage, IntPtr _hWnd, uint _uiParaMsg, uint _uiAlarmMsg);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_Startup();

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_Cleanup();

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_Logon(string _cProxy, string _cIP, string _cUserName, string _cPassword, string _pcProID, int _iPort);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_Logoff(int _iLogonID);

        /// <summary>
        /// On success the connection id is written into _uiConID by ref.
        /// </summary>
        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_StartRecv(ref uint _uiConID, ref CLIENTINFO _cltInfo, RECVDATA_NOTIFY _cbkDataArrive);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_StartCaptureData(uint _uiConID);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_StopCaptureData(uint _uiConID);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_StartPlay(uint _uiConID, IntPtr _hWnd, RECT _rcShow, uint _iDecflag);

        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_StopPlay(uint _uiConID);

        [DllImport(@"TianDyNetSDK\NSLook.dll")]
        public static extern int  NSLook_Startup();

        /// <summary>
        /// Init passes only the main and alarm callbacks; the parameter, serial and proxy slots get
        /// null.
        /// </summary>
        [DllImport(@"TianDyNetSDK\NVSSDK.dll")]
        public static extern int NetClient_SetNotifyFunction_V4(MAIN_NOTIFY_V4 _MainNotify, ALARM_NOTIFY_V4 _AlarmNotify, PARACHANGE_NOTIFY_V4 _ParaNotify, COMRECV_NOTIFY_V4 _ComNotify, PROXY_NOTIFY _ProxyNotify);
        #endregion
    }
}
