/*
 * Reads and writes the MySQL tables behind weekly play schedules, broadcast modes, alternate-date
 * overrides, user menu entries, device logs and the server version string. Rows are turned into
 * ScheduleInfo, BrdMode, BrdAlterSche and DeviceLog objects and returned in untyped ArrayLists.
 * Every public method first calls LockMutex, calls UnlockMutex just before returning, and returns
 * a fallback value (null, an empty list, 0, -1 or false) without touching the database when the
 * lock is not obtained. Most methods run on TransActionCmd when it is set, which joins an open
 * transaction, and otherwise create a fresh command on SqlConn; DB_GetCurScheduleWeek and
 * DB_GetSrvVersion always create one on MySql.SqlConn. Any exception is passed to
 * MySql.OpenConnection, and the method returns its failure value, so callers see errors only
 * through that value.
 */
using System;
using System.Collections;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Net.Sockets;

namespace controll
{
    partial class MysqlAccess
    {
		/// <summary>
		/// Builds a filtered schedule query. WeekDay 0-6 selects one day and any other value all
		/// days below 7. Mode above 0 matches that BrdMode, otherwise mode 0 or null. SessionID 0
		/// skips the session filter. UserID -1 skips the owner filter, 0 keeps unowned sessions,
		/// and a positive value keeps that owner. A Template other than -1 keeps sessions of that
		/// template plus every owned session. Returns null on lock failure or error.
		/// </summary>
		public ArrayList DB_GetSesScheduleList(int WeekDay, int Mode, int SessionID, int UserID = -1,int Template = -1)
		{
            if (!LockMutex())
            {
                return null;
            }

            ArrayList DstList = new ArrayList();
            try
            {
                String ModeWhere = "";
                
                if (Mode > 0)
                {
                    ModeWhere = "b.BrdMode = " + Mode.ToString();
                }
                else
                {
                    ModeWhere = "(b.BrdMode = 0 or b.BrdMode is null)";
                }

                String SesWhere = SessionID == 0 ? "" : " b.SessionID = " + SessionID.ToString();
                String UsrWhere = null;
                if (UserID == 0)
                {
                    UsrWhere = "(b.Owner is null or b.Owner = 0) ";
                }
                else if (UserID > 0)
                {
                    UsrWhere = " b.Owner = " + UserID;
                }

                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                // The left joins keep each PlaySessionTime row even when no session, playing
                // entry, owner or file matches. The PlayListFiles join takes only rows whose
                // SequenceID is 0, and the presence of such a row later sets FileValid.
                Cmd.CommandText = "select a.ScheduleID, a.TempFlag, a.PlayTime, a.WeekDay, b.SessionID, b.SessionName,c.Pause, b.BrdMode, b.SessionType,b.StreamType, b.SysEnabled,  b.Priority, b.RfDevCtrl, b.Owner, d.User_Desc, e.FileID from PlaySessionTime a left join PlaySessions b on a.SessionID = b.SessionID left join PlayingSessions c on a.ScheduleID =  c.ScheduleID left join Users d on d.User_ID = b.Owner left join PlayListFiles e on e.SessionID = a.SessionID and SequenceID = 0";

                // The & evaluates both comparisons. For example, WeekDay 3 adds "where a.WeekDay =
                // 3", while -1 or 7 fall through to every weekday below 7.
                if (WeekDay < 7 & WeekDay >= 0)
                {
                    Cmd.CommandText += " where a.WeekDay = " + WeekDay;
                }
                else
                {
                    Cmd.CommandText +=  " where a.WeekDay < 7 ";
                }

                if (ModeWhere != "")
                {
                    Cmd.CommandText = Cmd.CommandText + " and " + ModeWhere;
                }

                if (SesWhere != "")
                {
                    Cmd.CommandText = Cmd.CommandText  + " and " + SesWhere; 
                }

                if (UsrWhere != null)
                {
                    Cmd.CommandText = Cmd.CommandText + " and " + UsrWhere;
                }

                if (Template != -1)
                {
                    Cmd.CommandText = Cmd.CommandText + " and (b.Template = " + Template + " or b.Owner <> 0)";
                }

                // Rows come back sorted by play time, then session, then TempFlag, so callers
                // receive a chronological list.
                Cmd.CommandText += " order by a.PlayTime, b.SessionID, a.TempFlag";
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                while (OneReader.Read())
                {
                    ScheduleInfo s = new ScheduleInfo();
                    s.ScheduleID = OneReader.GetInt32(0);
                    s.Flag = OneReader.GetInt32(1);
                    s.Time = OneReader.GetDateTime(2);
                    s.WeekDay = OneReader.GetInt32(3);
                    s.SessionID = OneReader.GetInt32(4);
                    s.SesName = OneReader.IsDBNull(5) ? "" : OneReader.GetString(5);
                    s.BrdModeID = OneReader.IsDBNull(7) ? 0 : OneReader.GetInt32(7);
                    s.SessionType = OneReader.IsDBNull(8) ? 0 : OneReader.GetInt32(8);
                    s.StreamType = OneReader.IsDBNull(9) ? 0 : OneReader.GetInt32(9);
                    s.SysEnabled = OneReader.IsDBNull(10) ? -1 : OneReader.GetInt32(10);
                    s.Priority = OneReader.IsDBNull(11) ? 0 : OneReader.GetInt32(11);
                    // RfDevCtrl is always a 16-byte array. A null column, or a value that does not
                    // yield exactly 16 bytes, leaves it all zeros.
                    s.RfDevCtrl = new byte[16];
                    if (OneReader.IsDBNull(12) || 16 != OneReader.GetBytes(12, 0, s.RfDevCtrl, 0, 16))
                    {
                        for (int j = 0; j < 16; j++)
                        {
                            s.RfDevCtrl[j] = 0;
                        }
                    }

                    if (!OneReader.IsDBNull(12))
                    {
                        byte[] temp = StringToBin(OneReader.GetString(12));
                    }
                    // Status is 0 when the schedule has no PlayingSessions row, 1 when its Pause
                    // is 0, and 2 for any other Pause.
                    if (OneReader.IsDBNull(6))
                    {
                        s.Status = 0;
                    }
                    else
                    {
                        s.Status = OneReader.GetInt32(6) == 0 ? 1 : 2;
                    }
                    s.BrdModeID = OneReader.IsDBNull(7) ? 0 : OneReader.GetInt32(7);
                    // Owner is read unsigned. A null owner becomes 0, the same value that the
                    // UserID 0 filter treats as unowned.
                    s.Owner = OneReader.IsDBNull(13) ? 0 : OneReader.GetUInt32(13);
                    s.UserName = OneReader.IsDBNull(14) ? null : OneReader.GetString(14);
                    // FileValid is true exactly when the joined PlayListFiles row exists.
                    s.FileValid = OneReader.IsDBNull(15) ? false : true;
                    DstList.Add(s);
                }
                OneReader.Close();
              }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                // Returning null lets callers tell a failed read apart from a day with no
                // schedules.
                DstList = null;
            }
            UnlockMutex();
            return DstList;
        }

