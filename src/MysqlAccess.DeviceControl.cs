/*
 * Reads and writes the device tables in MySQL for MysqlAccess: device lists per user or broadcast
 * mode, bindings to sessions, caller keys and broadcast modes, user privilege bits, control
 * schedules, session play times, and queued device or group commands. Apart from early returns for
 * null IDs or group-type devices, each method calls LockMutex, returns an empty, false or null
 * result if that fails, and otherwise builds SQL text, runs it and calls UnlockMutex after its try
 * block. Most methods reuse TransActionCmd when it is set, so their statements run on that shared
 * command, and otherwise create a command on SqlConn. Exceptions are passed to
 * MySql.OpenConnection and not rethrown, so callers only see the default result. The schedule
 * reader and writer share one mapping between UI action types 0 to 4 and database Action/State
 * pairs.
 */
using System;
using System.Collections;
using System.Text;
using MySql.Data.MySqlClient;

namespace controll
{
    partial class MysqlAccess
    {
        //get user privelege to access device list
        public ArrayList DB_GetUserDevList(int ParentID, int UserID, bool mgrPri = false)
        {
            // The list comes back as it stands, possibly empty, when the lock is not taken or the
            // query throws.
            ArrayList DevArray = new ArrayList();

            if (!LockMutex())
            {
                return DevArray;
            }

            try
            {
                MySqlCommand sqlcmd;
                MySqlDataReader sqlReader;
                // When TransActionCmd is set, its CommandText is overwritten below, so the
                // statement runs on that shared command instead of a new one from SqlConn.
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }
                //0x1:access pri, 0x2: manager pri
                if (!mgrPri)
                {
                    // The left join keeps every device under the parent. b.UserID is non-null only
                    // when UserDevices has a row for this user with bit 1 set in Pri, or bit 2 in
                    // the mgrPri branch. Example: Pri 3 passes both tests, while Pri 2 passes only
                    // the manager test.
                    sqlcmd.CommandText = "select a.DevID,a.Dev_Name , b.UserID from DeviceList a left join (select DevID, UserID from UserDevices where Pri&1 = 1 and UserID = "
                        + UserID + ") b on b.DevID = a.DevID ";
                }
                else
                {
                    sqlcmd.CommandText = "select a.DevID,a.Dev_Name , b.UserID from DeviceList a left join (select DevID, UserID from UserDevices where Pri&2 = 2 and UserID = "
                        + UserID + ") b on b.DevID = a.DevID ";
                }

                // A ParentID of 0 selects top-level devices, matching both a NULL and a zero
                // Parent column.
                if (ParentID == 0)
                {
                    sqlcmd.CommandText += "where a.Parent is null or (a.Parent = 0) ";
                }
                else
                {
                    sqlcmd.CommandText += "where a.Parent = " + ParentID + " ";
                }

                sqlcmd.CommandText += "order by a.Dev_Name ;";
                sqlReader = sqlcmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    // Rows with a NULL DevID are skipped, so every returned entry has a DeviceID
                    // to pass to GetDevType.
                    if (!sqlReader.IsDBNull(0))
                    {
                        DeviceStatus Dev = new DeviceStatus();
                        Dev.DeviceID = sqlReader.GetString(0);
                        Dev.DeviceName = sqlReader.IsDBNull(1) ? null : sqlReader.GetString(1);
                        // ShouldSessionID carries the joined UserID here: 0 when the user lacks
                        // the privilege bit, otherwise the user's ID.
                        Dev.ShouldSessionID = sqlReader.IsDBNull(2) ? 0 : sqlReader.GetInt16(2);
                        Dev.DevType = GetDevType(Dev.DeviceID);
                        DevArray.Add(Dev);
                    }
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                // The exception is handed on and swallowed. The method still unlocks and returns
                // whatever rows were added before the failure.
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return DevArray;
        }

