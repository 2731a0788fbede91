/*
 * Announces the server's IP to clients with a UDP broadcast, at most once per 30 seconds.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.Threading;
using EvleBex.NSec.Core.Models;
using EvleBex.NSec.Core.Util;

namespace EvleBex.NSec.Core.Services
{
    /// <summary>
    /// 广播
    /// </summary>
    public class Broadcast
    {
        /// <summary>
        /// 端口
        /// </summary>
        private const int PORT = 19006;
        /// <summary>
        /// 上一次TickCount
        /// </summary>
        private static int preTickCount;

        /// <summary>
        /// 发送ServerIP广播
        /// </summary>
        public static void PushServerIP()
        {
            int newTickCount = Environment.TickCount;
            // A call within 30000 ms of the last accepted one does nothing. The timestamp is
            // updated before the sending thread starts, so the send itself never blocks the
            // caller.
            if (newTickCount - Broadcast.preTickCount > 30000)
            {
                Broadcast.preTickCount = newTickCount;
                ThreadStart threadStart = delegate
                {
                    string ip = LocalConfig.GetInstance().ServIP;
                    // A loopback ServIP is of no use to other machines, so the local active IP is
                    // sent instead.
                    if (ip.Substring(0, 3).Equals("127"))
                    {
                        ip = Net.GetLocalActivateIP();
                    }

                    XmlDocument doc = new XmlDocument();
                    XmlElement root = doc.CreateElement("Broadcast");
                    root.SetAttribute("CMD", "1");//1为告诉客户端ServerIP
                    root.SetAttribute("Value", ip);

                    doc.AppendChild(root);

                    byte[] data = Encoding.UTF8.GetBytes(doc.InnerXml);
                    // Binding to port 0 lets the OS pick the sending port. The datagram <Broadcast
                    // CMD="1" Value="ip"/> goes to the limited broadcast address on port 19006.
                    UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
                    IPEndPoint ipPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), PORT);

                    client.Send(data, data.Length, ipPoint);//多个网卡在多发会出现客户端总是收到其他网卡的广播。
                };
                Thread thread = new Thread(threadStart);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
