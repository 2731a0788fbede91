/*
 * Sends shared-resource commands to a terminal, each over its own TCP connection. EnumSharedRes
 * asks for the list and returns the reply's UTF-8 payload as raw XML text without parsing it.
 * DeleteSharedRes sends a removal request that names one resource. Both frame messages as a
 * marshaled COMMAND header whose dataLen gives the size of any body, and they report the outcome
 * through their bool result instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Xml;
using EvleBex.NSec.Core.PO;
using NSEC.Core.PO;
using EvleBex.NSec.Core.Util;

namespace EvleBex.NSec.Core.Models.MaintainCenter
{
    public class SharedRes
    {
        private string uid;
        public SharedRes(string uid)
        {
            this.uid = uid;
        }

        /// <summary>
        /// Returns true only after the whole reply payload has been read and decoded. If no client
        /// is obtained, a read times out after 3000 ms or the peer closes early, xml stays empty
        /// and false is returned.
        /// </summary>
        public bool EnumSharedRes(out string xml)
        {
            bool success = false;

            xml = "";

            TcpClient client = null;
            NetworkStream stream = null;
            try
            {
                client = ConnectEx.Connect(uid, PortType.ServerPort);
                // A null client skips the exchange and leaves success false.
                if (client != null)
                {
#region 发送共享资源枚举请求
                    COMMAND command;
                    command.version = 0;
                    command.command = (byte)COMMAND.Command.SharedResEnum;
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
#region 获取共享资源枚举结果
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
                    // Reads at most 4096 bytes or the remaining count, whichever is smaller, so
                    // the loop stops exactly at dataLen. A 0-byte read means the peer closed early
                    // and throws into the catch.
                    while (offset < cmd.dataLen)
                    {
                        int bufLen = 4096;
                        if ((cmd.dataLen - offset) < 4096)
                        {
                            bufLen = (int)(cmd.dataLen - offset);
                        }
                        int dataLen = stream.Read(buffer, 0, bufLen);

                        if (dataLen == 0)
                        {
                            throw new Exception();
                        }
                        received.Write(buffer, 0, dataLen);
                        offset += dataLen;
                    }
                    byte[] dataPacket = received.ToArray();
                    xml = Encoding.UTF8.GetString(dataPacket);
                    success = true;
#endregion
                }
            }
            catch
            {
            }

            if (stream != null) { stream.Close(); }
            if (client != null) { client.Close(); }

            return success;
        }

        /// <summary>
        /// Builds a body such as &lt;SharedRes name="docs"/&gt;, with XmlDocument escaping special
        /// characters in the name, and sends it after the header. No reply is read, so true only
        /// means that both writes finished, not that the terminal removed the resource.
        /// </summary>
        public bool DeleteSharedRes(string name)
        {
            XmlDocument doc=new XmlDocument();
            XmlElement root = doc.CreateElement("SharedRes");
            root.SetAttribute("name", name);
            doc.AppendChild(root);

            bool success=false;
            TcpClient client = null;
            NetworkStream stream = null;
            try
            {
                client = ConnectEx.Connect(uid, PortType.ServerPort);
                if (client != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(doc.InnerXml);
#region 发送删除共享资源请求
                    COMMAND command;
                    command.version = 0;
                    command.command = (byte)COMMAND.Command.SharedResDel;
                    // dataLen is the UTF-8 byte count, not the character count, so a name with
                    // Chinese characters, three bytes each in UTF-8, still gives the exact body
                    // size.
                    command.dataLen = (uint)data.Length;

                    int packetLen = Marshal.SizeOf(command);
                    byte[] packet = new byte[packetLen];
                    IntPtr mem = Marshal.AllocHGlobal(packetLen);
                    Marshal.StructureToPtr(command, mem, true);
                    Marshal.Copy(mem, packet, 0, packetLen);
                    Marshal.FreeHGlobal(mem);

                    stream = client.GetStream();
                    stream.Write(packet, 0, packet.Length);
                    stream.Write(data, 0, data.Length);
                    success=true;
#endregion
                }
            }
            catch
            {
            }

            if (stream != null) { stream.Close(); }
            if (client != null) { client.Close(); }

            return success;
        }
    }
}
