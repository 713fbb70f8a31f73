/*
 * Drives a UDP control session with one networked device and the radio sub-devices behind it.
 * Frames go out from a throwaway socket to the device's port 8207, and replies are read on a
 * socket bound to local port 8708. QueryDevOnline runs a one-shot discovery thread that fills
 * SubDevList and probes each entry's version and type. StartConnect runs a long-lived receive
 * thread that connects to one sub-device, polls its version on each 200 ms timeout, and runs the
 * pending Command (firmware upgrade, config upload or download, IR or power) once a reply arrives
 * while Connected. Both threads use RevUdpClient, and while it is open a second QueryDevOnline or
 * StartConnect returns false; results leave through MessageSend.
 */
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System;
using System.Collections;

namespace controll
{
    /// <summary>
    /// Fields below are written both by the caller's thread (the Start* methods, StopConnection)
    /// and by the worker thread; Command equal to 0 means no request is pending.
    /// </summary>
    class DevConnect
    {
        /// <summary>
        /// Device IDs are sent as exactly this many bytes; SendCmdToDev drops any frame whose
        /// encoded DeviceID has another length.
        /// </summary>
        const int DevIdLength = 10;
        /// <summary>
        /// Local port the reply socket binds to; UdpPeer also carries this port, but only its
        /// address is compared when replies are filtered.
        /// </summary>
        const ushort RevUdpPort = 8708;

        /// <summary>
        /// Supplies DeviceID, which is written into every frame and checked against connect
        /// replies, and IpAddress, which is the send destination and the only accepted reply
        /// source.
        /// </summary>
        private DeviceStatus Device;
        /// <summary>
        /// Non-null while a query or session owns the port; QueryDevOnline and StartConnect refuse
        /// to start while it is set.
        /// </summary>
        private UdpClient RevUdpClient;
        private Thread ClientRecThread;
        private System.Net.IPEndPoint UdpPeer;
        /// <summary>
        /// Loaded once in the constructor; GetRfDevType searches it for the type sent to each
        /// sub-device.
        /// </summary>
        private ArrayList DevSetList;

        public const byte CMD_CONNECT = 0x01;
        public const byte CMD_LOOKUP = 0x03;
        public const byte CMD_UPGRADE = 0x04;
        public const byte CMD_IRDA_STUDY = 0x05;
        public const byte CMD_IRDA_SEND = 0x06;
        public const byte CMD_POWER_CTRL = 0x07;
        public const byte CMD_UPLOAD_CFG = 0x08;
        public const byte CMD_DOWNLOAD_CFG = 0x09;
        /// <summary>
        /// Read by OnRevTimeOut to pick what to resend, by the reply handlers to ignore
        /// out-of-phase replies, and by the receive loop as its exit condition (Idle).
        /// </summary>
        private DevConnState Current_State = DevConnState.State_Idle;
        /// <summary>
        /// While connecting, this value is also sent as the action byte of the connect request; the
        /// receive loop resets it to 0 after each packet handled while Connected.
        /// </summary>
        private byte Command = 0;
        /// <summary>
        /// Argument for the IR and power commands, stored together with Command by the Start*
        /// methods.
        /// </summary>
        private byte CmdPara;

        /// <summary>
        /// Total bytes of a config transfer: the requested length for upload, the file length for
        /// download; used for completion and percentages.
        /// </summary>
        private uint CfgLen = 0;
        /// <summary>
        /// Byte offset of the 16-byte config block currently requested or sent; the device echoes
        /// it back, and replies with any other offset are ignored.
        /// </summary>
        private UInt16 CfgOffset = 0;
        /// <summary>
        /// 用于下载的程序文件
        /// </summary>
        private System.IO.FileStream DownLoadFile = null;
        /// <summary>
        /// Created by StartUploadCfg and written 16 bytes per accepted reply.
        /// </summary>
        private System.IO.FileStream UpLoadFile = null;
        /// <summary>
        /// Describes the firmware image: FileLen bytes starting at Offset are sent, and its FwType
        /// and PlatForm choose the host firmware type byte.
        /// </summary>
        private controll.FileDescriptor CurrentFile = null;
        /// <summary>
        /// Count of firmware bytes sent so far, counted from CurrentFile.Offset.
        /// </summary>
        private uint FileReaded = 0;
        /// <summary>
        /// Sequence number of the firmware chunk awaiting acknowledgement; 0xffff while the start
        /// request itself is outstanding.
        /// </summary>
        private UInt16 DownloadIndex = 0;
        /// <summary>
        /// Last firmware or config packet sent, kept so a timeout or a rejected acknowledgement can
        /// resend it unchanged.
        /// </summary>
        private byte[] DownloadData = null;
        /// <summary>
        /// Consecutive timeouts; accepted replies reset it to 0, and OnRevTimeOut ends the session
        /// once it passes the limit.
        /// </summary>
        private uint Retry = 0;

        public delegate void MessageEventHandler(object sender, MessageEventArgs e);
        public event MessageEventHandler MessageSend;
        /// <summary>
        /// Raises MessageSend on whatever thread calls it, which for most messages here is a worker
        /// thread.
        /// </summary>
        public void OnMessageSend(object sender, MessageEventArgs e)
        {
            if (MessageSend != null)
                MessageSend(sender, e);
        }

        /// <summary>
        /// Ignored while another command is pending; the receive loop sends it after the next reply
        /// received while Connected.
        /// </summary>
        public void StartIrdaStudy(byte Type)
        {
            if (this.Command != 0)
                return;
            CmdPara = Type;
            Command = CMD_IRDA_STUDY;
        }

        /// <summary>
        /// Same queuing rule as StartIrdaStudy: ignored while a command is pending, sent after the
        /// next reply in Connected.
        /// </summary>
        public void StartIrdaSend(byte Type)
        {
            if (this.Command != 0)
                return;
            CmdPara = Type;
            Command = CMD_IRDA_SEND;
        }

        /// <summary>
        /// Same queuing rule as StartIrdaStudy; the state byte is sent unchanged to the sub-device.
        /// </summary>
        public void StartPwrCtrl(byte state)
        {
            if (this.Command != 0)
                return;
            CmdPara = state;
            Command = CMD_POWER_CTRL;
        }

