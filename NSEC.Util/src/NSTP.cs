using System;
using System.IO;
using System.Net.Sockets;

namespace NSEC.Util
{
    /*
     * NSTP 客户端。包格式见 NSTPDef.cs：512 字节包头（以 COMMAND{version=10, command, dataLen} 开头，
     * 再有 error、encode、压缩方式、uid、文件路径）+ 包体。一个 TCP 连接一问一答。
     * 服务器地址由调用方设置（控制台为 AppProfile.ServIP），端口为服务器的 ServerProfile.MasterServer_Port。
     */

    public struct NSTPRequest
    {
        public int cmd;
        public string uid;
        public NSTP_PARA para;
        public Stream stream;
    }

    public class NSTPResponse
    {
        /// <summary>
        /// Defaults to failure, so a response that was never filled in does not read as success.
        /// </summary>
        public NSTPError error = NSTPError.TS_ERROR_FAILED;
        public byte[] buffer;
    }

    public static class NSTP
    {
        /// <summary>
        /// 服务器地址，由调用方设置
        /// </summary>
        public static string ServIP;
        public static int ServPort = 19007;
        /// <summary>
        /// Milliseconds, applied to each socket send and receive.
        /// </summary>
        public static int Timeout = 60000;

        /// <summary>
        /// 发送请求并等待应答；连接或传输失败时抛出异常
        /// </summary>
        public static NSTPResponse TSSendRequest(NSTPRequest request)
        {
            byte[] body = null;
            // The stream is read from its current position to the end and buffered whole. It is
            // neither rewound nor disposed here.
            if (request.stream != null)
            {
                MemoryStream ms = new MemoryStream();
                request.stream.CopyTo(ms);
                body = ms.ToArray();
            }
            // cmd is narrowed to short for the header.
            NSTPHeader hdr = new NSTPHeader
            {
                command = (short)request.cmd,
                uid = request.uid,
                encode = request.para.encode,
                resCompType = request.para.resCompType
            };
            return Send(hdr, body);
        }

        private static NSTPResponse Send(NSTPHeader hdr, byte[] body)
        {
            // Checked before connecting, so a missing address fails with a clear message.
            if (string.IsNullOrEmpty(ServIP))
            {
                throw new InvalidOperationException("NSTP server address not set");
            }
            // One connection per request, because the server answers once and closes.
            using (TcpClient client = new TcpClient())
            {
                client.SendTimeout = Timeout;
                client.ReceiveTimeout = Timeout;
                client.Connect(ServIP, ServPort);
                NetworkStream ns = client.GetStream();
                hdr.Write(ns, body);
                byte[] resBody;
                NSTPHeader res = NSTPHeader.Read(ns, out resBody);
                // An empty body becomes null.
                return new NSTPResponse { error = (NSTPError)res.error, buffer = resBody.Length > 0 ? resBody : null };
            }
        }

        /// <summary>
        /// 下载服务器 TSData 下的文件；失败返回 null
        /// </summary>
        public static byte[] TSDownloadFileToBuffer(string remotePath, NSTP_PARA para)
        {
            try
            {
                NSTPResponse res = Send(new NSTPHeader
                {
                    command = (short)Command.FILE_DOWNLOAD,
                    path = remotePath,
                    encode = para.encode,
                    resCompType = para.resCompType
                }, null);
                if (res.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    // Success with an empty file gives a zero-length array, so null means failure.
                    return res.buffer ?? new byte[0];
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "TSDownloadFileToBuffer " + remotePath);
            }
            return null;
        }

        public static bool TSDownloadFileToFile(string remotePath, string localPath, NSTP_PARA para)
        {
            byte[] data = TSDownloadFileToBuffer(remotePath, para);
            if (data == null)
            {
                return false;
            }
            try
            {
                // Overwrites any existing file at localPath.
                File.WriteAllBytes(localPath, data);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "TSDownloadFileToFile " + localPath);
                return false;
            }
        }

        /// <summary>
        /// 上传本地文件到服务器 TSData 下的 remotePath；resCompType 为 zlib 时压缩传输
        /// </summary>
        public static bool TSUploadFile(string localPath, string remotePath, NSTP_PARA para = default(NSTP_PARA))
        {
            try
            {
                // The upload body is compressed according to resCompType, and compType tells the
                // server how to read it.
                NSTPResponse res = Send(new NSTPHeader
                {
                    command = (short)Command.FILE_UPLOAD,
                    path = remotePath,
                    encode = para.encode,
                    compType = para.resCompType
                }, File.ReadAllBytes(localPath));
                // Errors reading the local file also land in the catch and return false.
                return res.error == NSTPError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "TSUploadFile " + localPath);
                return false;
            }
        }
    }
}
