// Classroom host unit stand-in. It replaces the device that FrmDeviceFw reaches through
// DevConnect (UDP requests to port 8207, replies to the sender's address on port 8708), so that
// the firmware and maintenance flows can run on this machine. It is not a rebuilt device: it
// keeps only what those flows read back (the online sub-devices, their versions, links, RF types
// and IAP mode, the configuration bytes and the firmware images it receives) and computes every
// answer from the request and that state. Written from the callers in src/DevConnect.cs.
//
// Usage: mono DeviceStandIn.exe FOLDER [--ip ADDRESS] [--subs ID[:N],...] [--host-flag B]
//            [--version MAJOR.MINOR.BUILD] [--id DEVICEID] [--lose-start]
//   FOLDER       cfg-<sub>.bin: the configuration bytes of a unit (5120 bytes; read at start when
//                present, else 0xff; rewritten on every write request). fw-host-<kind>.bin and
//                fw-sub<sub>.bin: the firmware image received, written on the stop request.
//                <sub> is 254 for the host unit itself.
//   --ip         loopback address to listen on (default 127.0.0.1), port 8207
//   --subs       sub-devices reported online (default 0,2), N = platform nibble of the AppType
//                (default 0 for the panel, 1 for the others)
//   --host-flag  byte 15 of the online reply; 1 means platform 0x51, else 0x50 (default 1)
//   --version    version every unit reports (default 1.2.3)
//   --id         answer only frames for this 10-character device ID (default: any)
//   --lose-start the answer to the first download start request is lost on the way
// One line is printed per request received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    class Unit
    {
        public byte Id;
        public byte PlatformNibble;
        public bool Iap;
        public uint Version;
        public byte RfType = 0xff;
        public bool Linked;
        public byte[] Cfg;
        public byte FwKind;
        public uint FwLen;
        public MemoryStream Fw;
        public bool Receiving;
        public int NextBlock;

        /// <summary>
        /// High nibble: platform; low nibble 0 while in IAP mode, 1 when running the application.
        /// </summary>
        public byte AppType
        {
            get { return (byte)((PlatformNibble << 4) | (Iap ? 0 : 1)); }
        }
    }

    class Program
    {
        const int DevicePort = 8207;
        const int ReplyPort = 8708;
        const byte HostId = 0xfe;
        /// <summary>
        /// Size of a unit's configuration memory; FrmDeviceFw exports this many bytes.
        /// </summary>
        const int CfgSize = 5120;

        static string Folder;
        static string OnlyId;
        static byte HostFlag = 1;
        static bool LoseStart;
        static Dictionary<byte, Unit> Units = new Dictionary<byte, Unit>();
        static UdpClient Sock;

        static int Main(string[] args)
        {
            string ip = "127.0.0.1";
            string subs = "0,2";
            uint version = 0x01020003;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--ip":
                            ip = args[++i];
                            break;
                        case "--subs":
                            subs = args[++i];
                            break;
                        case "--host-flag":
                            HostFlag = byte.Parse(args[++i]);
                            break;
                        case "--version":
                            string[] v = args[++i].Split('.');
                            version = (uint.Parse(v[0]) << 24) | (uint.Parse(v[1]) << 16) | uint.Parse(v[2]);
                            break;
                        case "--id":
                            OnlyId = args[++i];
                            break;
                        case "--lose-start":
                            LoseStart = true;
                            break;
                        default:
                            if (args[i].StartsWith("--") || Folder != null)
                                throw new ArgumentException(args[i]);
                            Folder = args[i];
                            break;
                    }
                }
                if (Folder == null)
                    throw new ArgumentException("FOLDER missing");
                Directory.CreateDirectory(Folder);
                AddUnit(HostId, 0, version);
                foreach (string s in subs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] p = s.Split(':');
                    byte id = byte.Parse(p[0]);
                    if (id > 15)
                        throw new ArgumentException("sub-device ID above 15: " + s);
                    AddUnit(id, p.Length > 1 ? byte.Parse(p[1]) : (byte)(id == 0 ? 0 : 1), version);
                }
                Sock = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), DevicePort));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DeviceStandIn: " + ex.Message);
                Console.Error.WriteLine("usage: mono DeviceStandIn.exe FOLDER [--ip ADDRESS] [--subs ID[:N],...] [--host-flag B] [--version A.B.C] [--id DEVICEID] [--lose-start]");
                return 2;
            }
            Console.WriteLine("listening on " + ip + ":" + DevicePort + ", sub-devices " + subs + ", folder " + Path.GetFullPath(Folder));
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] frame;
                try
                {
                    frame = Sock.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                try
                {
                    Handle(frame, from);
                }
                catch (IndexOutOfRangeException)
                {
                    Log(from, "request too short, no answer");
                }
            }
        }

        static void AddUnit(byte id, byte platformNibble, uint version)
        {
            Unit u = new Unit();
            u.Id = id;
            u.PlatformNibble = platformNibble;
            u.Version = version;
            u.Cfg = new byte[CfgSize];
            for (int i = 0; i < CfgSize; i++)
                u.Cfg[i] = 0xff;
            string path = CfgPath(id);
            if (File.Exists(path))
            {
                byte[] b = File.ReadAllBytes(path);
                Array.Copy(b, u.Cfg, Math.Min(b.Length, CfgSize));
            }
            Units[id] = u;
        }

        static string CfgPath(byte id)
        {
            return Path.Combine(Folder, "cfg-" + id + ".bin");
        }

        static void Log(IPEndPoint from, string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + from.Address + " " + text);
        }

        static string Hex(byte[] b, int start, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < start + count && i < b.Length; i++)
                sb.Append(b[i].ToString("X2")).Append(i + 1 < start + count ? " " : "");
            return sb.ToString();
        }

        static byte[] Slice(byte[] b, int start, int count)
        {
            byte[] r = new byte[count];
            Array.Copy(b, start, r, 0, count);
            return r;
        }

        /// <summary>
        /// 0x68, LEN (little-endian, CMD through SUM), 0x68, CMD, 10-byte device ID, DATA, SUM of
        /// CMD through DATA, 0x03.
        /// </summary>
        static bool CheckFrame(byte[] f)
        {
            if (f.Length < 17 || f[0] != 0x68 || f[3] != 0x68 || f[f.Length - 1] != 0x03)
                return false;
            if ((f[1] | (f[2] << 8)) != f.Length - 5)
                return false;
            byte sum = 0;
            for (int i = 4; i < f.Length - 2; i++)
                sum += f[i];
            return sum == f[f.Length - 2];
        }

        static void Send(IPEndPoint from, byte cmd, byte[] id, byte[] data)
        {
            byte[] f = new byte[15 + data.Length + 2];
            int len = 1 + 10 + data.Length + 1;
            f[0] = 0x68;
            f[1] = (byte)len;
            f[2] = (byte)(len >> 8);
            f[3] = 0x68;
            f[4] = cmd;
            Array.Copy(id, 0, f, 5, 10);
            Array.Copy(data, 0, f, 15, data.Length);
            byte sum = 0;
            for (int i = 4; i < f.Length - 2; i++)
                sum += f[i];
            f[f.Length - 2] = sum;
            f[f.Length - 1] = 0x03;
            Sock.Send(f, f.Length, new IPEndPoint(from.Address, ReplyPort));
        }

        static void Handle(byte[] f, IPEndPoint from)
        {
            if (!CheckFrame(f))
            {
                Log(from, "bad frame: " + Hex(f, 0, 24));
                return;
            }
            byte[] id = Slice(f, 5, 10);
            string devId = Encoding.ASCII.GetString(id);
            if (OnlyId != null && devId != OnlyId)
            {
                Log(from, "frame for device " + devId + " ignored");
                return;
            }
            byte[] data = Slice(f, 15, f.Length - 17);
            switch (f[4])
            {
                case 0xa2:
                    OnlineQuery(from, id);
                    break;
                case 0xa1:
                    Link(from, id, data);
                    break;
                case 0xa0:
                    Payload(from, id, data);
                    break;
                default:
                    Log(from, "unknown command " + f[4].ToString("X2") + ", no answer");
                    break;
            }
        }

        static void OnlineQuery(IPEndPoint from, byte[] id)
        {
            uint bitmap = 0;
            foreach (Unit u in Units.Values)
            {
                if (u.Id != HostId)
                    bitmap |= 1u << u.Id;
            }
            Log(from, "online query -> host flag " + HostFlag + ", bitmap " + bitmap.ToString("X8"));
            Send(from, 0xa2, id, new byte[] { HostFlag, (byte)(bitmap >> 24), (byte)(bitmap >> 16), (byte)(bitmap >> 8), (byte)bitmap });
        }

        /// <summary>
        /// Action 1 connects, 3 connects with auto configuration, 2 disconnects. Status 2 means the
        /// link is up, 1 that it is closed or refused.
        /// </summary>
        static void Link(IPEndPoint from, byte[] id, byte[] data)
        {
            if (data.Length < 2)
            {
                Log(from, "short link request, no answer");
                return;
            }
            Unit u;
            byte status = 1;
            if (Units.TryGetValue(data[0], out u))
            {
                if (data[1] == 1 || data[1] == 3)
                {
                    u.Linked = true;
                    status = 2;
                }
                else
                    u.Linked = false;
            }
            Log(from, "link sub " + data[0] + " action " + data[1] + (data[1] == 3 ? " (auto config)" : "") + " -> status " + status);
            Send(from, 0xa1, id, new byte[] { data[0], status });
        }

        /// <summary>
        /// DATA: sub, payload length (big-endian), payload. The payload's first byte is a count
        /// that the sender does not always get right, so the 16-bit length is used; the second
        /// byte is the operation. The answer is sub, BE(len(P) + 1), len(P), P.
        /// </summary>
        static void Payload(IPEndPoint from, byte[] id, byte[] data)
        {
            if (data.Length < 3 || data.Length < 3 + ((data[1] << 8) | data[2]) || ((data[1] << 8) | data[2]) < 2)
            {
                Log(from, "bad payload frame, no answer");
                return;
            }
            byte sub = data[0];
            byte[] p = Slice(data, 3, (data[1] << 8) | data[2]);
            Unit u;
            if (!Units.TryGetValue(sub, out u) || !u.Linked)
            {
                Log(from, "payload " + Hex(p, 1, 3) + " for sub " + sub + " without a link, no answer");
                return;
            }
            string what;
            byte[] answer = null;
            switch (p[1])
            {
                case 0x21:
                    what = "version query -> AppType " + u.AppType.ToString("X2") + " version " + u.Version.ToString("X8");
                    answer = new byte[] { 0xa1, u.AppType, (byte)(u.Version >> 24), (byte)(u.Version >> 16), (byte)(u.Version >> 8), (byte)u.Version };
                    break;
                case 0x2b:
                    u.RfType = p[2];
                    what = "RF type " + p[2];
                    answer = new byte[] { 0xab, u.RfType };
                    break;
                case 0x23:
                    u.Iap = true;
                    what = "enter IAP";
                    answer = new byte[] { 0xa3 };
                    break;
                case 0x22:
                    answer = Download(u, p, out what);
                    if (LoseStart && (p[2] == 0x80 || p[2] == 0x00))
                    {
                        LoseStart = false;
                        what += ", answer lost";
                        answer = null;
                    }
                    break;
                case 0x28:
                    {
                        int off = (p[2] << 8) | p[3];
                        int n = p[4];
                        what = "config read offset " + off + " length " + n;
                        if (off + n > CfgSize)
                        {
                            what += " beyond " + CfgSize + ", no answer";
                            break;
                        }
                        answer = new byte[3 + n];
                        answer[0] = 0xa8;
                        answer[1] = p[2];
                        answer[2] = p[3];
                        Array.Copy(u.Cfg, off, answer, 3, n);
                    }
                    break;
                case 0x29:
                    {
                        int off = (p[2] << 8) | p[3];
                        int n = p.Length - 4;
                        byte status = 0;
                        if (off + n <= CfgSize)
                        {
                            Array.Copy(p, 4, u.Cfg, off, n);
                            File.WriteAllBytes(CfgPath(u.Id), u.Cfg);
                        }
                        else
                            status = 1;
                        what = "config write offset " + off + " length " + n + " -> status " + status;
                        answer = new byte[] { 0xa9, p[2], p[3], (byte)n, status };
                    }
                    break;
                case 0x26:
                    what = "IR study code " + p[2];
                    break;
                case 0x27:
                    what = "IR send code " + p[2];
                    break;
                case 0x2a:
                    what = "power " + (p[2] == 0 ? "off" : p[2] == 1 ? "on" : p[2].ToString());
                    break;
                default:
                    what = "unknown operation " + p[1].ToString("X2") + ", no answer";
                    break;
            }
            Log(from, "sub " + sub + " " + what);
            if (answer == null)
                return;
            byte[] reply = new byte[4 + answer.Length];
            reply[0] = sub;
            reply[1] = (byte)((answer.Length + 1) >> 8);
            reply[2] = (byte)(answer.Length + 1);
            reply[3] = (byte)answer.Length;
            Array.Copy(answer, 0, reply, 4, answer.Length);
            Send(from, 0xa0, id, reply);
        }

        /// <summary>
        /// Host: start 80 kind L3..L0, blocks 81 iH iL nH nL data, stop 83. Sub-device (only in
        /// IAP mode): start 00 L3..L0, blocks 01 iH iL n data, stop 02. DevConnect sends two more
        /// (zero) bytes after a block's data; they are not stored. Blocks must come in index
        /// order; a repeat of the last stored block is acknowledged again without storing it.
        /// </summary>
        static byte[] Download(Unit u, byte[] p, out string what)
        {
            bool host = u.Id == HostId;
            byte op = p[2];
            switch (op)
            {
                case 0x80:
                case 0x00:
                    {
                        int at = op == 0x80 ? 4 : 3;
                        uint len = (uint)((p[at] << 24) | (p[at + 1] << 16) | (p[at + 2] << 8) | p[at + 3]);
                        byte status = 1;
                        if (host == (op == 0x80) && (host || u.Iap) && len > 0)
                        {
                            status = 0;
                            u.FwKind = op == 0x80 ? p[3] : (byte)0;
                            u.FwLen = len;
                            u.Fw = new MemoryStream();
                            u.Receiving = true;
                            u.NextBlock = 0;
                        }
                        what = "download start" + (op == 0x80 ? " kind " + p[3] : "") + " length " + len + " -> status " + status;
                        return new byte[] { 0xa2, op, status };
                    }
                case 0x81:
                case 0x01:
                    {
                        int index = (p[3] << 8) | p[4];
                        int n = op == 0x81 ? ((p[5] << 8) | p[6]) : p[5];
                        int at = op == 0x81 ? 7 : 6;
                        byte status = 1;
                        if (host == (op == 0x81) && u.Receiving && at + n <= p.Length)
                        {
                            if (index == u.NextBlock && u.Fw.Length + n <= u.FwLen)
                            {
                                u.Fw.Write(p, at, n);
                                u.NextBlock++;
                                status = 0;
                            }
                            else if (index == u.NextBlock - 1)
                                status = 0;
                        }
                        what = "download block " + index + " length " + n + " (" + (u.Fw == null ? 0 : u.Fw.Length) + " of " + u.FwLen + ") -> status " + status;
                        return new byte[] { 0xa2, op, p[3], p[4], status };
                    }
                case 0x83:
                case 0x02:
                    {
                        byte rc = 1;
                        if (host == (op == 0x83) && u.Fw != null)
                        {
                            u.Receiving = false;
                            rc = (byte)(u.Fw.Length == u.FwLen ? 0 : 1);
                            string path = Path.Combine(Folder, host ? "fw-host-" + u.FwKind + ".bin" : "fw-sub" + u.Id + ".bin");
                            File.WriteAllBytes(path, u.Fw.ToArray());
                            if (rc == 0 && !host)
                                u.Iap = false;
                            what = "download stop -> " + u.Fw.Length + " of " + u.FwLen + " bytes in " + path + ", result " + rc;
                        }
                        else
                            what = "download stop without a download -> result " + rc;
                        return new byte[] { 0xa2, op, rc };
                    }
                default:
                    what = "unknown download operation " + op.ToString("X2") + ", no answer";
                    return null;
            }
        }
    }
}
