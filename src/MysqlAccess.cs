/*
 * Wraps one MySQL connection for a Windows Forms program. It checks user logins, reads and writes
 * device groups, device status rows and server messages, and holds the logged-in user's privilege
 * masks. Each data method takes SqlMutex through LockMutex and uses TransActionCmd when it is set,
 * or else a new command on SqlConn. It releases the mutex before returning. When a query throws,
 * the method calls OpenConnection on the static MySql instance, which closes the link, reopens it
 * and asks the user through a message box on each failure. DB_LoginCheck stores the user fields
 * that the privilege getters and the device queries read.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Linq;
using MySql.Data.MySqlClient;



namespace controll
{
    partial class MysqlAccess
    {
        /// <summary>
        /// Every catch block reconnects through this static instance rather than through this. If
        /// it is null when a query fails, the handler itself throws a NullReferenceException.
        /// </summary>
        public static MysqlAccess MySql;

        /// <summary>
        /// Created on the first LockMutex call. It has no name, so it only serializes threads of
        /// this process around SqlConn. A Mutex is owned by a thread, so ReleaseMutex has to run on
        /// the thread that waited.
        /// </summary>
        private Mutex SqlMutex = null;

        /// <summary>
        /// Only the four-argument constructor sets this and the str_ fields. The parameterless
        /// constructor leaves them all null.
        /// </summary>
        private string myConnectionString;
        string str_server;
        string str_user;
        string str_passwd;
        string str_schema;

        /// <summary>
        /// OpenConnection replaces this with a new connection object each time. Any reference taken
        /// earlier still points at the closed one.
        /// </summary>
        public MySqlConnection SqlConn;

        /// <summary>
        /// DB_LoginCheck sets this. Every privilege getter treats 0 as root, and -1 marks a failed
        /// login.
        /// </summary>
        private int UserID;
        private string LoggedUser;
        private int UserMediaFolderID;
        /// <summary>
        /// Bit mask tested by the DB_Have getters, for example 0x01 device, 0x10 IC management and
        /// 0x20 log.
        /// </summary>
        private int UserPrivilege;
        /// <summary>
        /// When this is 1, the device queries skip the UserDevices restriction for a non-root user.
        /// </summary>
        private int MgrPrivilege;
        private int DevPrivilege;
        /// <summary>
        /// True while OpenConnection is trying to connect, so a nested call returns false at once
        /// instead of starting a second reconnect loop.
        /// </summary>
        private bool Connecting = false;

        /// <summary>
        /// Static, so every instance shares it. While it is non-null, each query reuses this
        /// command, and OpenConnection returns false without reconnecting.
        /// </summary>
        static MySqlCommand TransActionCmd;

        public MysqlAccess()
        {
        }
        /// <summary>
        /// Opens no connection. OpenConnection must run before any method uses SqlConn.
        /// </summary>
        public MysqlAccess(string srv, string user, string passwd, string schema)
        {

            str_server = srv; str_user = user; str_passwd = passwd; str_schema = schema;
            // The string sets a 3-second connect timeout, the gbk character set, and allow zero
            // datetime so zero dates can be read.
            this.myConnectionString = "server=" + srv + ";uid=" + user + ";pwd=" + passwd + ";database=" + schema + "; Connection Timeout=3;" +
                "charset=gbk; allow zero datetime=yes";

        }

        /// <summary>
        /// Rehashes the password of the row for UserID using the server's PASSWORD() function. It
        /// returns true whenever ExecuteNonQuery does not throw, even when no row matched. Unlike
        /// the other queries, it always creates a fresh command and ignores TransActionCmd.
        /// </summary>
        public bool ChangeLogPasswd(string new_passwd)
        {
            bool ret = false;
            if (!LockMutex()) return false;
            try
            {
                MySqlCommand cmd = SqlConn.CreateCommand();
                // The new password goes in as a parameter. The numeric UserID is appended to the
                // text directly.
                cmd.CommandText = "update Users set Pass_Word = password (@new_passwd ) where User_ID = " + UserID + " ; \n";
                cmd.Parameters.AddWithValue("@new_passwd", new_passwd);
                cmd.ExecuteNonQuery();
                ret = true;
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return ret;
        }

        /// <summary>
        /// Waits with no timeout until this thread owns the mutex. It returns false only if
        /// creating or waiting throws, for example AbandonedMutexException when an earlier owner
        /// thread ended without releasing. The mutex is reentrant, so nested calls on one thread do
        /// not block, but each true result needs its own UnlockMutex.
        /// </summary>
        public bool LockMutex()
        {
            try
            {
                if (this.SqlMutex == null)
                {
                    this.SqlMutex = new Mutex(false);
                }
                this.SqlMutex.WaitOne();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// All exceptions are swallowed. These include the ApplicationException thrown when the
        /// calling thread does not own the mutex, so an unmatched call has no effect.
        /// </summary>
        public void UnlockMutex()
        {
            try
            {
                this.SqlMutex.ReleaseMutex();
            }
            catch (Exception)
            { }
        }

        public string DB_GetUserName()
        {
            return LoggedUser;
        }
        public int DB_GetUserID()
        {
            return UserID;
        }
        /// <summary>
        /// Root gets int.MaxValue, so any comparison against a required level passes.
        /// </summary>
        public int DB_GetUserPriviledge()
        {
            if (UserID == 0)
                return int.MaxValue;
            else
                return UserPrivilege;
        }
        public bool DB_UserIsRoot()
        {
            return UserID == 0;
        }
        public bool DB_HaveDevPri()
        {
            // Each getter tests one bit, and root passes all of them. With a privilege of 0x21,
            // DB_HaveDevPri (0x01) and DB_HaveLogPri (0x20) return true, but DB_HaveIcMgrPri
            // (0x10) returns false.
            return (UserID == 0 || (UserPrivilege & 0x01) > 0);
        }
        public bool DB_HaveIcMgrPri()
        {
            return (UserID == 0 || (UserPrivilege & 0x010) > 0);
        }
        public bool DB_HaveLogPri()
        {
            return (UserID == 0 || (UserPrivilege & 0x020) > 0);
        }
        public bool DB_HaveBrdPri()
        {
            return (UserID == 0 || (UserPrivilege & 0x0100) > 0);
        }
        public bool DB_HaveExtDevMgrPri()
        {
            return (UserID == 0 || (UserPrivilege & 0x010000) > 0);
        }
        public bool DB_HaveIpCallPri()
        {
            return (UserID == 0 || (UserPrivilege & 0x0200) > 0);
        }

        /// <summary>
        /// Returns true once a new connection opens. It returns false if a reconnect is already
        /// running, if TransActionCmd is set, or if the user picks Ignore or closes the dialog.
        /// Abort ends the process with exit code 0. Retry loops again with a new connection object.
        /// Callers run this from their catch blocks while still holding SqlMutex, so other threads
        /// stay blocked in LockMutex while the dialog is open.
        /// </summary>
        public bool OpenConnection(Exception ex)
        {

            if (Connecting) return false;
            if (TransActionCmd != null) return false;
            try
            {
                // Errors from closing a broken connection are ignored, so a reconnect can still
                // proceed.
                if (SqlConn != null)
                    SqlConn.Close();
            }
            catch (Exception)
            {
            }
            TransActionCmd = null;
            while (true)
            {
                try
                {
                    Connecting = true;
                    SqlConn = new MySqlConnection(this.myConnectionString);
                    SqlConn.Open();
                    Connecting = false;
                    return true;
                }
                catch (Exception myErr)
                {
                    // The dialog shows the driver's error text and offers Abort, Retry and Ignore.
                    DialogResult dr = MessageBox.Show(myErr.Message, "连接错误", MessageBoxButtons.AbortRetryIgnore);
                    switch (dr)
                    {
                        case DialogResult.Abort:
                            Environment.Exit(0);
                            break;
                        case DialogResult.Retry:
                            continue;
                        default:
                            Connecting = false;
                            return false;
                    }
                }
            }
        }

        /// <summary>
        /// Checks credentials without touching the login fields. It returns the User_ID of the
        /// first matching row. It returns -1 for a null or empty name or password, no match, a NULL
        /// ID, a failed lock, or any query error.
        /// </summary>
        public int DB_PasswdCheck(string name, string passwd)
        {
            int userid = -1;
            if (name == null || passwd == null || name.Length == 0 || passwd.Length == 0) return userid;
            if (!LockMutex()) return userid;

            try 
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                cmd.CommandText = "select User_ID from Users where User_Name = @name and Pass_Word = password(@passwd);";
                // The command may be the shared TransActionCmd, which can still carry parameters
                // from an earlier call. Adding a name that already exists would throw.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@passwd", passwd);
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    userid = reader.IsDBNull(0) ? -1 : reader.GetInt32(0);
                }
                reader.Close();
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return userid;
        }

        /// <summary>
        /// The password comes first in the argument list. All login fields are reset before the
        /// query, so a failure or no match leaves UserID -1, UserPrivilege -1 and LoggedUser null.
        /// </summary>
        public bool DB_LoginCheck(string Passwd, string UserName)
        {

            bool ret = false;
            UserID = -1;
            UserPrivilege = -1;
            LoggedUser = null;
            MgrPrivilege = 0;

            if (!LockMutex()) return false;
            try
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                cmd.CommandText = "select User_ID,privilege,Mgr_Privilege, Dev_Privilege from Users where User_Name = @name and Pass_Word = password(@passwd);";
                cmd.Parameters.Clear();
                // LoggedUser was cleared above, so a null UserName turns into an empty-string
                // name.
                cmd.Parameters.AddWithValue("@name", (UserName == null ? LoggedUser : UserName) ?? "");
                cmd.Parameters.AddWithValue("@passwd", Passwd ?? "");
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    UserID = reader.GetInt32(0);
                    UserPrivilege = reader.GetInt32(1);
                    MgrPrivilege = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                    DevPrivilege = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                    if (UserName != null)
                        LoggedUser = UserName;
                    // A matching user whose privilege is 0 and whose ID is not 0 still has its
                    // fields loaded, but gets false. Root (ID 0) succeeds whatever its privilege.
                    if (UserPrivilege != 0 || UserID == 0)
                        ret = true;
                }
                reader.Close();
                // Only non-root users look up their system media folder. If no row is found,
                // UserMediaFolderID keeps its earlier value.
                if (UserID > 0)
                {
                    // Reuses the same command. The parameters still attached are not referenced by
                    // this text.
                    cmd.CommandText = "select MediaID from MediaFiles where Sysfolder = 1 and Owner = " + UserID + ";";
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        UserMediaFolderID = reader.GetInt32(0);
                    }
                    reader.Close();
                }
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return ret;
        }

        public string GetServerIP()
        {
            return str_server;
        }

        /// <summary>
        /// Classifies a device by the first character of its ID. For example, "0…" is central
        /// non-broadcast, "2…" is central broadcast, "3…" is embedded caller and "5…" is PC caller.
        /// For "4…", a "49" prefix means cabinet, so "4901" is a cabinet and "4100" a decoder. Any
        /// other character gives unknown. An empty ID, or the single character "4", makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public DeviceType GetDevType(string DevID)
        {
            if (DevID == null)
                return DeviceType.DEV_TYPE_UNKNOWN;

            switch (DevID.Substring(0, 1))
            {
                case "0":
                    return DeviceType.DEV_TYPE_CENTRAL_NON_BRD;
                case "2":
                    return DeviceType.DEV_TYPE_CENTRAL_BRD;
                case "4":
                    switch (DevID.Substring(0, 2))
                    {
                        case "49":
                            return DeviceType.DEV_TYPE_BRD_CABINET;
                        default:
                            return DeviceType.DEV_TYPE_BRD_DECODER;
                    }
                case "3":
                    return DeviceType.DEV_TYPE_EMBEDED_CALLER;
                case "5":
                    return DeviceType.DEV_TYPE_PC_CALLER;
                default:
                    break;
            }
            return DeviceType.DEV_TYPE_UNKNOWN;
        }

        /// <summary>
        /// Returns rows with an ID greater than LastID and MsgTo = 2, in ascending ID order.
        /// Passing the last ID seen polls only newer messages. It returns null only when the lock
        /// fails. On a query error it returns whatever was read before the error.
        /// </summary>
        public ArrayList DB_PeekSrvMessage(long LastID)
        {
            ArrayList DevList = new ArrayList();
            if (!LockMutex()) return null;

            try
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                cmd.CommandText = "SELECT ID,MsgFrom, MsgType, MsgTime, CmdType, CmdObjType,CmdObjID, CmdObjIP FROM Messages WHERE (ID > " + LastID
                    + ") AND (MsgTo = 2) ORDER BY ID";
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SrvMsg Msg = new SrvMsg();
                    Msg.ID = reader.IsDBNull(0) ? -1 : reader.GetInt64(0);
                    Msg.MsgFrom = reader.IsDBNull(1) ? -1 : reader.GetInt32(1);
                    Msg.MsgType = reader.IsDBNull(2) ? -1 : reader.GetInt32(2);
                    Msg.CmdType = reader.IsDBNull(4) ? -1 : reader.GetInt32(4);
                    Msg.CmdObjType = reader.IsDBNull(5) ? -1 : reader.GetInt32(5);
                    Msg.CmdObjID = reader.IsDBNull(6) ? "" : reader.GetString(6);
                    Msg.CmdObjIP = reader.IsDBNull(7) ? "" : reader.GetString(7);
                    DevList.Add(Msg);
                }
                reader.Close();
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return DevList;
        }

        /// <summary>
        /// For a group, OnLine carries the ClassID. If OnLine is 0, a new group is inserted and its
        /// generated key returned. Otherwise the existing group is renamed and moved, and its
        /// ClassID returned. For a device, only its Parent changes and the result is 1. A failure
        /// returns 0. For example, ParentID 5 with OnLine 0 inserts a group under parent 5 and
        /// returns the new key.
        /// </summary>
        public int DB_UpdateDevGroup(DeviceStatus Dev)
        {
            int ret = 0;

            if (!LockMutex()) return 0;

            try
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();

                int parentid = Dev.ParentID;
                // A ParentID of 0 is stored as SQL NULL, meaning top level.
                string sparent = parentid == 0 ? "null" : parentid.ToString();
                cmd.Parameters.Clear();

                if (Dev.DevType == DeviceType.DEV_TYPE_GROUP)
                {
                    cmd.Parameters.AddWithValue("@name", Dev.DeviceName);
                    if (Dev.OnLine == 0)
                    {
                        cmd.CommandText = "Insert into DevClasses(Name, Parent) values ( @name," + sparent + "); \n";
                        // Both statements run on one connection, and LAST_INSERT_ID is per
                        // connection in MySQL, so it yields the key of this insert.
                        cmd.CommandText += "select LAST_INSERT_ID();";

                        MySqlDataReader reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            ret = reader.GetInt32(0);
                        }
                        reader.Close();
                    }
                    else
                    {
                        cmd.CommandText = "Update DevClasses set Name = @name, Parent = " + sparent;
                        cmd.CommandText += " where ClassID = " + Dev.OnLine;
                        cmd.ExecuteNonQuery();
                        ret = Dev.OnLine;
                    }
                }
                else
                {
                    cmd.CommandText = "Update DeviceList set Parent = " + sparent + " where DeviD = @devid;";
                    cmd.Parameters.AddWithValue("@devid", Dev.DeviceID);
                    cmd.ExecuteNonQuery();
                    ret = 1;
                }
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
                ret = 0;
            }
            UnlockMutex();
            return ret;
        }

        /// <summary>
        /// Lists the direct child groups of ParentID, sorted by name. A ParentID of 0 selects
        /// top-level groups, whose Parent is NULL or 0. Each group comes back as a DeviceStatus
        /// with OnLine holding its ClassID.
        /// </summary>
        public ArrayList DB_GetDevGroup(int ParentID)
        {
            ArrayList GroupList = new ArrayList();
            if (!LockMutex()) return GroupList;

            try
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();

                cmd.CommandText = "Select ClassID, Name From DevClasses ";

                if (ParentID == 0)
                    cmd.CommandText += "where Parent is null or (Parent = 0)";
                else
                    cmd.CommandText += "where Parent = " + ParentID;

                cmd.CommandText += " order by Name;";

                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DeviceStatus Dev = new DeviceStatus();
                    Dev.DevType = DeviceType.DEV_TYPE_GROUP;

                    Dev.OnLine = reader.GetInt32(0);
                    Dev.DeviceName = reader.GetString(1);
                    Dev.ParentID = ParentID;

                    GroupList.Add(Dev);
                }
                reader.Close();
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return GroupList;
        }

        /// <summary>
        /// Returns every group, unsorted, with a NULL Parent mapped to 0. A caller can build the
        /// whole tree from this one list.
        /// </summary>
        public ArrayList DB_GetAllGroup()
        {
            ArrayList GroupList = new ArrayList();
            if (!LockMutex()) return GroupList;

            try
            {

                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                cmd.CommandText = "Select ClassID, Name,Parent From DevClasses ";

                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DeviceStatus Dev = new DeviceStatus();
                    Dev.DevType = DeviceType.DEV_TYPE_GROUP;

                    Dev.OnLine = reader.GetInt32(0);
                    Dev.DeviceName = reader.GetString(1);
                    Dev.ParentID = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);

                    GroupList.Add(Dev);
                }
                reader.Close();
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return GroupList;
        }

        /// <summary>
        /// Upserts by key. For a group with a negative ParentID, the group with ClassID OnLine is
        /// deleted instead. When SetGroup is false, the item goes to top level (NULL parent)
        /// whatever ParentID holds. For example, group 7 with ParentID 3 and SetGroup true inserts
        /// (7, name, 3), or updates the name and parent of an existing 7.
        /// </summary>
        public void DB_UpdateGroup(DeviceStatus Dev, bool SetGroup)
        {
            if (!LockMutex()) return;

            try
            {

                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                string sparent = SetGroup ? ( Dev.ParentID == 0 ? "null" : Dev.ParentID.ToString()) : "null"; 
                cmd.Parameters.Clear();
                if (Dev.DevType == DeviceType.DEV_TYPE_GROUP)
                {
                    if (Dev.ParentID >= 0)
                    {
                        cmd.CommandText = "Insert into DevClasses(ClassID, Name, Parent) values (" + Dev.OnLine + ", @name," + sparent + ") on duplicate key update Name = values(Name), Parent = values(Parent)";
                        cmd.Parameters.AddWithValue("@name", Dev.DeviceName);
                    }
                    else
                        cmd.CommandText = "delete from DevClasses where ClassID = " + Dev.OnLine;
                }
                else
                {
                    // Creates a DeviceList row holding only DevID and Parent if the device is
                    // absent. Otherwise only Parent changes.
                    cmd.CommandText = "Insert into DeviceList(DevID, Parent) values (@devid, " + sparent + ") on duplicate key update Parent = values(Parent)";
                    cmd.Parameters.AddWithValue("@devid", Dev.DeviceID);
                }
                cmd.ExecuteNonQuery();
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Maps one row of the 28-column select shared by DB_GetDevList and DB_GetDeviceInfo, so
        /// the column indexes here must follow that select's order. NULL columns become 0, an empty
        /// string, or -1 for UserID. It returns null when DevID is NULL or any read throws.
        /// </summary>
        DeviceStatus ParseDevInfo(MySqlDataReader reader)
        {
            DeviceStatus Dev = new DeviceStatus();
            if (reader.IsDBNull(0))
                return null;
            try
            {
                int i;
                Byte[] remarkBytes = new Byte[128];
                Dev.DeviceID = reader.GetString(0);
                Dev.DeviceName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                if (reader.IsDBNull(2))
                    Dev.Remark = "";
                else
                {
                    // Copies at most 96 bytes of the description into the 128-byte buffer and
                    // decodes them as gb2312. Longer text is cut, possibly in the middle of a
                    // two-byte character.
                    i = (int)reader.GetBytes(2, 0, remarkBytes, 0, 96);
                    Dev.Remark = Encoding.GetEncoding("gb2312").GetString(remarkBytes, 0, i);
                }
                Dev.OnLine = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                Dev.PlayType = 0;
                Dev.ActualSessionID = reader.IsDBNull(4) ? 0 : reader.GetInt32(4);
                Dev.State_SysPower = reader.IsDBNull(5) ? 0 : reader.GetByte(5);
                Dev.State_ProjectorStatus = reader.IsDBNull(6) ? 0 : reader.GetByte(6);
                Dev.State_ProjectorLampStatus = reader.IsDBNull(7) ? 0 : reader.GetByte(7);
                Dev.State_ExDevice1Status = reader.IsDBNull(8) ? 0 : reader.GetByte(8);
                Dev.State_ExDevice2Status = reader.IsDBNull(9) ? 0 : reader.GetByte(9);
                Dev.State_CurrProjectorSrc = reader.IsDBNull(10) ? 0 : reader.GetByte(10);
                Dev.State_CurrAudio = reader.IsDBNull(11) ? 0 : reader.GetByte(11);
                Dev.State_CurrAudioVolume = reader.IsDBNull(12) ? 0 : reader.GetByte(12);
                Dev.State_CurrMicVolume = reader.IsDBNull(13) ? 0 : reader.GetByte(13);
                Dev.State_FaultStatus = reader.IsDBNull(14) ? 0 : reader.GetByte(14);
                Dev.State_MicState = reader.IsDBNull(15) ? 0 : reader.GetByte(15);
                Dev.State_Mute = reader.IsDBNull(16) ? 0 : reader.GetByte(16);
                Dev.State_CentralUsedTime = reader.IsDBNull(17) ? 0 : reader.GetInt32(17);
                Dev.State_ProjectorUsedTime = reader.IsDBNull(18) ? 0 : reader.GetInt32(18);
                Dev.State_LightUsedTime = reader.IsDBNull(19) ? 0 : reader.GetInt32(19);
                Dev.IpAddress = reader.IsDBNull(20) ? "" : reader.GetString(20);
                Dev.ShouldSessionID = reader.IsDBNull(21) ? 0 : reader.GetInt32(21);
                Dev.SessionName = reader.IsDBNull(22) ? "" : reader.GetString(22);
                Dev.ModeName = reader.IsDBNull(23) ? "" : reader.GetString(23);
                Dev.ParentID = reader.IsDBNull(24) ? 0 : reader.GetInt32(24);
                Dev.UserID = reader.IsDBNull(25) ? -1 : reader.GetInt32(25);
                Dev.RfDevStatus = new byte[16];
                // The status blob must be exactly 16 bytes. A NULL blob, or a 10-byte one where
                // GetBytes returns 10, leaves all 16 entries zero, clearing any bytes already
                // copied.
                if (reader.IsDBNull(26) || (16 != reader.GetBytes(26, 0, Dev.RfDevStatus, 0, 16)))
                {
                    for (i = 0; i < 16; i++)
                        Dev.RfDevStatus[i] = 0;
                }
                Dev.State_PC = reader.IsDBNull(27) ? 0 : reader.GetInt32(27);
                
            }
            catch (Exception){
                return null;
            }
            return Dev;
        }

        /// <summary>
        /// When SelectGroup is true, lists the devices directly under ParentID, with 0 meaning top
        /// level. When it is false, membership is decided by the server function
        /// sp_dev_belong_group. Powered-on devices sort first, then devices sort by name.
        /// </summary>
        public ArrayList DB_GetDevList(int ParentID, bool SelectGroup)
        {
            ArrayList DevList = new ArrayList();

            if (!LockMutex()) return DevList;

            try
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                
                cmd.CommandText = "select a.DevID,a.Dev_Name,a.Dev_Description,b.DeviceStatus,b.ActualSessionID,b.State_SysPower,b.State_ProjectorStatus,b.State_ProjectorLampStatus,b.State_ExDevice1Status,b.State_ExDevice2Status,b.State_CurrProjectorSrc,b.State_CurrAudio,b.State_CurrAudioVolume,b.State_CurrMicVolume,b.State_FaultStatus,b.State_MicState,b.State_Mute,b.State_CentralUsedTime,b.State_ProjectorUsedTime,b.State_LightUsedTime,b.IpAddress,e.SessionID,c.SessionName, d.ModeName, a.Parent, b.User_ID,b.RfDevStatus, b.State_Pc from DeviceList a LEFT JOIN DeviceStatus b on a.DevID = b.DeviceID LEFT JOIN PlaySessions c on c.SessionID=b.ActualSessionID left join DeviceDesiredStaus e on e.DeviceID = a.DevID LEFT JOIN BroadcastMode d on d.idBroadcastMode = e.BrdMode ";
                // A non-root user without MgrPrivilege 1 only sees devices linked to them in
                // UserDevices with bit 2 set in Pri.
                if (UserID > 0 && this.MgrPrivilege != 1)
                {
                    cmd.CommandText += " right join UserDevices f on UserID = " + UserID + " and a.DevID = f.DevID and Pri&2 = 2 ";
                }
                if (SelectGroup)
                {
                    if (ParentID == 0)
                        cmd.CommandText += "where (a.Parent is null or (a.Parent = 0)) ";
                    else
                        cmd.CommandText += "where (a.Parent = " + ParentID + ") ";
                }
                else
                {
                    cmd.CommandText += "where (sp_dev_belong_group( a.DevID , " + ParentID + ") = true)";
                }

                cmd.CommandText += " order by b.State_SysPower desc, a.Dev_Name asc  ;";
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Rows with no DevID are skipped.
                    if (reader.IsDBNull(0))
                        continue;
                    DeviceStatus Dev = ParseDevInfo(reader);
                    // A row that fails to parse ends the loop. Devices already read are returned,
                    // and the rows after it are dropped.
                    if( Dev == null ) break;
                    Dev.DevType = GetDevType(Dev.DeviceID);
                    
                    DevList.Add(Dev);
                }
                reader.Close();
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return DevList;
        }



        /// <summary>
        /// Uses the same columns as DB_GetDevList, but takes the mode name through
        /// get_dev_mode(a.DevID). It returns null when the lock fails, no row matches, or the query
        /// fails. If ParseDevInfo rejects the row, setting DevType throws, and the catch returns
        /// null after reconnecting.
        /// </summary>
        public DeviceStatus DB_GetDeviceInfo(string DevID)
        {
            DeviceStatus Dev = null;
            if (!LockMutex()) return null;
            try
            {
                MySqlCommand cmd;
                if (TransActionCmd != null) cmd = TransActionCmd;
                else cmd = SqlConn.CreateCommand();
                cmd.CommandText = "select a.DevID,a.Dev_Name,a.Dev_Description,b.DeviceStatus,b.ActualSessionID,b.State_SysPower,b.State_ProjectorStatus,b.State_ProjectorLampStatus,b.State_ExDevice1Status,b.State_ExDevice2Status,b.State_CurrProjectorSrc,b.State_CurrAudio,b.State_CurrAudioVolume,b.State_CurrMicVolume,b.State_FaultStatus,b.State_MicState,b.State_Mute,b.State_CentralUsedTime,b.State_ProjectorUsedTime,b.State_LightUsedTime,b.IpAddress,e.SessionID,c.SessionName, d.ModeName, a.Parent, b.User_ID,b.RfDevStatus, b.State_Pc from DeviceList a LEFT JOIN DeviceStatus b on a.DevID = b.DeviceID LEFT JOIN PlaySessions c on c.SessionID=b.ActualSessionID LEFT JOIN BroadcastMode d on d.idBroadcastMode = get_dev_mode(a.DevID) left join DeviceDesiredStaus e on e.DeviceID = a.DevID ";
                if (UserID > 0 && this.MgrPrivilege != 1)
                {
                    cmd.CommandText += " right join UserDevices f on UserID = " + UserID + " and a.DevID = f.DevID and Pri&2 =2 ";
                }
                cmd.CommandText += "where a.DevID = @devid ";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@devid", DevID ?? "");
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    Dev = ParseDevInfo(reader);
                    Dev.DevType = GetDevType(Dev.DeviceID);
                }
                reader.Close();
            }
            catch (Exception myerr)
            {
                MySql.OpenConnection(myerr);
            }
            UnlockMutex();
            return Dev;
        }

        // 用户权限类型: 权限位的移位值, 与 DB_GetUserPriviledge() 比较
        public static class Model
        {
            public static class PriviledgeType
            {
                /// <summary>
                /// Shift 0 selects bit 0x01, the bit DB_HaveDevPri tests.
                /// </summary>
                public const int PRIV_TYPE_BROADCAST_LIVE = 0;  // 0x01, 设备控制
            }
        }
    }

}
