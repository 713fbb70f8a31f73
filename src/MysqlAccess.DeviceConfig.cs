/*
 * Reads and writes device configuration, projector type presets, RF device control bytes and
 * playback session and schedule data through MySQL. Every public method takes the class mutex with
 * LockMutex before touching the connection, returns early if it cannot, and calls UnlockMutex
 * after its try/catch. Exceptions are handed to MySql.OpenConnection, and the method returns a
 * failure value. Most methods run on TransActionCmd when it is set and otherwise on a fresh
 * command from SqlConn. Device configuration travels as a fixed 480-byte block: DB_DevConfigSet
 * packs a DevConfig into it and sends it as hex text, and DB_DevConfigGet unpacks
 * Dev_Configuration at the same offsets.
 */
using System;
using System.Collections;
using System.Text;

namespace controll
{
    /// <summary>
    /// MySql的数据库访问类
    /// </summary>
    partial class MysqlAccess
    {
        #region Database Update processing function

        /// <summary>
        /// Rewrites the RfDevCtrl column of one device by passing its current value and Cmds to a
        /// server-side function, choosing the function by server version. Unlike the other methods
        /// it always uses a new command from SqlConn, not TransActionCmd. Nothing is returned, so a
        /// missed lock or a failed update is silent to the caller.
        /// </summary>
        public void DB_UpdateRfDevCtrlCmd(string DevID, byte[] Cmds)
        {
            if (!LockMutex())
                return;

            try
            {
                MySql.Data.MySqlClient.MySqlCommand cmd = SqlConn.CreateCommand();
                // 判断服务器版本
                int nVerVal = 0;
                string strVer = DB_GetSrvVersion();
                // Only a version string of exactly 9 characters is parsed. Its first character is
                // dropped and the rest is split on dots. Any other length leaves nVerVal at 0 and
                // selects the older function.
                if (strVer != null && strVer.Length == 9)
                {
                    strVer = strVer.Substring(1, strVer.Length - 1);
                    string[] strValues = strVer.Split(new char[] { '.' });
                    if (strValues.Length == 3)
                    {
                        // Worked example: "V05.01.21" becomes "05.01.21" and then 5*10000 + 1*100
                        // + 21 = 50121. A part that is not numeric makes int.Parse throw, and the
                        // catch then skips the update entirely.
                        nVerVal = int.Parse(strValues[0]) * 10000 +
                            int.Parse(strValues[1]) * 100 + int.Parse(strValues[2]);
                    }
                }
                // Under the encoding above, 50121 means version 5.1.21 or later. At that point the
                // three-argument function that also receives the device ID is used.
                if (nVerVal >= 50121)
                {
                    // Cmds is written into the SQL as a hex literal rather than as a parameter.
                    // For example, bytes {0x01, 0xA0} become 0x01A0.
                    cmd.CommandText = "update DeviceDesiredStaus set RfDevCtrl = func_update_rf_ctrl(@DevID" +
                         ", RfDevCtrl, 0x" + ByteToHexStr(Cmds) +
                         ") where DeviceID = @DevID; ";
                }
                else
                {
                    cmd.CommandText = "update DeviceDesiredStaus set RfDevCtrl = update_rf_ctrl(RfDevCtrl, 0x" +
                        ByteToHexStr(Cmds) +
                        ") where DeviceID = @DevID; ";
                }
                // One parameter serves every @DevID placeholder, including the two in the newer
                // statement.
                cmd.Parameters.AddWithValue("@DevID", DevID);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }

        /// <summary>
        /// 投影机型号参数更新
        /// </summary>
        /// <param name="ProjType"></param>
        /// <returns></returns>
        public bool DB_PutProjType(ProjectorType ProjType, string Old_ProjType)
        {
            // Stores a projector preset. When Old_ProjType is non-null, the row with that old type
            // is first deleted in the same batch, which lets a preset be renamed. Returns false if
            // the lock cannot be taken or the command throws.
            if (!LockMutex())
                return false;

            bool bRst = true;
            try
            {
                // 临时
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                // The command may be the shared TransActionCmd. Clearing its parameters and text
                // drops leftovers from earlier calls, which matters because the text below is
                // built with +=.
                cmd.Parameters.Clear();
                cmd.CommandText = "";

                if (Old_ProjType != null)
                {
                    // If Old_ProjType equals the new Type, the row is deleted and then inserted
                    // again by the statement that follows.
                    cmd.CommandText = "Delete from ProjectorType where Type = @OldType;\n";
                    cmd.Parameters.AddWithValue("@OldType", Old_ProjType);
                }

                // The numeric fields are concatenated into the SQL as integers, and the string
                // fields go through parameters. When the insert collides with an existing key, ON
                // DUPLICATE KEY UPDATE overwrites the other columns instead of failing.
                cmd.CommandText += "INSERT INTO ProjectorType(Type,PoweroffDelay,CheckBit,StopBit,DataBit,BaudRate,CmdOpen,CmdClose,CmdFromPc,CmdFromVideo) "
                   + "VALUES(@Type , " + ProjType.PoweroffDelay + " , " + ProjType.CheckBit + " , " + ProjType.StopBit + " , " + ProjType.DataBit + " , " + ProjType.BaudRate
                   + " , @CmdOpen , @CmdClose , @CmdFromPc , @CmdFromVideo) "
                   + " ON DUPLICATE KEY UPDATE PoweroffDelay = VALUES(PoweroffDelay), CheckBit = VALUES(CheckBit), StopBit = VALUES(StopBit), DataBit = VALUES(DataBit), BaudRate = VALUES(BaudRate), CmdOpen = VALUES(CmdOpen), CmdClose = VALUES(CmdClose), CmdFromPc = VALUES(CmdFromPc), CmdFromVideo = VALUES(CmdFromVideo)";
                // Null strings are stored as empty strings, so the parameters never carry a null.
                cmd.Parameters.AddWithValue("@Type", ProjType.Type ?? "");
                cmd.Parameters.AddWithValue("@CmdOpen", ProjType.CmdOpen ?? "");
                cmd.Parameters.AddWithValue("@CmdClose", ProjType.CmdClose ?? "");
                cmd.Parameters.AddWithValue("@CmdFromPc", ProjType.CmdFromPc ?? "");
                cmd.Parameters.AddWithValue("@CmdFromVideo", ProjType.CmdFromVideo ?? "");

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                bRst = false;
            }
            UnlockMutex();
            return bRst;
        }

        /// <summary>
        /// 得到投影机型号参数
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public ProjectorType DB_GetProjType(string type)
        {
            // Returns null when the lock fails or the query throws. When no row matches, it
            // returns a blank ProjectorType rather than null, so callers must check its contents
            // to tell "not found" apart.
            if (!LockMutex())
                return null;

            ProjectorType ProjType = new ProjectorType();
            try
            {
                // 临时
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.Parameters.Clear();
                cmd.CommandText = "select Type,PoweroffDelay,CheckBit,StopBit,DataBit,BaudRate,CmdOpen,CmdClose,CmdFromPc,CmdFromVideo from ProjectorType where Type = @Type";
                cmd.Parameters.AddWithValue("@Type", type);
                MySql.Data.MySqlClient.MySqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    // A NULL in any column makes GetString or GetInt32 throw, and the method then
                    // returns null through the catch.
                    ProjType.Type = dr.GetString(0);
                    ProjType.PoweroffDelay = dr.GetInt32(1);
                    ProjType.CheckBit = dr.GetInt32(2);
                    ProjType.StopBit = dr.GetInt32(3);
                    ProjType.DataBit = dr.GetInt32(4);
                    ProjType.BaudRate = dr.GetInt32(5);
                    ProjType.CmdOpen = dr.GetString(6);
                    ProjType.CmdClose = dr.GetString(7);
                    ProjType.CmdFromPc = dr.GetString(8);
                    ProjType.CmdFromVideo = dr.GetString(9);
                }

                // The reader must be closed before the connection can run another command.
                dr.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                ProjType = null;
            }
            UnlockMutex();
            return ProjType;
        }