        /// <summary>
        /// Returns every schedule entry of one session from v_session_schedules, using the same
        /// Status mapping as DB_GetSesScheduleList. Returns null on lock failure or error.
        /// </summary>
        public ArrayList DB_SessionScheduleGet(int SesID)
        {
            if (!LockMutex())
            {
                return null;
            }

            ArrayList Days = new ArrayList();
            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                Cmd.CommandText = "select ScheduleID, TempFlag, PlayTime, WeekDay, SessionID, SessionName, Pause from v_session_schedules where SessionID = "+ SesID;

                MySqlDataReader OneReader = Cmd.ExecuteReader();
                while (OneReader.Read())
                {
                    ScheduleInfo s = new ScheduleInfo();
                    s.ScheduleID = OneReader.GetInt32(0);
                    s.Flag = OneReader.GetInt32(1);
                    // PlayTime is fetched as text and parsed with DateTime.Parse, so its format
                    // must be one the current culture accepts.
                    s.Time = DateTime.Parse(OneReader.GetString(2));
                    s.WeekDay = OneReader.GetInt32(3);
                    s.SessionID = OneReader.GetInt32(4);
                    s.SesName = OneReader.GetString(5);
                    if (OneReader.IsDBNull(6))
                    {
                        s.Status = 0;
                    }
                    else
                    {
                        s.Status = OneReader.GetInt32(6) == 0 ? 1 : 2;
                    }

                    Days.Add(s);
                }
                OneReader.Close();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                Days = null;
            }
            UnlockMutex();
            return Days;
        }

        /// <summary>
        /// Sends a batch of schedule edits in one ExecuteNonQuery. An entry with SessionID 0
        /// deletes its ScheduleID row, or is ignored if ScheduleID is also 0. An entry with a
        /// ScheduleID is upserted, and an entry with ScheduleID 0 is inserted as a new row. Errors
        /// go to MySql.OpenConnection and the caller gets no result.
        /// </summary>
        public void DB_SessionSchedulePut(ArrayList ScheInfoList)
        {
            if (!LockMutex())
            {
                return ;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                foreach(ScheduleInfo s in ScheInfoList)
                {
                    if (s.SessionID == 0)
                    {
                        if(s.ScheduleID != 0)
                        {
                            Cmd.CommandText += "delete from PlaySessionTime where ScheduleID = " + s.ScheduleID + "; \n ";
                        }
                        continue;
                    }
                    if (s.ScheduleID != 0) //update
                    {
                        // Only the time of day of s.Time is kept, written after
                        // Program.SCH_TIME_PREFIX. When the ScheduleID already exists, the upsert
                        // rewrites its session, day, time and flag.
                        Cmd.CommandText += "insert into PlaySessionTime(ScheduleID, SessionID, WeekDay,PlayTime, TempFlag) values (" + s.ScheduleID + "," + s.SessionID+","+s.WeekDay+", '" + Program.SCH_TIME_PREFIX + s.Time.ToString("HH:mm:ss")+"', "+s.Flag+") on duplicate key update SessionID = values(SessionID), WeekDay = values(WeekDay),PlayTime = values(PlayTime),TempFlag = values(TempFlag) ; \n";
                    }
                    else
                    {
                        // Without a ScheduleID the column is left out of the insert, so its value
                        // comes from the table rather than from the caller.
                        Cmd.CommandText += "insert into PlaySessionTime(SessionID, WeekDay,PlayTime, TempFlag) values (" + s.SessionID+","+s.WeekDay+", '" + Program.SCH_TIME_PREFIX + s.Time.ToString("HH:mm:ss")+"', "+s.Flag+");\n";
                    }
                }
                Cmd.ExecuteNonQuery();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Lists every AlternateDate row as a BrdAlterSche holding the date and its
        /// AlteredScheduleDay value. Returns an empty list rather than null on lock failure, and on
        /// an error it keeps the rows read before the failure.
        /// </summary>
        public ArrayList DB_GetAterScheList()
        {
            ArrayList ScheList = new ArrayList();
            if (!LockMutex())
            {
                return ScheList;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                Cmd.CommandText = "Select SpecialDate, AlteredScheduleDay from AlternateDate ";
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                while (OneReader.Read())
                {
                    BrdAlterSche b = new BrdAlterSche();
                    b.Date = OneReader.GetDateTime(0);
                    b.WeekDay = OneReader.GetInt32(1);
                    ScheList.Add(b);
                }
                OneReader.Close();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return ScheList;
        }

        /// <summary>
        /// Replaces the whole AlternateDate table: the delete and all inserts go out as one batch,
        /// so an empty AlterList clears every override. Each date is stored without its time part.
        /// </summary>
        public void DB_PutAterScheList(ArrayList AlterList)
        {
            if (!LockMutex())
            {
                return;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                Cmd.CommandText = "delete from AlternateDate; \n ";

                foreach (BrdAlterSche s in AlterList)
                {
                   
                    Cmd.CommandText += "insert into AlternateDate(SpecialDate, AlteredScheduleDay) values ( '" + s.Date.ToString("yyyy-MM-dd") + "'," + s.WeekDay + "); \n";
                }
                Cmd.ExecuteNonQuery();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Returns one BrdMode entry per user that has a User_Name, in User_ID order. Each entry
        /// carries ModeID -6, is disabled and inactive, and has both times set to now. The user
        /// with User_ID 0 is skipped. Returns an empty list on lock failure.
        /// </summary>
        public ArrayList DB_GetBrdMenuUserList()
        {
            ArrayList List = new ArrayList();
            if (!LockMutex())
            {
                return List;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                Cmd.CommandText = "Select User_ID, User_Desc, Priority from Users where User_Name is not null order by User_ID;"; ;
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                while (OneReader.Read())
                {
                    BrdMode d = new BrdMode();
                    d.ModeID = -6;
                    d.UserID = OneReader.GetInt32(0);
					d.Name = OneReader.IsDBNull(1) ? "" : OneReader.GetString(1);
					d.Priority = OneReader.IsDBNull(2) ? 0 : OneReader.GetInt32(2);
					d.Enalbed = false;
                    d.StartDateTime = DateTime.Now;
                    d.StopDateTime = DateTime.Now;
                    d.DateStyle = 0;
                    d.Active = false;
                    
                    if (d.UserID != 0)
                    {
                        List.Add(d);
                    }
                }
                OneReader.Close();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return List;
        }

        /// <summary>
        /// Enabled 0 lists all broadcast modes, a positive value only enabled ones, and a negative
        /// value only disabled ones. Ids of 0 or below are never returned. Returns an empty list on
        /// lock failure.
        /// </summary>
        public ArrayList DB_GetBrdModeList(int Enabled = 0)
        {
            ArrayList List = new ArrayList();
            if (!LockMutex())
            {
                return List;
            }

            try
            {
                String Filter  = "";
                if (Enabled != 0)
                {
                    Filter = Enabled > 0 ? "and Enabled = true " : "and Enabled = false ";
                }
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                Cmd.CommandText = "Select idBroadcastMode, ModeName, Priority, Enabled, StartTime, StopTime,TimeStyle, Active from BroadcastMode  where idBroadcastMode > 0 " + Filter + " order by idBroadcastMode;";
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                while (OneReader.Read())
                {
                    BrdMode d = new BrdMode();
                    d.ModeID = OneReader.GetInt32(0);
                    d.Name = OneReader.GetString(1);
                    d.Priority = OneReader.IsDBNull(2) ? 0 :OneReader.GetInt32(2);
                    d.Enalbed = OneReader.IsDBNull(3) ? false : OneReader.GetBoolean(3);
                    // Missing start or stop times become the current time instead of failing the
                    // read.
                    d.StartDateTime = OneReader.IsDBNull(4) ? DateTime.Now : OneReader.GetDateTime(4);
                    d.StopDateTime = OneReader.IsDBNull(5) ? DateTime.Now : OneReader.GetDateTime(5);
                    d.DateStyle = OneReader.IsDBNull(6) ? 0 : OneReader.GetInt32(6);
                    // Active is read without a null test, so a null there raises an exception, and
                    // the list returned holds only the rows read before it.
                    d.Active = OneReader.GetBoolean(7);
                    List.Add(d);
                }
                OneReader.Close();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return List;
        }

        /// <summary>
        /// Shifts the PlayTime of every schedule row whose session belongs to ModeID by TimeOffset
        /// seconds: later when Add_Time is true, earlier otherwise. Returns 1 on success and 0 on
        /// lock failure or error.
        /// </summary>
        public int DB_UpdateModeTasks(int ModeID, int TimeOffset, bool Add_Time)
        {
            int Ret = 1;

            if (!LockMutex())
            {
                return 0;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;


                String TimeUpdate = null;
                if (Add_Time)
                {
                    TimeUpdate = "ADDDATE(PlayTime,INTERVAL " + TimeOffset + " second) ";
                }
                else
                {
                    TimeUpdate = "SUBDATE(PlayTime,INTERVAL " + TimeOffset + " second) ";
                }
                Cmd.CommandText = "update PlaySessionTime set PlayTime = " + TimeUpdate + 
                "where   exists(select * from PlaySessions where PlaySessions.BrdMode = " + ModeID + 
                " and PlaySessionTime.SessionID = PlaySessions.SessionID)  order by  PlaySessionTime.PlayTime ";

                // Forward shifts run from the latest time down and backward shifts from the
                // earliest up, so a row is never moved onto a time still held by an unshifted row
                // of the same mode. For example, with 10:00 and 10:05 shifted forward by 300
                // seconds, 10:05 moves to 10:10 first, then 10:00 moves to the freed 10:05.
                if (Add_Time)
                {
                    Cmd.CommandText += "desc";
                }

                Cmd.ExecuteNonQuery();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                Ret = 0;
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Returns an empty string for null, and otherwise MySqlHelper.EscapeString's output, which
        /// escapes quotes and backslashes so the value can sit inside a single-quoted SQL literal.
        /// </summary>
        private static string EscapeSql(string Value)
        {
            return Value == null ? "" : MySqlHelper.EscapeString(Value);
        }

        /// <summary>
        /// ModeID 0 inserts a new mode and returns the id from LAST_INSERT_ID, read in the same
        /// batch on the same connection. Any other ModeID updates that row and returns ModeID.
        /// Returns 0 on lock failure or error. The insert leaves Active to the column's default,
        /// while the update also writes Active.
        /// </summary>
        public int DB_UpdateBrdMode(BrdMode Rec)
        {
            int Ret = 0;

            if (!LockMutex())
            {
                return 0;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;


                if (Rec.ModeID == 0)
                {
                    // Booleans are written through bool.ToString as True or False, which MySQL
                    // reads as its TRUE and FALSE keywords. Dates use a yyyy-MM-dd HH:mm:ss
                    // literal.
                    Cmd.CommandText = "INSERT INTO BroadcastMode(ModeName, Priority, Enabled, StartTime, StopTime,TimeStyle) values ( '" + EscapeSql(Rec.Name) + "'," + Rec.Priority + "," + Rec.Enalbed.ToString() + ",'" +
                        Rec.StartDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Rec.StopDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'," + Rec.DateStyle + ");\n";

                    Cmd.CommandText += "select LAST_INSERT_ID();";
                    MySqlDataReader OneReader = Cmd.ExecuteReader();
                    if (OneReader.Read())
                    {
                        Ret = OneReader.GetInt32(0);
                    }
                    OneReader.Close();
                }
                else
                {
                    Cmd.CommandText = "Update BroadcastMode set ModeName = '" + EscapeSql(Rec.Name) + "', Priority = " + Rec.Priority + ", Enabled = " + Rec.Enalbed.ToString() + ", StartTime = '" + Rec.StartDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "', StopTime = '" + Rec.StopDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "', TimeStyle = " + Rec.DateStyle + ", Active = " + Rec.Active.ToString() + " where idBroadcastMode = " + Rec.ModeID;
                    Cmd.ExecuteNonQuery();
                    Ret = Rec.ModeID;
                }
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                Ret = 0;
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Deletes the mode row by ModeID and returns true once the statement runs, even if no row
        /// matched. ModeID 0 returns false without running a query.
        /// </summary>
        public bool DB_DeleteBrdMode(BrdMode Rec)
        {
            bool Ret = false;
            if (!LockMutex())
            {
                return false;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;


                if (Rec.ModeID != 0)
                {
                    Cmd.CommandText = "delete from BroadcastMode  where idBroadcastMode = " + Rec.ModeID;
                    Cmd.ExecuteNonQuery();
                    Ret = true;
                }
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Calls the stored procedure sp_copy_template with the template number. Returns 1 on
        /// success and 0 on lock failure or error; what gets copied is decided inside the
        /// procedure.
        /// </summary>
        public int DB_CopyTemplate(int Template)
        {
            int Ret = 1;
            if (!LockMutex())
            {
                return 0;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                Cmd.CommandText = "call sp_copy_template(" + Template + ");\n";
                Cmd.ExecuteNonQuery();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                Ret = 0;
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Follows the same pattern for sp_copy_mode, passing Enabled as a true or false literal.
        /// </summary>
        public int DB_CopyBrdMode(int modeid, bool Enabled)
        {
            int Ret = 1;
            if (!LockMutex())
            {
                return 0;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                Cmd.CommandText = "call sp_copy_mode(" + modeid + "," + (Enabled ? "true" : "false") +");\n";
                Cmd.ExecuteNonQuery();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                Ret = 0;
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Returns the integer computed by func_dulicate_device for the two escaped device strings
        /// and Mask, which is sent as a decimal number. Ret stays 1 when no row comes back and is 0
        /// on lock failure or error.
        /// </summary>
        public int DB_CopyDevice(string SrcDevice, string DstDevice, byte Mask)
        {
            int Ret = 1;
            if (!LockMutex())
            {
                return 0;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
                
                Cmd.CommandText = "select func_dulicate_device('" + EscapeSql(SrcDevice) + "','" + EscapeSql(DstDevice) +"'," + Mask + ");\n";
                
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                if (OneReader.Read())
                {
                    Ret = OneReader.GetInt32(0);
                    OneReader.Close();
                }
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
                Ret = 0;
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Checks today's AlternateDate override before falling back to MySQL WEEKDAY, which counts
        /// Monday as 0 and Sunday as 6. This is the same 0-6 range the schedule queries filter on.
        /// </summary>
        public int DB_GetCurScheduleWeek()
        {
            int Ret = -1; //表示没有所规定的日期符合条件
            if (!LockMutex())
            {
                return Ret;
            }

            try
            {
              //两种情况： 1。 从数据库中找真特定日期编排,2。没有满足条件的日期，直接从datetime中取出。
                MySqlCommand Cmd = MySql.SqlConn.CreateCommand();
                // curdate() uses the database server's date, not the client clock.
                Cmd.CommandText = "SELECT AlteredScheduleDay FROM AlternateDate where SpecialDate = curdate();";
                
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                if (OneReader.Read()) //从数据库中取特定日期编排
                {
                    Ret = OneReader.GetInt32(0);
                    OneReader.Close();
                }
                else
                {
                    // The first reader is closed before the second query because the connection
                    // allows only one open reader at a time.
                    OneReader.Close();
                    Cmd.CommandText = "SELECT weekday(curdate());";
                    OneReader = Cmd.ExecuteReader();
                    if (OneReader.Read()) //从Datetime 中取得
                    {
                        Ret = OneReader.GetInt32(0);
                    }
                    OneReader.Close();
                }
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return Ret;
        }

        /// <summary>
        /// Returns log entries, newest first, whose DateTime lies strictly between Start and End. A
        /// null Dev covers all devices. A group device matches its members via sp_dev_belong_group,
        /// with Dev.OnLine as the group argument. Any other device matches its DeviceID. Returns an
        /// empty list on lock failure.
        /// </summary>
        public ArrayList DB_GetDeviceLog(DeviceStatus Dev, DateTime Start, DateTime End, String condition = null)
        {
            ArrayList List = new ArrayList();
            if (!LockMutex())
            {
                return List;
            }

            try
            {
                String Where = "where a.DateTime > '" + Start.ToString("yyyy-MM-dd HH:mm:ss") + "' and a.DateTime < '" + End.ToString("yyyy-MM-dd HH:mm:ss") + "' ";

                if (Dev != null)
                {
                    if (Dev.DevType == DeviceType.DEV_TYPE_GROUP)
                    {
                        Where = Where + " and sp_dev_belong_group(a.DeviceID, " + Dev.OnLine + ") ";
                    }
                    else
                    {
                        Where = Where + " and a.DeviceID = " + Dev.DeviceID + " ";
                    }
                }

                if (condition != null)
                {
                    // condition is appended after "a.", so it must begin with a DeviceLog column
                    // name; for example, "Event = 3" becomes "and a.Event = 3".
                    Where = Where + " and a." + condition.Trim() + " ";
                }

                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;

                Cmd.CommandText = "Select a.DeviceID, a.DateTime, a.Event, a.EndTime, b.User_Desc, b.User_Sn, c.Dev_Name From DeviceLog a left join Users b on b.User_ID = a.CtrlUser  left join DeviceList c on c.DevID = a.DeviceID ";

                // For a user whose MgrPrivilege is not 1, UserDevices is right-joined on rows
                // whose Pri has bit value 2 set. UserDevices rows with no matching log carry a
                // null a.DateTime and fail the where test, so only logs of that user's permitted
                // devices remain.
                if (UserID > 0 && MgrPrivilege != 1)
                {
                    Cmd.CommandText += "right join UserDevices f on UserID = " + UserID + " and a.DeviceID = f.DevID and Pri&2 = 2 ";
                }
              
                Cmd.CommandText += Where;

                Cmd.CommandText += "order by a.DateTime desc";
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                while (OneReader.Read())
                {
                    DeviceLog d = new DeviceLog();
                    d.DeviceID = OneReader.IsDBNull(0) ? null : OneReader.GetString(0);
                    d.EventDate = OneReader.GetDateTime(1);
                    d.Event = OneReader.GetInt32(2);
                    // A missing EndTime is reported as DateTime.MinValue, and a missing DeviceID,
                    // user or device name as null.
                    d.EndDate = OneReader.IsDBNull(3) ? DateTime.MinValue : OneReader.GetDateTime(3);
                    d.User = OneReader.IsDBNull(4) ? null : OneReader.GetString(4);
                    d.UserSn = OneReader.IsDBNull(5) ? null : OneReader.GetString(5);
                    d.DeviceName = OneReader.IsDBNull(6) ? null : OneReader.GetString(6);
                    List.Add(d);
                }
                OneReader.Close();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return List;
        }

        public void DB_DelDeviceLog(DateTime End)
        {
            if (!LockMutex())
            {
                return ;
            }

            try
            {
                MySqlCommand Cmd = TransActionCmd == null ? SqlConn.CreateCommand() : TransActionCmd;
               
                // End.Date drops the time, so only entries before midnight at the start of End's
                // day are removed; an End at 15:30 keeps that whole day.
                Cmd.CommandText = "delete From DeviceLog where DateTime < '" + End.Date.ToString("yyyy-MM-dd HH:mm:ss") + "';";

                Cmd.ExecuteNonQuery();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Returns the Description of the BaseInfo row selected below from the nccs schema, using
        /// its own command rather than TransActionCmd. Returns null when the row or value is
        /// missing, on lock failure, or on error.
        /// </summary>
        public string DB_GetSrvVersion()
        {
            string Ret = null;
            if (!LockMutex())
            {
                return Ret;
            }
            try
            {
                MySqlCommand Cmd = MySql.SqlConn.CreateCommand();
                Cmd.CommandText = "SELECT Description FROM nccs.BaseInfo where InfomationID = 0x200;";
                MySqlDataReader OneReader = Cmd.ExecuteReader();
                if (OneReader.Read()) 
                {
                    Ret = OneReader.IsDBNull(0) ? null : OneReader.GetString(0);
                }
                OneReader.Close();
            }
            catch (Exception Mye)
            {
                MySql.OpenConnection(Mye);
            }
            UnlockMutex();
            return Ret;
        }
    }
}
