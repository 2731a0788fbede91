// Stand-in for the endpoint agent's listening side: answers the console's direct requests (EvleBex.NSec.Core ConnectEx:
// an 8-byte COMMAND header version/command/dataLen, then dataLen bytes; the reply is the same) from the
// machine it runs on, and reports the machine's traffic to the server (NSTP command 150) every 10 s.
// Reply formats are those the console's parsers read (EvleBex.NSec.Core Models/MaintainCenter, FenroVo Models/AutoRuns).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Util;

namespace Agent
{
    static class Listener
    {
        static string autostart, shares;    // startup entries (*.desktop) and shared folders (path=, comment=) of its own
        static readonly Dictionary<int, double[]> cpuLast = new Dictionary<int, double[]>();  // pid -> {cpu seconds, time}

        public static int Run(int port, string uid, string dir)
        {
            autostart = Path.Combine(dir, "autostart");
            shares = Path.Combine(dir, "shares");
            Directory.CreateDirectory(autostart);
            Directory.CreateDirectory(shares);
            if (uid != null)
            {
                new Thread(() => ReportTraffic(uid)) { IsBackground = true }.Start();
            }
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            Console.WriteLine("listening on {0}, data in {1}", port, dir);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // One connection carries requests until the console closes it.
        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] header;
                    while ((header = Read(stream, 8)) != null)
                    {
                        short cmd = BitConverter.ToInt16(header, 2);
                        string text = Encoding.UTF8.GetString(Read(stream, (int)BitConverter.ToUInt32(header, 4)) ?? new byte[0]);
                        byte[] body = Encoding.UTF8.GetBytes(Answer(cmd, text));
                        byte[] reply = new byte[8 + body.Length];    // one write: the console reads the header in one Read
                        BitConverter.GetBytes(cmd).CopyTo(reply, 2);
                        BitConverter.GetBytes((uint)body.Length).CopyTo(reply, 4);
                        body.CopyTo(reply, 8);
                        stream.Write(reply, 0, reply.Length);
                        Console.WriteLine("command {0}: {1} bytes", cmd, body.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static byte[] Read(Stream s, int count)
        {
            byte[] buf = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = s.Read(buf, read, count - read)) <= 0)
                {
                    return null;
                }
            }
            return buf;
        }

        // NSEC.Core.PO.COMMAND.Command: 2 connections, 3/4 shared folders, 5 processes, 6 windows, 7/8 startup entries
        static string Answer(short cmd, string body)
        {
            switch (cmd)
            {
                case 2: return Items("NetState", Connections());
                case 3: return Items("SharedRes", Files(shares, "*").Select(f => Item("name", Path.GetFileName(f.Key), "path", Value(f.Value, "path"), "des", Value(f.Value, "comment"))));
                case 4:
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(body);
                    File.Delete(Path.Combine(shares, Path.GetFileName(doc.DocumentElement.GetAttribute("name"))));
                    return "";
                case 5: return Items("Process", Processes());
                case 6: return Items("ActiveWin", Windows());
                case 7: return Items("Autoruns", Files(autostart, "*.desktop").Select(f => Item("name", Path.GetFileName(f.Key), "des", Value(f.Value, "Name"), "publisher", "", "path", Value(f.Value, "Exec"), "uri", autostart)));
                case 8:
                    File.Delete(Path.Combine(autostart, Path.GetFileName(body.Substring(body.LastIndexOf(':') + 1))));
                    return "";
            }
            return "";
        }

        static string Items(string root, IEnumerable<string[]> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement r = (XmlElement)doc.AppendChild(doc.CreateElement(root));
            foreach (string[] attrs in items)
            {
                XmlElement item = (XmlElement)r.AppendChild(doc.CreateElement("item"));
                for (int i = 0; i < attrs.Length; i += 2)
                {
                    item.SetAttribute(attrs[i], attrs[i + 1] ?? "");
                }
            }
            return doc.OuterXml;
        }

        static string[] Item(params string[] attrs) { return attrs; }

        static IEnumerable<KeyValuePair<string, string[]>> Files(string dir, string pattern)
        {
            return Directory.GetFiles(dir, pattern).OrderBy(f => f).Select(f => new KeyValuePair<string, string[]>(f, File.ReadAllLines(f)));
        }

        static string Value(string[] lines, string key)
        {
            return lines.Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
        }

