/*
 * Reads and writes play sessions, their file playlists, their device bindings and user rows in a
 * MySQL database for the MysqlAccess class. Each public method takes the shared lock with
 * LockMutex and builds SQL text by string concatenation. It runs that SQL on TransActionCmd when
 * one is set, or else on a new command from SqlConn, hands any exception to MySql.OpenConnection,
 * and then calls UnlockMutex. Query results are mapped by column position into AuthorizedUsers,
 * PlaySessionInfo, SessionFileInfo and DeviceStatus objects, with database NULLs replaced by 0,
 * false, empty strings or null. Most methods report failure only through their return value:
 * false, 0, null, or an empty or partial list.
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
        /// Maps the current row of a reader that the caller has already advanced with Read() into a
        /// new AuthorizedUsers, by fixed column positions 0 to 17. The caller's SELECT must
        /// therefore list the user columns in exactly this order. UserID at column 0 is read
        /// without a NULL check, while every other column falls back to null for strings and 0 for
        /// numbers. Column 17 is read only for guests, so a query that lacks it still works for
        /// non-guest users.
        /// </summary>
        AuthorizedUsers DB_FillUserInfo(MySqlDataReader reader)
        {
            AuthorizedUsers User = new AuthorizedUsers();
            User.UserID = reader.GetInt32(0);
            User.Name = reader.IsDBNull(1) ? null : reader.GetString(1);
            User.PlayerID = reader.IsDBNull(2) ? null : reader.GetString(2);
            User.Privilege = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
            User.Priority = reader.IsDBNull(4) ? 0 : reader.GetInt32(4);
            User.Remark = reader.IsDBNull(5) ? null : reader.GetString(5);
            User.IcCard = reader.IsDBNull(6) ? null : reader.GetString(6);
            User.MobilePhone = reader.IsDBNull(7) ? null : reader.GetString(7);
            User.UserType = reader.IsDBNull(8) ? (short)0 : reader.GetInt16(8);
            User.UserSn = reader.IsDBNull(9) ? null : reader.GetString(9);
            User.MgrPrivileges = reader.IsDBNull(10) ? 0 : reader.GetInt32(10);
            User.DevPrivileges = reader.IsDBNull(11) ? 0 : reader.GetInt32(11);
            User.CreateType = reader.IsDBNull(12) ? 0 : reader.GetInt32(12);
            User.IcStatus = reader.IsDBNull(13) ? 0 : reader.GetInt32(13);
            User.DpmSn = reader.IsDBNull(14) ? null : reader.GetString(14);
            User.DpmName = reader.IsDBNull(15) ? null : reader.GetString(15);
            User.DelFlag = reader.IsDBNull(16) ? 0 : reader.GetInt32(16);

            // Only guests get an expiry date here; for other users expiryDate keeps whatever value
            // the AuthorizedUsers constructor leaves.
            if (User.IsGuest())
            {
                try
                {
                    // The stored time of day is dropped because the format writes a literal
                    // 00:00:00, so any time on a given day yields that day's date followed by
                    // 00:00:00.
                    if (!reader.IsDBNull(17))
                        User.expiryDate = reader.GetDateTime(17).ToString("yyyy-MM-dd 00:00:00");
                    else
                        User.expiryDate = null;
                }
                catch (Exception)
                {
                    // A missing column 17, or a value that GetDateTime cannot convert, lands here
                    // and leaves the guest with no expiry date instead of failing the whole row.
                    User.expiryDate = null;
                }
            }

            return User;
        }

        /// <summary>
        /// Escapes text with MySqlHelper.EscapeString so it can be spliced between single quotes in
        /// the SQL built below. Null becomes an empty string, so callers that need SQL NULL must
        /// check for null before calling, as DB_UpdateSession does for PlayerID.
        /// </summary>
        static string EscapeSqlText(string text)
        {
            return text == null ? "" : MySqlHelper.EscapeString(text);
        }

        /// <summary>
        /// Deletes the Users row whose User_ID equals User.UserID; no other field of the argument
        /// is used. Returns true when the statement ran without an exception, even if no row
        /// matched, and false when the lock could not be taken or the command failed.
        /// </summary>
        public bool DB_DeleteUser(AuthorizedUsers User)
        {
            bool Result = false;

            if (!LockMutex())
                return Result;

            try
            {
                // Reuses TransActionCmd when one is set, so the statement runs on that command;
                // otherwise a fresh command is created on SqlConn. Every method below makes the
                // same choice.
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                Comm.CommandText = "delete from Users where User_ID = " + User.UserID + "; \n";
                Comm.ExecuteNonQuery();
                Result = true;
            }
            catch (Exception e)
            {
                // The exception is passed to MySql.OpenConnection and Result stays false.
                // UnlockMutex below runs on both paths, because this catch takes every Exception.
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return Result;
        }
        /// <summary>
        /// Runs caller-supplied SQL unchanged apart from an appended statement terminator, so
        /// queryStr must be complete SQL and may itself hold several statements. Returns true when
        /// no exception occurred; the affected row count is discarded.
        /// </summary>
        public bool DB_ExecuteNonQuery(string queryStr)
        {
            bool Result = false;

            if (!LockMutex())
                return Result;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                Comm.CommandText = queryStr + "; \n";
                Comm.ExecuteNonQuery();
                Result = true;
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return Result;
        }
        //********************************************播放会话************************************************
        //构造播放分组列表
        public ArrayList DB_GetSessionList(int ParentID, int Mode, int Type)
        {
            // Returns PlaySessionInfo items for the sessions directly under ParentID, filtered by
            // Type and, when Type is 0, also by Mode. The list starts empty and is returned as is
            // when the lock fails. If a query throws, it holds whatever rows were read before the
            // failure.
            ArrayList SessionList = new ArrayList();

            if (!LockMutex())
                return SessionList;

            try
            {
                string Session_03 = null;
                // A Mode of 0 or below selects sessions with no broadcast mode: Mode 3 gives
                // 'a.BrdMode = 3', and Mode 0 gives 'a.BrdMode is null'. This clause is only used
                // for Type 0.
                string selectBrdMode = Mode > 0 ? "a.BrdMode = " + Mode.ToString() : "a.BrdMode is null";

                // Type picks pairs of SessionType values. Type 0 matches types 0 and 8, and also
                // requires the BrdMode clause and no owner (Owner NULL or 0). Type 2 matches types
                // 2 and 9. Any other value, not just 1, matches types 1 and 10.
                if (Type == 0)
                {
                    Session_03 = " and (a.SessionType = 0 or a.SessionType = 8)  and " + selectBrdMode + " and (a.Owner is null or a.Owner = 0) ";
                }
                else if (Type == 2)
                {
                    Session_03 = " and (a.SessionType = 2 or a.SessionType = 9) ";
                }
                else
                {
                    Session_03 = " and (a.SessionType = 1 or a.SessionType = 10) ";
                }

                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                // Each PlaySessions row is left-joined to its playing state, player status,
                // player, owner, and its playlist entry with SequenceID 0. Sessions without those
                // rows still appear, with NULL columns. The reads below depend on this exact
                // column order, 0 to 22.
                Comm.CommandText = "select "
                                    + " a.SessionID, "
                                    + " a.SessionName, "
                                    + " a.SessionType, "
                                    + " a.Priority, "
                                    + " a.Status, "
                                    + " a.CircleLength, "
                                    + " a.PlayerID, "
                                    + " a.Parent, "
                                    + " b.PlayingFileID, "
                                    + " b.CurrFileProgress, "
                                    + " b.CurrTotalProgress , "
                                    + " b.Pause , "
                                    + " b.ScheduleID, "
                                    + " a.BrdMode, "
                                    + " a.PlayerID, "
                                    + " c.IpAddress, "
                                    + " d.PlayerType,"
                                    + " a.MemberMode, "
                                    + " a.StreamType ,"
                                    + " e.User_Desc ,"
                                    + " a.PlayMode, "
                                    + " a.AudioGain,"
                                    + " f.FileID "
                                    + " from PlaySessions a"
                                    + " left join "
                                    + " PlayingSessions b "
                                    + " on "
                                    + " b.SessionID = a.SessionID "
                                    + " left join PlayerStatus c on c.PlayerID = a.PlayerID "
                                    + " left join Players d on d.PlayerID = a.PlayerID "
                                    + " left join Users e on a.Owner = e.User_ID "
                                    + " left join PlayListFiles f on f.SessionID = a.SessionID and f.SequenceID = 0 ";

                // ParentID 0 selects top-level sessions, whose Parent is NULL or 0. The WHERE
                // condition is parenthesized so the ' and ...' filter appended next combines with
                // all of it; for ParentID 5 and Type 2 the tail reads 'where (a.Parent = 5) and
                // (a.SessionType = 2 or a.SessionType = 9)'.
                if (ParentID == 0)
                    Comm.CommandText += "where (a.Parent is null or (Parent = 0)) ";
                else
                    Comm.CommandText += "where (a.Parent = " + ParentID + ")";

                Comm.CommandText += Session_03;

                MySqlDataReader reader = Comm.ExecuteReader();

                while (reader.Read())
                {
                    PlaySessionInfo Session = new PlaySessionInfo();
                    Session.SessionID = reader.GetInt32(0);
                    Session.Name = reader.IsDBNull(1) ? "" : reader.GetString(1);
                    Session.SessionType = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                    Session.Priority = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                    // Status is not taken from column 4. It is 1 when column 11, the joined
                    // PlayingSessions Pause value, is non-NULL, and 0 otherwise.
                    Session.Status = reader.IsDBNull(11) ? 0 : 1;
                    Session.CircleLength = reader.IsDBNull(5) ? 0 : reader.GetInt32(5);
                    Session.PlayerID = reader.IsDBNull(6) ? null : reader.GetString(6);
                    Session.Parent = reader.IsDBNull(7) ? 0 : reader.GetInt32(7);
                    Session.FileID = reader.IsDBNull(8) ? 0 : reader.GetInt32(8);
                    Session.FilePorgess = reader.IsDBNull(9) ? 0 : reader.GetInt32(9);
                    Session.SesProgess = reader.IsDBNull(10) ? 0 : reader.GetInt32(10);
                    Session.Pause = reader.IsDBNull(11) ? 0 : reader.GetInt32(11);
                    Session.ScheduleID = reader.IsDBNull(12) ? 0 : reader.GetInt32(12);
                    Session.BrdMode = reader.IsDBNull(13) ? 0 : reader.GetInt32(13);
                    Session.PlayerID = reader.IsDBNull(14) ? null : reader.GetString(14);
                    Session.PlayerAddr = reader.IsDBNull(15) ? null : reader.GetString(15);
                    Session.PlayerType = reader.IsDBNull(16) ? 0 : reader.GetInt32(16);
                    Session.ModeMemberTpye = reader.IsDBNull(17) ? false : reader.GetBoolean(17);
                    Session.StreamType = reader.IsDBNull(18) ? 0 : reader.GetInt32(18);

                    // When the session has an owner whose Users row has a User_Desc, that
                    // description replaces the session name read from column 1.
                    if (!reader.IsDBNull(19)) Session.Name = reader.GetString(19);

                    // PlayMode is narrowed to a byte, which keeps only the low 8 bits of the
                    // stored integer; for example, 257 becomes 1.
                    Session.PlayMode = (byte)(reader.IsDBNull(20) ? 0 : reader.GetInt32(20));
                    Session.Gain = reader.IsDBNull(21) ? 0 : reader.GetInt32(21);
                    // FileValid only reflects whether the session has a playlist entry with
                    // SequenceID 0; the FileID value itself is not read.
                    Session.FileValid = reader.IsDBNull(22) ? false : true; //临时播放会话下的文件ID替换遥控按键ID

                    SessionList.Add(Session);
                }
                // The reader must be closed before another command runs on this connection,
                // because the MySQL connector allows only one open reader per connection.
                reader.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }

            UnlockMutex();
            return SessionList;

        }

        /// <summary>
        /// Inserts a new session when Session.SessionID is 0, otherwise updates the existing row,
        /// and returns the session's ID. It returns 0 when the lock fails or any statement throws.
        /// Template is only written on the insert path, and only when UserID is 0 or less; a
        /// Template of -1 stores NULL.
        /// </summary>
        public int DB_UpdateSession(PlaySessionInfo Session, int Template = -1)
        {
            int Result = 0;

            if (!LockMutex())
                return 0;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                // Default values become SQL NULL instead of being stored as numbers: Parent 0,
                // BrdMode 0 or below, SysEnable below 0, a null PlayerID and a null RfDevCtrl all
                // become the literal null. For example, BrdMode 0 produces 'BrdMode = null', which
                // matches the 'is null' test DB_GetSessionList uses when Mode is 0.
                string parent = Session.Parent == 0 ? "null" : Session.Parent.ToString();
                string playerID = Session.PlayerID == null ? "null" : "'" + EscapeSqlText(Session.PlayerID) + "'";
                string brdMode = Session.BrdMode > 0 ? Session.BrdMode.ToString() : "null";
                string modeMemberTyper = Session.ModeMemberTpye ? "true" : "false";
                string templateId = Template == -1 ? "null" : Template.ToString();
                string sysEnable = Session.SysEnable >= 0 ? Session.SysEnable.ToString() : "null";
                // RfDevCtrl is written as a hexadecimal literal: '0x' followed by whatever
                // ByteToHexStr returns for the bytes.
                string rfdevCtrl = Session.RfDevCtrl == null ? "null" : "0x" + ByteToHexStr(Session.RfDevCtrl);
                string sessionName = EscapeSqlText(Session.Name);

                // A new ID is first fetched from the get_idle_sessionid function, called with the
                // argument true, and becomes the SessionID of the inserted row. If the function
                // returns no row, Result stays 0.
                if (Session.SessionID == 0)
                {
                    Comm.CommandText = "select get_idle_sessionid (" + "true" + ");";
                    MySqlDataReader reader = Comm.ExecuteReader();

                    if (reader.Read())
                        Result = reader.GetInt32(0);

                    reader.Close();

                    // With a logged-in user (UserID above 0), the row records that user in Owner
                    // and leaves Template unset. Otherwise it records templateId in Template and
                    // leaves Owner unset. The two statements are identical apart from that last
                    // column.
                    if (UserID > 0)
                        Comm.CommandText = "INSERT INTO PlaySessions(SessionID, "
                                            + "SessionName, "
                                            + "SessionType, "
                                            + "Priority, "
                                            + "Status, "
                                            + "CircleLength, "
                                            + "PlayerID, "
                                            + "BrdMode,"
                                            + "Parent,"
                                            + "MemberMode,"
                                            + "StreamType, "
                                            + "SysEnabled,"
                                            + "RfDevCtrl,"
                                            + "PlayMode,"
                                            + "AudioGain,"
                                            + "Owner"
                                            + ") values ("
                                            + Result + ",'"
                                            + sessionName + "', "
                                            + Session.SessionType + ","
                                            + Session.Priority + ","
                                            + Session.Status + ","
                                            + Session.CircleLength + ","
                                            + playerID + ","
                                            + brdMode 
                                            + ", "
                                            + parent + ", "
                                            + modeMemberTyper + ", "
                                            + Session.StreamType + ", "
                                            + sysEnable + ", "
                                            + rfdevCtrl + ", "
                                            + Session.PlayMode + ", "
                                            + Session.Gain + ", "
                                            + UserID
                                            + ");";
                    else
                        Comm.CommandText = "INSERT INTO PlaySessions(SessionID, "
                                            + "SessionName, "
                                            + "SessionType, "
                                            + "Priority, "
                                            + "Status, "
                                            + "CircleLength, "
                                            + "PlayerID, "
                                            + "BrdMode,"
                                            + "Parent,"
                                            + "MemberMode,"
                                            + "StreamType, "
                                            + "SysEnabled,"
                                            + "RfDevCtrl,"
                                            + "PlayMode,"
                                            + "AudioGain,"
                                            + "Template"
                                            + ") values ("
                                            + Result + ",'"
                                            + sessionName + "', "
                                            + Session.SessionType + ","
                                            + Session.Priority + ","
                                            + Session.Status + ","
                                            + Session.CircleLength + ","
                                            + playerID + ","
                                            + brdMode
                                            + ", "
                                            + parent + ", "
                                            + modeMemberTyper + ", "
                                            + Session.StreamType + ", "
                                            + sysEnable + ", "
                                            + rfdevCtrl + ", "
                                            + Session.PlayMode + ", "
                                            + Session.Gain + ", "
                                            + templateId
                                            + ");";
                    Comm.ExecuteNonQuery();
                }
                else
                {
                    // The update rewrites every column the insert sets except SessionID, Owner and
                    // Template, which keep their stored values.
                    Comm.CommandText = "Update PlaySessions set SessionName = '" + sessionName + "', "
                                            + "SessionType = " + Session.SessionType + ", "
                                            + "Priority = " + Session.Priority + ","
                                            + "Status = " + Session.Status + ","
                                            + "CircleLength = " + Session.CircleLength + ","
                                            + "PlayerID = " + playerID + ", "
                                            + "BrdMode = " + brdMode + ", "
                                            + "Parent = " + parent + ", "
                                            + "MemberMode = " + modeMemberTyper + ", "
                                            + "StreamType = " + Session.StreamType + ", "
                                            + "SysEnabled = " + sysEnable + ", "
                                            + "RfDevCtrl = " + rfdevCtrl + ", "
                                            + "PlayMode = " + Session.PlayMode + ", "
                                            + "AudioGain = " + Session.Gain
                                            + " where SessionID = " + Session.SessionID;

                    Comm.ExecuteNonQuery();
                    Result = Session.SessionID;
                }

            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                // Result is reset so that a failure after the new ID was fetched is still reported
                // as 0.
                Result = 0;
            }

            UnlockMutex();
            return Result;
        }

        /// <summary>
        /// Fills the caller's Session in place from the row whose SessionID equals
        /// Session.SessionID, overwriting its fields. If no row matches, or the lock fails, the
        /// object is left as it was. Unlike DB_GetSessionList, it also reads SysEnabled and
        /// RfDevCtrl, and it does not apply owner names or player details.
        /// </summary>
        public void DB_GetSpecialSession(PlaySessionInfo Session)
        {
            if (!LockMutex()) return;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                Comm.CommandText = " SELECT " +
                                                        " a.SessionID, " +
                                                        " a.SessionName, " +
                                                        " a.SessionType, " +
                                                        " a.Priority, " +
                                                        " a.Status, " +
                                                        " a.CircleLength, " +
                                                        " a.PlayerID, " +
                                                        " a.Parent, " +
                                                        " b.PlayingFileID, " +
                                                        " b.CurrFileProgress, " +
                                                        " b.CurrTotalProgress , " +
                                                        " b.Pause , " +
                                                        " b.ScheduleID, " +
                                                        " a.MemberMode, " +
                                                        " a.StreamType, " +
                                                        " a.SysEnabled, " +
                                                        " a.BrdMode, " +
                                                        " a.RfDevCtrl, " +
                                                        " a.PlayMode, " +
                                                        " a.AudioGain " +
                                                        " from PlaySessions a " +
                                                        " left join  " +
                                                        " PlayingSessions b " +
                                                        " on  " +
                                                        " b.SessionID = a.SessionID " +
                                                        "where a.SessionID = " + Session.SessionID + " ;";

                MySqlDataReader reader = Comm.ExecuteReader();

                if (reader.Read())
                {
                    Session.Name = reader.IsDBNull(1) ? "" : reader.GetString(1);
                    Session.SessionType = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                    Session.Priority = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                    // As in DB_GetSessionList, Status comes from whether column 11 (Pause) is
                    // non-NULL, not from column 4.
                    Session.Status = reader.IsDBNull(11) ? 0 : 1;
                    Session.CircleLength = reader.IsDBNull(5) ? 0 : reader.GetInt32(5);
                    Session.PlayerID = reader.IsDBNull(6) ? null : reader.GetString(6);
                    Session.Parent = reader.IsDBNull(7) ? 0 : reader.GetInt32(7);
                    Session.FileID = reader.IsDBNull(8) ? 0 : reader.GetInt32(8);
                    Session.FilePorgess = reader.IsDBNull(9) ? 0 : reader.GetInt32(9);
                    Session.SesProgess = reader.IsDBNull(10) ? 0 : reader.GetInt32(10);
                    Session.Pause = reader.IsDBNull(11) ? 0 : reader.GetInt32(11);
                    Session.ScheduleID = reader.IsDBNull(12) ? 0 : reader.GetInt32(12);
                    Session.ModeMemberTpye = reader.IsDBNull(13) ? false : reader.GetBoolean(13);
                    Session.StreamType = reader.IsDBNull(14) ? 0 : reader.GetInt32(14);
                    // A NULL SysEnabled becomes -1, which DB_UpdateSession writes back as SQL
                    // NULL, so reading and then saving keeps the column NULL.
                    Session.SysEnable = reader.IsDBNull(15) ? -1 : reader.GetInt32(15);
                    Session.BrdMode = reader.IsDBNull(16) ? 0 : reader.GetInt32(16);
                    // RfDevCtrl always ends up as a fresh 16-byte array, even when the column is
                    // NULL, so callers can index it without a null check.
                    Session.RfDevCtrl = new byte[16];

                    // Only a value of at least 16 bytes is kept, truncated to its first 16;
                    // anything shorter is discarded. For a 10-byte value, GetBytes returns 10, and
                    // the loop clears the 10 bytes already copied so no partial data remains.
                    if (reader.IsDBNull(17) || 16 != reader.GetBytes(17, 0, Session.RfDevCtrl, 0, 16))
                        for (int i = 0; i < 16; i++)
                            Session.RfDevCtrl[i] = 0;

                    Session.PlayMode = (byte)(reader.IsDBNull(18) ? 0 : reader.GetInt32(18));
                    Session.Gain = reader.IsDBNull(19) ? 0 : reader.GetInt32(19);
                }
                
                reader.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
        }

        /// <summary>
        /// Deletes by session type. For SessionType 1 it removes the Players row with the session's
        /// PlayerID; otherwise it removes the PlaySessions row with the session's SessionID.
        /// Returns true when the statement ran without an exception, whether or not a row matched.
        /// </summary>
        public bool DB_DeleteSession(PlaySessionInfo Session)
        {
            bool Result = false;

            if (!LockMutex())
                return Result;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                if (Session.SessionType == 1)
                    Comm.CommandText = "delete from Players where PlayerID = '" + EscapeSqlText(Session.PlayerID) + "'; \n";
                else
                    Comm.CommandText = "delete from PlaySessions where SessionID = " + Session.SessionID + "; \n";

                Comm.ExecuteNonQuery();
                Result = true;
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return Result;
        }
        //取出播放会话列表文件
        public ArrayList DB_GetSessionFile(int SessionID)
        {
            // Loads one session's playlist from the v_Session_Files view, in SequenceID order.
            // Unlike the other list methods, it returns null instead of an empty list when the
            // lock fails or a query throws. An empty list means the session has no files.
            ArrayList FileList = new ArrayList();

            if (!LockMutex())
                return null;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                Comm.CommandText = "Select SessionID, FileID, SequenceID, FileName, TotalTime, PlayTime, FileFmt from v_Session_Files where SessionID = " + SessionID + " order by SequenceID";
                MySqlDataReader reader = Comm.ExecuteReader();

                while (reader.Read())
                {
                    SessionFileInfo Item = new SessionFileInfo();
                    // SessionID, FileID, SequenceID, FileName and TotalTime are read without NULL
                    // checks, so a NULL in any of them throws and the method returns null.
                    // PlayTime and FileFmt default to 0.
                    Item.SessionID = reader.GetInt32(0);
                    Item.FileID = reader.GetInt32(1);
                    Item.SequenceID = reader.GetInt32(2);
                    Item.FileName = reader.GetString(3);
                    Item.TotalTime = reader.GetInt32(4);
                    Item.PlayTime = reader.IsDBNull(5) ? 0 : reader.GetInt32(5);
                    Item.FileFmt = reader.IsDBNull(6) ? 0 : reader.GetInt32(6);
                    FileList.Add(Item);
                }
                reader.Close();

            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
                FileList = null;
            }
            UnlockMutex();

            return FileList;
        }

        /// <summary>
        /// Replaces the whole playlist of SessionID. One batch deletes every existing PlayListFiles
        /// row for the session, then inserts one row per item, and all of it is sent in a single
        /// ExecuteNonQuery. An empty FileList therefore clears the playlist. Every element must be
        /// a SessionFileInfo; otherwise the foreach cast throws before anything is executed, and
        /// the method returns false.
        /// </summary>
        public bool DB_PutSessionFile(int SessionID, ArrayList FileList)
        {
            bool Result = false;

            if (!LockMutex())
                return false;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                Comm.CommandText = "delete from PlayListFiles where SessionID = " + SessionID + "; \n";

                foreach (SessionFileInfo item in FileList)
                {
                    // SequenceID is taken from each item as given, not from its list position, and
                    // PlayTime is stored in the Duration column. The item's own SessionID is
                    // ignored in favor of the parameter.
                    Comm.CommandText += "Insert into PlayListFiles(FileID, SequenceID, SessionID, Duration) values (" + item.FileID + "," + item.SequenceID + "," + SessionID + "," + item.PlayTime + ");\n";
                }

                Comm.ExecuteNonQuery();
                Result = true;
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();
            return Result;
        }
        //*********************************************终端设备**********************************************
        //构造设备列表
        public ArrayList DB_GetSessionDevList(int ParentID, int SessionID, int Key, bool CheckedEnable)
        {
            // Lists the devices directly under ParentID, sorted by name, with each device's
            // session and key binding. The list is empty if the lock fails, and holds the rows
            // read so far if a query throws.
            ArrayList DeviceList = new ArrayList();

            if (!LockMutex())
                return DeviceList;

            try
            {
                MySqlCommand Comm = TransActionCmd != null ? TransActionCmd : SqlConn.CreateCommand();

                string Subsql = "";

                // Users with UserID above 0 and MgrPrivilege other than 1 only see devices they
                // have in UserDevices with bit value 2 set in Pri. For Pri 3 the test 3&2 = 2
                // passes, and for Pri 1 it fails. A UserID of 0, or MgrPrivilege 1, gets every
                // device.
                if (UserID > 0 && MgrPrivilege != 1)
                {
                    // This join has to sit after the first join and before the WHERE appended
                    // below, which is why it is kept as a separate string. Because it is a right
                    // join, it can also produce UserDevices rows with no matching device, whose
                    // DevID is NULL.
                    Subsql = " right join UserDevices on UserID = " + UserID + " and Pri&2 = 2 and a.DevID = UserDevices.DevID ";
                }

                // Without CheckedEnable, column 2 is only set for devices bound in SessionDevice
                // to this SessionID and KeyIndex Key, and column 3 carries that KeyIndex. With
                // CheckedEnable, column 2 is set when get_dev_session reports the device as part
                // of the session, and column 3 is the constant 0.
                if (!CheckedEnable)
                {
                    Comm.CommandText = "select a.DevID,a.Dev_Name , b.SessionID, b.KeyIndex from DeviceList a left join "
                                            + "(select DeviceID, SessionID, KeyIndex from SessionDevice where SessionID = " + SessionID + " and KeyIndex = " + Key + ") b "
                                            + "on b.DeviceID = a.DevID " + Subsql;
                }
                else
                {
                    Comm.CommandText = "select a.DevID,a.Dev_Name , b.SessionID,0 from DeviceList a left join " +
                                        "PlaySessions b on b.SessionID = " + SessionID +
                                        " and get_dev_session(a.DevID, b.SessionID, b.PlayerID, b.BrdMode) = true " + Subsql;
                }

                // ParentID 0 selects top-level devices, whose Parent is NULL or 0. In that case,
                // rows from the right join also pass, since their a.Parent is NULL.
                if (ParentID == 0)
                    Comm.CommandText += "where a.Parent is null or (a.Parent = 0) ";
                else
                    Comm.CommandText += "where a.Parent = " + ParentID + " ";

                Comm.CommandText += "order by a.Dev_Name ;";

                MySqlDataReader reader = Comm.ExecuteReader();

                while (reader.Read())
                {
                    // Rows with a NULL DevID, which come from the right join on UserDevices, are
                    // skipped.
                    if (!reader.IsDBNull(0))
                    {
                        DeviceStatus Item = new DeviceStatus();
                        Item.DeviceID = reader.GetString(0);
                        Item.DeviceName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                        // ShouldSessionID is nonzero only for devices bound to the session, and
                        // the value is read as a 16-bit unsigned integer.
                        Item.ShouldSessionID = reader.IsDBNull(2) ? (UInt16)0 : reader.GetUInt16(2);
                        // OnLine receives column 3, which is the KeyIndex or the constant 0, not
                        // any connection state.
                        Item.OnLine = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                        // DevType is derived from the device ID string by GetDevType, not read
                        // from the database.
                        Item.DevType = GetDevType(Item.DeviceID);

                        DeviceList.Add(Item);
                    }

                }
                reader.Close();
            }
            catch (Exception e)
            {
                MySql.OpenConnection(e);
            }
            UnlockMutex();

            return DeviceList;
        }
    }
}
