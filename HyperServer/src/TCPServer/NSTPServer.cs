using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using NSEC.Util;
using ServerCore.PO;

namespace HyperServer.TCPServer
{
    /*
     * NSTP 服务端：在 ServerProfile.MasterServer_Port 上监听，一个连接一问一答。
     * 包 = Def.TS_HDR_SIZE(512) 字节包头 + 包体，小端序（两端共用 NSEC.Util.NSTPHeader）：
     *   0 Common.PO.COMMAND{short version=10, short command, uint dataLen}
     *   8 int error（应答的 TSError）  12 byte encode  13 byte 包体压缩方式  14 byte 要求的应答压缩方式
     *  16 uid[64] ASCII   80 path[260] UTF-8（文件传输）   其余为 0
     * 请求 → RequestInfo{uid, body, path, remotePoint} → CommandTable 的处理函数 → 应答包头带 ResponseInfo.error，包体为其 stream。
     * 未知命令或处理函数未设置结果为 TS_ERROR_FAILED，处理函数抛出异常为 TS_ERROR_EXCEPTION。
     */
    public class NSTPServer
    {
        private static NSTPServer instance;
        private TcpListener listener;

        /// <summary>
        /// 监听地址（测试时为 127.0.0.1）
        /// </summary>
        public IPAddress bindAddress = IPAddress.Any;

        public static NSTPServer GetInstance()
        {
            return instance ?? (instance = new NSTPServer());
        }

        public void Start()
        {
            // Calling Start again while listening does nothing.
            if (listener != null)
            {
                return;
            }
            try
            {
                // A bind failure is logged and leaves listener null, so a later Start can try
                // again.
                listener = new TcpListener(bindAddress, ServerProfile.MasterServer_Port);
                listener.Start();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "NSTPServer: port " + ServerProfile.MasterServer_Port);
                listener = null;
                return;
            }
            // The thread gets its own reference to the listener, so Shutdown can null the field.
            // Stop makes AcceptTcpClient throw, and the thread then ends.
            Thread t = new Thread(AcceptThread);
            // Background, so it does not keep the process alive.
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
                // Serve takes ownership of the client and disposes it.
                ThreadPool.QueueUserWorkItem(Serve, client);
            }
        }

        private static void Serve(object para)
        {
            ServerPerfMonitor.GetInstance().WorkerStart();
            try
            {
                using (TcpClient client = (TcpClient)para)
                {
                    // A read or write that takes longer than 60 s throws, and the exception is
                    // logged below.
                    client.ReceiveTimeout = 60000;
                    client.SendTimeout = 60000;
                    NetworkStream ns = client.GetStream();
                    byte[] body;
                    // Exactly one request per connection. The client is closed after the reply.
                    NSTPHeader req = NSTPHeader.Read(ns, out body);
                    ResponseInfo rsp = Dispatch(req, body, client.Client.RemoteEndPoint);

                    byte[] data = null;
                    if (rsp.stream != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        // Rewound because handlers may leave the position at the end after
                        // writing.
                        rsp.stream.Position = 0;
                        rsp.stream.CopyTo(ms);
                        rsp.stream.Close();
                        data = ms.ToArray();
                    }
                    // The reply echoes command, uid and encode, and is compressed the way the
                    // request asked (resCompType).
                    new NSTPHeader
                    {
                        command = req.command,
                        error = (int)rsp.error,
                        uid = req.uid,
                        encode = req.encode,
                        compType = req.resCompType
                    }.Write(ns, data);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "NSTPServer");
            }
            finally
            {
                ServerPerfMonitor.GetInstance().WorkerEnd();
            }
        }

        private static ResponseInfo Dispatch(NSTPHeader req, byte[] body, EndPoint remotePoint)
        {
            Func<RequestInfo, ResponseInfo> handler = CommandTable.GetHandler(req.command);
            if (handler == null)
            {
                Logger.Log(LOG_LEVEL.WARNING, "NSTPServer", "unknown command " + req.command);
                return new ResponseInfo();
            }
            try
            {
                // The handler reads the received bytes through a MemoryStream. A null result
                // becomes a default response.
                return handler(new RequestInfo { uid = req.uid, body = new MemoryStream(body), path = req.path, remotePoint = remotePoint }) ?? new ResponseInfo();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "NSTPServer command " + req.command);
                return new ResponseInfo { error = TSError.TS_ERROR_EXCEPTION };
            }
        }
    }
}
