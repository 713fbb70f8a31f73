/*
 * Reads and writes configuration rows in a MySQL database: server time, task templates and the
 * active one, base system names, power display settings, per-device camera settings, subnets and
 * weekly timetables. Each database method calls LockMutex first, returns a null, false, zero or
 * empty result if that fails, and calls UnlockMutex on its normal exit. Exceptions are caught
 * inside each method, and outer failures go to MySql.OpenConnection instead of reaching the
 * caller. The shared TransActionCmd is opened by DB_StartTransAction and closed by
 * DB_EndTransAction. While it is open, several readers plus DB_DeleteTaskTemplate and
 * DB_EnableTemplate run on it, so their statements join that transaction; the multi-row writers
 * begin their own transaction on SqlConn.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Net;
using MySql.Data.MySqlClient;

namespace controll
{
    partial class MysqlAccess
    {
        /// <summary>
        /// Returns the database server's current time from SELECT now(). The result is null when
        /// the lock cannot be taken, the query yields no row, or the query throws.
        /// </summary>
        public DateTime? DB_GetSrvTime()
        {
            DateTime? retTime = null;

            // The early return skips UnlockMutex because the lock was never taken.
            if (false == LockMutex())
            {
                return retTime;
            }
            try
            {
                MySqlCommand cmd = MySql.SqlConn.CreateCommand();
                cmd.CommandText = "Select now()";

                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    retTime = reader.GetDateTime(0);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
            return retTime;
        }

        /// <summary>
        /// Opens the shared transaction used by later calls that pick TransActionCmd over a new
        /// command. Returns true only when a new transaction was begun. If one is already open, the
        /// call leaves it untouched and returns false, so nesting is not possible.
        /// </summary>
        public bool DB_StartTransAction()
        {
            bool ret = false;

            if (false == LockMutex())
            {
                return false;
            }
            try
            {
                if (TransActionCmd == null)
                {
                    TransActionCmd = SqlConn.CreateCommand();
                    TransActionCmd.Transaction = SqlConn.BeginTransaction();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return ret;
        }

        /// <summary>
        /// Commits the shared transaction when Commit is true and rolls it back otherwise. Returns
        /// true only when a transaction was open and the commit or rollback finished without
        /// throwing.
        /// </summary>
        public bool DB_EndTransAction(bool Commit)
        {
            bool ret = false;

            if (false == LockMutex())
            {
                return false;
            }
            try
            {
                if (TransActionCmd != null)
                {
                    if (Commit == true)
                    {
                        TransActionCmd.Transaction.Commit();
                    }
                    else
                    {
                        TransActionCmd.Transaction.Rollback();
                    }

                    ret = true;
                }
                // Clearing the field lets DB_StartTransAction open a new transaction. This line is
                // reached only if the commit or rollback did not throw; otherwise the old command
                // stays in place.
                TransActionCmd = null;
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return ret;
        }

        /// <summary>
        /// Resets the AUTO_INCREMENT counter of the PlaySessions table. MySQL raises any value
        /// below the current maximum id to that maximum plus one, so numbering restarts at 1 only
        /// when the table is empty.
        /// </summary>
        public void ResetSessionTableID()
        {
            if (false == LockMutex())
            {
                return;
            }
            try
            {
                MySqlCommand cmd = SqlConn.CreateCommand();
                cmd.CommandText = "ALTER TABLE `nccs`.`PlaySessions` AUTO_INCREMENT = 1 ;";

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                MySql.OpenConnection(ex);
            }

            UnlockMutex();
        }

        /// <summary>
        /// Formats a count of seconds as hours, minutes and seconds, each padded to at least two
        /// digits and separated by colons. For example, 3725 gives hour 1, remainder 125, min 2 and
        /// sec 5, which yields "01:02:05".
        /// </summary>
        public string ConvertIntToTime(int Seconds)
        {
            int hour, min, sec;

            hour = Seconds / 3600;
            min = (Seconds % 3600) / 60;
            sec = (Seconds % 3600) % 60;

            // The colon inside the format string is not a numeric placeholder, so it is copied as
            // a literal after the padded digits. Hours above 99 print with more than two digits.
            return hour.ToString("##00:") + min.ToString("##00:") + sec.ToString("##00");
        }

        /// <summary>
        /// Saves a template's name. A TemplateID of 0 means the template is new: a row is inserted
        /// and the generated id is written back into Template.TemplateID. Any other id updates the
        /// existing row. Returns the template id, or 0 when the lock fails or the outer block
        /// throws.
        /// </summary>
        public int DB_UpdateTaskTemplate(BrdMode Template)
        {
            int ret = 0;

            if (false == LockMutex())
            {
                return 0;
            }

            try
            {
                MySqlCommand cmd = SqlConn.CreateCommand();
                cmd.Transaction = SqlConn.BeginTransaction();
                try
                {
                    cmd.Parameters.AddWithValue("@TemplateName", Template.Name ?? "");
                    if (Template.TemplateID == 0)
                    {
                        // The INSERT and SELECT last_insert_id() run as one batch on the same
                        // connection, so the reader's single value is the id just generated.
                        cmd.CommandText += "INSERT INTO TaskTemplate(TemplateName) values ( @TemplateName);\n";
                        cmd.CommandText += "select last_insert_id();";

                        MySqlDataReader reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            Template.TemplateID = reader.GetInt32(0);
                        }
                        reader.Close();

                        ret = Template.TemplateID;
                    }
                    else
                    {
                        cmd.CommandText = "Update TaskTemplate set TemplateName = @TemplateName where idTaskTemplate = " + Template.TemplateID;
                        cmd.ExecuteNonQuery();
                        ret = Template.TemplateID;
                    }
                    // The command uses its own transaction, not the shared TransActionCmd.
                    // Failures here are rolled back in the catch below and not rethrown, so
                    // OpenConnection is not called for them.
                    cmd.Transaction.Commit();
                }

                catch (Exception)
                {
                    cmd.Transaction.Rollback();
                }

            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
                ret = 0;
            }

            UnlockMutex();
            return ret;
        }

        /// <summary>
        /// Deletes a TaskTemplate row inside the shared transaction when one is open. The row is
        /// chosen by Rec.TemplateID, but the delete runs only when Rec.ModeID is non-zero. Returns
        /// true only when the delete statement ran.
        /// </summary>
        public bool DB_DeleteTaskTemplate(BrdMode Rec)
        {
            bool ret = false;

            if (false == LockMutex())
            {
                return false;
            }
            try
            {
                MySqlCommand cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                if (Rec.ModeID != 0)
                {
                    cmd.CommandText = "delete from TaskTemplate  where idTaskTemplate = " + Rec.TemplateID;
                    cmd.ExecuteNonQuery();
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
            return ret;
        }

        /// <summary>
        /// Lists every TaskTemplate row in id order and marks as Active the one whose id matches
        /// the InfoValue of the BaseInfo row 0x101, which DB_EnableTemplate writes.
        /// </summary>
        public ArrayList DB_GetBrdMenuTaskTemplate()
        {
            ArrayList retRecord = new ArrayList();
            // Stays -1 when the BaseInfo row is missing, so no template is marked active.
            int DbTemplateID = -1;

            if (false == LockMutex())
            {
                return retRecord;
            }

            try
            {
                MySqlCommand cmd = (TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand());

                cmd.CommandText = "Select InfoValue from BaseInfo where InfomationID = 0x101;";
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    DbTemplateID = reader.GetInt32(0);
                }
                reader.Close();

                cmd.CommandText = "Select idTaskTemplate, TemplateName from TaskTemplate order by idTaskTemplate;";

                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    BrdMode Template = new BrdMode();

                    // Uses the same ModeID value of -8 that DB_GetCurrentTaskTemplate sets on its
                    // results.
                    Template.ModeID = -8;
                    Template.TemplateID = reader.GetInt32(0);
                    if (reader.IsDBNull(1))
                    {
                        // A row with a null name gets the default resource name when its id is 0
                        // and that name plus " Copy" for any other id.
                        Template.Name = Template.TemplateID == 0 ? Properties.Resources.Common_Default : (Properties.Resources.Common_Default + " Copy");
                    }
                    else
                    {
                        Template.Name = reader.GetString(1);
                    }

                    if (DbTemplateID == Template.TemplateID)
                    {
                        Template.Active = true;
                    }
                    else
                    {
                        Template.Active = false;
                    }

                    retRecord.Add(Template);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
            return retRecord;
        }

        /// <summary>
        /// Returns the template whose id is stored in the BaseInfo row 0x101, marked Active.
        /// </summary>
        public BrdMode DB_GetCurrentTaskTemplate()
        {
            BrdMode currentTemplate = null;
            int DbTemplateID = -1;

            if (false == LockMutex())
            {
                return null;
            }

            try
            {
                MySqlCommand cmd = (TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand());

                cmd.CommandText = "Select InfoValue from BaseInfo where InfomationID = 0x101;";
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    DbTemplateID = reader.GetInt32(0);
                }
                reader.Close();

                // If the BaseInfo row was missing, the id stays -1 and this query finds no row,
                // which leads to the fallback below.
                cmd.CommandText = "Select idTaskTemplate, TemplateName from TaskTemplate where idTaskTemplate = " + DbTemplateID + ";";

                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    currentTemplate = new BrdMode();

                    currentTemplate.ModeID = -8;
                    currentTemplate.TemplateID = reader.GetInt32(0);
                    currentTemplate.Name = reader.IsDBNull(1) ? Properties.Resources.Common_Default : reader.GetString(1);
                    currentTemplate.Active = true;
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
                currentTemplate = null;
            }

            // Null is returned only when the lock fails. A missing row or a failed query falls
            // through to a placeholder template.
            UnlockMutex();

            if (currentTemplate == null)
            {
                // The placeholder has TemplateID -2 and a fixed literal name, and its Active flag
                // is left unset.
                currentTemplate = new BrdMode();
                currentTemplate.ModeID = -8;
                currentTemplate.TemplateID = -2;
                currentTemplate.Name = "禁用";
            }

            return currentTemplate;
        }

        /// <summary>
        /// Fills a SysBaseInfo from BaseInfo rows 0 to 4, where the row id selects the field. Rows
        /// with a null id or description are skipped, so the matching fields keep their defaults.
        /// Returns null only when the lock fails.
        /// </summary>
        public SysBaseInfo DB_GetSysBaseInfo()
        {
            SysBaseInfo BaseInfo = new SysBaseInfo();

            if (false == LockMutex())
            {
                return null;
            }
            try
            {
                MySqlCommand cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                cmd.CommandText = "Select InfomationID, Description From BaseInfo where InfomationID < 5 order by InfomationID;";
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    if (reader.IsDBNull(0) || reader.IsDBNull(1))
                    {
                        continue;
                    }
                    int InfoID = reader.GetInt32(0);
                    switch (InfoID)
                    {
                        case 0:
                            {
                                BaseInfo.SystemName = reader.GetString(1);
                                break;
                            }
                        case 1:
                            {
                                // The stored description is replaced with "Mode 1" only when it
                                // equals the fixed literal and the Common_Add resource reads
                                // "New". Otherwise the stored text is used. Rows 2 and 3 follow
                                // the same rule.
                                BaseInfo.AirMode1Desc = (reader.GetString(1) == "模式1" && Properties.Resources.Common_Add == "New") ? "Mode 1" : reader.GetString(1);
                                break;
                            }
                        case 2:
                            {
                                BaseInfo.AirMode2Desc = (reader.GetString(1) == "模式2" && Properties.Resources.Common_Add == "New") ? "Mode 2" : reader.GetString(1);
                                break;
                            }
                        case 3:
                            {
                                BaseInfo.AirMode3Desc = (reader.GetString(1) == "模式3" && Properties.Resources.Common_Add == "New") ? "Mode 3" : reader.GetString(1);
                                break;
                            }
                        case 4:
                            {
                                // For row 4 the stored description is ignored and a resource
                                // string is always used, even though DB_PuttSysBaseInfo writes a
                                // value for that row.
                                BaseInfo.AirMode4Desc =  Properties.Resources.Dev_Property_RfDev_Local;
                                break;
                            }
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return BaseInfo;
        }

        /// <summary>
        /// Stores the given template id as the InfoValue of the BaseInfo row 0x101, which both
        /// template readers use to pick the active template. Because this is an update, a missing
        /// row changes nothing and the call still returns true.
        /// </summary>
        public bool DB_EnableTemplate(int Template)
        {
            if (false == LockMutex())
            {
                return false;
            }
            try
            {
                MySqlCommand cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                cmd.CommandText = "update BaseInfo set InfoValue =" + Template + " where InfomationID = 0x101;";
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
                // This path unlocks here because it returns before the shared UnlockMutex below.
                UnlockMutex();
                return false;
            }
            UnlockMutex();
            return true;
        }

        /// <summary>
        /// Upserts BaseInfo rows 0 to 4 in one transaction, writing the system name and the four
        /// mode descriptions. Null fields are written as empty strings.
        /// </summary>
        public void DB_PuttSysBaseInfo(SysBaseInfo BaseInfo)
        {
            if (false == LockMutex())
            {
                return;
            }
            try
            {
                MySqlCommand cmd = SqlConn.CreateCommand();
                cmd.Transaction = SqlConn.BeginTransaction();
                try
                {

                cmd.Parameters.AddWithValue("@SystemName", BaseInfo.SystemName ?? "");
                cmd.Parameters.AddWithValue("@AirMode1Desc", BaseInfo.AirMode1Desc ?? "");
                cmd.Parameters.AddWithValue("@AirMode2Desc", BaseInfo.AirMode2Desc ?? "");
                cmd.Parameters.AddWithValue("@AirMode3Desc", BaseInfo.AirMode3Desc ?? "");
                cmd.Parameters.AddWithValue("@AirMode4Desc", BaseInfo.AirMode4Desc ?? "");

                // Each INSERT ... ON DUPLICATE KEY UPDATE creates the row if it is missing and
                // otherwise replaces only its Description.
                cmd.CommandText = "insert into BaseInfo(InfomationID, Description) values (0, @SystemName) on duplicate key update Description = values(Description); \n";
                cmd.CommandText += "insert into BaseInfo(InfomationID, Description) values (1, @AirMode1Desc) on duplicate key update Description = values(Description); \n";
                cmd.CommandText += "insert into BaseInfo(InfomationID, Description) values (2, @AirMode2Desc) on duplicate key update Description = values(Description); \n";
                cmd.CommandText += "insert into BaseInfo(InfomationID, Description) values (3, @AirMode3Desc) on duplicate key update Description = values(Description); \n";
                cmd.CommandText += "insert into BaseInfo(InfomationID, Description) values (4, @AirMode4Desc) on duplicate key update Description = values(Description); \n";

                cmd.ExecuteNonQuery();
                cmd.Transaction.Commit();
                }
                catch (Exception)
                {
                    cmd.Transaction.Rollback();
                    // Rethrowing lets the outer catch pass the failure to OpenConnection after the
                    // rollback.
                    throw;
                }
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
        }

        /// <summary>
        /// Upserts one PwrDisplaySet row per PwrDsplSet in a single transaction. All statements are
        /// batched into one command and sent with one ExecuteNonQuery call.
        /// </summary>
        public void DB_UpdateDsplSeting(ArrayList DevDsplSetList)
        {
            if (false == LockMutex())
            {
                return;
            }
            try
            {
                MySqlCommand cmd = SqlConn.CreateCommand();
                cmd.Transaction = SqlConn.BeginTransaction();
                try
                {
                    foreach (PwrDsplSet Rec in DevDsplSetList)
                    {

                        // A Type of 0xff is written as SQL null. DB_GetDsplSeting maps null back
                        // to 0xff and drops those rows, so this marks an entry as hidden on the
                        // next read.
                        string Type = (Rec.Type == 0xff) ? ("null") : (Rec.Type.ToString());
                        // Parameter names are numbered by the current parameter count, so the
                        // first record uses @Name0 and the second @Name1. This keeps the names
                        // unique within the batch.
                        string NameParam = "@Name" + cmd.Parameters.Count;

                        cmd.CommandText += "INSERT INTO PwrDisplaySet(PwrID, Name,Type) values (" +
                            Rec.DevID + ", " + NameParam + ", " + Type + ") on duplicate key update Name = values(Name), Type = values(Type) ; \n";
                        cmd.Parameters.AddWithValue(NameParam, Rec.Name ?? "");

                    }
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                }
                catch (Exception)
                {
                    // The failure is rolled back and swallowed here, so OpenConnection is not
                    // called and the caller gets no signal.
                    cmd.Transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Returns the saved power display settings in PwrID order, leaving out rows whose Type is
        /// null. Returns null when the lock fails.
        /// </summary>
        public ArrayList DB_GetDsplSeting()
        {

            ArrayList RetList = new ArrayList();

            if (false == LockMutex())
            {
                return null;
            }
            try
            {
                MySqlCommand cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                cmd.CommandText = "Select PwrID, Name,Type From PwrDisplaySet order by PwrID;";
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    PwrDsplSet Rec = new PwrDsplSet();
                    Rec.DevID = reader.GetByte(0);
                    Rec.Name = reader.IsDBNull(1) ? null : reader.GetString(1);
                    Rec.Type = reader.IsDBNull(2) ? (byte)0xff : reader.GetByte(2);
                    if (Rec.Type != 0xff)
                    {
                        RetList.Add(Rec);
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return RetList;
        }

        /// <summary>
        /// Reads the camera columns of one DeviceList row. If no row matches, the config still
        /// comes back with default field values and DevId set. The result is null when deviceId is
        /// null, the lock fails or the query throws.
        /// </summary>
        public DevCameraConfig DB_GetDevCameraCfg(string deviceId)
        {
            DevCameraConfig cameraCfg = new DevCameraConfig();
            if (cameraCfg == null || deviceId == null || false == LockMutex())
            {
                return null;
            }

            try
            {
                MySqlCommand cmd = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();
                // The command may be the shared TransActionCmd, which can still hold parameters
                // from earlier calls. Clearing them avoids adding a duplicate @DevID.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@DevID", deviceId);
                cmd.CommandText = "Select CameraIpAddr, CameraPort, CameraUser, CameraPasswd, CameraType, Dev_Name, CameraChannel From DeviceList where DevID = @DevID;";
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    cameraCfg.Ipaddress = reader.IsDBNull(0) ? null : reader.GetString(0);
                    // A null port is read as 0, and a null camera type below as uint.MaxValue.
                    cameraCfg.Port = reader.IsDBNull(1) ? (ushort)0 : reader.GetUInt16(1);
                    cameraCfg.User = reader.IsDBNull(2) ? null : reader.GetString(2);
                    cameraCfg.Passwd = reader.IsDBNull(3) ? null : reader.GetString(3);
                    cameraCfg.Type = reader.IsDBNull(4) ? uint.MaxValue : reader.GetUInt32(4);
                    cameraCfg.DevName = reader.IsDBNull(5) ? null : reader.GetString(5);
                    cameraCfg.Channel = reader.IsDBNull(6) ? null : reader.GetString(6);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
                cameraCfg = null;
            }

            UnlockMutex();

            if (cameraCfg != null)
            {
                cameraCfg.DevId = deviceId;
            }
            return cameraCfg;
        }

        /// <summary>
        /// Writes a device's camera settings in a transaction. A null config or a null IP address
        /// sets every camera column to SQL null. Otherwise the IP, user and password are sent as
        /// parameters, and the port and type are written as numbers.
        /// </summary>
        public void DB_UpdateDevCameraCfg(string DevID, DevCameraConfig CameraCfg)
        {
            if (false == LockMutex())
            {
                return;
            }

            try
            {
                string ipaddr, user, passwd, port, type, channel;

                if (CameraCfg == null || CameraCfg.Ipaddress == null)
                {
                    ipaddr = "null";
                    user = "null";
                    passwd = "null";
                    port = "null";
                    type = "null";
                    channel = "null";
                }
                else
                {
                    ipaddr = "@ipaddr";
                    user = "@user";
                    passwd = "@passwd";
                    port = CameraCfg.Port.ToString();
                    type = CameraCfg.Type.ToString();
                    // An empty or null channel is stored as SQL null, not as an empty string.
                    channel = (CameraCfg.Channel == null || CameraCfg.Channel.Length == 0 ? "null" : "@channel");
                }

                MySqlCommand cmd = SqlConn.CreateCommand();
                cmd.Transaction = SqlConn.BeginTransaction();
                try
                {
                    if (CameraCfg != null && CameraCfg.Ipaddress != null)
                    {
                        cmd.Parameters.AddWithValue("@ipaddr", CameraCfg.Ipaddress);
                        cmd.Parameters.AddWithValue("@user", CameraCfg.User ?? "");
                        cmd.Parameters.AddWithValue("@passwd", CameraCfg.Passwd ?? "");
                        cmd.Parameters.AddWithValue("@channel", CameraCfg.Channel);
                    }
                    // A null DevID becomes an empty string, so the update matches no device unless
                    // one has an empty id.
                    cmd.Parameters.AddWithValue("@DevID", DevID ?? "");

                    cmd.CommandText = "update DeviceList set CameraIpAddr = "
                        + ipaddr + " ,CameraPort = " + port + ", CameraUser = "
                        + user + ",CameraPasswd = " + passwd + ",CameraType = "
                        + type + ",CameraChannel=" + channel
                        + " Where DevID = @DevID;";
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                }
                catch (Exception)
                {
                    cmd.Transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
        }

        /// <summary>
        /// Lists the subnets with id above 0 in id order. If an address fails IPAddress.Parse, the
        /// exception is caught and the entries read so far are returned. Returns null only when the
        /// lock fails.
        /// </summary>
        public ArrayList DB_GetSubNet()
        {
            ArrayList SubNetList = new ArrayList();

            if (false == LockMutex())
            {
                return null;
            }
            try
            {

                MySqlCommand cmd = MySql.SqlConn.CreateCommand();
                cmd.CommandText = "SELECT idSubNetwork, IpAddress, NetMask from SubNetwork where idSubNetwork > 0 order by idSubNetwork";

                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    SubNetDef Rec = new SubNetDef();
                    Rec.NetID = reader.GetInt32(0);
                    Rec.IpAddr = IPAddress.Parse(reader.GetString(1));
                    Rec.NetMask = IPAddress.Parse(reader.GetString(2));

                    SubNetList.Add(Rec);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
            return SubNetList;

        }

        /// <summary>
        /// Replaces every subnet row with id above 0 by the given list, renumbering from 1. For
        /// example, two entries become ids 1 and 2. The delete and inserts go out as one batch
        /// without a transaction.
        /// </summary>
        public void DB_UpdateSubNet(ArrayList SubNetArray)
        {
            if (false == LockMutex())
            {
                return;
            }
            try
            {
                MySqlCommand cmd = MySql.SqlConn.CreateCommand();

                cmd.CommandText = "delete from SubNetwork where idSubNetwork > 0; ";
                int index = 1;
                foreach (SubNetDef Rec in SubNetArray)
                {
                    // The INSERT has no column list, so its values are matched to the table's
                    // columns by position.
                    cmd.CommandText += "INSERT INTO SubNetwork VALUES ("
                        + index.ToString() + ",'" + Rec.NetMask.ToString() + "','"
                        + Rec.IpAddr.ToString() + "') ;";
                    index++;
                }
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
        }

        /// <summary>
        /// Lists every TimeTemplate row sorted by start time. The command is built before the lock
        /// because building it does not touch the database.
        /// </summary>
        public ArrayList DB_GetTimeTemplateTable()
        {
            ArrayList list = new ArrayList();
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            cmd.CommandText = "SELECT Id, Start, End, Tag from TimeTemplate order by Start;";

            if (false == LockMutex())
            {
                return list;
            }

            try
            {
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    TimeTemplate timetemplate = new TimeTemplate();
                    timetemplate.id = reader.GetInt32(0);
                    // Only the time of day is kept: it is moved onto one fixed calendar day, so
                    // start and end values from different rows compare by time alone.
                    timetemplate.start = DateTime.Parse("2015-12-12 " + reader.GetDateTime(1).ToString("HH:mm:ss"));
                    timetemplate.end = DateTime.Parse("2015-12-12 " + reader.GetDateTime(2).ToString("HH:mm:ss"));
                    timetemplate.tag = reader.GetString(3);
                    list.Add(timetemplate);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
            return list;
        }
        /// <summary>
        /// Lists the recurring timetable entries of one type for a user or a device, sorted by
        /// weekday and start. Entries with OneTime set are excluded, and left joins add device and
        /// user names when they exist.
        /// </summary>
        public ArrayList DB_GetTimetable(TimeTable.TableType type, int userId = -1, string devId = null)
        {
            ArrayList list = new ArrayList();
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            // With neither filter given, the method returns an empty list without taking the lock.
            if (userId == -1 && devId == null)
            {
                return list;
            }

            cmd.CommandText = "SELECT a.Id, a.Start, a.End, a.WeekDay, a.UserId, a.DevId, b.Dev_Name, c.User_Desc from ";
            cmd.CommandText += "Timetable a ";
            cmd.CommandText += "left join DeviceList b on a.DevId = b.DevID ";
            cmd.CommandText += "left join Users c on a.UserId = c.User_ID ";
            // A positive userId takes priority. Otherwise the device id filters, and a null devId
            // is sent as an empty string.
            if (userId > 0)
            {
                cmd.CommandText += "where a.UserId='" + userId.ToString() + "' and ";
            }
            else
            {
                cmd.CommandText += "where a.DevId=@devId and ";
                cmd.Parameters.AddWithValue("@devId", devId ?? "");

            }

            if (type == TimeTable.TableType.normal)
            {
                cmd.CommandText += " a.Type='normal' ";
            }
            else
            {
                cmd.CommandText += " a.Type='temporary' ";
            }
            cmd.CommandText += " and a.OneTime = 0 ";

            cmd.CommandText += " order by a.WeekDay, a.Start;";

            if (false == LockMutex())
            {
                return list;
            }

            try
            {
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    TimeTable timetable = new TimeTable();
                    timetable.type = type;
                    timetable.id = reader.GetInt32(0);
                    timetable.start = DateTime.Parse("2015-12-12 " + reader.GetDateTime(1).ToString("HH:mm:ss"));
                    timetable.end = DateTime.Parse("2015-12-12 " + reader.GetDateTime(2).ToString("HH:mm:ss"));
                    timetable.weekDay = reader.GetInt32(3);
                    timetable.UserId = reader.IsDBNull(4) ? -1 : reader.GetInt32(4);
                    timetable.DevId = reader.IsDBNull(5) ? null : reader.GetString(5);
                    timetable.DevName = reader.IsDBNull(6) ? null : reader.GetString(6);
                    timetable.UserName = reader.IsDBNull(7) ? null : reader.GetString(7);
                    // Entries fresh from the database start unmodified.
                    timetable.modified = false;
                    list.Add(timetable);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }
            UnlockMutex();
            return list;
        }

        /// <summary>
        /// Builds export rows for normal, recurring timetable entries. The inner joins leave out
        /// any entry without a matching device or user, or without a TimeTemplate whose start and
        /// end both equal the entry's.
        /// </summary>
        public ArrayList DB_GetExportTimetables()
        {
            ArrayList list = new ArrayList();
            MySqlCommand cmd = MySql.SqlConn.CreateCommand();
            cmd.CommandText = "SELECT a.User_Desc, a.IcCard, a.User_Sn, b.Dev_Name, ";
            cmd.CommandText += " c.WeekDay, Time(c.Start), Time(c.end), d.Tag "
                + " FROM Timetable c "
                + " inner join DeviceList b on b.DevID = c.DevId "
                + " inner join Users a on a.User_ID = c.UserId "
                + " inner join TimeTemplate d on d.Start = c.Start and d.End = c.End "
                + " where c.Type = 'normal' and c.OneTime=0;";

            if (false == LockMutex())
            {
                return list;
            }

            try
            {
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    TimeTableExport timetable = new TimeTableExport();
                    timetable.UserName = reader.IsDBNull(0) ? null : reader.GetString(0);
                    timetable.IcCard = reader.IsDBNull(1) ? null : reader.GetString(1);
                    timetable.UserSn = reader.IsDBNull(2) ? null : reader.GetString(2);
                    timetable.DevName = reader.IsDBNull(3) ? null : reader.GetString(3);
                    // Weekday, start and end are read as strings here, not as numbers and times,
                    // so each value is passed on as the database returns its text.
                    timetable.weekDay = reader.IsDBNull(4) ? null : reader.GetString(4);
                    timetable.start = reader.IsDBNull(5) ? null : reader.GetString(5);
                    timetable.end = reader.IsDBNull(6) ? null : reader.GetString(6);
                    timetable.Tag = reader.IsDBNull(7) ? null : reader.GetString(7);
                    list.Add(timetable);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MySql.OpenConnection(ex);
            }

            UnlockMutex();
            return list;
        }
    }
}
