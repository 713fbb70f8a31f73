/*
 * Runs MySQL reads and writes for devices, per-device statistics, media files and folders, and
 * user accounts, all as methods of the partial MysqlAccess class. Each public method first calls
 * LockMutex, returns its default result at once if that fails, and calls UnlockMutex before
 * returning. Most build SQL text by concatenation and run it on TransActionCmd when that is set,
 * or else on a new command from SqlConn. Most pass a caught exception to MySql.OpenConnection and
 * return the default. DB_UpdateMedia opens its own transaction on SqlConn, and DB_AddMediaBlock
 * uses a separate connection and stored-procedure parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using System.Collections;
using System.Windows.Forms;

namespace controll
{
    /// <summary>
    /// 对MYSQL数据库的操作
    /// </summary>
    partial class MysqlAccess
    {
        /// <summary>
        /// 对字符串中的特殊字符进行转义，null 原样返回
        /// </summary>
        private static string SqlEscape(string str)
        {
            // Null comes back unchanged so callers can still test for it. Any other string goes
            // through MySqlHelper.EscapeString, which escapes quotes and other special characters
            // so the result can sit inside a quoted SQL literal.
            return str == null ? null : MySqlHelper.EscapeString(str);
        }

        /// <summary>
        /// 删除一个设备
        /// </summary>
        /// <param name="Dev"></param>
        /// <returns></returns>
        public bool DB_DeleteDevice(DeviceStatus Dev)
        {
            // Stays false when the lock cannot be taken, so no SQL runs in that case.
            bool retVal = false;
            if (!LockMutex())
            {
                return retVal;
            }
            try
            {
                MySqlCommand cmd;
                // Reusing TransActionCmd when it is set puts this statement on that shared
                // command; otherwise a fresh command is made on SqlConn.
                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                switch (Dev.DevType)
                {
                    case DeviceType.DEV_TYPE_GROUP:
                            // A group is removed by deleting its DevClasses row, keyed on the
                            // value of Dev.OnLine. The listed device types are instead passed to
                            // sp_delete_device with DeviceID converted to text and escaped.
                            cmd.CommandText = "delete from DevClasses where ClassID = " + Dev.OnLine  + ";";
                            break;
                    case DeviceType.DEV_TYPE_CENTRAL_NON_BRD:
                    case DeviceType.DEV_TYPE_CENTRAL_BRD:
                    case DeviceType.DEV_TYPE_BRD_DECODER:
                    case DeviceType.DEV_TYPE_EMBEDED_CALLER:
                    case DeviceType.DEV_TYPE_BRD_CABINET:
                            cmd.CommandText = "call sp_delete_device( '" + SqlEscape(Convert.ToString(Dev.DeviceID)) + "');";
                            break;
                }
                cmd.ExecuteNonQuery();
                // True means only that ExecuteNonQuery returned without throwing; the affected row
                // count is not checked.
                retVal = true;
            }
            catch (Exception err)
            {
                // The catch does not rethrow, so UnlockMutex below runs on both the success and
                // the failure path.
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return retVal;
        }


        /// <summary>
        /// 把数据库中的设备统计数据写入数组
        /// </summary>
        /// <returns></returns>
        public ArrayList DB_GetDevStatistics(int GroupID, DateTime Start, DateTime End)
        {
            ArrayList List = new ArrayList();

            if (!LockMutex())
            {
                return List;
            }
            try
            {
                MySqlCommand cmd;
                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                cmd.CommandText = "select a.DeviceID, b.Dev_Name, a.PowerConsumed, a.UsedTime from DeviceStatistic a left join DeviceList b on b.DevID = a.DeviceID ";
                // The UserDevices join applies only to a logged-in user whose MgrPrivilege is not
                // 1. It keeps devices whose Pri has bit 2 set: Pri 3 gives 3&2 = 2 and is kept,
                // while Pri 1 gives 0 and is dropped.
                if (UserID > 0 && MgrPrivilege != 1)
                {
                    cmd.CommandText += " right join UserDevices c on UserID = " + UserID.ToString() + " and Pri&2 = 2 and a.DeviceID = c.DevID ";
                }
                // sp_dev_belong_group decides whether each device is part of GroupID.
                cmd.CommandText += "where sp_dev_belong_group( a.DeviceID , " + GroupID.ToString() + ") = true ";
                // The window includes Start and excludes End. Both are written with 24-hour times.
                cmd.CommandText += "and a.StatisticDay >= '" + Start.ToString("yyyy-MM-dd HH:mm:ss") + "' and a.StatisticDay < ' " + End.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                cmd.CommandText += "Order by Dev_Name;";
                MySqlDataReader myReader = cmd.ExecuteReader();
                DevStatistic Station = null;
                // Both buffers are reused for every row. 128 bytes hold 32 four-byte counters,
                // which matches the 32 slots filled below.
                byte[] pwr = new byte[128];
                byte[] time = new byte[128];
                while (myReader.Read())
                {
                    // Created lazily so that the first row compares against a null DeviceID, takes
                    // the else branch, and the empty placeholder is never added.
                    if (Station == null)
                    {
                        Station = new DevStatistic();
                    }
                    // Copies the first 128 bytes of the PowerConsumed and UsedTime blobs into the
                    // buffers.
                    myReader.GetBytes(2, 0, pwr, 0, 128);
                    myReader.GetBytes(3, 0, time, 0, 128);
                    string strID = myReader.GetString(0);
                    // Consecutive rows for the same DeviceID are summed slot by slot into one
                    // entry. A different ID flushes the entry built so far and starts a new one.
                    if (Station.DeviceID == strID)
                    {
                        for (int i = 0; i < 32; i++)
                        {
                            // Each slot is read big-endian from bytes 4i to 4i+3. For slot 1,
                            // bytes 4 to 7 of 00 00 01 2C give 0x12C = 300.
                            Station.PwrConsumed[i] += pwr[(i << 2) + 3] + (pwr[(i << 2) + 2] << 8) +
                                                        (pwr[(i << 2) + 1] << 16) + (pwr[(i << 2)] << 24);
                            Station.UsedTime[i] += time[(i << 2) + 3] + (time[(i << 2) + 2] << 8) +
                                                        (time[(i << 2) + 1] << 16) + (time[(i << 2)] << 24);
                        }
                    }
                    else
                    {
                        if (Station.DeviceID != null)
                        {
                            List.Add(Station);
                        }
                        Station = new DevStatistic();
                        Station.DeviceID = strID;
                        // The left join yields a null Dev_Name when DeviceList has no match, and
                        // the ID is then used as the display name.
                        Station.DeviceName = myReader.IsDBNull(1) ? strID : myReader.GetString(1);
                        for (int i = 0; i < 32; i++)
                        {
                            Station.PwrConsumed[i] = pwr[(i << 2) + 3] + (pwr[(i << 2) + 2] << 8) +
                                                        (pwr[(i << 2) + 1] << 16) + (pwr[(i << 2)] << 24);
                            Station.UsedTime[i] = time[(i << 2) + 3] + (time[(i << 2) + 2] << 8) +
                                                        (time[(i << 2) + 1] << 16) + (time[(i << 2)] << 24);
                        }
                    }
                }
                // The loop only adds an entry when the next ID appears, so the last device is
                // added here.
                if (Station != null && Station.DeviceID != null)
                {
                    List.Add(Station);
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return List;
        }
        /// <summary>
        /// 将str中的toRep字符串替换成strRep
        /// </summary>
        /// <param name="str"></param>
        /// <param name="toRep"></param>
        /// <param name="strRep"></param>
        /// <returns></returns>
        private string StringReplace(string str, string toRep, string strRep)
        {
            // Null input returns null rather than an empty string.
            if (str == null) return null;
            StringBuilder myStringBuilder = new StringBuilder();
            int preIndex = 0, Index = 0;
            while (true)
            {
                // Each pass searches only the text after the last match. For "a-b-c" with "-"
                // replaced by "+", the passes append "a+", then "b+", then the rest "c", giving
                // "a+b+c".
                string rest = str.Substring(preIndex);
                Index = rest.IndexOf(toRep);
                if (Index == -1)
                {
                    myStringBuilder.Append(rest);
                    break;
                }
                myStringBuilder.Append(rest.Substring(0, Index)).Append(strRep);
                preIndex += Index + toRep.Length;
            }
            return myStringBuilder.ToString();
        }




        /// <summary>
        /// 查询key, value对应的用户，忽略UserId这个用户,返回与传入的UserId相异的uid,如果没有则返回-1，如果有异常返回-1
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int DB_UserOnlyCheck(int UserId, string key, string value)
        {
            int retValue = -1;
            if (key == null || value == null || key.Length == 0 || value.Length == 0)
            {
                return retValue;
            }
            if (!LockMutex())
            {
                return retValue;
            }
            try
            {
                MySqlCommand cmd;

                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                try
                {
                    // Leaving out UserId's own row means a user's current value does not count as
                    // a clash with itself.
                    cmd.CommandText = "select User_ID from Users where User_ID != " + UserId.ToString();
                    // The key becomes a backtick-quoted column name with any backticks doubled.
                    // The value is escaped and single-quoted.
                    cmd.CommandText += " and `" + key.Replace("`", "``") + "`='" + SqlEscape(value) + "';";

                    MySqlDataReader myReader = cmd.ExecuteReader();

                    while (myReader.Read())
                    {
                        // When several rows match, the last one read wins. A null User_ID gives
                        // -1.
                        retValue = myReader.IsDBNull(0) ? -1 : myReader.GetInt32(0);
                    }
                    myReader.Close();
                }
                catch (Exception)
                {
                    // The check has no transaction of its own: a caller's is left to the caller.
                    throw;
                }
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return retValue;
        }
        public int DB_UpdateMedia(MediaFileInfo Media, bool SetPath = false)
        {
            int retValue = 0;
            if (!LockMutex())
            {
                return 0;
            }
            try
            {
                MySqlCommand cmd;
                // This method always uses a new command and a transaction of its own, not
                // TransActionCmd, so its insert and path update commit or roll back together.
                cmd = SqlConn.CreateCommand();
                cmd.Transaction = SqlConn.BeginTransaction();
                try
                {
                    int ParentID = Media.ParentID;
                    // A ParentID of 0 means root. For a logged-in user that is UserMediaFolderID,
                    // otherwise SQL null. For example, ParentID 0, UserID 5 and UserMediaFolderID
                    // 12 give "12".
                    string strParent = ParentID == 0 ? (UserID > 0 ? UserMediaFolderID.ToString() : "null") : ParentID.ToString();
                    string DstPathName;
                    DstPathName = "'" + SqlEscape(Media.DstPathName) + "'";
                    // A MediaID of 0 marks a new file to insert. Any other value updates the
                    // existing row.
                    if (Media.MediaID == 0)
                    {
                        cmd.CommandText = "INSERT INTO MediaFiles(FileName, FileSize, TotalTime, FileFmt, "
                                        + "BitRate, VedioCodec, Height, Width, FrameRate, AudioCodec, "
                                        + "Channels,  SampleRate, Parent, Gain, CreateTime, FilePath) "
                                        + "values ( '" + SqlEscape(Media.FileName) + "', " + Media.FileSize + ","
                                        + Media.TotalTime + "," + Media.FileFmt + "," + Media.BitRate + "," + Media.VedioCodec + ","
                                        + Media.Height + "," + Media.Width + "," + Media.FrameRate + "," + Media.AudioCodec + ","
                                        + Media.Channels + "," + Media.SampleRate + "," + strParent + "," + Media.Gain + ", now() ," + DstPathName + ");\n";
                        // Both statements go in one batch. The INSERT returns no result set, so
                        // the reader's first row comes from this SELECT, and its value is taken as
                        // the new MediaID.
                        cmd.CommandText += "select InfoValue from BaseInfo where InfomationID=0x100;";

                        MySqlDataReader myReader = cmd.ExecuteReader();
                        if (myReader.Read())
                        {
                            Media.MediaID = myReader.GetInt32(0);
                        }
                        myReader.Close();
                        // Unless the caller supplied the path, it is built from the fixed upload
                        // directory plus the new ID and written back inside the same transaction.
                        if (!SetPath && Media.MediaID > 0)
                        {
                            Media.DstPathName = "/home/upload/media/" + Media.MediaID.ToString();
                            cmd.CommandText = "Update MediaFiles set FilePath = '" + Media.DstPathName + "' where MediaID = " + Media.MediaID;
                            cmd.ExecuteNonQuery();
                        }

                        // An insert returns the new ID, and an update returns 1.
                        retValue = Media.MediaID;
                    }
                    else
                    {
                        cmd.CommandText = "Update MediaFiles set FileName = '" + SqlEscape(Media.FileName) + "', Parent = "
                                            + strParent + ",Gain = " + Media.Gain + ", FileSize = " + Media.FileSize + ", FilePath = " + DstPathName
                                            + " where MediaID = " + Media.MediaID;
                        cmd.ExecuteNonQuery();
                        retValue = 1;
                    }
                    cmd.Transaction.Commit();
                }
                catch (Exception)
                {
                    // The rollback swallows the exception. Media.MediaID and DstPathName may
                    // already have been changed on the object by then.
                    cmd.Transaction.Rollback();
                }
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
                // A failure outside the inner block, such as in BeginTransaction, returns 0.
                retValue = 0;
            }
            UnlockMutex();
            return retValue;
        }

        /// <summary>
        /// 根据ParetID的值返回相应目录下的文件
        /// </summary>
        /// <param name="ParentID">0返回根目录下的文件/MedaID返回相应目录下的文件</param>
        /// <returns></returns>
        public ArrayList DB_GetMediaList(int ParentID)
        {
            ArrayList List = new ArrayList();
            if (!LockMutex())
            {
                return List;
            }
            try
            {
                MySqlCommand cmd;

                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                cmd.CommandText = "SELECT MediaID, FileName, FileSize, TotalTime, FileFmt, BitRate, VedioCodec, Height, Width, FrameRate, AudioCodec, Channels, SampleRate, Parent, Gain, CreateTime,"
                    + "  FilePath, Sysfolder FROM nccs.MediaFiles ";
                // A ParentID of 0 lists the logged-in user's media folder. With no user it lists
                // root entries whose Parent is null or 0.
                if (ParentID == 0)
                {
                    if (UserID > 0)
                        cmd.CommandText += "where Parent = " + UserMediaFolderID;
                    else
                        cmd.CommandText += "where (Parent is null or (Parent = 0)) ";
                }
                else
                {
                    cmd.CommandText += "where Parent = " + ParentID;
                }
                // Entries whose names begin with the SySsPeCiAl- prefix are hidden from every
                // listing.
                cmd.CommandText += " and FileName not like 'SySsPeCiAl-%';";

                MySqlDataReader myReader = cmd.ExecuteReader();

                while (myReader.Read())
                {
                    MediaFileInfo mediaFileInfo = new MediaFileInfo();
                    mediaFileInfo.MediaID = myReader.GetInt32(0);
                    mediaFileInfo.FileName = myReader.IsDBNull(1) ? "" : myReader.GetString(1);
                    mediaFileInfo.FileSize = myReader.IsDBNull(2) ? 0 : myReader.GetInt64(2);
                    mediaFileInfo.TotalTime = myReader.IsDBNull(3) ? 0 : myReader.GetInt32(3);
                    mediaFileInfo.FileFmt = myReader.IsDBNull(4) ? 0 : myReader.GetInt32(4);
                    mediaFileInfo.BitRate = myReader.IsDBNull(5) ? 0 : myReader.GetInt32(5);
                    mediaFileInfo.VedioCodec = myReader.IsDBNull(6) ? 0 : myReader.GetInt32(6);
                    mediaFileInfo.Height = myReader.IsDBNull(7) ? 0 : myReader.GetInt32(7);
                    mediaFileInfo.Width = myReader.IsDBNull(8) ? 0 : myReader.GetInt32(8);
                    mediaFileInfo.FrameRate = myReader.IsDBNull(9) ? 0 : myReader.GetInt32(9);
                    mediaFileInfo.AudioCodec = myReader.IsDBNull(10) ? 0 : myReader.GetInt32(10);
                    mediaFileInfo.Channels = myReader.IsDBNull(11) ? 0 : myReader.GetInt32(11);
                    mediaFileInfo.SampleRate = myReader.IsDBNull(12) ? 0 : myReader.GetInt32(12);
                    mediaFileInfo.ParentID = myReader.IsDBNull(13) ? 0 : myReader.GetInt32(13);
                    mediaFileInfo.Gain = myReader.IsDBNull(14) ? 0 : myReader.GetInt32(14);
                    // A null CreateTime becomes default(DateTime), the minimum date.
                    mediaFileInfo.CreateTime = myReader.IsDBNull(15) ? new DateTime() : myReader.GetDateTime(15);
                    mediaFileInfo.DstPathName = myReader.IsDBNull(16) ? "" : myReader.GetString(16);
                    mediaFileInfo.SystemFolder = myReader.IsDBNull(17) ? 0 : myReader.GetInt32(17);
                    // 进行语言分支
                    if (mediaFileInfo.SystemFolder == 2 && mediaFileInfo.ParentID == 0)
                    {
                        mediaFileInfo.FileName = controll.Properties.Resources.Media_User_Folder;
                    }

                    // A row is dropped only when FileSize is 0 while both BitRate and TotalTime
                    // are non-zero. For example, size 0, bit rate 128 and time 60 is skipped, but
                    // size 0 with time 0 is kept.
                    if (mediaFileInfo.FileSize != 0 || mediaFileInfo.BitRate == 0 || mediaFileInfo.TotalTime == 0)
                        List.Add(mediaFileInfo);
                }

                myReader.Close();
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return List;
        }

        /// <summary>
        /// 通过存储过程添加一个媒体文档块,效率高
        /// </summary>
        /// <param name="MediaID">要添加块的媒体文档protocol_id</param>
        /// <param name="data">添加块的数据，字节数组类型</param>
        /// <param name="date_len">添加块的数据长度，为0时读取data.Length表示数据为data中的所有的字节</param>
        /// <returns></returns>
        public int DB_AddMediaBlock(int MediaID, byte[] data, int date_len = 0)
        {
            int retValue = 0;
            if (!LockMutex())
            {
                return retValue;
            }
            MySqlConnection conn = null;
            try
            {
                // Uses a separate connection built from myConnectionString rather than SqlConn,
                // but still under the shared mutex.
                conn = new MySqlConnection(myConnectionString);
                MySqlCommand cmd;
                cmd = conn.CreateCommand();

                conn.Open();
                cmd.CommandText = "sp_add_media_blcok";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@ret", MySqlDbType.Int32);
                cmd.Parameters["@ret"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@media_id", MySqlDbType.Int32);
                cmd.Parameters["@media_id"].Direction = ParameterDirection.Input;
                // The parameter size is twice the data length. For a 100-byte array with date_len
                // 0, it is 200.
                cmd.Parameters.Add("@dat", MySqlDbType.VarBinary, (date_len == 0 ? data.Length : date_len) * 2);
                cmd.Parameters["@dat"].Direction = ParameterDirection.Input;
                cmd.Parameters["@media_id"].Value = MediaID;
                cmd.Parameters["@dat"].Value = ByteToHexByte(data);
                cmd.ExecuteNonQuery();
                // The procedure's @ret output is read only after ExecuteNonQuery, so it stays 0 if
                // anything before it throws.
                retValue = (int)cmd.Parameters["@ret"].Value;
                conn.Close();
            }
            catch (Exception)
            {
                // Unlike the other methods, a failure here only closes the connection.
                // MySql.OpenConnection is not called and 0 is returned.
                if (conn != null)
                    conn.Close();
            }
            UnlockMutex();
            return retValue;
        }

        /// <summary>
        /// 删除文件或文件夹
        /// </summary>
        /// <param name="Media">媒体文件的如下信息：MediID(必须)与FileName</param>
        /// <returns></returns>
        public bool DB_DeleteMedia(MediaFileInfo Media)
        {
            bool retValue = false;
            if (!LockMutex())
            {
                return retValue;
            }
            try
            {

                MySqlCommand cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                // MySQL's default max_sp_recursion_depth is 0, which forbids recursive procedure
                // calls. Setting it to 10 on this session lets sp_del_media_file call itself up to
                // that depth.
                cmd.CommandText = "set max_sp_recursion_depth=10; call sp_del_media_file(" + UserID + ", " + Media.MediaID + ");";
                cmd.ExecuteNonQuery();
                retValue = true;
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return retValue;
        }


        /// <summary>
        /// 返回满足strWhere条件的用户id，如果没有返回-1，如果出现异常也返回-1
        /// </summary>
        /// <param name="strWhere">User_Name =...;  or User_IC = ... </param>
        /// <returns></returns>
        public int DB_GetUserId(string strWhere)
        {
            int retValue = -1;
            // Null returns -1 without taking the lock.
            if (strWhere == null)
            {
                return retValue;
            }
            if (!LockMutex())
            {
                return retValue;
            }
            try
            {
                MySqlCommand cmd;

                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                // strWhere is appended as given, for example a User_Name or User_IC condition.
                // Only the first matching row is read.
                cmd.CommandText = "SELECT User_ID from Users where " + strWhere + ";";
                MySqlDataReader myReader = cmd.ExecuteReader();

                if (myReader.Read())
                {
                    retValue = myReader.GetInt32(0);
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return retValue;
        }





        /// <summary>
        /// 添加单个用户的信息(User中bDirty的字段),-1下添加，其它则修改，成功后User_ID的属性将被修改
        /// </summary>
        /// <param name="User"></param>
        public int DB_UpdateUser(AuthorizedUsers User)
        {
            int retValue = -1;
            // Null or empty fields become SQL null. A password is stored through MySQL's
            // password() function rather than as the raw text.
            string DBPwd = ((User.PassWd == null) || (User.PassWd == "")) ? "null" : "password('" + SqlEscape(User.PassWd) + "')";
            string UsrKey = ((User.PlayerID == null) || (User.PlayerID == "")) ? "null" : "'" + SqlEscape(User.PlayerID) + "'";
            string UsrName = ((User.Name == null) || (User.Name == "")) ? "null" : "'" + SqlEscape(User.Name) + "'";
            string UsrICard = string.IsNullOrEmpty(User.IcCard) ? "null" : "'" + SqlEscape(User.IcCard) + "'";
            string UsrMobile = ((User.MobilePhone == null) || (User.MobilePhone == "")) ? "null" : "'" + SqlEscape(User.MobilePhone) + "'";
            string UsrSn = string.IsNullOrEmpty(User.UserSn) ? "null" : "'" + SqlEscape(User.UserSn) + "'";
            string DpmSn = ((User.DpmSn == null) || (User.DpmSn == "")) ? "null" : "'" + SqlEscape(User.DpmSn) + "'";
            string DpmName = ((User.DpmName == null) || (User.DpmName == "")) ? "null" : "'" + SqlEscape(User.DpmName) + "'";
            string UsrDesc = ((User.Remark == null) || (User.Remark == "")) ? "null" : "'" + SqlEscape(User.Remark) + "'";
            // An expiry is written only for guest users. Every other user gets null.
            string UsrExpiry = (User.IsGuest() && User.expiryDate != null) ? "str_to_date('" + SqlEscape(User.expiryDate.ToString()) + "','%Y-%m-%d %T') " : "null";
            if (!LockMutex())
            {
                return retValue;
            }
            try
            {
                MySqlCommand cmd;

                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                // A UserID of -1 inserts. A duplicate key turns the insert into an update of the
                // description, IC card, serial, phone and department fields only.
                if (User.UserID == -1)
                {
                    cmd.CommandText = "insert into Users(User_Name, User_Desc, Pass_Word, UsbKey, privilege, Priority, IcCard,Phone, "
                        + "User_Type, Dpm_Sn, Dpm_Name, User_Sn, Dev_privilege, Mgr_Privilege, Create_Type, IC_Status, User_Expiry, Del_Flag) values ("
                         + UsrName + ", '" + SqlEscape(User.Remark) + "', " + DBPwd + ", " + UsrKey + ", " + User.Privilege + ", " + User.Priority
                         + ", " + UsrICard + ", " + UsrMobile + "," + User.UserType + ","
                         + DpmSn + "," + DpmName + "," + UsrSn + "," + User.DevPrivileges + "," + User.MgrPrivileges + "," + User.CreateType
                         + "," + User.IcStatus + "," + UsrExpiry + ",0) ";
                    // An existing row's ID becomes LAST_INSERT_ID(), so the update path returns it.
                    cmd.CommandText += " on duplicate key update User_ID=LAST_INSERT_ID(User_ID), User_Desc=values(`User_Desc`), ";
                    cmd.CommandText += " IcCard=values(`IcCard`),User_Sn=values(`User_Sn`), ";
                    cmd.CommandText += " Phone=values(`Phone`),Dpm_Sn=values(`Dpm_Sn`),";
                    cmd.CommandText += " Dpm_Name=values(`Dpm_Name`);";
                    cmd.ExecuteNonQuery();
                    // LAST_INSERT_ID() is per connection, so it must run on the same command right
                    // after the insert. The ID is then copied into User.UserID.
                    cmd.CommandText = "SELECT LAST_INSERT_ID() ";
                    MySqlDataReader myReader = cmd.ExecuteReader();

                    if (myReader.Read())
                    {
                        retValue = myReader.GetInt32(0);
                        User.UserID = retValue;
                    }
                    myReader.Close();
                }
                else
                {
                    cmd.CommandText = "Update Users set ";
                    // A positive UserID also updates name, types, privileges, IC status and
                    // expiry. Any other non-(-1) value, such as 0, updates only the descriptive
                    // and contact fields for that ID.
                    if (User.UserID > 0)
                        cmd.CommandText += "User_Name = " + UsrName + ", Create_Type = "
                                                      + User.CreateType + ",User_Type = " + User.UserType
                                                      + ",Dev_privilege = " + User.DevPrivileges + ",Mgr_Privilege = " + User.MgrPrivileges
                                                      + ",IC_Status = " + User.IcStatus + ",privilege = " + User.Privilege + ",Priority = " + User.Priority
                                                      + ",User_Expiry = " + UsrExpiry + ", ";
                    cmd.CommandText += "User_Desc = " + UsrDesc + ", UsbKey = " + UsrKey + ", IcCard = " + UsrICard
                                                  + ",Phone = " + UsrMobile + ",Dpm_Sn = " + DpmSn + ",Dpm_Name = " + DpmName
                                                  + ",User_Sn = " + UsrSn + ",Del_Flag = 0 ";
                    // A null PassWd leaves the stored password unchanged. An empty string sets it
                    // to null through DBPwd.
                    if (User.PassWd != null)
                        cmd.CommandText += ", Pass_Word = " + DBPwd;
                    cmd.CommandText += " where User_ID = " + User.UserID + ";";
                    cmd.ExecuteNonQuery();
                    retValue = User.UserID;
                }
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
                retValue = -1;
            }
            UnlockMutex();
            return retValue;
        }
        /// <summary>
        /// 获取一组用户的信息存放在一个Array里
        /// </summary>
        /// <returns></returns>
        public ArrayList DB_GetUserList(int user_id = -1)
        {
            ArrayList List = new ArrayList();
            if (!LockMutex())
            {
                return List;
            }
            try
            {
                MySqlCommand cmd;

                cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                cmd.CommandText = "SELECT User_ID,User_Name,UsbKey,privilege,Priority,User_Desc,IcCard,Phone, User_Type,User_Sn,Mgr_Privilege,Dev_Privilege,Create_Type, IC_Status,Dpm_Sn,Dpm_Name,Del_Flag,User_Expiry FROM Users";
                // The default of -1, or any negative value, lists all users. Zero or above selects
                // that one ID.
                if (user_id >=0)
                {
                    cmd.CommandText += " where User_ID = " + user_id;
                }
                cmd.CommandText += " order by User_Name";
                cmd.CommandText += ";";

                MySqlDataReader myReader = cmd.ExecuteReader();

                while (myReader.Read())
                {
                    // DB_FillUserInfo reads each row as the reader is positioned, so it depends on
                    // the column list in the SELECT above.
                    AuthorizedUsers User = DB_FillUserInfo(myReader);
                    List.Add(User);
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                MySql.OpenConnection(err);
            }
            UnlockMutex();
            return List;
        }
    }
}
