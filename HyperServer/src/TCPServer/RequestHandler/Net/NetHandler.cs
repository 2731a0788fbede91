using System.Xml;
using ServerCore.PO;
using HyperServer.Service.Net;

namespace HyperServer.TCPServer.RequestHandler.Net
{
    /// <summary>
    /// 终端的网络请求
    /// </summary>
    static class NetHandler
    {
        /// <summary>
        /// 150 终端上报流量 &lt;Traffic up="字节" down="字节"/&gt;：TrafficStat 累计，每分钟写入 tbl_stat_traffic
        /// </summary>
        public static ResponseInfo ReportTraffic(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            // External DTDs and entities in the upload are not resolved.
            doc.XmlResolver = null;
            doc.Load(req.body);
            XmlElement traffic = doc.DocumentElement;
            // Byte counts are parsed as int. Missing or non-numeric values throw FormatException,
            // and values beyond int range throw OverflowException, before anything is recorded.
            TrafficStat.GetInstance().RecordTraffic(req.uid, int.Parse(traffic.GetAttribute("up")), int.Parse(traffic.GetAttribute("down")));
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }
    }
}
