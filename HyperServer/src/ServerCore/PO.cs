using System.IO;
using System.Net;

namespace ServerCore.PO
{
    /// <summary>
    /// 请求处理结果（0 为成功）
    /// </summary>
    public enum TSError
    {
        TS_ERROR_SUCCESS = 0,
        TS_ERROR_FAILED = 1,
        TS_ERROR_EXCEPTION = 2,
        TS_ERROR_DATABASE = 3
    }

    /// <summary>
    /// 一次请求：发送方的 uid 和请求体（文件传输时另有 TSData 下的路径）
    /// </summary>
    public class RequestInfo
    {
        public string uid;
        public Stream body;
        public string path;
        public EndPoint remotePoint;
    }

    /// <summary>
    /// 一次应答：处理结果和应答体（未被处理时为失败）
    /// </summary>
    public class ResponseInfo
    {
        public TSError error = TSError.TS_ERROR_FAILED;
        public Stream stream;
    }
}