        /// <summary>
        /// Lists the children of ParentID (0 meaning top level) with each device's membership in
        /// broadcast mode Mode. It has the same shape as DB_GetUserDevList, but ShouldSessionID
        /// holds the BrdModeID, which is Mode for members and 0 for other devices.
        /// </summary>
        public ArrayList DB_GetBrdModeDevList(int ParentID, int Mode)
        {
            ArrayList DevArray = new ArrayList();
            if (!LockMutex())
            {
                return DevArray;
            }
            try
            {
                MySqlCommand sqlcmd;
                MySqlDataReader sqlReader;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }
                // Filtering BrdModeMember by Mode inside the subquery, not in the outer where,
                // keeps non-member devices in the result with a NULL BrdModeID.
                sqlcmd.CommandText = "select a.DevID,a.Dev_Name , b.BrdModeID from DeviceList a left join " +
                    "(select DeviceID, BrdModeID from BrdModeMember where BrdModeID = " + Mode + ") b "
                    + "on b.DeviceID = a.DevID ";

                if (ParentID == 0)
                {
                    sqlcmd.CommandText += "where a.Parent is null or (a.Parent = 0) ";
                }
                else
                {
                    sqlcmd.CommandText += "where a.Parent = " + ParentID + " ";
                }

                sqlcmd.CommandText += "order by a.Dev_Name ;";
                sqlReader = sqlcmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    if (!sqlReader.IsDBNull(0))
                    {
                        DeviceStatus Dev = new DeviceStatus();
                        Dev.DeviceID = sqlReader.GetString(0);
                        Dev.DeviceName = sqlReader.IsDBNull(1) ? null : sqlReader.GetString(1);
                        Dev.ShouldSessionID = sqlReader.IsDBNull(2) ? 0 : sqlReader.GetInt16(2);
                        Dev.DevType = GetDevType(Dev.DeviceID);
                        DevArray.Add(Dev);
                    }
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return DevArray;
        }

        //update device session binding
        public bool DB_UpdateSessionDevice(DeviceStatus Dev, int KeyIndex)
        {
            // bSuccess is set to true only after the statement runs.
            bool bSuccess = false;
            if (!LockMutex())
            {
                return false;
            }
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                // ActualSessionID 0 means unbind, which deletes the row matching the old
                // ShouldSessionID, the device and the key. Any other value upserts the device and
                // key with the new session, and on a duplicate key only SessionID is replaced.
                // Example: ShouldSessionID 5 and ActualSessionID 0 deletes where SessionID = 5.
                if (Dev.ActualSessionID == 0)
                {
                    // EscapeString escapes quote characters in the ID, and a null ID is turned
                    // into the empty string first.
                    sqlcmd.CommandText = "delete from SessionDevice where SessionID = " + Dev.ShouldSessionID +
                        " and DeviceID = '" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") + "' and KeyIndex = " + KeyIndex + "; \n";
                }
                else
                {
                    sqlcmd.CommandText = "Insert into SessionDevice(DeviceID, SessionID, KeyIndex) values ('" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") +
                        "'," + Dev.ActualSessionID + "," + KeyIndex + ") on duplicate key update SessionID = values(SessionID); \n";
                }
                sqlcmd.ExecuteNonQuery();
                bSuccess = true;
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return bSuccess;
        }

        //update device caller key binding
        public bool DB_UpdateCallerGroup(string PlayerID, int KeyIndex, int GroupID)
        {
            bool bSuccess = false;
            if (!LockMutex())
            {
                return false;
            }
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                // GroupID 0 removes the key's binding. Any other value inserts it or, on a
                // duplicate key, replaces only GroupID. Index is back-quoted because INDEX is a
                // reserved word in MySQL.
                if (GroupID != 0)
                {
                    sqlcmd.CommandText = "Insert into PlayerKeys(PlayerID, `Index`, GroupID) values ('" + MySqlHelper.EscapeString(PlayerID ?? "") +
                        "'," + KeyIndex + "," + GroupID + ") on duplicate key update GroupID = values(GroupID); \n";
                }
                else
                {
                    sqlcmd.CommandText = "delete from PlayerKeys where PlayerID = '" + MySqlHelper.EscapeString(PlayerID ?? "") +
                        "' and `Index` = " + KeyIndex + "; \n";
                }
                sqlcmd.ExecuteNonQuery();
                bSuccess = true;
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return bSuccess;
        }