        /// <summary>
        /// 射频设备ID
        /// </summary>
        private byte RfDevId = 0xff;
        /// <summary>
        /// Filled by the discovery thread: the host entry (ID 0xfe) first, then one entry per set
        /// bit of the online bitmap; QueryDevVersion then fills in versions and types.
        /// </summary>
        public ArrayList SubDevList = null;

        /// <summary>
        /// Set by StopDownLoad and cleared by the next version reply; while set, OnRevTimeOut
        /// allows twice as many timeouts.
        /// </summary>
        private bool WaitRestart = false;
        /// <summary>
        /// SubID becomes RfDevId, the sub-device a later StartConnect session addresses; the device
        /// settings are read from the database once, here.
        /// </summary>
        public DevConnect(DeviceStatus Dev, byte SubID)
        {
            Device = Dev;
            RfDevId = SubID;
            //获取所有设备信息
            DevSetList = MysqlAccess.MySql.DB_GetDsplSeting();
        }

        #region packetsend
        /// <summary>
        /// Also clears UdpPeer; a null RevUdpClient is what marks the port as free.
        /// </summary>
        private void CloseRevPort()
        {
            if (RevUdpClient != null)
            {
                RevUdpClient.Close();
                RevUdpClient = null;
                UdpPeer = null;
            }
        }
        /// <summary>
        /// On any failure the socket is closed and left null, which StartConnect tests to detect
        /// that the port could not be opened, for example when 8708 is already bound.
        /// </summary>
        private void OpenRevPort()
        {
            try
            {
                UdpPeer = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(Device.IpAddress), RevUdpPort);
                RevUdpClient = new System.Net.Sockets.UdpClient(RevUdpPort);
                // With this limit Receive throws after 200 ms of silence, which RevPacket and the
                // receive loop treat as a timeout.
                RevUdpClient.Client.ReceiveTimeout = 200;
                IPEndPoint peer = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                byte[] lpInValue = new byte[] { System.Convert.ToByte(false) };
                byte[] lpOutValue = new byte[] { 0, 0, 0, 0 };
                // Windows-only socket control call made with a false input value; other platforms
                // skip it.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    RevUdpClient.Client.IOControl(unchecked((int)0x9800000c), lpInValue, lpOutValue);
            }
            catch (System.Exception)
            {
                CloseRevPort();
            }
        }

