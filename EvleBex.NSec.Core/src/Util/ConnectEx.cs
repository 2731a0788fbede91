using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using EvleBex.NSec.Core.PO;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace EvleBex.NSec.Core.Util
{
    /// <summary>
    /// 直连终端代理
    /// </summary>
    public static class ConnectEx
    {
        /// <summary>
        /// Value is in milliseconds. It bounds both the connect wait and each read of the reply.
        /// </summary>
        private const int TIMEOUT = 3000;

        /// <summary>
        /// 按 uid 取终端地址和端口连接，3 秒连不上或终端不存在返回 null
        /// </summary>
        public static TcpClient Connect(string uid, PortType type)
        {
            Terminal terminal = TerminalPool.GetInstance().GetComputer(uid);
            if (terminal == null)
            {
                return null;
            }
            int port = type == PortType.ServerPort ? terminal.servPort : terminal.userPort;
            TcpClient client = new TcpClient();
            try
            {
                // Wait returns false on timeout. A refused connect throws from Wait and lands in
                // the catch.
                if (client.ConnectAsync(terminal.ip, port).Wait(TIMEOUT))
                {
                    return client;
                }
            }
            catch (Exception)
            {
            }
            client.Close();
            return null;
        }

        /// <summary>
        /// 向终端代理发一个请求（COMMAND 包头 + UTF-8 包体）并读回其应答的包体；连不上或读不全时返回 false
        /// </summary>
        public static bool Request(string uid, COMMAND.Command cmd, string body, out string xml)
        {
            xml = "";
            TcpClient client = Connect(uid, PortType.ServerPort);
            if (client == null)
            {
                return false;
            }
            COMMAND command;
            // The header is the marshalled COMMAND struct, so its size on the wire follows the
            // struct layout.
            int headerLen = Marshal.SizeOf(typeof(COMMAND));
            byte[] header = new byte[headerLen];
            IntPtr mem = Marshal.AllocHGlobal(headerLen);
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(body ?? "");
                command.version = 0;
                command.command = (short)cmd;
                command.dataLen = (uint)data.Length;
                // fDeleteOld is false because the freshly allocated block holds no earlier
                // structure.
                Marshal.StructureToPtr(command, mem, false);
                Marshal.Copy(mem, header, 0, headerLen);

                NetworkStream stream = client.GetStream();
                client.ReceiveTimeout = TIMEOUT;
                stream.Write(header, 0, headerLen);
                stream.Write(data, 0, data.Length);

                //应答：包头，再 dataLen 字节的包体
                ReadFully(stream, header);
                // The reply header reuses the same buffer and memory block. Its dataLen sets the
                // size of the body read next.
                Marshal.Copy(header, 0, mem, headerLen);
                command = (COMMAND)Marshal.PtrToStructure(mem, typeof(COMMAND));
                data = new byte[command.dataLen];
                ReadFully(stream, data);
                xml = Encoding.UTF8.GetString(data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs on every path, including after return true, so the unmanaged block and the
                // socket are released per call.
                Marshal.FreeHGlobal(mem);
                client.Close();
            }
        }

        /// <summary>
        /// Read may return fewer bytes than asked for, so this loops. A return of 0 means the peer
        /// closed; that throws, and Request turns it into false.
        /// </summary>
        internal static void ReadFully(Stream stream, byte[] buffer)
        {
            for (int offset = 0, n; offset < buffer.Length; offset += n)
            {
                n = stream.Read(buffer, offset, buffer.Length - offset);
                if (n <= 0)
                {
                    throw new IOException();
                }
            }
        }
    }
}