        /// <summary>
        /// Uses the same delete-or-upsert pattern as DB_UpdateSessionDevice for broadcast-mode
        /// membership: ShouldSessionID names the mode to leave and ActualSessionID the mode to
        /// join.
        /// </summary>
        public bool DB_UpdateBrdModeDevice(DeviceStatus Dev)
        {
            bool bSuccess = false;
            if (!LockMutex())
            {
                return false;
            }
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                // Example: ShouldSessionID 3 with ActualSessionID 0 removes the device from mode
                // 3. ActualSessionID 4 inserts (device, 4), or sets BrdModeID to 4 on a duplicate
                // key.
                if (Dev.ActualSessionID == 0)
                {
                    sqlcmd.CommandText = "delete from BrdModeMember where BrdModeID = " + Dev.ShouldSessionID +
                        " and DeviceID = '" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") + "'; \n";
                }
                else
                {
                    sqlcmd.CommandText = "Insert into BrdModeMember(DeviceID, BrdModeID) values ('" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") +
                        "'," + Dev.ActualSessionID + ") on duplicate key update BrdModeID = values(BrdModeID); \n";
                }
                sqlcmd.ExecuteNonQuery();
                bSuccess = true;
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return bSuccess;
        }

        //modify manager's privileges
        public bool DB_UpdateUserDevice(DeviceStatus Dev, bool mgrPri = false)
        {
            bool bSuccess = false;
            if (!LockMutex())
            {
                return false;
            }
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                // ShouldSessionID and ActualSessionID hold user IDs here. Revoking clears only the
                // chosen bit, so Pri 3 becomes 1 after &~2 or 2 after &~1. The row stays even when
                // Pri reaches 0, which the list query then treats as no privilege.
                if (Dev.ActualSessionID == 0)
                {
                    sqlcmd.CommandText = "update UserDevices set Pri = Pri&";
                    if (mgrPri)
                    {
                        sqlcmd.CommandText += "(~2) ";  //clear manager pri
                    }
                    else
                    {
                        sqlcmd.CommandText += "(~1) ";  //clear access pri
                    }
                    sqlcmd.CommandText += "where UserID = " + Dev.ShouldSessionID +
                        " and DevID = '" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") + "'";
                }
                else if (mgrPri)
                {
                    // Granting inserts Pri 2 for a new row or ORs bit 2 into an existing one, so
                    // an access bit already there is kept: Pri 1 becomes 3.
                    sqlcmd.CommandText = "Insert into UserDevices(DevID, UserID, Pri) values ('" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") +
                        "'," + Dev.ActualSessionID + ",2) on duplicate key update Pri=Pri|2; \n";
                }
                else
                {
                    sqlcmd.CommandText = "Insert into UserDevices(DevID, UserID, Pri) values ('" + MySqlHelper.EscapeString(Dev.DeviceID ?? "") +
                        "'," + Dev.ActualSessionID + ",1) on duplicate key update Pri=Pri|1; \n";
                }
                sqlcmd.ExecuteNonQuery();
                bSuccess = true;
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return bSuccess;
        }

