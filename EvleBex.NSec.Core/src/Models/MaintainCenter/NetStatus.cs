/*
 * Fetches a terminal's network-connection table over TCP and keeps the latest parsed copy for
 * callers. Each fetch writes a fixed-size COMMAND header asking for FetchNetState and reads a
 * COMMAND reply header whose dataLen gives the payload size. It then reads exactly that many
 * bytes, decodes them as UTF-8 XML and hands them to ParsePacket, which builds a new list of
 * NetStatusInfo rows. GetNetStatusSyn does one fetch, while UpdateThread repeats fetches once a
 * second on one connection until Close sets the closing flag. Both record the outcome in Status
 * and replace lstNetStatus, which GetNetStatus returns without contacting the terminal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Xml;
using System.Runtime.InteropServices;
using EvleBex.NSec.Core.PO;
using NSEC.Core.PO;
using EvleBex.NSec.Core.Util;

namespace EvleBex.NSec.Core.Models.MaintainCenter
{
    /// <summary>
    /// NetStatus信息
    /// </summary>
    public class NetStatusInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public String image { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public int pid { get; set; }
        /// <summary>
        /// 通信协议
        /// </summary>
        public String protocol { get; set; }
        /// <summary>
        /// 本地端口
        /// </summary>
        public String local { get; set; }
        /// <summary>
        /// 远程IP
        /// </summary>
        public String remote { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public String state { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public String path { get; set; }
    }

    /// <summary>
    /// NetStatus管理
    /// </summary>
    public class NetStatus
    {
        /// <summary>
        /// 终端uid
        /// </summary>
        private readonly string uid;
        /// <summary>
        /// NetStatus信息集合
        /// </summary>
        private List<NetStatusInfo> lstNetStatus = new List<NetStatusInfo>();
        /// <summary>
        /// 数据状态
        /// </summary>
        public int Status = 1;

        /// <summary>
        /// Set by Close and checked by UpdateThread before each request; once it is true, polling
        /// stops.
        /// </summary>
        private bool closing;



        /// <summary>
        /// Only stores the uid and opens no connection, so Status stays 1 and the list stays empty
        /// until a fetch runs.
        /// </summary>
        public NetStatus(string uid)
        {
            this.uid = uid;
        }

        /// <summary>
        /// 获取NetStatusInfo信息集合
        /// </summary>
        /// <returns>NetStatusInfo信息集合</returns>
        public List<NetStatusInfo> GetNetStatus()
        {
            // Returns the list held now. A later fetch replaces the reference instead of changing
            // this list, and before any success it is the empty list created with the object.
            return lstNetStatus;
        }

        /// <summary>
        /// Runs one blocking exchange. On success Status becomes 0 and the new list is returned. On
        /// any exception Status becomes 2 if no client was obtained, or 3 if the failure came
        /// later, and the previous list is returned unchanged.
        /// </summary>
        public List<NetStatusInfo> GetNetStatusSyn()
        {
            TcpClient client = null;
            NetworkStream stream = null;
            try
            {
#region 连接服务器
                // A null result makes GetStream below throw, so the catch still sees client as
                // null and reports 2.
                client = ConnectEx.Connect(uid, PortType.ServerPort);
#endregion
#region 发送netstatus的请求
                COMMAND command;
                command.version = 0;
                command.command = (byte)COMMAND.Command.FetchNetState;
                command.dataLen = 0;

                // Marshaling the header into unmanaged memory and copying it back gives its native
                // byte layout as the array that is sent; the unmanaged buffer is freed right after
                // the copy.
                int packetLen = Marshal.SizeOf(command);
                byte[] packet = new byte[packetLen];
                IntPtr mem = Marshal.AllocHGlobal(packetLen);
                Marshal.StructureToPtr(command, mem, true);
                Marshal.Copy(mem, packet, 0, packetLen);
                Marshal.FreeHGlobal(mem);

                stream = client.GetStream();
                stream.Write(packet, 0, packet.Length);
#endregion
#region 获取netstatus的请求结果
                // Applies to the reads below: a read that blocks longer than 3000 ms throws into
                // the catch, which gives Status 3.
                client.ReceiveTimeout = 3000;
                //包头
                int headerLen = Marshal.SizeOf(default(COMMAND));
                // The reply header is read into a buffer of the struct's marshaled size and
                // converted back to a COMMAND through unmanaged memory, so that its dataLen can be
                // used.
                byte[] header = new byte[headerLen];
                ConnectEx.ReadFully(stream, header);
                IntPtr pHeader = Marshal.AllocHGlobal(headerLen);
                Marshal.Copy(header, 0, pHeader, headerLen);
                COMMAND cmd = (COMMAND)Marshal.PtrToStructure(pHeader, default(COMMAND).GetType());
                Marshal.FreeHGlobal(pHeader);

                MemoryStream received = new MemoryStream();
                byte[] buffer = new byte[4096];
                long offset = 0;
                // Each read asks for the smaller of 4096 and the bytes left, so nothing past the
                // payload is consumed; dataLen 10000 with full reads takes 4096, 4096 and 1808. A
                // 0-byte read means the peer closed early, so it throws.
                while (offset < cmd.dataLen)
                {
                    int dataLen = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, cmd.dataLen - offset));
                    if (dataLen == 0)
                    {
                        throw new Exception();
                    }
                    received.Write(buffer, 0, dataLen);
                    offset += dataLen;
                }
                byte[] dataPacket = received.ToArray();
                // An empty payload yields an empty string, which ParsePacket turns into an empty
                // list while Status still becomes 0.
                string xml = Encoding.UTF8.GetString(dataPacket, 0, dataPacket.Length);

                lstNetStatus = ParsePacket(xml);
                Status = 0;
#endregion
            }
            catch 
            {
                Status = client == null ? 2 : 3;
            }

            if (client != null) { client.Close(); }
            if (stream != null) { stream.Close(); }

            return lstNetStatus;
        }

        /// <summary>
        /// Only raises the flag; a poll in progress finishes its exchange and its one-second sleep
        /// before the loop sees it.
        /// </summary>
        public void Close()
        {
            closing = true;
        }

        /// <summary>
        /// Connects once, then repeats the same request on that connection every second, replacing
        /// the list each time, until closing is set. The do/while(false) body runs once, so an
        /// exception sets Status to 2 or 3, closes the connection and ends the method without
        /// reconnecting.
        /// </summary>
        private void UpdateThread()
        {
            TcpClient client = null;
            NetworkStream stream = null;
            do
            {
                try
                {
        #region 连接服务器
                    client = ConnectEx.Connect(uid, PortType.ServerPort);
                    // Turns a null connection into Status 2 through the catch.
                    if (client == null)
                    {
                        throw new Exception();
                    }
        #endregion
                    while (true)
                    {
                        if (closing)
                        {
                            break;
                        }
        #region 发送netsatus的请求
                        COMMAND command;
                        command.version = 0;
                        command.command = (byte)COMMAND.Command.FetchNetState;
                        command.dataLen = 0;

                        int packetLen = Marshal.SizeOf(command);
                        byte[] packet = new byte[packetLen];
                        IntPtr mem = Marshal.AllocHGlobal(packetLen);
                        Marshal.StructureToPtr(command, mem, true);
                        Marshal.Copy(mem, packet, 0, packetLen);
                        Marshal.FreeHGlobal(mem);

                        stream = client.GetStream();
                        stream.Write(packet, 0, packet.Length);
        #endregion
        #region 获取netstatus的请求结果
                        client.ReceiveTimeout = 3000;
                        //包头
                        int headerLen = Marshal.SizeOf(default(COMMAND));
                        byte[] header = new byte[headerLen];
                        ConnectEx.ReadFully(stream, header);
                        IntPtr pHeader = Marshal.AllocHGlobal(headerLen);
                        Marshal.Copy(header, 0, pHeader, headerLen);
                        COMMAND cmd = (COMMAND)Marshal.PtrToStructure(pHeader, default(COMMAND).GetType());
                        Marshal.FreeHGlobal(pHeader);

                        MemoryStream received = new MemoryStream();
                        byte[] buffer = new byte[4096];
                        long offset = 0;
                        while (offset < cmd.dataLen)
                        {
                            int dataLen = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, cmd.dataLen - offset));
                            if (dataLen == 0)
                            {
                                throw new Exception();
                            }
                            received.Write(buffer, 0, dataLen);
                            offset += dataLen;
                        }
                        byte[] dataPacket = received.ToArray();
                        string xml = Encoding.UTF8.GetString(dataPacket, 0, dataPacket.Length);

                        lstNetStatus = ParsePacket(xml);
                        Status = 0;
        #endregion
                        Thread.Sleep(1000);
                    }
                }
                catch 
                {
                    Status = client == null ? 2 : 3;
                }

                if (client != null) { client.Close(); }
                if (stream != null) { stream.Close(); }
            } while (false);
        }

        /// <summary>
        /// Builds a fresh list from a NetState root whose children each carry image, pid, protocol,
        /// local, remote, state and path attributes. A child that lacks any of these, has a
        /// non-integer pid or has no attributes at all, such as a text node, throws inside the
        /// inner try and is skipped. A row whose image is empty is also left out. Text that is not
        /// XML, or that has no NetState root, reaches the outer catch and yields the empty list.
        /// </summary>
        private List<NetStatusInfo> ParsePacket(string xml)
        {
            List<NetStatusInfo> lstNetStatus = new List<NetStatusInfo>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNode root = doc.SelectSingleNode("NetState");
                foreach (XmlNode node in root)
                {
                    try
                    {
                        NetStatusInfo info;
                        info = new NetStatusInfo
                        {
                            image = node.Attributes["image"].Value,
                            pid = int.Parse(node.Attributes["pid"].Value),
                            protocol = node.Attributes["protocol"].Value,
                            local = node.Attributes["local"].Value,
                            remote = node.Attributes["remote"].Value,
                            state = node.Attributes["state"].Value,
                            path = node.Attributes["path"].Value
                        };
                        if (!String.IsNullOrEmpty(info.image))
                        {
                            lstNetStatus.Add(info);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
            }
            return lstNetStatus;
        }
    }
}
