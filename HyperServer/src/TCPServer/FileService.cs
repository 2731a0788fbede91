using System;
using System.IO;
using Common;
using ServerCore.PO;
using HyperServer.Service;
using HyperServer.TCPServer.RequestHandler.Operations;
using RequestHandler1.RequestHandler.Operations;

namespace HyperServer.TCPServer
{
    /// <summary>
    /// 文件传输：读写 ServerProfile.TSData 下的文件（路径如 \static\data\softinfo\{uid}.xml）。
    /// 上传后按路径处理：
    ///   \static\data\softinfo\{uid}.xml  安装软件列表 → OperationsHandler.UpdateInstalledSoftware
    ///   \static\data\assets\{uid}.xml    Speccy 硬件信息 → AssetsStat.ParseStatFile
    ///   \app\app.7z                      程序包 → PackService.Pack
    ///   \app\update\Update.zip           升级包 → PackService.UnzipUpdatePack
    /// </summary>
    static class FileService
    {
        /// <summary>
        /// TSData 下的本地路径，越出 TSData 时为 null
        /// </summary>
        public static string GetLocalPath(string path)
        {
            // Both slash styles are turned into the local separator, so Windows-style client paths
            // work on any host.
            string root = Path.GetFullPath(ServerProfile.TSData.Replace('\\', Path.DirectorySeparatorChar));
            // path is appended straight to root, so it must start with a separator, e.g.
            // "\app\app.7z". GetFullPath resolves "..", so "\..\x" ends up outside the root and
            // gets null. Adding the separator to root in the check also rejects the root itself
            // and sibling folders whose names merely start with it.
            string full = Path.GetFullPath(root + (path ?? "").Replace('\\', Path.DirectorySeparatorChar));
            // 只允许 TSData 之内
            return full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ? full : null;
        }

        public static ResponseInfo Download(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            string file = GetLocalPath(req.path);
            // An unknown or out-of-root path leaves the default error and sends no body.
            if (file != null && File.Exists(file))
            {
                rsp.stream = new MemoryStream(File.ReadAllBytes(file));
                rsp.error = TSError.TS_ERROR_SUCCESS;
            }
            return rsp;
        }

        public static ResponseInfo Upload(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            string file = GetLocalPath(req.path);
            if (file == null)
            {
                return rsp;
            }
            // Missing parent folders are created. An existing file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                req.body.CopyTo(fs);
            }
            // Success is set once the file is written. An exception in the follow-up processing
            // below still reaches Dispatch and becomes TS_ERROR_EXCEPTION.
            rsp.error = TSError.TS_ERROR_SUCCESS;

            ServerPerfMonitor.GetInstance().TaskWorkerStart();
            try
            {
                // Matching uses the request path lower-cased with backslashes, so
                // "/Static/Data/Assets/x.xml" matches too. uid is taken from the file name, not
                // from the sender.
                string p = req.path.Replace('/', '\\').ToLowerInvariant();
                string uid = Path.GetFileNameWithoutExtension(file);
                if (p.StartsWith("\\static\\data\\softinfo\\"))
                {
                    OperationsHandler.UpdateInstalledSoftware(uid, file);
                }
                else if (p.StartsWith("\\static\\data\\assets\\"))
                {
                    AssetsStat.ParseStatFile(uid, file);
                }
                else if (p == "\\app\\app.7z")
                {
                    // Unlike the other branches, Pack gets the uid of the terminal that sent the
                    // request.
                    PackService.Pack(req.uid, file);
                }
                else if (p == "\\app\\update\\update.zip")
                {
                    PackService.UnzipUpdatePack(file);
                }
            }
            finally
            {
                ServerPerfMonitor.GetInstance().TaskWorkerEnd();
            }
            return rsp;
        }
    }
}