        /// <summary>
        /// 获取投影机型号列表
        /// </summary>
        /// <returns></returns>
        public ArrayList DB_ProjTypesGet()
        {
            // The list is created before locking. Null is returned only when the lock fails. If an
            // exception occurs, the rows read before it are still returned, not null.
            ArrayList types = new ArrayList();
            if (!LockMutex())
                return null;
            try
                {
                    // 临时
                    MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.CommandText = "select Type,PoweroffDelay,CheckBit,StopBit,DataBit,BaudRate,CmdOpen,CmdClose,CmdFromPc,CmdFromVideo from ProjectorType";
                MySql.Data.MySqlClient.MySqlDataReader dr = cmd.ExecuteReader();

                // Each row becomes a new ProjectorType, with columns read in the order of the
                // select list.
                while (dr.Read())
                {
                    ProjectorType ProjType = new ProjectorType();
                    ProjType.Type = dr.GetString(0);
                    ProjType.PoweroffDelay = dr.GetInt32(1);
                    ProjType.CheckBit = dr.GetInt32(2);
                    ProjType.StopBit = dr.GetInt32(3);
                    ProjType.DataBit = dr.GetInt32(4);
                    ProjType.BaudRate = dr.GetInt32(5);
                    ProjType.CmdOpen = dr.GetString(6);
                    ProjType.CmdClose = dr.GetString(7);
                    ProjType.CmdFromPc = dr.GetString(8);
                    ProjType.CmdFromVideo = dr.GetString(9);

                    types.Add(ProjType);
                }

                dr.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return types;
        }

        /// <summary>
        /// 删除投影机型号
        /// </summary>
        /// <param name="type"></param>
        public void DB_ProjTypeDelete(string type)
        {

            // Deleting a type that does not exist affects zero rows and raises no error. Failures
            // are only passed to MySql.OpenConnection.
            if (!LockMutex())
                return;
            
            try
            {
                // 临时
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.Parameters.Clear();
                cmd.CommandText = "delete from ProjectorType where Type = @Type";
                cmd.Parameters.AddWithValue("@Type", type);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
        }

        /// <summary>
        /// 读取设备配置
        /// </summary>
        /// <param name="DevID"></param>
        /// <returns></returns>
        public DevConfig DB_DevConfigGet(string DevID)
        {
            // Returns null when the lock fails, no DeviceList row matches, the stored block is
            // shorter than 480 bytes, or the query throws.
            DevConfig cfg = null;
            if (!LockMutex())
                return cfg;

            try
            {
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.Parameters.Clear();
                // The left join keeps devices that have no DeviceStatus row. For those devices
                // IpAddress comes back NULL.
                cmd.CommandText = "select DeviceList.Dev_Configuration, DeviceStatus.IpAddress " +
                    "from DeviceList left join DeviceStatus on DeviceList.DevID = DeviceStatus.DeviceID " +
                    "where DeviceList.DevID = @DevID";
                cmd.Parameters.AddWithValue("@DevID", DevID);
                MySql.Data.MySqlClient.MySqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    byte[] buf = new byte[1024];
                    int nsize;
                    int OffPtr = 0;
                    // Copies at most the first 480 bytes of Dev_Configuration into buf. A shorter
                    // stored value gives a smaller nsize, and cfg then stays null.
                    nsize = (int)dr.GetBytes(0, 0, buf, 0, 480);
                    if (nsize == 480)
                    {
                        cfg = new DevConfig();
                        cfg.DevID = DevID;
                        // Layout, matching DB_DevConfigSet: name 0–31, remark 32–127, four single
                        // bytes 128–131, three Int32 values 132–143, projector type 144–207, four
                        // serial bytes 208–211, four 64-byte commands 212–467, and twelve single
                        // bytes 468–479. The sizes add up as 32+96+4+12+64+4+256+12 = 480.
                        cfg.DeviceName = Encoding.Default.GetString(buf, OffPtr, 32).Trim('\0');
                        OffPtr += 32;
                        cfg.Cfg_Remark = Encoding.GetEncoding("gb2312").GetString(buf, OffPtr, 96).Trim();
                        OffPtr += 96;
                        cfg.Cfg_System = buf[OffPtr++];
                        cfg.Cfg_AutoBroadcast = buf[OffPtr++];
                        cfg.Cfg_ExtAmp = buf[OffPtr++];
                        cfg.Cfg_VGAResolution = buf[OffPtr++];
			// BitConverter reads each Int32 in host byte order, the same order GetBytes uses when
			// packing.
			cfg.Cfg_BrdTurnoffDelay = BitConverter.ToInt32(buf, OffPtr); OffPtr += 4;
			cfg.Cfg_ScrnScrollTime = BitConverter.ToInt32(buf, OffPtr); OffPtr += 4;
                        cfg.Cfg_PoweroffDelay = BitConverter.ToInt32(buf, OffPtr); OffPtr += 4;
                        cfg.Cfg_ProjectorType = Encoding.GetEncoding("gb2312").GetString(buf, OffPtr, 64).Trim('\0');
                        OffPtr += 64;
                        // 485
                        cfg.CheckBit = buf[OffPtr++];
                        cfg.StopBit = buf[OffPtr++];
                        cfg.DataBit = buf[OffPtr++];
                        cfg.BaudRate = buf[OffPtr++];
                        // ctl_cmds is reused for all four commands. Each Array.Copy overwrites all
                        // 64 bytes before conversion, and each command becomes 128 hex characters,
                        // trailing zero bytes included.
                        byte[] ctl_cmds = new byte[64];
                        Array.Copy(buf, OffPtr, ctl_cmds, 0, 64);
                        cfg.CmdOpen = ByteToHexStr(ctl_cmds); OffPtr += 64;
                        Array.Copy(buf, OffPtr, ctl_cmds, 0, 64);
                        cfg.CmdClose = ByteToHexStr(ctl_cmds); OffPtr += 64;
                        Array.Copy(buf, OffPtr, ctl_cmds, 0, 64);
                        cfg.CmdFromVideo = ByteToHexStr(ctl_cmds); OffPtr += 64;
                        Array.Copy(buf, OffPtr, ctl_cmds, 0, 64);
                        cfg.CmdFromPc = ByteToHexStr(ctl_cmds); OffPtr += 64;
                        cfg.Cfg_DefAudioVol = buf[OffPtr++];
                        cfg.Cfg_DefMicVol = buf[OffPtr++];
                        cfg.Cfg_DefAvSrc = buf[OffPtr++];
                        cfg.Cfg_Reserved = buf[OffPtr++];
                        cfg.Cfg_AudioAmp = buf[OffPtr++];
                        cfg.Cfg_AudioBass = buf[OffPtr++];
                        cfg.Cfg_AudioTreble = buf[OffPtr++];
                        cfg.Cfg_MicAmp = buf[OffPtr++];
                        cfg.Cfg_MicBass = buf[OffPtr++];
                        cfg.Cfg_MicTreble = buf[OffPtr++];
                        cfg.Cfg_BroadVol = buf[OffPtr++];
                        cfg.Cfg_Reserved3 = buf[OffPtr++];
                        // Column 1 is the joined IpAddress. It is null when no status row exists.
                        cfg.IpAddress = dr.IsDBNull(1) ? null : dr.GetString(1);
                    }

                }

                dr.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                cfg = null;
            }

            UnlockMutex();

            return cfg;
        }


        /// <summary>
        /// Sets the first size bytes of buf to val. A size larger than buf.Length throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void MemSet(byte[] buf, byte val, int size)
        {
            for (int i = 0; i < size; ++i)
                buf[i] = val;
        }

        /// <summary>
        /// Produces two uppercase hex digits per byte. For example, {0x0A, 0xFF} gives "0AFF", and
        /// an empty array gives "".
        /// </summary>
        private string ByteToHexStr(byte[] dat)
        {
            string str_val = "";
            for (int i = 0; i < dat.Length; ++i)
            {
                str_val += dat[i].ToString("X2");
            }

            return str_val;
        }

        /// <summary>
        /// Same conversion as ByteToHexStr, but it returns ASCII bytes. For example, 0x3C splits
        /// into nibbles 3 and 12, giving 3+0x30 = 0x33 ('3') and 12-0xa+0x41 = 0x43 ('C').
        /// </summary>
        private byte[] ByteToHexByte(byte[] dat)
        {
            byte[] hexDigits = new byte[dat.Length * 2];

            for (int i = 0; i < dat.Length; ++i)
            {
                byte highNibble = (byte)((dat[i] >> 4) & 0xf);
                byte lowNibble = (byte)(dat[i] & 0xf);
                if (highNibble < 10)
                    hexDigits[i * 2] = (byte)(highNibble + 0x30);
                else
                    hexDigits[i * 2] = (byte)(highNibble - 0xa + 0x41);
                if (lowNibble < 10)
                    hexDigits[i * 2 + 1] = (byte)(lowNibble + 0x30);
                else
                    hexDigits[i * 2 + 1] = (byte)(lowNibble - 0xa + 0x41);
            }
            return hexDigits;
        }

        /// <summary>
        /// Parses pairs of hex digits into at most 64 bytes, so only the first 128 characters
        /// count. An odd trailing character is ignored; for example, "01A" gives {0x01}. A null
        /// string or an invalid digit throws inside the try and yields null.
        /// </summary>
        private byte[] StringToBin(string str)
        {
            try
            {
                int len = str.Length / 2;
                if (len > 64)
                    len = 64;
                byte[] readBin = new byte[len];

                //遍历字符串将字符每2位进行16进制转换，保存在字节数组中
                for (int i = 0; i < len; i++)
                {
                    readBin[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                }

                return readBin;
            }
            catch (System.Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 保存设备配置参数
        /// </summary>
        /// <param name="DevCfg"></param>
        /// <returns>成功/失败</returns>
        public bool DB_DevConfigSet(DevConfig DevCfg)
        {
            #region 配置参数打包
            // The packing runs before the lock and outside the try. Any validation failure returns
            // false without touching the database. A null string field makes GetBytes throw to the
            // caller.
            const int ProjectConfigLen = 480;
            byte[] CfgBuf = new byte[ProjectConfigLen];
            // Zero-fills all 480 bytes, which is the padding each shorter text or command field
            // leaves behind.
            MemSet(CfgBuf, 0, ProjectConfigLen);

            int OffPtr = 0;
            byte[] str = Encoding.GetEncoding("gb2312").GetBytes(DevCfg.DeviceName);
            // The 32-byte limit is measured in GB2312 bytes, not characters. Each Chinese
            // character takes two bytes, so at most 16 fit.
            if (str.Length > 32)
                return false;
            str.CopyTo(CfgBuf, 0);
            OffPtr += 32;
            str = Encoding.GetEncoding("gb2312").GetBytes(DevCfg.Cfg_Remark);
            if (str.Length > 96)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 96;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_System;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_AutoBroadcast;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_ExtAmp;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_VGAResolution;
            // The length check rejects any field whose GetBytes width is not 4, so the three Int32
            // slots stay aligned.
            str = System.BitConverter.GetBytes(DevCfg.Cfg_BrdTurnoffDelay);
            if (str.Length != 4)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 4;
            str = System.BitConverter.GetBytes(DevCfg.Cfg_ScrnScrollTime);
            if (str.Length != 4)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 4;
            str = System.BitConverter.GetBytes(DevCfg.Cfg_PoweroffDelay);
            if (str.Length != 4)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 4;
            str = Encoding.GetEncoding("gb2312").GetBytes(DevCfg.Cfg_ProjectorType);
            if (str.Length > 64)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 64;
            // Byte casts keep only the low 8 bits. For example, a value of 9600 (0x2580) would be
            // stored as 0x80.
            CfgBuf[OffPtr++] = (byte)DevCfg.CheckBit;
            CfgBuf[OffPtr++] = (byte)DevCfg.StopBit;
            CfgBuf[OffPtr++] = (byte)DevCfg.DataBit;
            CfgBuf[OffPtr++] = (byte)DevCfg.BaudRate;
            // A command shorter than 64 bytes leaves the rest of its slot zero, and OffPtr still
            // advances by the full 64. A null result, from a null string or invalid hex, fails the
            // whole save.
            str = StringToBin(DevCfg.CmdOpen);
            if (str == null)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 64;
            str = StringToBin(DevCfg.CmdClose);
            if (str == null)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 64;
            str = StringToBin(DevCfg.CmdFromVideo);
            if (str == null)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 64;
            str = StringToBin(DevCfg.CmdFromPc);
            if (str == null)
                return false;
            str.CopyTo(CfgBuf, OffPtr);
            OffPtr += 64;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_DefAudioVol;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_DefMicVol;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_DefAvSrc;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_Reserved;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_AudioAmp;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_AudioBass;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_AudioTreble;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_MicAmp;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_MicBass;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_MicTreble;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_BroadVol;
            CfgBuf[OffPtr++] = (byte)DevCfg.Cfg_Reserved3;
            #endregion

            // The lock is taken only once packing has succeeded, so early returns above never need
            // to unlock.
            if (!LockMutex())
                return false;
            bool bRst = true;
            try
            {
                // 临时
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.Parameters.Clear();

                // The procedure receives the whole block as 960 hex characters, together with the
                // device ID and IP address. Null values are sent as empty strings.
                cmd.CommandText = "call sp_send_dev_cfg_cmd(@DevID, @IpAddress , @Cfg);";
                cmd.Parameters.AddWithValue("@DevID", DevCfg.DevID ?? "");
                cmd.Parameters.AddWithValue("@IpAddress", DevCfg.IpAddress ?? "");
                cmd.Parameters.AddWithValue("@Cfg", ByteToHexStr(CfgBuf));
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                bRst = false;
            }
            UnlockMutex();
            return bRst;
        }

        /// <summary>
        ///获取播放列表播放信息
        /// </summary>
        public ArrayList DB_GetSessionPlayInfo()
        {
            // Builds one SessionPlayingInfo per PlayingSessions row. The file name comes from a
            // left join with MediaFiles. Returns null when the lock fails or the query throws.
            ArrayList infos = new ArrayList();
            if (!LockMutex())
                return null;

            try
            {
                // 临时
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.CommandText = "select a.SessionID, a.PlayingFileID, a.CurrFileProgress, a.CurrTotalProgress, " +
                    "b.FileName, a.Pause FROM PlayingSessions a left join MediaFiles b on b.MediaID = a.PlayingFileID ";
                MySql.Data.MySqlClient.MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SessionPlayingInfo info = new SessionPlayingInfo();

                    // NULL columns become 0, or "" for the file name. A session playing a file
                    // with no MediaFiles row therefore gets an empty name.
                    info.SessionID = dr.IsDBNull(0) ? 0 : dr.GetInt32(0);
                    info.FileID = dr.IsDBNull(1) ? 0 : dr.GetInt32(1);
                    info.FilePorgess = dr.IsDBNull(2) ? 0 : dr.GetInt32(2);
                    info.SesProgess = dr.IsDBNull(3) ? 0 : dr.GetInt32(3);
                    info.FileName = dr.IsDBNull(4) ? "" : dr.GetString(4);
                    info.Status = dr.IsDBNull(5) ? 0 : dr.GetInt32(5);
                    infos.Add(info);
                }

                dr.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                infos = null;
            }

            UnlockMutex();
            return infos;
        }

        /// <summary>
        /// Ctrl 1 starts a session through sp_session_start, with arguments taken from its
        /// PlaySessions row. Any other Ctrl value is passed to sp_session_ctrl together with
        /// Schedule. The IDs are concatenated into the SQL as integers.
        /// </summary>
        public void DB_SessionCtrl(int SesID, int Ctrl, int Schedule)
        {
            if (!LockMutex())
                return;

            try
            {
                // 临时
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                if (Ctrl == 1)
                {
                    // The start function is called inside a SELECT, so it runs once per matching
                    // row. If no row has this SessionID, it does not run at all.
                    cmd.CommandText = "select sp_session_start(SessionID, " + Schedule + ",0, StreamType, BrdMode, MemberMode,SysEnabled,  RfDevCtrl)  from  PlaySessions where  SessionID =" + SesID + ";";
                    MySql.Data.MySqlClient.MySqlDataReader rd = cmd.ExecuteReader();
                    // The reader is opened only to run the function. It is closed at once so the
                    // connection is free for the next command.
                    rd.Close();
                }
                else
                {
                    cmd.CommandText = "call sp_session_ctrl(" + SesID + "," + Ctrl + "," + Schedule + ")";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
        }
        
        /// <summary>
        /// 获取特定日程的状态
        /// </summary>
        /// <param name="ScheduleID"></param>
        /// <returns></returns>
        public ScheduleInfo DB_GetSpecialSchedule(int ScheduleID)
        {
            // Returns the schedule with the given ID. Returns null when the lock fails, no row
            // matches, or the query fails before a row is read.
            if (!LockMutex())
                return null;

            ScheduleInfo schInfo = null;
            try
            {
                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                cmd.CommandText = "select ScheduleID, TempFlag, PlayTime, WeekDay, SessionID, SessionName, Pause,BrdMode, BrdMode " +
                "from v_session_schedules";
                cmd.CommandText += " where ScheduleID = " + ScheduleID;
                MySql.Data.MySqlClient.MySqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    schInfo = new ScheduleInfo();
                    schInfo.ScheduleID = dr.GetInt32(0);
                    schInfo.Flag = dr.GetInt32(1);
                    // PlayTime is read as text and parsed with DateTime.Parse, which uses the
                    // current culture's formats.
                    schInfo.Time = DateTime.Parse(dr.GetString(2));
                    schInfo.WeekDay = dr.GetInt32(3);
                    schInfo.SessionID = dr.GetInt32(4);
                    schInfo.SesName = dr.IsDBNull(5) ? "" : dr.GetString(5);
                    // Pause decides the status: NULL means stopped, 0 means playing, and any other
                    // value means paused. For example, Pause = 1 gives SStatus_Pause.
                    if (dr.IsDBNull(6))
                        schInfo.Status = (int)enumSessionStatus.SStatus_Stop;
                    else
                        schInfo.Status = dr.GetInt32(6) == 0 ? (int)enumSessionStatus.SStatus_Play : (int)enumSessionStatus.SStatus_Pause;
                    schInfo.BrdModeID = dr.IsDBNull(7) ? 0 : dr.GetInt32(7);
                }

                dr.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }

            UnlockMutex();
            return schInfo;
        }

        /// <summary>
        /// 获取某一天的运营时间内的播放会话列表
        /// </summary>
        /// <param name="Day"></param>
        /// <returns></returns>
        public ArrayList DB_GetModeSesScheduleList(DateTime Day)
        {
            // Returns the schedules whose broadcast mode func_check_mode_enabled accepts for the
            // given day. They are ordered by play time and then session ID. Returns null when the
            // lock fails or the query throws.
            if (!LockMutex())
                return null;
            
            ArrayList schList = new ArrayList();
            try
            {

                MySql.Data.MySqlClient.MySqlCommand cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                // Day is inserted as a quoted year-month-day string. The join adds the mode name
                // and priority, which are missing when no BroadcastMode row matches.
                cmd.CommandText = "select a.ScheduleID, a.TempFlag, a.PlayTime, a.WeekDay, a.SessionID, a.SessionName, a.Pause, a.BrdMode, " +
                " a.SessionType,a.StreamType, a.SysEnabled, b.ModeName, a.RfDevCtrl, b.Priority " +
                " from v_session_schedules a left join BroadcastMode b on b.idBroadcastMode = a.BrdMode " +
                "where func_check_mode_enabled(a.BrdMode, a.PlayTime, '" + Day.ToString("yyyy-MM-dd") + "') = true " +
                "order by PlayTime, SessionID";
                MySql.Data.MySqlClient.MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    ScheduleInfo sch = new ScheduleInfo();
                    sch.ScheduleID = dr.GetInt32(0);
                    sch.Flag = dr.GetInt32(1);
                    sch.Time = dr.GetDateTime(2);
                    sch.WeekDay = dr.GetInt32(3);
                    sch.SessionID = dr.GetInt32(4);
                    sch.SesName = dr.IsDBNull(5) ? "" : dr.GetString(5);
                    sch.BrdModeID = dr.IsDBNull(7) ? 0 : dr.GetInt32(7);
                    // Missing values fall back to defaults: Edit_None for the session type,
                    // LiveStream for the stream type, and -1 for SysEnabled.
                    sch.SessionType = dr.IsDBNull(8) ? (int)enumEditMode.Edit_None : dr.GetInt32(8);
                    sch.StreamType = dr.IsDBNull(9) ? (int)enumStreamType.LiveStream : dr.GetInt32(9);
                    sch.SysEnabled = dr.IsDBNull(10) ? -1 : dr.GetInt32(10);
                    sch.ModeName = dr.IsDBNull(11) ? "" : dr.GetString(11);
                    // The array length comes from enumBrdRfDevModeSet.BrdRdFzEnd. The check below
                    // assumes this is 16.
                    sch.RfDevCtrl = new byte[(int)enumBrdRfDevModeSet.BrdRdFzEnd];//16bytes
                    // If the column is NULL or yields fewer than 16 bytes, the partly copied array
                    // is zeroed. A schedule therefore never carries a truncated control block.
                    if (dr.IsDBNull(12) || 16 != dr.GetBytes(12, 0, sch.RfDevCtrl, 0, (int)enumBrdRfDevModeSet.BrdRdFzEnd))
                    {
                        for (int i = 0; i < (int)enumBrdRfDevModeSet.BrdRdFzEnd; ++i)
                            sch.RfDevCtrl[i] = 0;
                    }

                    // Status follows the same Pause rule as DB_GetSpecialSchedule: NULL means
                    // stopped, 0 means playing, and anything else means paused.
                    if (dr.IsDBNull(6))
                        sch.Status = (int)enumSessionStatus.SStatus_Stop;
                    else
                        sch.Status = dr.GetInt32(6) == 0 ? (int)enumSessionStatus.SStatus_Play : (int)enumSessionStatus.SStatus_Pause;
                    // Priority comes from the joined BroadcastMode row and is 0 when there is no
                    // such row.
                    sch.Priority = dr.IsDBNull(13) ? 0 : dr.GetInt32(13);
                    schList.Add(sch);
                }

                dr.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                schList = null;
            }


            UnlockMutex();
            return schList;
        }

        #endregion
    }

}
