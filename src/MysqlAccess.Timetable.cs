/*
 * Reads and writes schedule data in MySQL: time templates, timetable rows, the camera devices a
 * user may view, and one on/off flag kept in BaseInfo. Each method builds its SQL, takes the class
 * mutex through LockMutex, runs the statement and releases it with UnlockMutex. If LockMutex
 * fails, the method returns its default result without touching the database. Database errors are
 * caught and handed to MySql.OpenConnection rather than thrown, so callers see only a default
 * value or a count. For new rows, the method writes the database id back into the passed object
 * with a LAST_INSERT_ID query on the same command.
 */
using System;
using System.Collections;
using System.Text;
using MySql.Data.MySqlClient;

namespace controll
{
    partial class MysqlAccess
    {
        /// <summary>
        /// Inserts the template when its id is negative, updates the row with that id otherwise, or
        /// deletes the row when delete is true.
        /// </summary>
        public void DB_UpdateTimeTemplate(TimeTemplate template, bool delete)
        {
            // Deleting needs a real row id, so a negative id is only allowed on the save path,
            // where it means insert.
            if (template == null || (delete && template.id < 0))
            {
                throw new ArgumentOutOfRangeException("template");
            }
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            if (!delete)
            {
                if (template.id < 0)
                {
                    cmd.CommandText = "INSERT into TimeTemplate (`Start`,`End`,`Tag`) values";
                    // Start and End keep full seconds here, unlike timetable rows, which are
                    // stored with seconds set to 00.
                    cmd.CommandText += "('" + template.start.ToString("yyyy-MM-dd HH:mm:ss") + "','" + template.end.ToString("yyyy-MM-dd HH:mm:ss") + "',@tag);";
                }
                else
                {
                    cmd.CommandText = "UPDATE TimeTemplate SET Start='" + template.start.ToString("yyyy-MM-dd HH:mm:ss");
                    cmd.CommandText += "', End='" + template.end.ToString("yyyy-MM-dd HH:mm:ss") + "',Tag=@tag";
                    cmd.CommandText += " where Id='" + template.id.ToString() + "';";
                }
                // Only the tag is bound as a parameter; the dates and id are formatted directly
                // into the SQL text.
                cmd.Parameters.AddWithValue("@tag", template.tag);
            }
            else
            {
                cmd.CommandText = "DELETE from TimeTemplate where id='" + template.id.ToString() + "';";
            }
            // The command is fully built before the lock is taken, so a failed lock discards it
            // and nothing runs.
            if (!LockMutex())
            {
                return;
            }
            try
            {
                cmd.ExecuteNonQuery();
                // Only an id of exactly -1 triggers the read-back; another negative id still
                // inserts a row but keeps its old value.
                if (template.id == -1)
                {
                    cmd.CommandText = "select LAST_INSERT_ID();";
                    MySqlDataReader re = cmd.ExecuteReader();
                    if (re.Read())
                    {
                        // LAST_INSERT_ID is per connection, so it must run on the same connection
                        // right after the insert.
                        template.id = re.IsDBNull(0) ? -1 : re.GetInt32(0);
                    }
                    re.Close();
                }
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Saves each TimeTable under a single lock hold and returns how many statements succeeded.
        /// For example, three rows where the second throws give a count of 2, and the loop carries
        /// on after the error.
        /// </summary>
        public int DB_UpdateTimetables(ArrayList tables)
        {
            int savedCount = 0;
            if (tables.Count == 0)
            {
                return savedCount;
            }
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            if (!LockMutex())
            {
                return savedCount;
            }
            foreach (TimeTable t in tables)
            {
                // The command object is reused for every row, so old parameters must be cleared
                // before @devId is added again.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@devId", t.DevId);
                // The update path leaves Type unchanged; only an insert sets it.
                if (t.id >= 0)
                {
                    cmd.CommandText = "UPDATE Timetable set DevId=@devId, UserId = '" + t.UserId.ToString() + "', ";
                    // Minutes are kept and seconds forced to 00, so 08:30:45 is stored as
                    // 08:30:00.
                    cmd.CommandText += " WeekDay = '" + t.weekDay.ToString() + "', Start= '" + t.start.ToString("yyyy-MM-dd HH:mm:00") + "', ";
                    cmd.CommandText += " End='" + t.end.ToString("yyyy-MM-dd HH:mm:00") + "' where Id='" + t.id.ToString() + "';";
                }
                else
                {
                    cmd.CommandText = "INSERT into Timetable (`DevId`, `UserId`, `WeekDay`, `Start`, `End`, `Type`) VALUES (";
                    cmd.CommandText += "@devId,'" + t.UserId.ToString() + "','" + t.weekDay.ToString() + "','";
                    cmd.CommandText += t.start.ToString("yyyy-MM-dd HH:mm:00") + "','" + t.end.ToString("yyyy-MM-dd HH:mm:00");
                    if (t.type == TimeTable.TableType.temporary)
                    {
                        cmd.CommandText += "','temporary') ";
                    }
                    else
                    {
                        cmd.CommandText += "','normal') ";
                    }
                    // If the insert hits an existing key, LAST_INSERT_ID(`Id`) makes the later
                    // select return that existing row's Id instead of nothing new, and only DevId
                    // is overwritten.
                    cmd.CommandText += " on duplicate key update Id=LAST_INSERT_ID(`Id`), DevId=values(`DevId`);";
                }
                try
                {
                    cmd.ExecuteNonQuery();
                    if (t.id == -1)
                    {
                        cmd.CommandText = "select LAST_INSERT_ID();";
                        MySqlDataReader result = cmd.ExecuteReader();
                        if (result.Read())
                        {
                            t.id = result.IsDBNull(0) ? -1 : result.GetInt32(0);
                        }
                        result.Close();
                    }
                    savedCount++;
                }
                catch (Exception e)
                {
                    MySql.OpenConnection(e);
                }
            }

            UnlockMutex();
            return savedCount;
        }    //保存时间表

        /// <summary>
        /// Rows with Type 'template' are never removed by this query, even when their id matches.
        /// </summary>
        public void DB_DeleteTimetable(int id)
        {
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            cmd.CommandText = "DELETE from Timetable where id='" + id.ToString() + "' and Type!='template';";
            if (!LockMutex())
            {
                return;
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
        } //删除时间表
        /// <summary>
        /// Uses TransActionCmd when it is set, so the read joins that command's transaction;
        /// otherwise it uses a new command. A user id of 0 returns every device; any other id
        /// returns only devices whose UserDevices.Pri has bit 2 set. For example, Pri 3 gives 3
        /// &amp; 2 = 2 and the device is included, while Pri 1 gives 0 and it is excluded.
        /// </summary>
        public ArrayList DB_GetCameraList(int userId)
        {
            ArrayList devList = new ArrayList();
            if (!LockMutex())
            {
                return devList;
            }
            try
            {              
                MySqlCommand cmd = (TransActionCmd != null) ? TransActionCmd : SqlConn.CreateCommand();
                if (userId == 0)//userid为0说明是管理员
                {
                    // Both branches end with "where" or "and" so that the shared condition added
                    // after them completes the clause.
                    cmd.CommandText = "select a.DevID,a.Dev_Name,a.CameraIpAddr,a.CameraPort,a.CameraUser,a.CameraPasswd,a.CameraType,a.CameraChannel from DeviceList a where " ;
                }
                else
                {
                    cmd.CommandText = "select a.DevID,a.Dev_Name,a.CameraIpAddr,a.CameraPort,a.CameraUser,a.CameraPasswd,a.CameraType, a.CameraChannel from DeviceList a left join UserDevices b on a.DevID=b.DevID where b.UserID = '" + userId.ToString() + "' and b.Pri & 2 = 2 and ";
                }
                cmd.CommandText += " a.CameraIpAddr is not null;";
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DevCameraConfig conf = new DevCameraConfig();
                    conf.DevId = reader.GetString(0);
                    conf.DevName = reader.GetString(1);
                    conf.Ipaddress = reader.GetString(2);
                    // Missing port and type become 0, and missing user, password and channel
                    // become null, so a row is never skipped for a NULL column.
                    conf.Port = reader.IsDBNull(3) ? (ushort) 0 : reader.GetUInt16(3);
                    conf.User = reader.IsDBNull(4) ? null : reader.GetString(4);
                    conf.Passwd = reader.IsDBNull(5) ? null : reader.GetString(5);
                    conf.Type = reader.IsDBNull(6) ? (uint)0 : reader.GetUInt32(6);
                    conf.Channel = reader.IsDBNull(7) ? null : reader.GetString(7);
                    devList.Add(conf);
                }
                reader.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return devList;
        }

        /// <summary>
        /// Returns false when the lock fails, the row is absent, the value is NULL or the query
        /// throws; only a stored true value gives true.
        /// </summary>
        public bool DB_GetTimeTableState()
        {
            bool result = false;
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            if (!LockMutex())
            {
                return result;
            }
            // Reads the same key 280 that DB_UpdateTimeTableState writes under the description
            // EnableTimeTable.
            cmd.CommandText = "SELECT InfoValue from BaseInfo where InfomationID=280;";
            try
            {
                MySqlDataReader re = cmd.ExecuteReader();
                if (re.Read())
                {
                    result = !(re.IsDBNull(0)) && re.GetBoolean(0);
                }
                re.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return result;
        }
        public void DB_UpdateTimeTableState(bool state)
        {
            if (!LockMutex())
            {
                return;
            }
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            string s = state ? "1" : "0";
            cmd.CommandText = "insert into BaseInfo (`InfomationID`,`Description`,`InfoValue`) ";
            cmd.CommandText += "Values ('280', 'EnableTimeTable','" + s + "')";
            // The upsert creates the flag row the first time and otherwise changes only InfoValue.
            cmd.CommandText += "on duplicate key update `InfoValue`= values(`InfoValue`);";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                MySql.OpenConnection(e);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Runs caller-supplied SQL as it is. Returns false on a failed lock or an exception, and
        /// the catch path releases the mutex itself before it returns.
        /// </summary>
        public bool DB_RunNonQuerySql(string sql)
        {
            if (!LockMutex())
            {
                return false;
            }
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            cmd.CommandText = sql;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                UnlockMutex();
                return false;
            }
            UnlockMutex();
            return true;
        }
    }

        
}
