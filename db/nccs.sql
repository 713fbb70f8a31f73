-- Database nccs for the controll client (class MysqlAccess): tables, views, routines, trigger,
-- seed rows and the account the client logs in with. Loaded by db/start.sh as root:
--   mariadb --default-character-set=utf8mb4 < db/nccs.sql
-- Names are case-sensitive and spelled as the client spells them (DeviceDesiredStaus,
-- InfomationID, VedioCodec, ...).

CREATE DATABASE nccs CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE nccs;

-- ---------------------------------------------------------------- users and rights

CREATE TABLE Users (
	User_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,	-- 0 = administrator
	User_Name VARCHAR(64) NULL,				-- login name
	Pass_Word VARCHAR(41) NULL,				-- PASSWORD() hash
	privilege INT NOT NULL DEFAULT 0,
	Mgr_Privilege INT NULL,
	Dev_Privilege INT NULL,
	User_Desc VARCHAR(128) NULL,
	UsbKey VARCHAR(64) NULL,				-- player name
	IcCard VARCHAR(64) NULL,
	Phone VARCHAR(32) NULL,
	User_Sn VARCHAR(64) NULL,
	Dpm_Sn VARCHAR(64) NULL,
	Dpm_Name VARCHAR(128) NULL,
	Priority INT NOT NULL DEFAULT 0,
	Create_Type INT NOT NULL DEFAULT 0,
	IC_Status INT NOT NULL DEFAULT 0,
	Del_Flag INT NOT NULL DEFAULT 0,
	User_Type SMALLINT NOT NULL DEFAULT 0,			-- 1 student, 2 teacher, 3 guest
	User_Expiry DATE NULL,					-- guests only
	UNIQUE KEY (User_Name)
) ENGINE=InnoDB;

