/*
 * Starts the Windows Forms control client and holds the shared vocabulary its other code uses:
 * protocol and state codes on Program, and plain data holders for devices, sessions, media files,
 * users, schedules, broadcast modes and cameras. Main prepares rendering and the English UI
 * culture, then hands control to the login form's message loop, which runs until that form closes.
 * Most types are field bags with no behaviour. The few methods normalise input (schedule times,
 * typed spin-box numbers), copy objects for editing, or check a camera's settings. Program's
 * static int fields can be rewritten at run time, while its const fields are compiled into the
 * code that uses them.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Runtime.InteropServices;
using iptb;

namespace controll
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both rendering settings must be applied before the first window is created, and
            // SetCompatibleTextRenderingDefault throws once any window exists, so these lines stay
            // ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the UI culture is forced to English, which selects English resources; number
            // and date formatting still follow CurrentCulture, which is left as it was.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            try
            {
                Application.Run(new FrmLogin());
            }
            catch (Exception)
            {
                // Exceptions that propagate out of Application.Run are swallowed here without any
                // report, and the application exits. This includes one thrown while the login form
                // is being constructed.
                Application.Exit();
            }
        }

        public static int CONTROLL = 2; 
        public static int SERVER = 1;
        public static string DEFAULT_BROAD_MULTIADDRESS = "231.10.5.84";
        public static int DEFAULT_BROAD_MULTIPORT = 7000;
        public static int PLAYER_STOPED = 0;
        public static int PLAYER_RUNNING = 1;

        public static int PLAYER_TYPE_PLAYER = 1;       //播放客户端
        public static int PLAYER_TYPE_AUTOBRD = 2;      //自动广播服务器
        public static int PLAYER_TYPE_CONTROLLER = 3;   //控制客户端
        public static int PLAYER_TYPE_ADMIN = 4;        //系统管理服务器

        /// <summary>
        /// The &lt;&lt; operator binds tighter than |, so this is (1 &lt;&lt; 1) | (1 &lt;&lt; 0) =
        /// 2 | 1 = 3, a mask with the two lowest bits set.
        /// </summary>
        public static int SESSION_ALL = 1 << 0x0001 | 1 << 0x0000;

        public static int DF_SESSIONCLASS = 0;          //普通广播播放
        public static int DF_MEDIACALSS = 0;          //媒体文件播放

        public static int SESSION_TYPE_PLAYER = 0;
        public static int SESSION_TYPE_ONCE = 1;    //播放1次
        public static int SESSION_TYPE_CIRCLE = 2;
        public static int SESSION_TYPE_FOREVER = 3;

        public static int MAX_CIRCLE_LENGTH = 1000000;

        /// <summary>
        /// Members take the values 0 through 3 in order, so SESSION_STATUS_COUNT equals the number
        /// of real states declared before it.
        /// </summary>
        public enum SESSION_STATUS
        {
            SESSION_STATUS_STOPED,
            SESSION_STATUS_STARTED
            ,
            SESSION_STATUS_PAUSE
            ,
            SESSION_STATUS_COUNT
        };

        public const int CMD_TYPE_SESSSION_CONTROL = 58;

        // 音源控制播出的时间模式
        public const int BROAD_TIME_NORMAL     = 0;  //正常播出计划表
        public const int BROAD_TIME_TEMP_ADD   = 1;  // 临时播出时间表
        public const int BROAD_TIME_TEMP_STOP  = 2;  // 停止播出时间表

        //单个播放会话发送的控制命令
        public const int SESSION_STOP = 0;
        /// <summary>
        /// SESSION_STOP, SESSION_PLAY and SESSION_PAUSE have the values 0, 1 and 2, the same as
        /// Stop, Play and Pause in enumSessionStatus, so a command code and that status can be cast
        /// into each other.
        /// </summary>
        public const int SESSION_PLAY = 1;
        public const int SESSION_PAUSE = 2;


        // 主广播服务器定时广播相关定义
        public const int INBRD_ENTRY_MENU     = 0;  //界面根菜单
        public const int INBRD_ENTRY_GRP      = 1;  //用户组
        public const int INBRD_ENTRY_SCHROOT  = 2;  //计划表根菜单
        public const int INBRD_ENTRY_SCHCHILD = 3;  //计划表子菜单
        public const int NEW_SCHEDULE         = 4;
        public const int MOD_SCHEDULE         = 5;

        /// <summary>
        /// The trailing space separates the date from the time text that SchTime appends, so the
        /// joined string is one that DateTime.Parse accepts.
        /// </summary>
        public const string SCH_TIME_PREFIX = "2001-01-01 ";

        /// <summary>
        /// The time of day of Time, on the date of SCH_TIME_PREFIX.
        /// </summary>
        public static DateTime SchTime(DateTime Time)
        {
            // Only hours, minutes and seconds survive: 20:45:30.750 on any day becomes 20:45:30 on
            // the prefix date. Schedule times from different days therefore compare by time of day
            // alone, and milliseconds are dropped. HH keeps the 24-hour clock, so evening times
            // are not folded onto morning ones.
            return DateTime.Parse(SCH_TIME_PREFIX + Time.ToString("HH:mm:ss"), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number shown in Box, kept within its range; text that is no number gives Value.
        /// Mono's NumericUpDown leaves its ChangingText flag set when it writes its own text
        /// unchanged, so it takes the next typed edit for its own and Value keeps the old number.
        /// </summary>
        public static int Typed(NumericUpDown Box)
        {
            decimal Value;
            // Example with Minimum 0 and Maximum 100: text 250 clamps to 100, -5 clamps to 0, and
            // abc falls back to Box.Value. A fractional number inside the range is truncated
            // toward zero by the int cast.
            return (int)(decimal.TryParse(Box.Text, out Value) ? Math.Max(Box.Minimum, Math.Min(Box.Maximum, Value)) : Box.Value);
        }
    }


    //
    // 消息, 命令定义
    public class SrvMsg
    {
        public long ID;       // 消息ID
        public int MsgFrom;
        public int MsgType;   // 消息类型  Msg_CMD., Msg_Req, Msg_Resp...
        public int CmdType;   // 命令类型
        public int CmdObjType;// 命令执行对象类型  0: 以太网设备, 1: RF设备, 2: 用户组
        public string CmdObjID;   // 执行此命令的设备ID或会话ID或用户组
        public string CmdObjIP;   // 执行此命令的设备IP地址
    };

    /// <summary>
    /// Holds one device's reported state, its configured defaults and its session assignment. There
    /// is no constructor, so ints start at 0, and strings and RfDevStatus start at null until they
    /// are filled.
    /// </summary>
    public class DeviceStatus
    {
        public string DeviceID;
        public string DeviceName;
        public string Remark;
        public int OnLine;
        public int ActualSessionID;
        public int State_SysPower;
        public int State_ProjectorStatus;
        public int State_ProjectorLampStatus;
        public int State_ExDevice1Status;
        public int State_ExDevice2Status;
        public int State_CurrProjectorSrc;
        public int State_CurrAudio;
        public int State_CurrAudioVolume;
        public int State_CurrMicVolume;
        public int State_FaultStatus;
        public int State_MicState;
        public int State_Mute;
        public int State_CentralUsedTime;
        public int State_ProjectorUsedTime;
        public int State_LightUsedTime;
        public int State_PC;
        public string IpAddress;

        public int Cfg_DefAudioVol;         // 默认音量
        public int Cfg_DefMicVol;           //默认话筒音量

        public int ShouldSessionID;    /*服务端数据库文件中应播放的会话*/
        public int PlayType;
        public int Priority;

        // 会话播放状态
        public string SessionName;
        public DeviceType DevType;
        public string ModeName;
        public int ParentID;     /*可能父亲下面的分组*/
        public int UserID;
        public byte[] RfDevStatus;
    };

    // 设备类型, 由设备ID的前缀区分 (MysqlAccess.GetDevType)
    public enum DeviceType
    {
        /// <summary>
        /// DEV_TYPE_UNKNOWN has the value 0, so a DeviceStatus whose DevType is never assigned
        /// reads as unknown.
        /// </summary>
        DEV_TYPE_UNKNOWN,
        DEV_TYPE_GROUP,
        DEV_TYPE_CENTRAL_NON_BRD,
        DEV_TYPE_CENTRAL_BRD,
        DEV_TYPE_BRD_DECODER,
        DEV_TYPE_BRD_CABINET,
        DEV_TYPE_EMBEDED_CALLER,
        DEV_TYPE_PC_CALLER
    };

    //
    // 用户所属的设备
    //
    public class UserDevice
    {
        public string DeviceID;
        public bool Checked;

        public UserDevice()
        {
            Checked = false;
        }
    };

    public class UserDeviceStr
    {
        public string uncheckDevs;
        public string checkDevs;
        public int uncheckedCnt;
        public int checkedCnt;

        public UserDeviceStr()
        {
            // Strings start empty rather than null, so they can be appended to or shown without
            // null checks.
            uncheckDevs = "";
            checkDevs = "";
            uncheckedCnt = 0;
            checkedCnt = 0;
        }
    };

    // 作息时间表中的一节课
    public class TimeTemplate
    {
        public int id;              // -1: 未保存
        public DateTime start;      // 2001/1/1 08:00
        public DateTime end;        // 2001/1/1 08:45
        public string tag;

        public TimeTemplate()
        {
            id = -1;
        }
    }

    /// <summary>
    /// As with TimeTemplate, start and end use one fixed date, so only their time of day matters
    /// when they are compared.
    /// </summary>
    public class TimeTable
    {
        public enum TableType
        {
            normal,
            temporary,
        };

        public int id;

        public int weekDay;           // -1: 非常规表
        public DateTime start;      // 2001/1/1 12:23
        public DateTime end;        // 2001/1/1 12:23

        public String DevId;
        public String DevName;
        public string UserName;
        public int UserId;              // -1: group is null

        public TableType type;      // 表类型, 普通，临时
        public bool modified;       // 未修改, 已增加， 已更新, 已删除

        public TimeTable()
        {
            id = -1;
            // The value -2 differs from the -1 non-regular marker, so a new table is not taken for
            // a non-regular one before weekDay is set.
            weekDay = -2;
            // New tables start flagged as modified because nothing stored matches them yet.
            modified = true;
        }

        /// <summary>
        /// Copies every field except id, which the constructor has set to -1, so the copy is a
        /// separate unsaved table with modified set. The source table and its id are left
        /// unchanged.
        /// </summary>
        public TimeTable Clone()
        {
            TimeTable newTable = new TimeTable();

            newTable.weekDay = weekDay;
            newTable.start = start;
            newTable.end = end;
            newTable.DevId = DevId;
            newTable.DevName = DevName;
            newTable.UserId = UserId;
            newTable.UserName = UserName;
            newTable.type = type;
            newTable.modified = true;
            
            return newTable;
        }
    };

    public class MediaFileInfo
    {
        public int MediaID;
        public string FileName;
        public int ParentID;
        public int TotalTime;
        public int BitRate;
        public int FileFmt;
        public long FileSize;
        public int VedioCodec;
        public int Height;
        public int Width;
        public int FrameRate;
        public int AudioCodec;
        public int Channels;
        public int Encoding;
        public int SampleRate;
        public string PathName;
        public int Gain;
        public DateTime CreateTime;
        public string DstPathName;
        public int SystemFolder;
    };

    public class PlaySessionInfo
    {
        public int SessionID;
        public string Name;
        public int ClassID;     // 会话分类  0: 独立会话播放, 1: BRD000之后的播放
        /// <summary>
        /// Starts at -1 rather than the default 0, so a value that was never set can be told apart
        /// from an explicit 0.
        /// </summary>
        public int SysEnable = -1;// 系统会话是否可以停止
        public int Status;
        public int SessionType; // 会话类型
        public int Priority;
        public int CircleLength;
        public string PlayerID;
        public int Parent;
        public int FileID;
        public int FilePorgess;
        public int SesProgess;
        public int Pause;
        public int ScheduleID;
        public int BrdMode;     // 广播模式  0: RF , 1: IP网络
        public int StreamType;  // 0: ch0, 1: ch1, 2: ch0+ch1
        public string PlayingFileName;
        public string PlayerAddr;
        public int PlayerType;
        public bool ModeMemberTpye;

        /// <summary>
        /// RfDevCtrl is not allocated here and starts as null; the same holds for the array of the
        /// same name in ScheduleInfo.
        /// </summary>
        public byte[] RfDevCtrl;
        public byte PlayMode;  //广播控制的模式
        public int Gain;     //广播内容声音增益
        public bool FileValid;
    }

    public class SessionFileInfo
    {
        public int SessionID;
        public int FileID;
        public int SequenceID;
        public string FileName;
        public int TotalTime;
        public int PlayTime;    //播放时间
        public int FileFmt;     // 0xF0(MP3), 0xF1(WAV)
    }

    /// <summary>
    /// The user type codes are not in the order listed: students are 1, teachers 2 and guests 3.
    /// The Is* helpers compare UserType with these codes, so any other value makes all three
    /// helpers return false.
    /// </summary>
    public class AuthorizedUsers
    {
        //  用户类型 - 4.3
        public const int
            USER_TEACHER = 2,
            USER_STUDENT = 1, 
            USER_GUEST   = 3;

        public int UserID;
        public string Name;
        public string PlayerID;   // 播放器名
        public string PassWd;     //广播特有,IC卡密码
        public string Remark;    // 备注
        public int Privilege;
        public int Priority;
        public string IcCard;    //IC卡卡号
        public string MobilePhone;  //手机
        public string DpmName;    //部门名
        public string DpmSn;      //部门工号

        public string UserSn;
        public int DevPrivileges;
        public int MgrPrivileges;   /*需多线程同步*/

        public int UserType;
        public int CreateType;
        public int IcStatus;
        public int DelFlag;
        public string expiryDate;

        public bool IsTeacher()
        {
            return UserType == USER_TEACHER;
        }

        public bool IsStudent()
        {
            return UserType == USER_STUDENT;
        }

        public bool IsGuest()
        {
            return UserType == USER_GUEST;
        }

        public bool IcNormal()
        {
            // An IC status of 0 is the only one treated as normal; every nonzero status returns
            // false.
            return IcStatus == 0;
        }

        // 是否是异步创建(0:走访; 1:V2分校; 2:V2用户端; 3:V2服务器)
        public bool IsSyncCreate()
        {
            // Only CreateType 1 returns true; every other value, 0 included, returns false.
            return CreateType == 1;
        }

        public AuthorizedUsers()
        {
            UserID = -1;
        }
    };

    /// <summary>
    /// The class has no access modifier, so it is internal to this assembly. Its eight item codes
    /// run consecutively upward from MENU_ITEM_DEV_CTRL, and MENU_ITEM_DEV_NONE is negative, so it
    /// never equals any of them.
    /// </summary>
    class MenuItemsType
    {
        public const int 
            MENU_ITEM_DEV_CTRL     = 0x7F750406,
            MENU_ITEM_DEV_CENTRL   = 0x7F750407,
            MENU_ITEM_DEV_NODE     = 0x7F750408,
            MENU_ITEM_DEV_CALLER   = 0x7F750409,
            MENU_ITEM_DEV_GROUP    = 0x7F75040a,
            MENU_ITEM_DEV_SES      = 0x7F75040b,
            MENU_ITEM_DEV_SCHE     = 0x7F75040c,
            MENU_ITEM_DEV_MEDIA    = 0x7F75040d;

        public const int MENU_ITEM_DEV_NONE = -1;
    };

    public class ProjectorType
    {
        public string Type;       //梯度投影仪类型数据
        public int PoweroffDelay;
        public int CheckBit;
        public int StopBit;
        public int DataBit;
        public int BaudRate;
        public string CmdOpen;
        public string CmdClose;
        public string CmdFromPc;
        public string CmdFromVideo;
    }

    public class DevConfig
    {
        public string DevID;
        public string DeviceName;
        public string Cfg_ProjectorType;
        public string Cfg_Remark;
        public int Cfg_System;
        public int Cfg_AutoBroadcast;
        public int Cfg_ExtAmp;
        public int Cfg_VGAResolution;
        public int Cfg_BrdTurnoffDelay;
        public int Cfg_ScrnScrollTime;
        public int Cfg_PoweroffDelay;
        public int Cfg_DefAudioVol;
        public int Cfg_DefMicVol;
        public int Cfg_DefAvSrc;
        public int Cfg_Reserved;
        public int Cfg_AudioAmp;
        public int Cfg_AudioTreble;
        public int Cfg_AudioBass;
        public int Cfg_MicAmp;
        public int Cfg_MicTreble;
        public int Cfg_MicBass;
        public int Cfg_BroadVol;
        public int Cfg_Reserved3;

        /// <summary>
        /// These serial settings and the four command strings have the same names and types as the
        /// fields of ProjectorType.
        /// </summary>
        public int CheckBit;
        public int StopBit;
        public int DataBit;
        public int BaudRate;
        public string CmdOpen;
        public string CmdClose;
        public string CmdFromPc;
        public string CmdFromVideo;

        public string IpAddress;
    }

    public class SessionPlayingInfo
    {
        public int SessionID;
        public string FileName;
        public int FileID;
        public int Status;
        public int FilePorgess;
        public int SesProgess;
    }

    public class ScheduleInfo
    {
        public int ScheduleID;
        public DateTime Time;
        public int WeekDay;
        public int Flag;
        public int SessionID;
        public int Status;
        public string SesName;
        public int BrdModeID;
        public int SessionType; /* 是否在自动广播服务器上描述 */
        public int StreamType;  /*播出声道*/
        public int SysEnabled;    /*该条计划是否可以被修改和删除*/
        public byte[] RfDevCtrl;
        public int Priority;    /*显示优先级，何时自动播出*/
        public string ModeName;
        public uint Owner;
        public string UserName;
        public bool FileValid;
    }

    public class DevCtrlInfo
    {
        public DateTime ActTime;
        public int Action;
        public int WeekDay;
        public string Notification;
        public int NoteTime;
        public int GroupID;
        /// <summary>
        /// Each instance gets its own seven-entry array when it is constructed, so entries can be
        /// written without allocating first, and no two instances share the array.
        /// </summary>
        public int[] Schedule = new int[7];
    }

    //自动广播模式定义
    public class BrdMode
    {
        public int ModeID;
        public string Name;
        public int Priority;
        public DateTime StartDateTime;
        public DateTime StopDateTime;
        public int DateStyle;
        public bool Enalbed;
        public bool Active;
        public int UserID;
        public int TemplateID;

        /// <summary>
        /// A copy for a dialog to edit, so the caller's mode changes only when the edit is saved.
        /// </summary>
        public BrdMode Clone()
        {
            // MemberwiseClone makes a shallow copy, which is enough here because every field is a
            // value type or an immutable string. Edits to the copy therefore never reach the
            // original.
            return (BrdMode)MemberwiseClone();
        }
    }

    //自动广播模式变更日表定义,系统时间+3h比较
    public class BrdAlterSche
    {
        public DateTime Date;
        public int WeekDay;      //开始日期
    }

    //设备日志
    public class DeviceLog
    {
        public DateTime EventDate;
        public string DeviceID;
        public string DeviceName;
        public int Event;
        public int State;
        public string User;
        public string UserSn;
        public DateTime EndDate;

    }

    //系统基本信息
    public class SysBaseInfo
    {
        public string SystemName = "iDste";
        public string AirMode1Desc = "自动; 26度;";
        public string AirMode2Desc = "制冷; 24度;";
        public string AirMode3Desc = "制热; 28度;";
        public string AirMode4Desc = "本地控制";
    }

    public class PwrDsplSet
    {
        public byte DevID;               /*设备逻辑id*/
        public string Name;             /*设备名称*/
        public byte Type;           /*设备类型:0-中央设备,1-投影仪,2-PC,3-AIR,4-灯光,5-其他设备*/
    }

    public class DevCameraConfig
    {
        /// <summary>
        /// Camera_None is uint.MaxValue, which lies outside the codes used for the known camera
        /// types.
        /// </summary>
        public const uint Camera_None = 0xffffffff;
        public const uint Camera_HiCom = 0x00;
        public const uint Camera_TianDy = 0x01;

        public string DevId;        //摄像头ID
        public string DevName;      //摄像头备注名
        public string Ipaddress;    //摄像头IP
        public ushort Port;         //摄像头端口
        public string User;         //登陆名
        public string Passwd;       //登陆密码
        private uint _Type;           //摄像头类型  0: 海康, 1: 天地阳光

        public string Channel;      //摄像头通道
        public int CamUser;         //1:login success -1:login failed
        public int CamRealHandle;   //-1 or other
       
        /// <summary>
        /// Setting Type goes through UpdateCamType, so for example Type = 5 stores Camera_None. The
        /// field copy in the id constructor writes _Type directly and does not go through this
        /// setter.
        /// </summary>
        public uint Type
        {
            set
            {
                UpdateCamType(value);
            }
            get
            {
                return _Type;
            }
        }

        /// <summary>
        /// Leaves _Type at its default of 0, which equals Camera_HiCom; only the id constructor
        /// starts from Camera_None.
        /// </summary>
        public DevCameraConfig()
        {
            CamUser = -1;
            CamRealHandle = -1;
        }

        public DevCameraConfig(string id)
        {
            CamUser = -1;
            CamRealHandle = -1;
            // Starts from Camera_None, so a null id gives a config that IsValid rejects; with a
            // non-null id, the copy below replaces this value.
            Type = Camera_None;

            if (id != null)
            {
                // Only the stored settings are copied. CamUser and CamRealHandle keep the -1 set
                // above.
                DevCameraConfig cfg = MysqlAccess.MySql.DB_GetDevCameraCfg(id);
                this.DevId = cfg.DevId;
                this.DevName = cfg.DevName;
                this.Ipaddress = cfg.Ipaddress;
                this.User = cfg.User;
                this.Passwd = cfg.Passwd;
                this.Port = cfg.Port;
                this._Type = cfg.Type;
                this.Channel = cfg.Channel;
            }

        }
        void UpdateCamType(uint Type)
        {
            switch (Type)
            {
                case Camera_HiCom:
                    this._Type = 0x00;
                    break;
                case Camera_TianDy:
                    this._Type = 0x01;
                    break;
                // Every code other than the two known ones ends here, Camera_None included.
                default:
                    this._Type = Camera_None;
                    break;
            }
        }
        public bool IsValid()
        {
            // All four conditions must hold. Empty strings still pass the null checks, and Port >
            // 0 on an unsigned short only rules out 0.
            if (DevId != null && Ipaddress != null && Port > 0 && Type != Camera_None)
            {
                return true;
            }
            return false;
        }

    }

    public class DevStatistic
    {
        public string DeviceID;
        public string DeviceName;

        public int[] PwrConsumed;

        public int[] UsedTime;

        public DevStatistic()
        {
            // Both arrays are allocated with 32 slots for each instance, so indexes 0 to 31 can be
            // used straight away.
            PwrConsumed = new int[32];
            UsedTime = new int[32];
        }
    }

    public class SubNetDef
    {
        public int NetID;
        public IPAddress IpAddr;
        public IPAddress NetMask;
    }

    // 会话播放状态, 与 PlayingSessions.Pause 对应
    public enum enumSessionStatus
    {
        SStatus_Stop = 0,
        SStatus_Play = 1,
        SStatus_Pause = 2
    };

    public enum enumEditMode
    {
        Edit_None = 0
    };

    public enum enumStreamType
    {
        LiveStream = 0
    };

    public enum enumBrdRfDevModeSet
    {
        BrdRdFzEnd = 16     // RfDevCtrl 的字节数
    };

}