        // ---- connections: /proc/net/{tcp,udp}[6], each socket's process found through /proc/<pid>/fd ----
        static readonly string[] TcpStates = { "", "ESTABLISHED", "SYN_SENT", "SYN_RECV", "FIN_WAIT1", "FIN_WAIT2", "TIME_WAIT", "CLOSE", "CLOSE_WAIT", "LAST_ACK", "LISTENING", "CLOSING" };

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buf, int size);

        static string Link(string path)
        {
            byte[] buf = new byte[4096];
            int n = readlink(path, buf, buf.Length);
            return n > 0 ? Encoding.UTF8.GetString(buf, 0, n) : "";
        }

        static IEnumerable<string[]> Connections()
        {
            Dictionary<string, int> owner = new Dictionary<string, int>();
            foreach (int pid in Pids())
            {
                try
                {
                    foreach (string fd in Directory.GetFiles("/proc/" + pid + "/fd"))
                    {
                        string link = Link(fd);
                        if (link.StartsWith("socket:["))
                        {
                            owner[link.Substring(8, link.Length - 9)] = pid;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            foreach (string proto in new[] { "tcp", "tcp6", "udp", "udp6" })
            {
                string file = "/proc/net/" + proto;
                if (!File.Exists(file))
                {
                    continue;
                }
                foreach (string line in File.ReadAllLines(file).Skip(1))
                {
                    string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    int pid;
                    if (f.Length < 10 || !owner.TryGetValue(f[9], out pid))
                    {
                        continue;
                    }
                    int state = Convert.ToInt32(f[3], 16);
                    yield return Item("image", Name(pid), "pid", pid.ToString(), "protocol", proto.StartsWith("tcp") ? "TCP" : "UDP",
                        "local", Endpoint(f[1]), "remote", Endpoint(f[2]),
                        "state", proto.StartsWith("tcp") && state < TcpStates.Length ? TcpStates[state] : "", "path", Link("/proc/" + pid + "/exe"));
                }
            }
        }

        // "0100007F:4A5F": the address in 32-bit little-endian words, the port in hex
        static string Endpoint(string hex)
        {
            string[] p = hex.Split(':');
            byte[] addr = new byte[p[0].Length / 2];
            for (int i = 0; i < addr.Length; i++)
            {
                addr[i] = Convert.ToByte(p[0].Substring((i / 4 * 4 + 3 - i % 4) * 2, 2), 16);
            }
            IPAddress ip = new IPAddress(addr);
            return string.Format(ip.AddressFamily == AddressFamily.InterNetworkV6 ? "[{0}]:{1}" : "{0}:{1}", ip, Convert.ToInt32(p[1], 16));
        }

        static IEnumerable<int> Pids()
        {
            int pid = 0;
            return Directory.Exists("/proc")
                ? Directory.GetDirectories("/proc").Select(d => int.TryParse(Path.GetFileName(d), out pid) ? pid : -1).Where(p => p > 0).ToList()
                : Process.GetProcesses().Select(p => p.Id).ToList();
        }

        static string Name(int pid)
        {
            try
            {
                return Process.GetProcessById(pid).ProcessName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        // ---- processes: the CPU share since the last request, the working set in KB, the owner from /proc ----
        static IEnumerable<string[]> Processes()
        {
            Dictionary<string, string> users = File.Exists("/etc/passwd")
                ? File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).Where(f => f.Length > 2).GroupBy(f => f[2]).ToDictionary(g => g.Key, g => g.First()[0])
                : new Dictionary<string, string>();
            List<string[]> list = new List<string[]>();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    string cmdline = File.Exists("/proc/" + p.Id + "/cmdline") ? File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\0', ' ').Trim() : "";
                    if (cmdline.Length == 0 && Directory.Exists("/proc"))
                    {
                        continue;   // a kernel thread
                    }
                    double cpu = p.TotalProcessorTime.TotalSeconds, now = Environment.TickCount / 1000.0, share = 0;
                    double[] last;
                    lock (cpuLast)
                    {
                        if (cpuLast.TryGetValue(p.Id, out last) && now > last[1])
                        {
                            share = (cpu - last[0]) / (now - last[1]) / Environment.ProcessorCount * 100;
                        }
                        cpuLast[p.Id] = new[] { cpu, now };
                    }
                    string status = "/proc/" + p.Id + "/status", user;
                    string uid = File.Exists(status) ? File.ReadAllLines(status).Where(l => l.StartsWith("Uid:")).Select(l => l.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]).FirstOrDefault() ?? "" : "";
                    list.Add(Item("procName", p.ProcessName, "pid", p.Id.ToString(), "cpu", Math.Round(share).ToString(),
                        "workingset", (p.WorkingSet64 / 1024).ToString(), "userName", users.TryGetValue(uid, out user) ? user : uid,
                        "des", cmdline, "path", Link("/proc/" + p.Id + "/exe")));
                }
                catch (Exception)
                {
                }
            }
            return list;
        }

        // ---- windows: the mapped top-level windows of the X display in $DISPLAY (none without one) ----
        const string X11 = "libX11.so.6";
        [DllImport(X11)] static extern IntPtr XOpenDisplay(string name);
        [DllImport(X11)] static extern int XCloseDisplay(IntPtr display);
        [DllImport(X11)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(X11)] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(X11)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(X11)] static extern int XGetWindowAttributes(IntPtr display, IntPtr w, byte[] attributes);
        [DllImport(X11)] static extern int XGetWindowProperty(IntPtr display, IntPtr w, IntPtr property, IntPtr offset, IntPtr length, bool delete, IntPtr type,
            out IntPtr actualType, out int format, out IntPtr items, out IntPtr bytesAfter, out IntPtr data);
        [DllImport(X11)] static extern int XFree(IntPtr data);

        static IEnumerable<string[]> Windows()
        {
            List<string[]> list = new List<string[]>();
            IntPtr display;
            try
            {
                display = Environment.GetEnvironmentVariable("DISPLAY") == null ? IntPtr.Zero : XOpenDisplay(null);
            }
            catch (DllNotFoundException)
            {
                return list;
            }
            if (display == IntPtr.Zero)
            {
                return list;
            }
            IntPtr root, parent, children;
            int count;
            XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
            byte[] attributes = new byte[256];
            for (int i = 0; i < count; i++)
            {
                IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                XGetWindowAttributes(display, w, attributes);
                if (BitConverter.ToInt32(attributes, IntPtr.Size == 8 ? 92 : 68) != 2)   // map_state IsViewable
                {
                    continue;
                }
                byte[] title = Property(display, w, "_NET_WM_NAME") ?? Property(display, w, "WM_NAME");
                byte[] pid = Property(display, w, "_NET_WM_PID");
                if (title == null || title.Length == 0)
                {
                    continue;
                }
                int id = pid == null ? 0 : BitConverter.ToInt32(pid, 0);
                list.Add(Item("title", Encoding.UTF8.GetString(title), "procName", id > 0 ? Name(id) : "", "pid", id.ToString(), "path", id > 0 ? Link("/proc/" + id + "/exe") : ""));
            }
            if (children != IntPtr.Zero)
            {
                XFree(children);
            }
            XCloseDisplay(display);
            return list;
        }

        // A property's items (8-bit text, or 32-bit values as C longs whose first 4 bytes are the value)
        static byte[] Property(IntPtr display, IntPtr w, string name)
        {
            IntPtr type, items, after, data;
            int format;
            if (XGetWindowProperty(display, w, XInternAtom(display, name, false), IntPtr.Zero, (IntPtr)1024, false, IntPtr.Zero,
                    out type, out format, out items, out after, out data) != 0 || data == IntPtr.Zero)
            {
                return null;
            }
            byte[] bytes = new byte[(long)items * (format == 32 ? IntPtr.Size : format / 8)];
            Marshal.Copy(data, bytes, 0, bytes.Length);
            XFree(data);
            return bytes;
        }

        // ---- traffic: the bytes the machine's interfaces sent and received since the last report ----
        static void ReportTraffic(string uid)
        {
            long[] last = null;
            while (true)
            {
                long sent = 0, received = 0;
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    IPv4InterfaceStatistics st = ni.GetIPv4Statistics();
                    sent += st.BytesSent;
                    received += st.BytesReceived;
                }
                if (last != null)
                {
                    string xml = string.Format("<Traffic up=\"{0}\" down=\"{1}\"/>", Math.Min(int.MaxValue, sent - last[0]), Math.Min(int.MaxValue, received - last[1]));
                    try
                    {
                        NSTPResponse rsp = NSTP.TSSendRequest(new NSTPRequest { cmd = (int)Command.NET_REPORT_TRAFFIC, uid = uid, para = new NSTP_PARA { encode = true }, stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)) });
                        Console.WriteLine("traffic {0}: {1}", xml, rsp.error);
                    }
                    catch (SocketException e)
                    {
                        Console.WriteLine("traffic {0}: {1}", xml, e.Message);
                    }
                }
                last = new[] { sent, received };
                Thread.Sleep(10000);
            }
        }
    }
}
