using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Common;
using Common.PO;
using NSEC.Util;

namespace HyperServer.TCPServer
{
    /*
     * 服务器面板（NSSPanel.exe）的远程控制：在 ServerProfile.THB_PORT 上监听，随服务器启动、停止。
     * 包 = 8 字节 Common.PO.COMMAND{version, command, dataLen} + UTF-8 XML 包体；一个连接上可一问一答多次。
     *   <request cmd="0"><data>密码</data></request>  → <response><data>cookie</data></response>，密码不对为 <response/>
     *   <request cmd="1|2|3|4" cookie="..."/>        → <response><data>(int)ServerState</data></response>，cookie 不对为 <response/>
     * 1 状态、2 启动、3 停止、4 重启。停止只关监听，已登录的连接仍可发启动。
     * 密码与控制台"系统设置-管理密码"存到 \static\config\config.xml 的 config/global/password 比较（两边同为 Base64(Base64(UTF-8))），未设管理密码时一律拒绝。
     */
    public class PanelServer
    {
        /// <summary>
        /// Command 1 (state) needs no constant: any command that passes the cookie check and is not
        /// 2–4 just reports the state.
        /// </summary>
        private const int CMD_LOGON = 0;
        private const int CMD_START = 2;
        private const int CMD_STOP = 3;
        private const int CMD_RESTART = 4;

        private static PanelServer instance;
        private TcpListener listener;
        /// <summary>
        /// Cookies are kept in memory for the life of the process. Nothing in this class removes
        /// one.
        /// </summary>
        private readonly HashSet<string> cookies = new HashSet<string>();

        public static PanelServer GetInstance()
        {
            return instance ?? (instance = new PanelServer());
        }

        public void Start()
        {
            if (listener != null)
            {
                return;
            }
            try
            {
                listener = new TcpListener(IPAddress.Any, ServerProfile.THB_PORT);
                listener.Start();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "PanelServer: port " + ServerProfile.THB_PORT);
                listener = null;
                return;
            }
            Thread t = new Thread(AcceptThread);
            t.IsBackground = true;
            t.Start(listener);
        }

        public void Shutdown()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
        }

        private void AcceptThread(object para)
        {
            TcpListener l = (TcpListener)para;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = l.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Shutdown
                    return;
                }
                // Each connection gets its own thread, because a panel may keep its connection
                // open for many requests.
                Thread t = new Thread(Serve);
                t.IsBackground = true;
                t.Start(client);
            }
        }

        private void Serve(object para)
        {
            try
            {
                using (TcpClient client = (TcpClient)para)
                {
                    NetworkStream ns = client.GetStream();
                    byte[] header = new byte[8];
                    // The loop ends quietly when the panel closes the connection between requests.
                    while (ReadFully(ns, header))
                    {
                        COMMAND command = new COMMAND
                        {
                            version = BitConverter.ToInt16(header, 0),
                            command = BitConverter.ToInt16(header, 2),
                            dataLen = BitConverter.ToUInt32(header, 4)
                        };
                        byte[] body = new byte[command.dataLen];
                        // A body cut short ends the connection without a reply.
                        if (!ReadFully(ns, body))
                        {
                            break;
                        }
                        byte[] data = Encoding.UTF8.GetBytes(Handle(Encoding.UTF8.GetString(body)));
                        // The header buffer is reused for the reply. Version and command are
                        // echoed, and only the length is new.
                        BitConverter.GetBytes(command.version).CopyTo(header, 0);
                        BitConverter.GetBytes(command.command).CopyTo(header, 2);
                        BitConverter.GetBytes((uint)data.Length).CopyTo(header, 4);
                        ns.Write(header, 0, header.Length);
                        ns.Write(data, 0, data.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "PanelServer");
            }
        }

        private string Handle(string request)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(request);
            XmlElement req = doc.DocumentElement;
            // A missing or non-numeric cmd throws here. Serve logs the exception and closes the
            // connection.
            int cmd = int.Parse(req.GetAttribute("cmd"));
            string data = null;
            if (cmd == CMD_LOGON)
            {
                XmlNode password = req.SelectSingleNode("data");
                if (password != null && CheckPassword(password.InnerText))
                {
                    // Each logon issues a new random cookie. Cookies issued earlier stay valid.
                    data = Guid.NewGuid().ToString();
                    lock (cookies)
                    {
                        cookies.Add(data);
                    }
                }
            }
            else if (HasCookie(req.GetAttribute("cookie")))
            {
                // global:: is needed because the class HyperServer shares its name with the
                // namespace.
                global::HyperServer.HyperServer server = global::HyperServer.HyperServer.GetInstance();
                switch (cmd)
                {
                    case CMD_START:
                        server.Start();
                        break;
                    case CMD_STOP:
                        server.Shutdown();
                        break;
                    case CMD_RESTART:
                        // Restart runs stop and then start on this connection's thread before the
                        // reply is sent.
                        server.Shutdown();
                        server.Start();
                        break;
                }
                // Every command that passes the cookie check, including unknown numbers, answers
                // with the current state.
                data = ((int)server.serverState).ToString();
            }

            XmlDocument rsp = new XmlDocument();
            rsp.AppendChild(rsp.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = rsp.CreateElement("response");
            rsp.AppendChild(root);
            if (data != null)
            {
                root.AppendChild(rsp.CreateElement("data")).InnerText = data;
            }
            return rsp.InnerXml;
        }

        private bool HasCookie(string cookie)
        {
            lock (cookies)
            {
                // A missing cookie attribute reads as an empty string. A Guid string is never
                // empty, so that check always fails.
                return cookies.Contains(cookie);
            }
        }

        private static bool CheckPassword(string password)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Read on every logon, so a changed password applies to the next logon without a
                // restart.
                doc.Load(FileService.GetLocalPath("\\static\\config\\config.xml"));
                XmlNode node = doc.SelectSingleNode("config/global/password");
                // An exact string compare against the stored encoded form, so the panel must send
                // the password already encoded the same way.
                return node != null && node.InnerText.Length > 0 && node.InnerText == password;
            }
            catch (Exception)
            {
                // A missing or unreadable config file rejects the logon.
                return false;
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            // Loops because NetworkStream.Read may return fewer bytes than asked for.
            for (int offset = 0, n; offset < buffer.Length; offset += n)
            {
                n = stream.Read(buffer, offset, buffer.Length - offset);
                // 0 means the peer closed. Any partial data is dropped and false is returned.
                if (n <= 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