CREATE TABLE UserDevices (
	DevID VARCHAR(32) NOT NULL,
	UserID INT NOT NULL,
	Pri INT NOT NULL DEFAULT 0,				-- bit 1 access, bit 2 manage
	PRIMARY KEY (DevID, UserID),
	KEY (UserID),
	FOREIGN KEY (UserID) REFERENCES Users (User_ID) ON DELETE CASCADE
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- devices

CREATE TABLE DevClasses (
	ClassID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	Name VARCHAR(64) NOT NULL,
	Parent INT NULL						-- NULL or 0 = top level
) ENGINE=InnoDB;

CREATE TABLE DeviceList (
	DevID VARCHAR(32) NOT NULL PRIMARY KEY,
	Dev_Name VARCHAR(64) NULL,
	Dev_Description VARBINARY(96) NULL,			-- gb2312 bytes
	Parent INT NULL,					-- DevClasses.ClassID
	DisableParentSchedule TINYINT(1) NOT NULL DEFAULT 0,
	Dev_Configuration BLOB NOT NULL DEFAULT '',		-- 480-byte block (DB_DevConfigGet)
	CameraIpAddr VARCHAR(64) NULL,
	CameraPort SMALLINT UNSIGNED NULL,
	CameraUser VARCHAR(64) NULL,
	CameraPasswd VARCHAR(64) NULL,
	CameraType INT UNSIGNED NULL,
	CameraChannel VARCHAR(64) NULL,
	KEY (Parent)
) ENGINE=InnoDB;

-- written by the server
CREATE TABLE DeviceStatus (
	DeviceID VARCHAR(32) NOT NULL PRIMARY KEY,
	DeviceStatus INT NULL,
	ActualSessionID INT NULL,
	State_SysPower TINYINT UNSIGNED NULL,
	State_ProjectorStatus TINYINT UNSIGNED NULL,
	State_ProjectorLampStatus TINYINT UNSIGNED NULL,
	State_ExDevice1Status TINYINT UNSIGNED NULL,
	State_ExDevice2Status TINYINT UNSIGNED NULL,
	State_CurrProjectorSrc TINYINT UNSIGNED NULL,
	State_CurrAudio TINYINT UNSIGNED NULL,
	State_CurrAudioVolume TINYINT UNSIGNED NULL,
	State_CurrMicVolume TINYINT UNSIGNED NULL,
	State_FaultStatus TINYINT UNSIGNED NULL,
	State_MicState TINYINT UNSIGNED NULL,
	State_Mute TINYINT UNSIGNED NULL,
	State_CentralUsedTime INT NULL,
	State_ProjectorUsedTime INT NULL,
	State_LightUsedTime INT NULL,
	State_Pc INT NULL,
	IpAddress VARCHAR(64) NULL,
	User_ID INT NULL,
	RfDevStatus VARBINARY(16) NULL
) ENGINE=InnoDB;

-- desired state the server acts on; one row per device
CREATE TABLE DeviceDesiredStaus (
	DeviceID VARCHAR(32) NOT NULL PRIMARY KEY,
	SessionID INT NULL,
	BrdMode INT NULL,
	RfDevCtrl VARBINARY(16) NOT NULL DEFAULT 0x00000000000000000000000000000000
) ENGINE=InnoDB;

-- written by the server
CREATE TABLE DeviceLog (
	DeviceID VARCHAR(32) NOT NULL,
	`DateTime` DATETIME NOT NULL,
	Event INT NOT NULL,
	EndTime DATETIME NULL,
	CtrlUser INT NULL,
	KEY (`DateTime`),
	KEY (DeviceID)
) ENGINE=InnoDB;

-- written by the server: 32 big-endian uint32 per blob
CREATE TABLE DeviceStatistic (
	DeviceID VARCHAR(32) NOT NULL,
	StatisticDay DATE NOT NULL,
	PowerConsumed VARBINARY(128) NOT NULL,
	UsedTime VARBINARY(128) NOT NULL,
	PRIMARY KEY (DeviceID, StatisticDay)
) ENGINE=InnoDB;

CREATE TABLE PwrDisplaySet (
	PwrID TINYINT UNSIGNED NOT NULL PRIMARY KEY,		-- < 16
	Name VARCHAR(64) NULL,
	Type TINYINT UNSIGNED NULL				-- NULL = not shown
) ENGINE=InnoDB;

CREATE TABLE ProjectorType (
	Type VARCHAR(64) NOT NULL PRIMARY KEY,
	PoweroffDelay INT NOT NULL DEFAULT 0,
	CheckBit INT NOT NULL DEFAULT 0,
	StopBit INT NOT NULL DEFAULT 0,
	DataBit INT NOT NULL DEFAULT 0,
	BaudRate INT NOT NULL DEFAULT 0,
	CmdOpen VARCHAR(256) NOT NULL DEFAULT '',
	CmdClose VARCHAR(256) NOT NULL DEFAULT '',
	CmdFromPc VARCHAR(256) NOT NULL DEFAULT '',
	CmdFromVideo VARCHAR(256) NOT NULL DEFAULT ''
) ENGINE=InnoDB;

-- exactly these three columns in this order (DB_UpdateSubNet inserts without a column list)
CREATE TABLE SubNetwork (
	idSubNetwork INT NOT NULL PRIMARY KEY,
	NetMask VARCHAR(15) NOT NULL,
	IpAddress VARCHAR(15) NOT NULL
) ENGINE=InnoDB;

CREATE TABLE DevCtrlSchedule (
	ScheduleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DevID VARCHAR(32) NOT NULL,
	ActionTime TIME NOT NULL,
	Action INT NOT NULL,					-- 62 lock, 48 cabinet, 64 notice
	State INT NOT NULL,
	WeekDay INT NOT NULL,					-- 0 = Monday
	ExtArgs TEXT NULL,					-- hex of gb2312 text
	UNIQUE KEY (DevID, ActionTime, Action, State, WeekDay)
) ENGINE=InnoDB;

CREATE TABLE GroupCtrlSchedule (
	ScheduleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	GroupID INT NOT NULL,
	ActionTime TIME NOT NULL,
	Action INT NOT NULL,
	State INT NOT NULL,
	WeekDay INT NOT NULL,
	ExtArgs TEXT NULL,
	UNIQUE KEY (GroupID, ActionTime, Action, State, WeekDay)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- media, sessions, modes

CREATE TABLE MediaFiles (
	MediaID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	FileName VARCHAR(255) NOT NULL DEFAULT '',
	FileSize BIGINT NULL,
	TotalTime INT NOT NULL DEFAULT 0,
	FileFmt INT NULL,
	BitRate INT NULL,
	VedioCodec INT NULL,
	Height INT NULL,
	Width INT NULL,
	FrameRate INT NULL,
	AudioCodec INT NULL,
	Channels INT NULL,
	SampleRate INT NULL,
	Parent INT NULL,					-- folder MediaID
	Gain INT NULL,
	CreateTime DATETIME NULL,
	FilePath VARCHAR(255) NULL,
	Sysfolder INT NOT NULL DEFAULT 0,			-- 1 personal folder, 2 user-folders root
	Owner INT NULL,
	KEY (Parent)
) ENGINE=InnoDB;

-- a media file's content: its blocks in BlockID order (sp_add_media_blcok)
CREATE TABLE MediaBlocks (
	BlockID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	MediaID INT NOT NULL,
	Data LONGBLOB NOT NULL,
	FOREIGN KEY (MediaID) REFERENCES MediaFiles (MediaID) ON DELETE CASCADE
) ENGINE=InnoDB;

CREATE TABLE BroadcastMode (
	idBroadcastMode INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	ModeName VARCHAR(64) NOT NULL,
	Priority INT NULL,
	Enabled TINYINT(1) NULL,
	StartTime DATETIME NULL,
	StopTime DATETIME NULL,
	TimeStyle INT NULL,					-- 0 one date, else weekday bits (bit 0 Monday)
	Active TINYINT(1) NOT NULL DEFAULT 0
) ENGINE=InnoDB;

-- a device may be a member of several modes (a copied mode keeps the members of its original);
-- the members go with their mode
CREATE TABLE BrdModeMember (
	DeviceID VARCHAR(32) NOT NULL,
	BrdModeID INT NOT NULL,
	PRIMARY KEY (DeviceID, BrdModeID),
	KEY (BrdModeID),
	FOREIGN KEY (BrdModeID) REFERENCES BroadcastMode (idBroadcastMode) ON DELETE CASCADE
) ENGINE=InnoDB;

CREATE TABLE TaskTemplate (
	idTaskTemplate INT NOT NULL AUTO_INCREMENT PRIMARY KEY,	-- 0 = default template
	TemplateName VARCHAR(64) NULL
) ENGINE=InnoDB;

CREATE TABLE PlaySessions (
	SessionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,	-- from get_idle_sessionid
	SessionName VARCHAR(128) NULL,
	SessionType INT NULL,
	Priority INT NULL,
	Status INT NULL,
	CircleLength INT NULL,
	PlayerID VARCHAR(64) NULL,
	BrdMode INT NULL,
	Parent INT NULL,
	MemberMode TINYINT(1) NULL,
	StreamType INT NULL,
	SysEnabled INT NULL,
	Owner INT NULL,
	Template INT NULL,
	RfDevCtrl VARBINARY(16) NULL,
	PlayMode INT NULL,
	AudioGain INT NULL,
	KEY (BrdMode),
	KEY (Template)
) ENGINE=InnoDB;

-- written by the server; a row means the session is playing
CREATE TABLE PlayingSessions (
	SessionID INT NOT NULL PRIMARY KEY,
	PlayingFileID INT NULL,
	CurrFileProgress INT NULL,
	CurrTotalProgress INT NULL,
	Pause INT NULL,						-- 0 playing, other paused
	ScheduleID INT NULL,
	KEY (ScheduleID)
) ENGINE=InnoDB;

-- a session's playlist, schedule entries and key bindings go with the session
CREATE TABLE PlayListFiles (
	SessionID INT NOT NULL,
	SequenceID INT NOT NULL,
	FileID INT NOT NULL,
	Duration INT NULL,
	PRIMARY KEY (SessionID, SequenceID),
	FOREIGN KEY (SessionID) REFERENCES PlaySessions (SessionID) ON DELETE CASCADE
) ENGINE=InnoDB;

CREATE TABLE SessionDevice (
	DeviceID VARCHAR(32) NOT NULL,
	SessionID INT NOT NULL,
	KeyIndex INT NOT NULL,
	PRIMARY KEY (DeviceID, KeyIndex),
	FOREIGN KEY (SessionID) REFERENCES PlaySessions (SessionID) ON DELETE CASCADE
) ENGINE=InnoDB;

CREATE TABLE PlaySessionTime (
	ScheduleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	SessionID INT NOT NULL,
	WeekDay INT NOT NULL,					-- 0 = Monday; >= 7 not listed
	PlayTime DATETIME NOT NULL,				-- date part 2001-01-01
	TempFlag INT NOT NULL DEFAULT 0,
	UNIQUE KEY (SessionID, WeekDay, PlayTime),
	FOREIGN KEY (SessionID) REFERENCES PlaySessions (SessionID) ON DELETE CASCADE
) ENGINE=InnoDB;

CREATE TABLE Players (
	PlayerID VARCHAR(64) NOT NULL PRIMARY KEY,
	PlayerName VARCHAR(64) NULL,
	PlayerType INT NULL,
	Priority INT NULL
) ENGINE=InnoDB;

-- written by the server
CREATE TABLE PlayerStatus (
	PlayerID VARCHAR(64) NOT NULL PRIMARY KEY,
	IpAddress VARCHAR(64) NULL
) ENGINE=InnoDB;

CREATE TABLE PlayerKeys (
	PlayerID VARCHAR(64) NOT NULL,
	`Index` INT NOT NULL,
	GroupID INT NOT NULL,
	PRIMARY KEY (PlayerID, `Index`)
) ENGINE=InnoDB;

CREATE TABLE AlternateDate (
	SpecialDate DATE NOT NULL PRIMARY KEY,
	AlteredScheduleDay INT NOT NULL				-- 0 = Monday
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- timetables

CREATE TABLE TimeTemplate (
	Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	Start DATETIME NOT NULL,
	End DATETIME NOT NULL,
	Tag VARCHAR(64) NOT NULL
) ENGINE=InnoDB;

CREATE TABLE Timetable (
	Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	DevId VARCHAR(32) NULL,
	UserId INT NULL,					-- -1 = none
	WeekDay INT NOT NULL,					-- 0 = Monday
	Start DATETIME NOT NULL,
	End DATETIME NOT NULL,
	Type VARCHAR(16) NOT NULL DEFAULT 'normal',		-- normal | temporary | template
	OneTime INT NOT NULL DEFAULT 0,
	UNIQUE KEY (UserId, WeekDay, Start, End, Type),
	KEY (DevId)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- settings and messages

CREATE TABLE BaseInfo (
	InfomationID INT NOT NULL PRIMARY KEY,
	Description VARCHAR(255) NULL,
	InfoValue INT NULL
) ENGINE=InnoDB;

-- MsgTo 1 = server (commands from the client), MsgTo 2 = client (answers from the server)
CREATE TABLE Messages (
	ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
	MsgFrom INT NOT NULL,
	MsgTo INT NOT NULL,
	MsgType INT NOT NULL,
	MsgTime DATETIME NOT NULL,
	CmdType INT NULL,
	CmdObjType INT NULL,					-- 0 device, 1 RF device, 2 group, 3 session
	CmdObjID VARCHAR(64) NULL,
	CmdObjIP VARCHAR(64) NULL,
	Param1 BIGINT NULL,
	Param2 BIGINT NULL,
	Param3 BIGINT NULL,
	ExtArgs TEXT NULL,
	KEY (MsgTo, ID)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- views

CREATE VIEW v_Session_Files AS
	SELECT p.SessionID, p.FileID, p.SequenceID, m.FileName, m.TotalTime, p.Duration AS PlayTime, m.FileFmt
	FROM PlayListFiles p JOIN MediaFiles m ON m.MediaID = p.FileID;

CREATE VIEW v_session_schedules AS
	SELECT a.ScheduleID, a.TempFlag, a.PlayTime, a.WeekDay, a.SessionID, b.SessionName, c.Pause,
		b.BrdMode, b.SessionType, b.StreamType, b.SysEnabled, b.RfDevCtrl
	FROM PlaySessionTime a JOIN PlaySessions b ON b.SessionID = a.SessionID
	LEFT JOIN PlayingSessions c ON c.ScheduleID = a.ScheduleID;

-- ---------------------------------------------------------------- trigger

-- DB_UpdateMedia reads the new MediaID from BaseInfo 0x100 in the same batch as its INSERT.
CREATE TRIGGER MediaFiles_after_insert AFTER INSERT ON MediaFiles FOR EACH ROW
	INSERT INTO BaseInfo (InfomationID, Description, InfoValue) VALUES (0x100, 'LastMediaID', NEW.MediaID)
	ON DUPLICATE KEY UPDATE InfoValue = NEW.MediaID;

-- DB_UpdateCallerListInfo writes a player's name and priority to Players; the player list reads
-- them from the player's sessions.
CREATE TRIGGER Players_after_update AFTER UPDATE ON Players FOR EACH ROW
	UPDATE PlaySessions SET SessionName = NEW.PlayerName, Priority = NEW.Priority
	WHERE PlayerID = NEW.PlayerID AND SessionType IN (1, 10);

-- A mode that still has tasks (PlaySessions.BrdMode, 0 = none, so no key) is not deleted:
-- DB_DeleteBrdMode fails and the task tree reports it.
DELIMITER //
CREATE TRIGGER BroadcastMode_before_delete BEFORE DELETE ON BroadcastMode FOR EACH ROW
BEGIN
	IF EXISTS (SELECT 1 FROM PlaySessions WHERE BrdMode = OLD.idBroadcastMode) THEN
		SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The mode still has tasks';
	END IF;
END//
DELIMITER ;

-- A deleted user's lessons go with the user (Timetable.UserId -1 = none, so no key).
CREATE TRIGGER Users_after_delete AFTER DELETE ON Users FOR EACH ROW
	DELETE FROM Timetable WHERE UserId = OLD.User_ID;

-- ---------------------------------------------------------------- functions and command procedures

DELIMITER //

-- True when the device is in the group or in one of its sub-groups; group 0 holds every device.
CREATE FUNCTION sp_dev_belong_group(p_dev VARCHAR(32), p_group INT) RETURNS TINYINT(1)
READS SQL DATA
BEGIN
	DECLARE g INT DEFAULT NULL;
	DECLARE n INT DEFAULT 0;
	IF p_dev IS NULL THEN
		RETURN FALSE;
	END IF;
	IF p_group = 0 THEN
		RETURN TRUE;
	END IF;
	SET g = (SELECT Parent FROM DeviceList WHERE DevID = p_dev);
	WHILE g IS NOT NULL AND g <> 0 AND n < 64 DO
		IF g = p_group THEN
			RETURN TRUE;
		END IF;
		SET n = n + 1;
		SET g = (SELECT Parent FROM DevClasses WHERE ClassID = g);
	END WHILE;
	RETURN FALSE;
END//

CREATE FUNCTION get_dev_mode(p_dev VARCHAR(32)) RETURNS INT
READS SQL DATA
BEGIN
	RETURN (SELECT BrdMode FROM DeviceDesiredStaus WHERE DeviceID = p_dev);
END//

-- Is the device a member of the session: the session's player, bound to one of its keys, or a
-- member of its broadcast mode.
CREATE FUNCTION get_dev_session(p_dev VARCHAR(32), p_session INT, p_player VARCHAR(64), p_mode INT) RETURNS TINYINT(1)
READS SQL DATA
BEGIN
	RETURN p_dev = p_player
		OR EXISTS (SELECT 1 FROM SessionDevice WHERE DeviceID = p_dev AND SessionID = p_session)
		OR EXISTS (SELECT 1 FROM BrdModeMember WHERE DeviceID = p_dev AND BrdModeID = p_mode);
END//

-- The lowest SessionID not in use.
CREATE FUNCTION get_idle_sessionid(p_flag TINYINT(1)) RETURNS INT
READS SQL DATA
BEGIN
	RETURN (SELECT MIN(t.SessionID + 1) FROM (SELECT 0 AS SessionID UNION SELECT SessionID FROM PlaySessions) t
		WHERE NOT EXISTS (SELECT 1 FROM PlaySessions s WHERE s.SessionID = t.SessionID + 1));
END//

-- Desired RF state: each of the 16 command bytes with bit 0x08 set replaces the current byte
-- (mode in the low bits, 0x10 local control); a byte without it leaves the current one.
CREATE FUNCTION update_rf_ctrl(p_cur VARBINARY(16), p_cmd VARBINARY(16)) RETURNS VARBINARY(16)
DETERMINISTIC
BEGIN
	DECLARE i INT DEFAULT 1;
	DECLARE c INT;
	DECLARE r VARBINARY(16) DEFAULT '';
	WHILE i <= 16 DO
		SET c = ASCII(SUBSTRING(p_cmd, i, 1));
		IF c & 0x08 THEN
			SET r = CONCAT(r, CHAR(c));
		ELSE
			SET r = CONCAT(r, CHAR(ASCII(SUBSTRING(IFNULL(p_cur, ''), i, 1))));
		END IF;
		SET i = i + 1;
	END WHILE;
	RETURN r;
END//

CREATE FUNCTION func_update_rf_ctrl(p_dev VARCHAR(32), p_cur VARBINARY(16), p_cmd VARBINARY(16)) RETURNS VARBINARY(16)
DETERMINISTIC
BEGIN
	RETURN update_rf_ctrl(p_cur, p_cmd);
END//

-- Is the schedule's broadcast mode in force on that day at that time: no mode, or an enabled
-- mode whose date (TimeStyle 0) or weekday bit matches and whose start/stop times enclose the
-- schedule's time of day.
CREATE FUNCTION func_check_mode_enabled(p_mode INT, p_time DATETIME, p_day DATE) RETURNS TINYINT(1)
READS SQL DATA
BEGIN
	IF p_mode IS NULL OR p_mode = 0 THEN
		RETURN TRUE;
	END IF;
	RETURN EXISTS (SELECT 1 FROM BroadcastMode WHERE idBroadcastMode = p_mode AND Enabled
		AND IF(IFNULL(TimeStyle, 0) = 0, DATE(StartTime) = p_day, TimeStyle & (1 << WEEKDAY(p_day)))
		AND TIME(p_time) BETWEEN TIME(StartTime) AND TIME(StopTime));
END//

-- Sends a device control command to the server (command queue in Messages).
CREATE PROCEDURE sp_send_dev_ctrl_cmd(p_dev VARCHAR(32), p_ip VARCHAR(64), p_cmd INT,
	p1 INT UNSIGNED, p2 INT UNSIGNED, p3 INT UNSIGNED, p_ext TEXT)
MODIFIES SQL DATA
BEGIN
	INSERT INTO Messages (MsgFrom, MsgTo, MsgType, MsgTime, CmdType, CmdObjType, CmdObjID, CmdObjIP, Param1, Param2, Param3, ExtArgs)
	VALUES (2, 1, 1, NOW(), p_cmd, 0, p_dev, NULLIF(p_ip, ''), p1, p2, p3, p_ext);
END//

CREATE PROCEDURE sp_send_group_cmd(p_group INT, p_cmd INT, p1 INT, p_ext TEXT)
MODIFIES SQL DATA
BEGIN
	INSERT INTO Messages (MsgFrom, MsgTo, MsgType, MsgTime, CmdType, CmdObjType, CmdObjID, CmdObjIP, Param1, Param2, Param3, ExtArgs)
	VALUES (2, 1, 1, NOW(), p_cmd, 2, p_group, NULL, p1, NULL, NULL, p_ext);
END//

-- Stores the 480-byte configuration and sends it to the server (command 55 with the hex block).
CREATE PROCEDURE sp_send_dev_cfg_cmd(p_dev VARCHAR(32), p_ip VARCHAR(64), p_cfg TEXT)
MODIFIES SQL DATA
BEGIN
	UPDATE DeviceList SET Dev_Configuration = UNHEX(p_cfg) WHERE DevID = p_dev;
	INSERT INTO Messages (MsgFrom, MsgTo, MsgType, MsgTime, CmdType, CmdObjType, CmdObjID, CmdObjIP, Param1, Param2, Param3, ExtArgs)
	VALUES (2, 1, 1, NOW(), 55, 0, p_dev, NULLIF(p_ip, ''), NULL, NULL, NULL, p_cfg);
END//

-- Session control 58: Param1 0 stop / 1 play / 2 pause, Param2 schedule.
CREATE PROCEDURE sp_session_ctrl(p_session INT, p_ctrl INT, p_schedule INT)
MODIFIES SQL DATA
BEGIN
	INSERT INTO Messages (MsgFrom, MsgTo, MsgType, MsgTime, CmdType, CmdObjType, CmdObjID, CmdObjIP, Param1, Param2, Param3, ExtArgs)
	VALUES (2, 1, 1, NOW(), 58, 3, p_session, NULL, p_ctrl, p_schedule, NULL, NULL);
END//

-- Called per PlaySessions row by DB_SessionCtrl(Ctrl 1); returns the message ID.
CREATE FUNCTION sp_session_start(p_session INT, p_schedule INT, p_arg INT, p_stream INT, p_mode INT,
	p_member TINYINT(1), p_sysenabled INT, p_rf VARBINARY(16)) RETURNS BIGINT
MODIFIES SQL DATA
BEGIN
	INSERT INTO Messages (MsgFrom, MsgTo, MsgType, MsgTime, CmdType, CmdObjType, CmdObjID, CmdObjIP, Param1, Param2, Param3, ExtArgs)
	VALUES (2, 1, 1, NOW(), 58, 3, p_session, NULL, 1, p_schedule, NULL, NULL);
	RETURN LAST_INSERT_ID();
END//

-- Copies the settings the mask names from one device to another: 0x01 configuration (also sent
-- to the device), 0x02 name, 0x08 group, 0x04 control schedule, 0x10 user rights.
-- Returns 1, or 0 when the source device does not exist.
CREATE FUNCTION func_dulicate_device(p_src VARCHAR(32), p_dst VARCHAR(32), p_mask TINYINT UNSIGNED) RETURNS INT
MODIFIES SQL DATA
BEGIN
	DECLARE v_name VARCHAR(64);
	DECLARE v_parent INT;
	DECLARE v_disable TINYINT(1);
	DECLARE v_cfg BLOB;
	IF NOT EXISTS (SELECT 1 FROM DeviceList WHERE DevID = p_src) THEN
		RETURN 0;
	END IF;
	IF p_src = p_dst THEN
		RETURN 1;
	END IF;
	SELECT Dev_Name, Parent, DisableParentSchedule, Dev_Configuration INTO v_name, v_parent, v_disable, v_cfg
		FROM DeviceList WHERE DevID = p_src;
	IF p_mask & 0x01 AND LENGTH(v_cfg) = 480 THEN
		CALL sp_send_dev_cfg_cmd(p_dst, (SELECT IpAddress FROM DeviceStatus WHERE DeviceID = p_dst), HEX(v_cfg));
	END IF;
	IF p_mask & 0x02 THEN
		UPDATE DeviceList SET Dev_Name = v_name WHERE DevID = p_dst;
	END IF;
	IF p_mask & 0x08 THEN
		UPDATE DeviceList SET Parent = v_parent WHERE DevID = p_dst;
	END IF;
	IF p_mask & 0x04 THEN
		DELETE FROM DevCtrlSchedule WHERE DevID = p_dst;
		INSERT INTO DevCtrlSchedule (DevID, ActionTime, Action, State, WeekDay, ExtArgs)
			SELECT p_dst, ActionTime, Action, State, WeekDay, ExtArgs FROM DevCtrlSchedule WHERE DevID = p_src;
		UPDATE DeviceList SET DisableParentSchedule = v_disable WHERE DevID = p_dst;
	END IF;
	IF p_mask & 0x10 THEN
		DELETE FROM UserDevices WHERE DevID = p_dst;
		INSERT INTO UserDevices (DevID, UserID, Pri) SELECT p_dst, UserID, Pri FROM UserDevices WHERE DevID = p_src;
	END IF;
	RETURN 1;
END//

-- ---------------------------------------------------------------- procedures

CREATE PROCEDURE sp_delete_device(p_dev VARCHAR(32))
MODIFIES SQL DATA
BEGIN
	DELETE FROM DeviceList WHERE DevID = p_dev;
	DELETE FROM DeviceStatus WHERE DeviceID = p_dev;
	DELETE FROM DeviceDesiredStaus WHERE DeviceID = p_dev;
	DELETE FROM UserDevices WHERE DevID = p_dev;
	DELETE FROM DevCtrlSchedule WHERE DevID = p_dev;
	DELETE FROM SessionDevice WHERE DeviceID = p_dev;
	DELETE FROM BrdModeMember WHERE DeviceID = p_dev;
	DELETE FROM Timetable WHERE DevId = p_dev;
	DELETE FROM DeviceLog WHERE DeviceID = p_dev;
	DELETE FROM DeviceStatistic WHERE DeviceID = p_dev;
END//

-- Deletes a media file, or a folder with everything under it (the caller raises
-- max_sp_recursion_depth).
CREATE PROCEDURE sp_del_media_file(p_user INT, p_media INT)
MODIFIES SQL DATA
BEGIN
	DECLARE done INT DEFAULT 0;
	DECLARE child INT;
	DECLARE cur CURSOR FOR SELECT MediaID FROM MediaFiles WHERE Parent = p_media;
	DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
	OPEN cur;
	children: LOOP
		FETCH cur INTO child;
		IF done THEN
			LEAVE children;
		END IF;
		CALL sp_del_media_file(p_user, child);
	END LOOP;
	CLOSE cur;
	DELETE FROM MediaFiles WHERE MediaID = p_media;
END//

-- Stores one block of a media file's content; dat is the block as ASCII hex. ret = bytes stored
-- (0 when the media row does not exist). Parameter names are bound by DB_AddMediaBlock.
CREATE PROCEDURE sp_add_media_blcok(OUT ret INT, IN media_id INT, IN dat LONGBLOB)
MODIFIES SQL DATA
BEGIN
	SET ret = 0;
	IF EXISTS (SELECT 1 FROM MediaFiles WHERE MediaID = media_id) THEN
		INSERT INTO MediaBlocks (MediaID, Data) VALUES (media_id, UNHEX(dat));
		SET ret = LENGTH(dat) DIV 2;
	END IF;
END//

CREATE PROCEDURE delete_task(p_schedule INT)
MODIFIES SQL DATA
BEGIN
	DELETE FROM PlaySessionTime WHERE ScheduleID = p_schedule;
END//

-- Removes schedule entries, playlist entries and key bindings whose session no longer exists
-- (the foreign keys delete them with the session; this catches rows written around them).
CREATE PROCEDURE sp_session_clean_up()
MODIFIES SQL DATA
BEGIN
	DELETE FROM PlaySessionTime WHERE SessionID NOT IN (SELECT SessionID FROM PlaySessions);
	DELETE FROM PlayListFiles WHERE SessionID NOT IN (SELECT SessionID FROM PlaySessions);
	DELETE FROM SessionDevice WHERE SessionID NOT IN (SELECT SessionID FROM PlaySessions);
END//

-- Copies one session with its schedule entries and playlist into a new session of the given
-- mode and template.
CREATE PROCEDURE copy_session(p_session INT, p_mode INT, p_template INT)
MODIFIES SQL DATA
BEGIN
	DECLARE sid INT DEFAULT get_idle_sessionid(TRUE);
	INSERT INTO PlaySessions (SessionID, SessionName, SessionType, Priority, Status, CircleLength, PlayerID, BrdMode,
			Parent, MemberMode, StreamType, SysEnabled, Owner, Template, RfDevCtrl, PlayMode, AudioGain)
		SELECT sid, SessionName, SessionType, Priority, Status, CircleLength, PlayerID, p_mode,
			Parent, MemberMode, StreamType, SysEnabled, Owner, p_template, RfDevCtrl, PlayMode, AudioGain
		FROM PlaySessions WHERE SessionID = p_session;
	INSERT INTO PlaySessionTime (SessionID, WeekDay, PlayTime, TempFlag)
		SELECT sid, WeekDay, PlayTime, TempFlag FROM PlaySessionTime WHERE SessionID = p_session;
	INSERT INTO PlayListFiles (SessionID, SequenceID, FileID, Duration)
		SELECT sid, SequenceID, FileID, Duration FROM PlayListFiles WHERE SessionID = p_session;
END//

-- Duplicates a task template with its sessions.
CREATE PROCEDURE sp_copy_template(p_template INT)
MODIFIES SQL DATA
BEGIN
	DECLARE done INT DEFAULT 0;
	DECLARE tid INT;
	DECLARE s INT;
	DECLARE cur CURSOR FOR SELECT SessionID FROM PlaySessions WHERE Template = p_template ORDER BY SessionID;
	DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
	INSERT INTO TaskTemplate (TemplateName) SELECT TemplateName FROM TaskTemplate WHERE idTaskTemplate = p_template;
	IF ROW_COUNT() > 0 THEN
		SET tid = LAST_INSERT_ID();
		OPEN cur;
		sessions: LOOP
			FETCH cur INTO s;
			IF done THEN
				LEAVE sessions;
			END IF;
			CALL copy_session(s, (SELECT BrdMode FROM PlaySessions WHERE SessionID = s), tid);
		END LOOP;
		CLOSE cur;
	END IF;
END//

-- Duplicates a broadcast mode with its members and sessions; the copy is enabled or disabled as given.
CREATE PROCEDURE sp_copy_mode(p_mode INT, p_enabled TINYINT(1))
MODIFIES SQL DATA
BEGIN
	DECLARE done INT DEFAULT 0;
	DECLARE mid INT;
	DECLARE s INT;
	DECLARE cur CURSOR FOR SELECT SessionID FROM PlaySessions WHERE BrdMode = p_mode ORDER BY SessionID;
	DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
	INSERT INTO BroadcastMode (ModeName, Priority, Enabled, StartTime, StopTime, TimeStyle)
		SELECT ModeName, Priority, p_enabled, StartTime, StopTime, TimeStyle FROM BroadcastMode WHERE idBroadcastMode = p_mode;
	IF ROW_COUNT() > 0 THEN
		SET mid = LAST_INSERT_ID();
		INSERT INTO BrdModeMember (DeviceID, BrdModeID) SELECT DeviceID, mid FROM BrdModeMember WHERE BrdModeID = p_mode;
		OPEN cur;
		sessions: LOOP
			FETCH cur INTO s;
			IF done THEN
				LEAVE sessions;
			END IF;
			CALL copy_session(s, mid, (SELECT Template FROM PlaySessions WHERE SessionID = s));
		END LOOP;
		CLOSE cur;
	END IF;
END//

DELIMITER ;

-- ---------------------------------------------------------------- seed rows

-- ID 0 rows need NO_AUTO_VALUE_ON_ZERO, for these inserts only (the client's schedule inserts
-- pass 0 to get a new ID).
SET @saved_sql_mode = @@SESSION.sql_mode;
SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_AUTO_VALUE_ON_ZERO');

-- administrator; first password "admin"
INSERT INTO Users (User_ID, User_Name, Pass_Word, privilege, Mgr_Privilege, Dev_Privilege, User_Desc, User_Type)
	VALUES (0, 'admin', PASSWORD('admin'), 2147483647, 1, 0, 'Administrator', 2);

-- default task template
INSERT INTO TaskTemplate (idTaskTemplate, TemplateName) VALUES (0, NULL);

SET SESSION sql_mode = @saved_sql_mode;

INSERT INTO BaseInfo (InfomationID, Description, InfoValue) VALUES
	(0x100, 'LastMediaID', 0),
	(0x101, 'ActiveTaskTemplate', 0),
	(0x200, 'V05.01.21', NULL),
	(280, 'EnableTimeTable', 0);

-- ---------------------------------------------------------------- account

-- the password is the one the client's login form connects with
CREATE USER IF NOT EXISTS 'admin'@'localhost';
CREATE USER IF NOT EXISTS 'admin'@'127.0.0.1';
CREATE USER IF NOT EXISTS 'admin'@'%';
ALTER USER 'admin'@'localhost' IDENTIFIED BY '<database-password>';
ALTER USER 'admin'@'127.0.0.1' IDENTIFIED BY '<database-password>';
ALTER USER 'admin'@'%' IDENTIFIED BY '<database-password>';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE, ALTER ON nccs.* TO 'admin'@'localhost';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE, ALTER ON nccs.* TO 'admin'@'127.0.0.1';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE, ALTER ON nccs.* TO 'admin'@'%';