        /// <summary>
        /// Writes enable straight into the device's DisableParentSchedule column, so true stores
        /// true. Group-type devices are ignored and nothing is written for them.
        /// </summary>
        public void DB_DevEnableGroupScheduleSet(DeviceStatus Device, bool enable)
        {
            if (Device.DevType == DeviceType.DEV_TYPE_GROUP)
            {
                return;
            }
            if (!LockMutex())
            {
                return;
            }

            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                sqlcmd.CommandText = "Update DeviceList set DisableParentSchedule = " + (enable ? "true" : "false") +
                    "  where DevID = '" + MySqlHelper.EscapeString(Device.DeviceID ?? "") + "';";
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Returns DisableParentSchedule for a non-group device. The result is false for groups,
        /// when locking fails, when no row matches, for a NULL column, or after an exception.
        /// </summary>
        public bool DB_DevEnableGroupScheduleGet(DeviceStatus Device)
        {
            bool disableGrpSchedule = false;
            if (Device.DevType == DeviceType.DEV_TYPE_GROUP)
            {
                return disableGrpSchedule;
            }
            if (!LockMutex())
            {
                return false;
            }

            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                sqlcmd.CommandText = "select DisableParentSchedule from DeviceList where DevID = '" + MySqlHelper.EscapeString(Device.DeviceID ?? "") + "';";
                MySqlDataReader sqlReader = sqlcmd.ExecuteReader();
                if (sqlReader.Read())
                {
                    disableGrpSchedule = sqlReader.IsDBNull(0) ? false : sqlReader.GetBoolean(0);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return disableGrpSchedule;
        }

        /// <summary>
        /// Builds the control schedule as a list of DevCtrlInfo, one entry per distinct action,
        /// with a WeekDay bitmask collecting the days it runs on. It returns null if locking fails
        /// or the query throws.
        /// </summary>
        public ArrayList DB_DevCtrlListInfoGet(DeviceStatus Device)
        {
            ArrayList actionInfo = new ArrayList();
            if (!LockMutex())
            {
                return null;
            }
            
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                // For a group, Device.OnLine holds the group ID. A plain device gets its own rows
                // plus, through the union, the rows of every group for which sp_dev_belong_group
                // reports membership. Its own rows carry a NULL GroupID.
                if (Device.DevType == DeviceType.DEV_TYPE_GROUP)
                {
                    sqlcmd.CommandText = "select ActionTime,Action,State, WeekDay, ScheduleID, ExtArgs, GroupID ";
                    sqlcmd.CommandText += "from GroupCtrlSchedule where GroupID = " + Device.OnLine;
                }
                else
                {
                    sqlcmd.CommandText = "select ActionTime,Action,State, WeekDay, ScheduleID, ExtArgs, null as GroupID ";
                    sqlcmd.CommandText += "from DevCtrlSchedule where DevID = '" + MySqlHelper.EscapeString(Device.DeviceID ?? "") + "'";
                    //add actions inherited from group settings
                    sqlcmd.CommandText += " union select ActionTime,Action,State, WeekDay, ScheduleID, ExtArgs, GroupID from GroupCtrlSchedule where "
                        + "sp_dev_belong_group('" + MySqlHelper.EscapeString(Device.DeviceID ?? "") + "', GroupID) = true";
                }
                // This ordering places rows of the same time, action and group next to each other.
                // The merge loop below depends on it, because it compares each row only with the
                // entry being built.
                sqlcmd.CommandText += " order by ActionTime,Action, GroupID, WeekDay";
                MySqlDataReader sqlReader = sqlcmd.ExecuteReader();
                DevCtrlInfo currAction = null;
                while (sqlReader.Read())
                {
                    DateTime actTime = DateTime.Parse(sqlReader.GetString(0));
                    int actType = sqlReader.GetInt32(1);
                    int state = sqlReader.GetInt32(2);
                    int type = 0;
                    String extArgs = null;

                    // Database pairs map back to UI types: Action 62 gives 1 for State 0 and 0
                    // otherwise, Action 48 gives 3 for State 0 and 2 otherwise, and Action 64
                    // gives 4. Rows with any other Action are skipped. This is the reverse of the
                    // switch in DB_UpdateDevCtrlSchedule.
                    if (actType == 62) //lock/unlock
                    {
                        type = state == 0 ? 1 : 0;
                    }
                    else if (actType == 48) //close/open cabinet
                    {
                        type = state == 0 ? 3 : 2;
                    }
                    else if (actType == 64) //notification
                    {
                        // A notification row without ExtArgs is dropped. For the rest, ExtArgs
                        // holds hex text that becomes the message, and State is kept below as
                        // NoteTime.
                        if (sqlReader.IsDBNull(5))
                        {
                            continue;
                        }
                        type = 4;
                        Byte[] charCode = StringToBin(sqlReader.GetString(5));  //unhexlify charcode
                        extArgs = Encoding.GetEncoding("gb2312").GetString(charCode);   //decode gb2312
                    }
                    else
                    {
                        continue;
                    }

                    int weekDay = sqlReader.GetInt32(3);
                    int schedule = sqlReader.GetInt32(4);
                    // extGroupId is 0 for the device's own rows and the group ID for inherited
                    // rows, so an own entry and an inherited entry never merge.
                    int extGroupId = sqlReader.IsDBNull(6) ? 0 : sqlReader.GetInt32(6);

                    // Rows are folded into currAction while time, type, message, state and group
                    // all match. A change in any of them pushes the finished entry and starts a
                    // new one. Example: rows (08:00, 62, state 0, day 1) and (08:00, 62, state 0,
                    // day 3) give one entry with Action 1 and WeekDay 0b1010.
                    if (currAction == null)
                    {
                        currAction = new DevCtrlInfo();
                        currAction.Action = type;
                        currAction.ActTime = actTime;
                        currAction.NoteTime = state;
                        currAction.Notification = extArgs;
                        currAction.GroupID = extGroupId;
                    }
                    //add into the group when multiple weedday are the same
                    else if (currAction.ActTime != actTime ||
                        currAction.Action != type ||
                        currAction.Notification != extArgs ||
                        currAction.NoteTime != state ||
                        currAction.GroupID != extGroupId)
                    {
                        actionInfo.Add(currAction);
                        currAction = new DevCtrlInfo();
                        currAction.Action = type;
                        currAction.ActTime = actTime;
                        currAction.NoteTime = state;
                        currAction.Notification = extArgs;
                        currAction.GroupID = extGroupId;
                    }
                    // Bit weekDay marks the day, and Schedule keeps that day's ScheduleID indexed
                    // by weekDay, so Schedule must be longer than the largest stored WeekDay.
                    currAction.WeekDay |= (1 << weekDay);
                    currAction.Schedule[weekDay] = schedule;
                }
                sqlReader.Close();
                // The last entry is never pushed inside the loop, so it is added here. With no
                // usable rows, currAction stays null and the list is empty.
                if (currAction != null && currAction.WeekDay != 0)
                {
                    actionInfo.Add(currAction);
                }
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
                // Returning null on failure separates an error from a device with no schedule,
                // which yields an empty list.
                actionInfo = null;
            }
            UnlockMutex();
            return actionInfo;
        }

        /// <summary>
        /// Replaces the whole control schedule of a device, or of a group whose ID is in
        /// Device.OnLine, with Actions. It does this in one batch: a delete of the old rows
        /// followed by one insert per action per selected weekday.
        /// </summary>
        public void DB_UpdateDevCtrlSchedule(DeviceStatus Device, ArrayList Actions)
        {
            if (!LockMutex())
            {
                return;
            }

            try
            {
                String deleteOld;
                String groupOrDevid;
                String insertSchedule;

                if (Device.DevType == DeviceType.DEV_TYPE_GROUP)
                {
                    deleteOld = "delete from GroupCtrlSchedule where GroupID = " + Device.OnLine;
                    // groupOrDevid is the value for the key column: bare for a numeric group ID,
                    // quoted and escaped for a device ID. That lets the shared insert text serve
                    // both tables.
                    groupOrDevid = Device.OnLine.ToString();
                    insertSchedule = "insert into GroupCtrlSchedule(ScheduleID, GroupID, ActionTime,Action,State, WeekDay, ExtArgs) values(0 ,";
                }
                else
                {
                    deleteOld = "delete from DevCtrlSchedule where DevID = '" + MySqlHelper.EscapeString(Device.DeviceID ?? "") + "'";
                    groupOrDevid = "'" + MySqlHelper.EscapeString(Device.DeviceID ?? "") + "'";
                    insertSchedule = "insert into DevCtrlSchedule(ScheduleID, DevID, ActionTime,Action,State, WeekDay, ExtArgs) values(0 ,";
                }
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                //clear old schedule
                sqlcmd.CommandText = deleteOld + ";\n";

                // The delete and all the inserts are concatenated into one CommandText and run by
                // a single ExecuteNonQuery. With an empty Actions list, only the delete runs,
                // which clears the schedule.
                for (int i = 0; i < Actions.Count; i++)
                {
                    DevCtrlInfo Action = (DevCtrlInfo)Actions[i];

                    int actType;
                    int state = 0;
                    string extArgs = "";

                    // UI types become Action/State pairs: 0 gives 62/1, 1 gives 62/0, 2 gives
                    // 48/1, 3 gives 48/0, and 4 gives 64 with State taken from NoteTime. An
                    // actType of 0 marks actions that are not stored, such as unknown types or an
                    // empty notification.
                    switch (Action.Action)
                    {
                        case 0:
                            actType = 62;
                            state = 1;
                            break;
                        case 1:
                            actType = 62;
                            state = 0;
                            break;
                        case 2:
                            actType = 48;
                            state = 1;
                            break;
                        case 3:
                            actType = 48;
                            state = 0;
                            break;
                        case 4:
                            // The message is stored as hex text of its GB2312 bytes, which
                            // DB_DevCtrlListInfoGet turns back into text.
                            Byte[] charCode = Encoding.GetEncoding("gb2312").GetBytes(Action.Notification); //encode gb2312
                            if (charCode.Length <= 0)
                            {
                                actType = 0;
                            }
                            else
                            {
                                actType = 64;
                                state = Action.NoteTime;
                                extArgs = ByteToHexStr(charCode);   //hexlify value
                            }
                            break;
                        default:
                            actType = 0;
                            break;
                    }

                    if (actType != 0)
                    {
                        // One row is written per set bit of WeekDay, bits 0 to 6. Example: WeekDay
                        // 0b0000101 writes rows for days 0 and 2. ActTime is written as HH:mm:ss,
                        // ScheduleID is passed as 0, and a duplicate key refreshes only ExtArgs.
                        for (int k = 0; k < 7; k++)
                        {
                            if ((Action.WeekDay & (1 << k)) != 0)   //present in the weekday
                            {
                                sqlcmd.CommandText += insertSchedule + groupOrDevid +
                                    ",'" + Action.ActTime.ToString("HH:mm:ss") + "'," + actType + "," + state + "," +
                                    k + ", '" + extArgs + "')"
                                    + "on duplicate key update ExtArgs = values(ExtArgs) ; \n";
                            }
                        }
                    }
                }
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Applies a batch of session play-time changes in its own transaction on a new command,
        /// not on TransActionCmd. It returns true only after the commit.
        /// </summary>
        public bool DB_UpdateSessionSchedule(ArrayList ScheList)
        {
            bool bSuccess = false;
            if (!LockMutex())
            {
                return bSuccess;
            }
            try
            {
                MySqlCommand sqlcmd;
                sqlcmd = SqlConn.CreateCommand();
                sqlcmd.Transaction = SqlConn.BeginTransaction();
                try
                {
                    foreach (ScheduleInfo Schedule in ScheList)
                    {
                        // SessionID 0 deletes the schedule through delete_task. Otherwise
                        // ScheduleID 0 inserts a new play time, upserting TempFlag on a duplicate
                        // key, and any other ScheduleID rewrites that row in place. Example:
                        // SessionID 7 with ScheduleID 12 updates row 12.
                        if (Schedule.SessionID == 0)
                        {
                            sqlcmd.CommandText += "call delete_task( " + Schedule.ScheduleID + "); \n";
                        }
                        else if (Schedule.ScheduleID == 0)
                        {
                            sqlcmd.CommandText += "INSERT INTO PlaySessionTime(SessionID, WeekDay,PlayTime,TempFlag) values ("
                                + Schedule.SessionID + ", " + Schedule.WeekDay + ", '" + Schedule.Time.ToString("yyyy-MM-dd HH:mm:ss") 
                                + "', " + Schedule.Flag + ") on duplicate key update TempFlag = values(TempFlag) ; \n";
                        }
                        else
                        {
                            sqlcmd.CommandText += "UPDATE PlaySessionTime SET SessionID = " + Schedule.SessionID +
                                ",WeekDay = " + Schedule.WeekDay + ",PlayTime = '" + Schedule.Time.ToString("yyyy-MM-dd HH:mm:ss")
                                + "',TempFlag = " + Schedule.Flag + " WHERE ScheduleID = " + Schedule.ScheduleID + "; \n";
                        }
                    }
                    // sp_session_clean_up runs last in the same batch, so it sees every change
                    // above before the commit. An empty ScheList still runs it.
                    sqlcmd.CommandText += "call sp_session_clean_up()\n;";
                    sqlcmd.ExecuteNonQuery();
                    sqlcmd.Transaction.Commit();
                    bSuccess = true;
                }
                catch (Exception)
                {
                    // A failure inside rolls back the whole batch, leaves bSuccess false and is
                    // not passed to MySql.OpenConnection. Only failures around it, such as in
                    // BeginTransaction, reach the outer handler.
                    sqlcmd.Transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return bSuccess;
        }

        /// <summary>
        /// Deletes one PlaySessionTime row by ScheduleID directly, without the delete_task
        /// procedure that DB_UpdateSessionSchedule uses.
        /// </summary>
        public void DB_DeleteSessionSchedule(int ScheID)
        {
            if (!LockMutex())
            {
                return;
            }
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                sqlcmd.CommandText = "Delete from PlaySessionTime where ScheduleID = " + ScheID;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Writes the caller's DeviceName and Priority into the Players row whose PlayerID is
        /// Caller.DeviceID. If no row matches, nothing is updated.
        /// </summary>
        public void DB_UpdateCallerListInfo(DeviceStatus Caller)
        {
            if (!LockMutex())
            {
                return;
            }
            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                sqlcmd.CommandText = "UPDATE Players SET PlayerName = '" + MySqlHelper.EscapeString(Caller.DeviceName ?? "") + "' " +
                    ",Priority = " + Caller.Priority + " WHERE PlayerID = '" + MySqlHelper.EscapeString(Caller.DeviceID ?? "") + "'";
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }
        
        /// <summary>
        /// Looks up the group bound to key Key of PlayerID and returns it as a DeviceStatus, with
        /// the group ID in OnLine and the group name in DeviceName. The result is null when there
        /// is no binding, locking fails or the query throws.
        /// </summary>
        public DeviceStatus DB_GetCallerKeyGroup(String PlayerID, int Key)
        {
            DeviceStatus Group = null;
            if (!LockMutex())
            {
                return Group;
            }

            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                // The left join keeps the binding even when DevClasses has no row for the group,
                // in which case DeviceName stays null.
                sqlcmd.CommandText = "select a.GroupID, b.Name from PlayerKeys a left join DevClasses b on b.ClassID = a.GroupID"
                    + " where a.PlayerID = '" + MySqlHelper.EscapeString(PlayerID ?? "") + "' and a.Index = " + Key;
                sqlcmd.ExecuteNonQuery();
                MySqlDataReader sqlReader = sqlcmd.ExecuteReader();
                if (sqlReader.Read())
                {
                    Group = new DeviceStatus();
                    Group.DeviceName = sqlReader.IsDBNull(1) ? null : sqlReader.GetString(1);
                    Group.OnLine = sqlReader.IsDBNull(0) ? 0 : sqlReader.GetInt32(0);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return Group;
        }

        /// <summary>
        /// Queues a control command for one device through sp_send_dev_ctrl_cmd on a new command,
        /// outside any TransActionCmd. The params are cast to UInt32, so a negative int passes as
        /// its unsigned bit pattern; for example, -1 becomes 4294967295.
        /// </summary>
        public void DB_PostDevCtrlCmd(String Devid, String Ipaddr, int CmdType, int param1, int param2 = 0, int param3 = 0, String ExtStr = null)
        {
            if (!LockMutex())
            {
                return;
            }
            String strArgs = "null";
            // Only command type 64 carries text: ExtStr, with null treated as empty, is encoded as
            // GB2312, written as quoted hex text and sent. Every other type sends SQL null.
            if (CmdType == 64)
            {
                strArgs = "'";
                if (ExtStr == null)
                {
                    ExtStr = "";
                }
                Byte[] charCode = System.Text.Encoding.GetEncoding("gb2312").GetBytes(ExtStr); //encode gb2312
                strArgs += ByteToHexStr(charCode);   //hexlify value
                strArgs += "'";
            }
            try
            {
                MySqlCommand sqlcmd = SqlConn.CreateCommand();
                sqlcmd.CommandText = "call sp_send_dev_ctrl_cmd('" + MySqlHelper.EscapeString(Devid ?? "") + "', '" + MySqlHelper.EscapeString(Ipaddr ?? "") + "'," +
                    CmdType.ToString() + "," + (UInt32)param1 + "," + (UInt32)param2 + "," + (UInt32)param3 + ", " + strArgs + ");";
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }
        /// <summary>
        /// Group counterpart of DB_PostDevCtrlCmd, with the same text handling for type 64. param1
        /// is passed as a signed int, and there is no param2, param3 or device address.
        /// </summary>
        public void DB_PostGroupCtrlCmd(int GroupID, int CmdType, int param1, String extargs)
        {
            if (!LockMutex())
            {
                return;
            }
            String strArgs = "null";
            if (CmdType == 64)
            {
                strArgs = "'";
                if (extargs == null)
                {
                    extargs = "";
                }
                Byte[] charCode = System.Text.Encoding.GetEncoding("gb2312").GetBytes(extargs); //encode gb2312
                strArgs += ByteToHexStr(charCode);   //hexlify value
                strArgs += "'";
            }
            try
            {
                MySqlCommand sqlcmd = SqlConn.CreateCommand();
                sqlcmd.CommandText = "call sp_send_group_cmd(" + GroupID +
                    "," + CmdType.ToString() + "," + param1.ToString() + ", " + strArgs + ");";
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Returns the 16-byte RfDevCtrl value stored for DevID. The buffer is all zeros for a null
        /// ID, when no row exists or when the query throws, and the result is null only when
        /// locking fails.
        /// </summary>
        public Byte[] DB_GetRfDevCtrlCmd(String DevID)
        {
            Byte[] cmdBuf = new Byte[16];

            for (int i = 0; i < 16; i++)
            {
                cmdBuf[i] = 0;
            }
            if (DevID == null)
            {
                return cmdBuf;
            }

            if (!LockMutex())
            {
                return null;
            }

            try
            {
                MySqlCommand sqlcmd;
                if (TransActionCmd != null)
                {
                    sqlcmd = TransActionCmd;
                }
                else
                {
                    sqlcmd = SqlConn.CreateCommand();
                }

                sqlcmd.CommandText = "select RfDevCtrl from DeviceDesiredStaus where DeviceID='" + MySqlHelper.EscapeString(DevID) + "';";
                MySqlDataReader sqlReader = sqlcmd.ExecuteReader();
                if (sqlReader.Read())
                {
                    // GetBytes copies at most 16 bytes from offset 0, so a shorter stored value
                    // leaves the rest of cmdBuf zero.
                    sqlReader.GetBytes(0, 0, cmdBuf, 0, 16);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return cmdBuf;
        }
    }
}
