using System;
using System.Net;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Threading;

namespace NSSPanel
{
    class NSSController
    {
        private static NSSController instance;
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