        /// <summary>
        /// Returns null on timeout, on a closed socket or a null client, and accepts a packet from
        /// any sender.
        /// </summary>
        private byte[] RevPacket()
        {
            byte[] receiveBytes = null;
            try
            {
                IPEndPoint peer = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                receiveBytes = RevUdpClient.Receive(ref peer);
            }
            catch (System.Exception)
            {
                return null;
            }
            return receiveBytes;
        }
        /// <summary>
        /// The first setting with a matching DevID wins; 0xff when none matches.
        /// </summary>
        public byte GetRfDevType(byte DevID)
        {
            foreach (PwrDsplSet setting in this.DevSetList)
            {
                if (setting.DevID == DevID)
                    return setting.Type;
            }
            return 0xff;
        }
        /// <summary>
        /// Per entry: connect with action 1 and require a 0xa1 reply in state 2, query the version
        /// and require a 0xa0 frame carrying a 0xa1 response, send the RF type and read its reply,
        /// then send action 2 and consume one packet. Each step waits a single 200 ms receive with
        /// no retry; an entry that fails the first check is skipped without action 2 or a progress
        /// message.
        /// </summary>
        private void QueryDevVersion()
        {
            byte[] buf;
            int prog = 0;
            OnMessageSend(this, new MessageEventArgs(DevConnState.State_QueryOnlineDevs, 0));
             OpenRevPort();
           
            foreach (DevOnlineState onlineDev in this.SubDevList)
            {
                SendXconnReq(onlineDev.SubDevID, 1);
                // Must be set here because QueryAppVersion and SendRfDevType address the field,
                // not the loop variable; after the loop it keeps the last entry's ID.
                RfDevId = onlineDev.SubDevID;
                buf = RevPacket();
                if (!CheckPkg(buf) || buf.Length <= 16)
                    continue;
                if (buf[4] != 0xa1)
                    continue;
                if (buf[16] != 2)
                    continue;
                QueryAppVersion();
                buf = RevPacket();
                if (!CheckPkg(buf) || buf.Length <= 24 || buf[4] != 0xa0 || buf[19] != 0xa1)
                {
                    SendXconnReq(onlineDev.SubDevID, 2);
                    // The packet read after action 2 is discarded.
                    buf = RevPacket();
                    continue;
                }
                onlineDev.AppType = buf[20];
                // Big-endian version at bytes 21..24, the same bytes OnVersionQuery reads as
                // payload bytes 2..5.
                onlineDev.AppVersion = (uint)(buf[21] << 24) | (uint)(buf[22] << 16) | (uint)(buf[23] << 8) | (uint)(buf[24]);
                if (onlineDev.SubDevID != 0xfe)
                {
                    // The high nibble of AppType picks the platform, e.g. AppType 0x35 gives
                    // nibble 3 and Platform 0xa2; other nibbles keep the value set during
                    // discovery.
                    switch ((onlineDev.AppType & 0xf0) >> 4)
                    {
                        case 0:
                            onlineDev.Platform = 0xa1;
                            break;
                        case 1:
                            onlineDev.Platform = 0xa0;
                            break;
                        case 3:
                            onlineDev.Platform = 0xa2;
                            break;
                        case 2:
                            onlineDev.Platform = 0xa3;
                            break;
                        default:
                            break;
                    }
                }
                SendRfDevType(GetRfDevType(onlineDev.SubDevID));
                buf = RevPacket();
                // A 0xab response at byte 19 carries the accepted type at byte 20; otherwise
                // RfDevType is left unchanged.
                if (CheckPkg(buf) && buf.Length > 20 && (buf[4] == 0xA0) && (buf[19] == 0xab))
                    onlineDev.RfDevType = buf[20];
                SendXconnReq(onlineDev.SubDevID, 2);
                
                buf = RevPacket();
                // Progress uses the count before the increment, so 3 entries report 0, 33 and 66;
                // completion is signalled separately by State_QueryComplete.
                OnMessageSend(this, new MessageEventArgs(DevConnState.State_QueryOnlineDevs, (uint)(prog++ * 100 / this.SubDevList.Count)));
            }
            
            CloseRevPort();
            OnMessageSend(this, new MessageEventArgs(DevConnState.State_QueryComplete, 0));
        }
        /// <summary>
        /// Sends one query and waits for a single reply; without a valid 0xa2 reply SubDevList
        /// stays empty and QueryDevVersion only reports start and completion.
        /// </summary>
        private void QueryDevOnlineThread()
        {
            SubDevList = new ArrayList();
            byte[] buf = null;
            OpenRevPort();
            SendDevQuery();
            buf = RevPacket();
            CloseRevPort();
            if (CheckPkg(buf) && buf.Length > 19 && buf[4] == 0xa2)
            {
                DevOnlineState host = new DevOnlineState(0xfe);
                // Byte 15 of the reply selects host Platform 0x51 (value 1) or 0x50.
                if (buf[15] == 1)
                {
                    host.Platform = 0x51;
                }
                else
                {
                    host.Platform = 0x50;
                }
                this.SubDevList.Add(host);
                // The bitmap is big-endian in bytes 16..19, but the loop tests only bits 0..15;
                // e.g. bytes 00 00 00 05 add entries 0 and 2 after the host.
                UInt32 onlineBitmap = (uint)buf[16] << 24 | (uint)buf[17] << 16 | (uint)buf[18] << 8 | (uint)buf[19];
                for (byte i = 0; i < 16; i++)
                {
                    if ((onlineBitmap & (1 << i)) != 0)
                    {
                        DevOnlineState subDev = new DevOnlineState(i);
                        // Entries other than 0 get Platform 0 and FwType 0xa1 whatever the
                        // constructor chose; Platform is replaced later from the version reply.
                        if (i > 0)
                        {
                            subDev.Platform = 0;
                            subDev.FwType = 0xa1;
                        }
                        this.SubDevList.Add(subDev);
                    }
                }
            }
            QueryDevVersion();            
        }
        /// <summary>
        /// Returns false without starting while the receive socket is open, for example during a
        /// StartConnect session.
        /// </summary>
        public bool QueryDevOnline()
        {
            if (RevUdpClient != null)
                return false;
            this.ClientRecThread = new Thread(this.QueryDevOnlineThread);
            this.ClientRecThread.Start();
            return true;
        }
        /// <summary>
        /// Only connect (0x01) and lookup (0x03) open a session; returns false if a socket is
        /// already open or cannot be opened.
        /// </summary>
        public bool StartConnect(byte Action)
        {
            switch (Action)
            {
                case CMD_CONNECT:
                case CMD_LOOKUP:
                    break;
                default:
                    return false;
            }
            if (RevUdpClient != null)
                return false;
            OpenRevPort();
            // OpenRevPort swallows errors and leaves the client null, so this is the only failure
            // signal.
            if (RevUdpClient == null)
                return false;
            this.ClientRecThread = new Thread(this.ReceiveFromUdp);
            // Set before Start so the thread sends it in its first connect request.
            Command = Action;
            ClientRecThread.Start();
            return true;
        }
        /// <summary>
        /// Only queues the upgrade: the file is opened at CurrentFile.Offset and Command set, and
        /// the receive loop starts the transfer after the next reply in Connected. It returns false
        /// when the state is not Connected and a command is pending at once, or when the file
        /// cannot be opened, in which case Command is cleared.
        /// </summary>
        public bool StartUpgradeFw(string FilePath, controll.FileDescriptor FileDesc)
        {
            if (Current_State != DevConnState.State_Connected && Command != 0)
                return false;
            try
            {
                DownLoadFile = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                CurrentFile = FileDesc;
                DownLoadFile.Position = CurrentFile.Offset;
                FileReaded = 0;
                Retry = 0;
                Command = DevConnect.CMD_UPGRADE;
                return true;
            }
            catch (Exception)
            {
                Command = 0;
                if (DownLoadFile != null)
                {
                    DownLoadFile.Close();
                    DownLoadFile = null;
                }
                return false;
            }
        }
        /// <summary>
        /// Creates or truncates the output file and queues an upload of len bytes in 16-byte blocks
        /// from offset 0, with the same start rule as StartUpgradeFw.
        /// </summary>
        public bool StartUploadCfg(string FilePath, ushort len)
        {
            if (Current_State != DevConnState.State_Connected && Command != 0)
                return false;
            try
            {
                UpLoadFile = new System.IO.FileStream(FilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                CfgOffset = 0;
                CfgLen = len;
                Retry = 0;
                Command = DevConnect.CMD_UPLOAD_CFG;
                return true;
            }
            catch (Exception)
            {
                Command = 0;
                if (UpLoadFile != null)
                {
                    UpLoadFile.Close();
                    UpLoadFile = null;
                }
                return false;
            }
        }
        /// <summary>
        /// Queues sending the whole file in 16-byte blocks from offset 0; CfgLen is the file
        /// length, used for progress.
        /// </summary>
        public bool StartDownloadCfg(string FilePath)
        {
            if (Current_State != DevConnState.State_Connected && Command != 0)
            {
                return false;
            }
            try
            {
                DownLoadFile = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                CfgOffset = 0;
                CfgLen = (uint)DownLoadFile.Length;
                Retry = 0;
                Command = DevConnect.CMD_DOWNLOAD_CFG;
                return true;
            }
            catch (Exception)
            {
                Command = 0;
                if (DownLoadFile != null)
                {
                    DownLoadFile.Close();
                    DownLoadFile = null;
                }
                return false;
            }
        }
        /// <summary>
        /// Marks the session Idle so the receive loop exits, sends action 2 for RfDevId, and waits
        /// up to 300 ms, longer than the 200 ms receive timeout, for the thread before closing the
        /// socket and download file itself. The Idle message comes from the thread's exit path, not
        /// from here.
        /// </summary>
        public void StopConnection()
        {
            Current_State = DevConnState.State_Idle;
            SendXconnReq(RfDevId, 2);
            if (ClientRecThread != null)
                ClientRecThread.Join(300);
            if (RevUdpClient != null)
            {
                RevUdpClient.Close();
                RevUdpClient = null;
            }
            if (DownLoadFile != null)
                DownLoadFile.Close();
        }
        /// <summary>
        /// Frame: 0x68, length low, length high, 0x68, command, 10-byte device ID, data, checksum,
        /// 0x03. The length counts command through checksum; the checksum is the byte sum mod 256
        /// of command, ID and data. E.g. SendDevQuery has 1 + 10 + 2 + 1 = 14 counted bytes and a
        /// 19-byte frame.
        /// </summary>
        private void SendCmdToDev(byte Cmd, byte[] dat)
        {
            // Data plus the 17 framing bytes must fit in this fixed 2048-byte buffer.
            byte[] PayLoad = new byte[2048];
            int index = 0;
            byte[] DevIDEncoding;
            DevIDEncoding = System.Text.Encoding.Default.GetBytes(Device.DeviceID);
            // A wrong-length ID drops the frame silently; callers get no error.
            if (DevIDEncoding.Length != DevIdLength)
                return;
            PayLoad[0] = DevCtrlPkg.PkgHeadBegin;
            PayLoad[3] = DevCtrlPkg.PkgHeadEnd;
            index = DevCtrlPkg.PkgHeadLen;
            PayLoad[index++] = Cmd;
            Array.Copy(DevIDEncoding, 0, PayLoad, index, DevIdLength);
            index += DevIdLength;
            if (dat != null)
            {
                Array.Copy(dat, 0, PayLoad, index, dat.Length);
                index += dat.Length;
            }
            byte sum = 0;
            for (int i = DevCtrlPkg.PkgHeadLen; i < index; i++)
            {
                sum += PayLoad[i];
            }
            PayLoad[index++] = sum;
            PayLoad[2] = (byte)((index - DevCtrlPkg.PkgHeadLen) >> 8);
            PayLoad[1] = (byte)((index - DevCtrlPkg.PkgHeadLen) & 0xff);
            PayLoad[index++] = DevCtrlPkg.PkgTail;
            // Each frame leaves from a new socket on an ephemeral local port to device port 8207;
            // replies are read on the separate socket bound to 8708.
            System.Net.Sockets.UdpClient lowclient = new System.Net.Sockets.UdpClient();
            System.Net.IPEndPoint lowtrans=new System.Net.IPEndPoint(System.Net.IPAddress.Parse(Device.IpAddress), 8207);
            lowclient.Send(PayLoad, index, lowtrans);
            lowclient.Close();
        }
        private void SendDevQuery()
        {
            byte[] payload = new byte[2];
            payload[0] = 0x22;
            payload[1] = 0x04;
            // Command 0xa2 with two fixed data bytes; QueryDevOnlineThread expects a 0xa2 reply
            // carrying the online bitmap.
            SendCmdToDev(0Xa2, payload);
        }
        /// <summary>
        /// Command 0xa1 data: target sub-device, action, then the same two fixed bytes as the
        /// device query. Actions used are 1 and 3 to connect or look up, and 2 when an exchange or
        /// session ends.
        /// </summary>
        private void SendXconnReq(byte RfDevId, byte Action)
        {

            byte[] payload = new byte[4];
            payload[0] = RfDevId;
            payload[1] = Action;
            payload[2] = 0x22;
            payload[3] = 0x4;
            SendCmdToDev(0xa1, payload);
        }
        /// <summary>
        ///处理UDP接收超时
        /// </summary>
        /// <returns>false:接收超时,退出.</returns>
        private bool OnRevTimeOut()
        {
            // Waits twice as long while the device restarts after StopDownLoad. Because the check
            // happens before the increment, maxRetry+1 resends occur before giving up: about 3.2 s
            // normally, 6.2 s after a download.
            int maxRetry = WaitRestart ? 30 : 15;
            if (Retry++ > maxRetry)
            {
                return false;
            }
            // Resends whatever the current state last requested; in Connected the version query
            // doubles as the periodic poll that keeps replies, and so pending commands, flowing.
            switch (Current_State)
            {
                case controll.DevConnState.State_Connecting:
                    SendXconnReq(RfDevId, Command);
                    // Retry is already incremented, e.g. the third timeout with limit 15 reports 3
                    // * 100 / 15 = 20.
                    OnMessageSend(this, new controll.MessageEventArgs(Current_State, (uint)((Retry * 100) / maxRetry)));
                    break;
                case controll.DevConnState.State_Connected:
                    QueryAppVersion();
                    break;
                case controll.DevConnState.State_Downloadcfg:
                    ReDownLoadCfg();
                    break;
                case controll.DevConnState.State_DownLoading:
                    ReDownLoadFw();
                    break;
                case controll.DevConnState.State_WaitIapRsp:
                    EnterIap();
                    break;
                case controll.DevConnState.State_UpLoadCfg:
                    UploadCfg();
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Worker loop: a valid packet from the device address goes to OnUdpReceived, while a
        /// timeout, closed socket or other sender counts as a timeout. It ends when the state
        /// becomes Idle or retries run out, then closes files and socket, sends action 2, and
        /// reports Idle.
        /// </summary>
        private void ReceiveFromUdp()
        {            

            Retry = 0;
            SendXconnReq(RfDevId, Command);
            Current_State = DevConnState.State_Connecting;
            OnMessageSend(this, new controll.MessageEventArgs(Current_State, 0)); 
            byte[] receiveBytes = null;
            while (Current_State != DevConnState.State_Idle)
            {
                System.Net.IPEndPoint peer = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
 
                receiveBytes = null;
                bool TimeOut = false;
                try
                {
                    receiveBytes = RevUdpClient.Receive(ref peer);
                    // Only the sender address is compared, not its port.
                    if ((receiveBytes != null && receiveBytes.Length > 0) && peer.Address.Equals(UdpPeer.Address))
                    { 
                        OnUdpReceived(receiveBytes);
                    }
                    else
                        TimeOut = true;
                }
                catch (System.Exception)
                {
                    TimeOut = true;
                }
                if (TimeOut)
                {
                    if (OnRevTimeOut())
                        continue;
                    else
                        break;
                }
                // Pending commands run only after a packet is handled with state Connected, so
                // they wait for the next reply, typically to the version poll.
                if (Current_State == DevConnState.State_Connected)
                {
                    switch (Command)
                    {
                        case CMD_UPGRADE:
                            if (DownLoadFile != null)
                            {
                                // The host (0xfe) takes the image at once; other sub-devices must
                                // first answer the enter-IAP request, after which OnEnterIap
                                // starts the transfer.
                                if (RfDevId == 0xfe)
                                {                                    
                                    StartDownLoad();
                                    Current_State = DevConnState.State_DownLoading;                                    
                                    // FileReaded was reset to 0, so this reports 0.
                                    OnMessageSend(this, new MessageEventArgs(Current_State, FileReaded / CurrentFile.FileLen));
                                }
                                else
                                {
                                    EnterIap();
                                    Current_State = controll.DevConnState.State_WaitIapRsp;
                                }
                            }
                            break;
                        case CMD_IRDA_STUDY:
                            SendIrdaStudy(CmdPara);
                            break;
                        case CMD_IRDA_SEND:
                            SendIrdaSend(CmdPara);
                            break;
                        case CMD_POWER_CTRL:
                            SendPwrCtrl(CmdPara);
                            break;
                        case CMD_UPLOAD_CFG:
                            UploadCfg();
                            break;
                        case CMD_DOWNLOAD_CFG:
                            // When even the first 16-byte block cannot be read, the config
                            // download ends at once with a completion message.
                            if (!DownloadCfg())
                            {
                                Retry = 0;
                                DownLoadFile.Close();
                                Current_State = DevConnState.State_Connected;
                                OnMessageSend(this, new MessageEventArgs(DevConnState.State_DownloadcfgComplete, 0));
                                break;
                            }
                            break;
                        default:
                            break;
                    }
                    // Runs for every packet handled while Connected, which also clears the
                    // CMD_CONNECT or CMD_LOOKUP value left over from connecting.
                    Command = 0;
                }
            }
            if (DownLoadFile != null)
            {
                DownLoadFile.Close();
                DownLoadFile = null;
            }
            if (UpLoadFile != null)
            {
                UpLoadFile.Close();
                UpLoadFile = null;
            }
            // Sent on every exit, including when a connect reply in state 1 ended the session.
            SendXconnReq(RfDevId, 2);

            if (RevUdpClient != null)
            {
                RevUdpClient.Close();
                RevUdpClient = null;
            }
            Current_State = DevConnState.State_Idle;
            OnMessageSend(this, new controll.MessageEventArgs(Current_State, 0));
        }

        /// <summary>
        /// Wraps a sub-device payload as [sub-device ID, length high, length low, payload] in a
        /// 0xa0 frame; this inner length is big-endian, unlike the little-endian outer length. Each
        /// payload's first byte counts the bytes after it, e.g. QueryAppVersion sends 01 21.
        /// </summary>
        private void SendDevPayLoad(byte RfDevId, byte[] PayLoad)
        {
            int RfPayLoadLen = PayLoad.Length;
            byte[] sendbuffer = new byte[RfPayLoadLen + 3];
            sendbuffer[0] = RfDevId;
            sendbuffer[1] = (byte)((RfPayLoadLen & 0xff00) >> 8);
            sendbuffer[2] = (byte)(RfPayLoadLen & 0xff);
            for (int i = 0; i < RfPayLoadLen; i++)
                sendbuffer[3 + i] = PayLoad[i];
            SendCmdToDev(0xa0, sendbuffer);
        }
        /// <summary>
        /// The reply comes back as a 0xa1 payload, which OnIncomingData routes to OnVersionQuery.
        /// </summary>
        private void QueryAppVersion()
        {
            byte[] payload = new byte[2];
            payload[0] = 0x01;
            payload[1] = 0x21;
            SendDevPayLoad(RfDevId, payload);
        }
        private void SendIrdaStudy(byte IrdaCmd)
        {
            byte[] payload = new byte[3];
            payload[0] = 0x02;
            payload[1] = 0x26;
            payload[2] = IrdaCmd;
            SendDevPayLoad(RfDevId, payload);
        }
        private void SendIrdaSend(byte IrdaCmd)
        {
            byte[] payload = new byte[3];
            payload[0] =0x02;
            payload[1] = 0x27;
            payload[2] = IrdaCmd;
            SendDevPayLoad(RfDevId, payload);
        }
        private void SendPwrCtrl(byte State)
        {
            byte[] payload = new byte[3];
            payload[0] = 0x02;
            payload[1] = 0x2a;
            payload[2] = State;
            SendDevPayLoad(RfDevId, payload);
        }

        /// <summary>
        /// Only QueryDevVersion reads the reply (0xab); during a session it falls into
        /// OnIncomingData's default case.
        /// </summary>
        private void SendRfDevType(byte Type)
        {
            byte[] payload = new byte[3];
            payload[0] = 0x02;
            payload[1] = 0x2b;
            payload[2] = Type;
            SendDevPayLoad(RfDevId, payload);
        }

        /// <summary>
        /// Timeouts in WaitIapRsp resend this; the 0xa3 reply goes to OnEnterIap.
        /// </summary>
        private void EnterIap()
        {
            byte[] payload = new byte[2];
            payload[0] = 0x01;
            payload[1] = 0x23;
            SendDevPayLoad(RfDevId, payload);
        }

        /// <summary>
        /// Bit 0 is set when FwType is 0x50 and bit 4 when PlatForm is not 0x50: 0x50/0x50 gives 1,
        /// 0x50/other gives 17, other/0x50 gives 0, other/other gives 16.
        /// </summary>
        private byte GetHostFwType()
        {
            if (CurrentFile.FwType == 0x50)
            {
                if (this.CurrentFile.PlatForm == 0x50)
                    return 1;
                else
                    return 17;
            }
            if (this.CurrentFile.PlatForm == 0x50)
            {
                return 0;
            }
            return 16;
        }
        /// <summary>
        /// Start request: 0x22, then sub-code 0x80 with the host firmware type byte, or 0x00 for
        /// other sub-devices, then FileLen big-endian and two zero bytes; e.g. FileLen 70000 is
        /// sent as 00 01 11 70.
        /// </summary>
        private void StartDownLoad()
        {
            byte len;
            len = (byte)((RfDevId == 0xfe) ? DevIdLength : 9);
            byte[] payload = new byte[len];
            UInt32 FileLen = CurrentFile.FileLen;
            payload[0] = 8;
            payload[1] = 0x22;
            if (RfDevId == 0xfe)
            {
                payload[2] = 0x80;
                payload[3] = GetHostFwType();
                payload[4] = (byte)(FileLen >> 24);
                payload[5] = (byte)(FileLen >> 16);
                payload[6] = (byte)(FileLen >> 8);
                payload[7] = (byte)(FileLen);
                payload[8] = 0;
                payload[9] = 0;
            }
            else
            {
                payload[2] = 0x00;
                payload[3] = (byte)(FileLen >> 24);
                payload[4] = (byte)(FileLen >> 16);
                payload[5] = (byte)(FileLen >> 8);
                payload[6] = (byte)FileLen;
                payload[7] = 0;
                payload[8] = 0;
            }
            SendDevPayLoad(RfDevId, payload);
            // A timeout resends the start request itself until the device acknowledges it.
            DownloadData = payload;
            DownloadIndex = 0xffff;
        }
        /// <summary>
        /// Sub-code 0x83 for the host, 0x02 otherwise; the file is closed first, so any later
        /// DownloadDevFw call returns false.
        /// </summary>
        private void StopDownLoad()
        {
            byte[] payload = new byte[3];
            payload[0] =0x02;
            payload[1] = 0x22;
            payload[2] = (byte)((RfDevId == 0xfe) ? 0x83 : 2);
            if (DownLoadFile != null)
            {
                DownLoadFile.Close();
                DownLoadFile = null;
            }
            SendDevPayLoad(RfDevId, payload);
            Retry = 0;
            WaitRestart = true;
        }
        #endregion

        #region PacketReceive

        /// <summary>
        /// Checks framing and checksum only: at least 8 bytes, 0x68 at 0 and 3, 0x03 last, and byte
        /// len-2 equal to the sum of bytes 4..len-3. The length field in bytes 1..2 is not checked,
        /// so callers test sizes before indexing.
        /// </summary>
        private bool CheckPkg(byte[] buf)
        {
            if (buf == null)
                return false;
            int len = buf.Length;
            if (len < 8)
                return false;
            int index = 0;
            byte CheckSum = 0;
            if (buf[index] != DevCtrlPkg.PkgHeadBegin)
                return false;
            if (buf[index + 3] != DevCtrlPkg.PkgHeadEnd)
                return false;
            if (buf[len - 1] != DevCtrlPkg.PkgTail)
                return false;
            index = DevCtrlPkg.PkgHeadLen;
            for (; index < len - 2; index++)
            {
                CheckSum += buf[index];
            }
            if (CheckSum != buf[len - 2])
                return false;
            return true;
        }
        /// <summary>
        /// Uses Encoding.Default, the same encoding that produced the outgoing ID, so the
        /// comparison in OnConnectResponds matches byte for byte.
        /// </summary>
        private string GetSplitString(byte[] buf, int start, int len)
        {
            byte[] split = new byte[len];
            Array.Copy(buf, start, split, 0, len);
            return System.Text.Encoding.Default.GetString(split);
        }
        /// <summary>
        /// Layout: device ID at 5..14, sub-device at 15, state at 16. Replies for another device or
        /// sub-device are ignored without resetting Retry; state 1 ends the session, state 2
        /// triggers the version query whose reply completes the connection, other states only reset
        /// Retry.
        /// </summary>
        private void OnConnectResponds(byte[] receiveBytes)
        {
            string DevID = GetSplitString(receiveBytes, 5, 10);
            if (DevID != Device.DeviceID)
                return;
            if (receiveBytes[15] != RfDevId)
                return;
            Retry = 0;
            if (receiveBytes[16] == 1)
            {
                Current_State = DevConnState.State_Idle;                
                OnMessageSend(this, new MessageEventArgs(Current_State,0));
                return;
            }
            if (receiveBytes[16] == 2)
            {
                //正式连接
                QueryAppVersion();
                return;
            }
        }
        /// <summary>
        /// Ignores 0xa3 replies unless an enter-IAP request is outstanding, so a duplicate reply
        /// after the transfer has begun does not restart it.
        /// </summary>
        private void OnEnterIap()
        {
            if (Current_State != DevConnState.State_WaitIapRsp)
                return;
            Retry = 0;
            DownloadIndex = 0;
            StartDownLoad();
            Current_State = controll.DevConnState.State_DownLoading;
            OnMessageSend(this, new controll.MessageEventArgs(Current_State, FileReaded/CurrentFile.FileLen));
        }
        /// <summary>
        /// Payload: 0xa1, app type, 4-byte big-endian version; a 10-byte payload is accepted but
        /// its last 4 bytes are unused. The first reply while Connecting switches to Connected and
        /// sends the RF device type; the version goes out in the Progress field.
        /// </summary>
        private void OnVersionQuery(byte[] PayLoad)
        {
            if (PayLoad.Length != 6 && PayLoad.Length != 10)
                return;
            UInt32 Ver = (UInt32)(PayLoad[2] << 24) | (UInt32)(PayLoad[3] << 16) | (UInt32)(PayLoad[4] << 8) | (UInt32)PayLoad[5];
            Retry = 0;
            WaitRestart = false;
            if (Current_State == DevConnState.State_Connecting)
            {
                Current_State = DevConnState.State_Connected;
                SendRfDevType(GetRfDevType(RfDevId));
            }
            OnMessageSend(this, new MessageEventArgs(Current_State, Ver, PayLoad[1]));
           
        }
        /// <summary>
        /// Resends the last start request or chunk unchanged; nothing is read from the file.
        /// </summary>
        private void ReDownLoadFw()
        {
            if (DownloadData == null)
                return;
            SendDevPayLoad(RfDevId, DownloadData);
        }
        /// <summary>
        /// Reads the next chunk, up to 1024 bytes for the host or 20 otherwise, never past FileLen.
        /// Host packet: [len+8, 0x22, 0x81, index hi, index lo, len hi, len lo, data]; other:
        /// [len+7, 0x22, 0x01, index hi, index lo, len, data]; both end with two zero bytes. E.g. a
        /// 20-byte chunk gives a 28-byte packet starting with 27. Returns false when there is no
        /// file, everything was sent, or the read returns 0.
        /// </summary>
        private bool DownloadDevFw()
        {
            uint ReadLen = (uint)((RfDevId == 0xfe) ? 1024 : 20);
            byte[] TmpBuf = new byte[ReadLen];
            int ActualReadLen;
            if (DownLoadFile == null)
                return false;
            if (FileReaded >= CurrentFile.FileLen)
                return false;
            if ((CurrentFile.FileLen - FileReaded) > ReadLen)
                ReadLen = ReadLen;
            else
                ReadLen = CurrentFile.FileLen - FileReaded;
            ActualReadLen = DownLoadFile.Read(TmpBuf, 0, (int)ReadLen);
            if (ActualReadLen == 0)
                return false;
            if (RfDevId == 0xfe)
            {
                DownloadData = new byte[ActualReadLen + 9];
                DownloadData[0] = (byte)(ActualReadLen + 8);
                DownloadData[1] = 0x22;
                DownloadData[2] = 0x81;
                DownloadData[3] = (byte)(DownloadIndex >> 8);
                DownloadData[4] = (byte)DownloadIndex;
                DownloadData[5] = (byte)(ActualReadLen >> 8);
                DownloadData[6] = (byte)ActualReadLen;
                for (int i = 0; i < ActualReadLen; i++)
                    DownloadData[7 + i] = TmpBuf[i];
            }
            else
            {
                DownloadData = new byte[ActualReadLen + 8];
                DownloadData[0] = (byte)(ActualReadLen + 7);
                DownloadData[1] = 0x22;
                DownloadData[2] = 0x1;
                DownloadData[3] = (byte)(DownloadIndex >> 8);
                DownloadData[4] = (byte)DownloadIndex;
                DownloadData[5] = (byte)ActualReadLen;
                for (int i = 0; i < ActualReadLen; i++)
                    DownloadData[6 + i] = TmpBuf[i];
            }
            // FileReaded advances before the send; a resend reuses DownloadData rather than
            // reading again.
            FileReaded += (uint)ActualReadLen;
            SendDevPayLoad(RfDevId, DownloadData);
            return true;
        }
        private void ReDownLoadCfg()
        {
            if (DownloadData == null)
                return;
            SendDevPayLoad(RfDevId, DownloadData);
        }

        /// <summary>
        /// Block: [19, 0x29, offset hi, offset lo, 16 data bytes]; returns false unless a full 16
        /// bytes were read, or on a read error.
        /// </summary>
        private bool DownloadCfg()
        {
            if (DownLoadFile == null)
                return false;
            DownloadData = new byte[16 + 4];
            DownloadData[0] = (byte)(16 + 3);
            DownloadData[1] = 0x29;
            DownloadData[2] = (byte)(CfgOffset >> 8);
            DownloadData[3] = (byte)(CfgOffset);
            try
            {
                if (16 != DownLoadFile.Read(DownloadData, 4, 16))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            SendDevPayLoad(RfDevId, DownloadData);
            Current_State = DevConnState.State_Downloadcfg;
            return true;
        }
        /// <summary>
        /// Requests 16 bytes at CfgOffset; a timeout resends the same request because CfgOffset
        /// only advances in OnUploadCfg.
        /// </summary>
        private void UploadCfg()
        {
            byte[] payload = new byte[5];
            payload[0] = 0x04;
            payload[1] = 0x28;
            payload[2] = (byte)(CfgOffset >> 8);
            payload[3] = (byte)(CfgOffset);
            payload[4] = 16;
            SendDevPayLoad(RfDevId, payload);
            Current_State = DevConnState.State_UpLoadCfg;
        }
        /// <summary>
        /// Accepts only a 19-byte 0xa8 payload that echoes the current offset, so stale or
        /// duplicate blocks are ignored. Each accepted block is written, the offset advances, and
        /// the next is requested until the offset reaches CfgLen; e.g. offset 32 of CfgLen 40
        /// reports 80.
        /// </summary>
        private void OnUploadCfg(byte[] PayLoad)
        {
            if (PayLoad.Length != (3 + 16))
                return;
            if (Current_State != controll.DevConnState.State_UpLoadCfg)
                return;
            ushort Index = (ushort)((PayLoad[1] << 8) + PayLoad[2]);
            if (Index != CfgOffset)
                return;
            UpLoadFile.Write(PayLoad, 3, 16);
            CfgOffset += 16;
            if (CfgOffset >= CfgLen)
            {
                Retry = 0;
                UpLoadFile.Close();
                Current_State = DevConnState.State_Connected;
                OnMessageSend(this, new MessageEventArgs(DevConnState.State_UploadComplete, 0));
                return;
            }
            UploadCfg();
            OnMessageSend(this, new controll.MessageEventArgs(Current_State, (uint)(CfgOffset * 100 / CfgLen)));

        }
        /// <summary>
        /// A 5-byte 0xa9 reply with count 16 and status 0 advances to the next block; a stale
        /// offset is ignored. Any other count or status, or no further full block, closes the file
        /// and reports DownloadcfgComplete. Progress is taken after advancing, e.g. the first ack
        /// for a 64-byte file reports 16 * 100 / 64 = 25.
        /// </summary>
        private void OnDownloadCfg(byte[] PayLoad)
        {
            if (PayLoad.Length != 5)
                return;
            if (Current_State != controll.DevConnState.State_Downloadcfg)
            {
                return;
            }
            ushort Offset = (ushort)((PayLoad[1] << 8) + PayLoad[2]);
            if (Offset != CfgOffset)
            {
                return;
            }
            if (PayLoad[3] == 16 && PayLoad[4] == 0)
            {
                CfgOffset += 16;
                if (DownloadCfg())
                {
                    OnMessageSend(this, new controll.MessageEventArgs(Current_State, (uint)(CfgOffset * 100 / CfgLen)));
                    return;
                }
            }
            Retry = 0;
            DownLoadFile.Close();
            Current_State = DevConnState.State_Connected;
            OnMessageSend(this, new MessageEventArgs(DevConnState.State_DownloadcfgComplete, 0));
        }
        /// <summary>
        /// Sub-code in byte 1: 0 or 0x80 acknowledge the start request with status in byte 2; 1 or
        /// 0x81 acknowledge a chunk with index in bytes 2..3 and status in byte 4; 2, 0x82 or 0x83
        /// acknowledge the stop request and return the session to Connected.
        /// </summary>
        private void OnDownloadRsp(byte[] PayLoad)
        {
            UInt16 pkgindex;
            if (PayLoad.Length < 3)
                return;
            switch (PayLoad[1])
            {
                case 0:  //下载给平台的升级文件
                case 0x80:
                    pkgindex = 0xffff;
                    Retry = 0;
                    // A non-zero status refuses the download and sends the stop request instead of
                    // data.
                    if (PayLoad[2] == 0)
                    {
                        DownloadIndex = 0;
                        if (!DownloadDevFw())
                        {
                            StopDownLoad();
                        }
                    }
                    else
                        StopDownLoad();
                    break;
                case 1: //下载给终端结点的程序包.

                case 0x81:
                    if (PayLoad.Length < 5)
                    {
                        ReDownLoadFw();
                        break;
                    }
                    // A wrong index or non-zero status resends the last chunk without resetting
                    // Retry, so repeated rejections still run into the timeout limit.
                    pkgindex = (ushort)((PayLoad[2] << 8) + PayLoad[3]);
                    if ((PayLoad[4] != 0) || (pkgindex != DownloadIndex))
                    {
                        ReDownLoadFw();
                        break;
                    }
                    Retry = 0;
                    DownloadIndex++;
                    if (!DownloadDevFw())
                    {
                        StopDownLoad();
                    }
                    else
                    {
                        OnMessageSend(this, new MessageEventArgs(Current_State, (FileReaded * 100 / CurrentFile.FileLen)));
                    }
                    break;
                case 2: //发送升级请求.
                case 0x82:
                case 0x83: //发送重新启动服务器请求.
                    Retry = 0;
                    Current_State = DevConnState.State_Connected;
                    // The device's status byte is passed on in the Progress field.
                    OnMessageSend(this, new MessageEventArgs(DevConnState.State_DownComplete, PayLoad[2]));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The first payload byte selects the handler; unknown codes are ignored.
        /// </summary>
        private void OnIncomingData(byte[] PayLoad)
        {
            if (PayLoad.Length == 0)
                return;
            switch (PayLoad[0])
            {
                case 0xa1:
                    OnVersionQuery(PayLoad);
                    break;
                case 0xa2:
                    OnDownloadRsp(PayLoad);
                    break;
                case 0xa3:
                    OnEnterIap();
                    break;
                case 0xa8:
                    OnUploadCfg(PayLoad);
                    break;
                case 0xa9:
                    OnDownloadCfg(PayLoad);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Only 0xa0 (sub-device data) and 0xa1 (connect reply) frames are handled; others are
        /// dropped.
        /// </summary>
        private void OnUdpReceived(byte[] receiveBytes)
        {
            if (!CheckPkg(receiveBytes))
                return;
            switch (receiveBytes[4])
            {
                case 0xa0:  //下层设备数据
                    if (receiveBytes.Length <= 18)
                        return;
                    if (receiveBytes[15] != RfDevId)
                        return;
                    int vlen = receiveBytes[16];
                    vlen = (vlen << 8) + receiveBytes[17];
                    // The 16-bit length must be byte 18 plus one; e.g. a version reply has byte 18
                    // = 6 and length 7, and 6 bytes are copied from byte 19.
                    if (vlen != receiveBytes[18] + 1)
                        return;
                    vlen -= 1;
                    if (19 + vlen > receiveBytes.Length)
                        return;
                    byte[] RecPayLoad = new byte[vlen];
                    for (int i = 0; i < vlen; i++)
                        RecPayLoad[i] = receiveBytes[19 + i];
                    OnIncomingData(RecPayLoad);
                    break;
                case 0xa1:  //连接响应帧.
                    if (receiveBytes.Length <= 16)
                        return;
                    OnConnectResponds(receiveBytes);
                    break;
                default:
                    break;
            }

        }
        #endregion
    }
    /// <summary>
    /// Progress also carries non-percent values: the version number from version replies and the
    /// device status byte on DownComplete.
    /// </summary>
    public class MessageEventArgs : System.EventArgs
    {
        public DevConnState State;
        public uint Progress;
        public byte AppType;
        public MessageEventArgs(DevConnState state, uint Val, byte type = 0)
        {
            State = state;
            Progress = Val;
            AppType = type;

        }

    }
    /// <summary>
    /// Framing constants shared by SendCmdToDev and CheckPkg; PkgHeadLen is the offset of the
    /// command byte, where the checksummed range begins.
    /// </summary>
    class DevCtrlPkg
    {
        public const byte PkgHeadBegin = 0x68;
        public const byte PkgHeadEnd = 0x68;
        public const byte PkgTail = 0x03;

        public const int PkgHeadLen = 4;
    }
    /// <summary>
    /// FileLen bytes starting at byte Offset of the file make up the firmware image sent by
    /// DownloadDevFw.
    /// </summary>
    class FileDescriptor
    {
        public byte FwType=0;
        public byte PlatForm=0;
        public uint Version=0;
        public uint FileLen=0;
        public uint Offset=0;
    }
    /// <summary>
    /// Constructor defaults: 0xfe gives Platform 0x50 and FwType 0x51, 0 gives 0xa1/0xa0, 2..15
    /// give 0xa0/0xa1, and any other ID, including 1, keeps the field initializers 0x50/0x51.
    /// </summary>
    class DevOnlineState
    {
        public byte SubDevID = 0xfe;
        public byte Platform = 0x50;
        public byte FwType = 0x51;
        public uint AppVersion;
        public byte KernelVersion;
        public byte AppType;
        public byte RfDevType;
        public DevOnlineState(byte DevID)
        {
            SubDevID = DevID;
            switch (DevID)
            {
                case 0x00:
                    this.Platform = 0xa1;
                    this.FwType = 0xa0;
                    break;
                case 0xfe:
                    this.Platform = 0x50;
                    this.FwType = 0x51;
                    break;
                default:
                    if (DevID < 16 && DevID >= 2)
                    {
                        this.Platform = 0xa0;
                        this.FwType = 0xa1;
                    }
                    break;
            }
        }
    }
}
