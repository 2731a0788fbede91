/*
 * Keeps one TCP connection to port 18988 of the server whose address PanelData supplies, and
 * shares it through a lazily created single instance. Send frames each request as a COMMAND header
 * marshalled from the struct, followed by the UTF-8 XML body. It then reads back a reply header
 * and exactly as many body bytes as that header declares. The constructor connects, ends the
 * process on failure, and starts a background thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using NSEC.Core.PO;

namespace NSSPanel
{
    class NSSController
    {
        /// <summary>
        /// Created on the first GetInstance call and reused by every later call.
        /// </summary>
        private static NSSController instance;
        /// <summary>
        /// Shared by Connect, Send and the SOCKET property; stays null if Connect failed.
        /// </summary>
        private Socket sock;

        public static NSSController GetInstance()
        {
            // The first call connects and may end the application.
            if (instance == null)
            {
                instance = new NSSController();
            }

            return instance;
        }

        public void Connect()
        {
            try
            {
                string ip = PanelData.GetInstance().GetServerIp();
                // The socket is IPv4-only, so an IPv6 address parses here but fails in Connect and
                // is caught below.
                IPAddress ipAddress = IPAddress.Parse(ip);
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sock.Connect(new IPEndPoint(ipAddress, 18988));
            }
            catch
            {
                // Any failure, including an unparsable address or a refused connection, leaves
                // sock null, which the constructor checks.
                if(sock != null)
                {
                    sock.Close();
                    sock = null;
                }
            }
        }

        /// <summary>
        /// Only sleeps in 5-second steps and reads nothing from the socket.
        /// </summary>
        private void RecvThread()
        {
            while (true)
            {
                Thread.Sleep(5000);
            }
        }

        private NSSController()
        {
            Connect();
            // A null sock means the connection failed, so the process exits with code 0 before the
            // worker starts.
            if (sock == null)
            {
                XtraMessageBox.Show("连接服务器失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }

            Thread recvThread = new Thread(RecvThread);
            // As a background thread it never keeps the process alive once the forms close.
            recvThread.IsBackground = true;
            recvThread.Start();
        }

        /// <summary>
        /// リクエストを送信してレスポンスを受信する（8バイトの COMMAND ヘッダ + UTF-8 の XML）。
        /// 送受信に失敗した場合は null を返す
        /// </summary>
        public string Send(short cmd, string reqXml)
        {
            // The header size is taken from the marshalled layout of COMMAND, so the byte buffer
            // matches the struct exactly.
            int headerLen = Marshal.SizeOf(typeof(COMMAND));
            byte[] header = new byte[headerLen];
            IntPtr mem = Marshal.AllocHGlobal(headerLen);
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(reqXml);
                COMMAND command;
                command.version = 10;
                command.command = cmd;
                // Counts bytes, not characters: "<a>é</a>" has 8 characters but 9 UTF-8 bytes.
                command.dataLen = (uint)data.Length;
                Marshal.StructureToPtr(command, mem, false);
                Marshal.Copy(mem, header, 0, headerLen);

                // Passing false means disposing the stream would not close the shared socket.
                NetworkStream stream = new NetworkStream(sock, false);
                stream.Write(header, 0, headerLen);
                stream.Write(data, 0, data.Length);

                //ヘッダ、続いて dataLen バイトのデータ部
                ReadFully(stream, header);
                // The header buffer and the unmanaged block are reused to decode the reply.
                Marshal.Copy(header, 0, mem, headerLen);
                command = (COMMAND)Marshal.PtrToStructure(mem, typeof(COMMAND));
                // A dataLen of zero gives an empty array, so ReadFully returns at once and the
                // result is an empty string.
                data = new byte[command.dataLen];
                ReadFully(stream, data);
                return Encoding.UTF8.GetString(data);
            }
            catch
            {
                // Any failure, including a null socket, yields null, and the socket is left as it
                // was.
                return null;
            }
            finally
            {
                Marshal.FreeHGlobal(mem);
            }
        }

        /// <summary>
        /// Read may return fewer bytes than asked, so this loops; for example, an 8-byte header
        /// could arrive as 5 bytes then 3. A return of 0 means the peer closed the connection.
        /// </summary>
        private static void ReadFully(Stream stream, byte[] buffer)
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

        /// <summary>
        /// Replacing the socket here changes the one that Send uses next.
        /// </summary>
        public Socket SOCKET
        {
            get
            {
                return sock;
            }
            set
            {
                sock = value;
            }
        }
    }
}
