/*
 * Fetches per-computer XML from the server over NSTP and returns it as an XmlDocument, or null
 * when nothing usable came back. The monitor and policy data come from a command request
 * (TSSendRequest with a numeric cmd), while work statistics, software, hardware and disk data are
 * downloaded as files under \static\data\ named after the uid. Every method decodes the bytes as
 * UTF-8, parses with LoadXml and returns null on an empty or missing reply. Nothing is cached, so
 * each call goes to the server again.
 */
using System.IO;
using System.Text;
using NSEC.Util;
using System.Xml;
using System.Data;

namespace FenroVo.Models
{
    public class XmlInfo
    {
        /// <summary>
        /// 获取xml 计算标管理数据
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static XmlDocument GetComputerMonitor(string uid)
        {
            #region 获取从服务器发来的数据             
            string xmlContent = null;
            XmlDocument doc = new XmlDocument();
            // The nested initializer "para = {encode = true}" has no "new", so it sets encode on
            // the para object NSTPRequest already holds. That object must be non-null or this line
            // throws.
            NSTPRequest req = new NSTPRequest()
            {
                cmd = 6,
                uid = uid,
                para ={encode =true}          
            };
            
            // The reply is used only when error is TS_ERROR_SUCCESS and a buffer came back; any
            // other reply falls through with xmlContent still null.
            NSTPResponse res = NSTP.TSSendRequest(req);
            if (res.error == NSTPError.TS_ERROR_SUCCESS && res.buffer != null)
            {
                xmlContent = Encoding.UTF8.GetString(res.buffer);
            }
            // A null or zero-length buffer both end here, so callers get null rather than an empty
            // document and must check for it.
            if (!string.IsNullOrEmpty(xmlContent))
            {
                // LoadXml throws XmlException on malformed content; it is not caught here and
                // reaches the caller.
                doc.LoadXml(xmlContent);
            }
            else
            {
                doc = null;
            } 
            #endregion
            return doc;
        }

        /// <summary>
        /// 获取计算机策略信息
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static XmlDocument GetComputerPolicy(string uid)
        {
            XmlDocument doc = new XmlDocument();
            string xmlContent = null;
            #region 获取从服务器发来的数据             
            // Same request shape as GetComputerMonitor, but with command 4; the reply is handled
            // identically.
            NSTPRequest req = new NSTPRequest()
            {
                cmd = 4,
                uid = uid,
                para =             
            {
                encode=true              
            }
            };
            NSTPResponse res = NSTP.TSSendRequest(req);
            if (res.error == NSTPError.TS_ERROR_SUCCESS && res.buffer != null)
            {
                xmlContent = Encoding.UTF8.GetString(res.buffer);
            }
            if (!string.IsNullOrEmpty(xmlContent))
            {
                doc.LoadXml(xmlContent);
            }
            else
            {
                doc = null;
            }
            #endregion
            return doc;                                    
        }

        /// <summary>
        /// 用于根据日期获取计算机的工作统计信息
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static XmlDocument GetWorkStat(string uid,string time)
        {
            XmlDocument doc = new XmlDocument();
            string xmlContent = null;
            // Example: uid "pc01" and time "m3" give the path "\static\data\workstat\pc01\m3.xml".
            // The time string goes into the file name as it is.
            string path = string.Format("\\static\\data\\workstat\\{0}\\{1}.xml", uid ,time);   
            NSTP_PARA para = new NSTP_PARA()
            { 
                encode = true 
            };    
            // A null buffer means the download gave nothing, and the method then returns null.
            byte[] buf = NSTP.TSDownloadFileToBuffer(path, para);
            if (buf != null)
            {
                //控制台写的月统计文件(XmlDocument.Save)带 UTF-8 BOM，读取时去掉
                xmlContent = new StreamReader(new MemoryStream(buf), Encoding.UTF8).ReadToEnd();
            }
            
            if (!string.IsNullOrEmpty(xmlContent))
            {
                doc.LoadXml(xmlContent);
            }
            else
            {
                doc = null;
            }
            return doc;
        }

            
        /// <summary>
        /// 用于计算机获取计算机的软件信息
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static XmlDocument GetComputerSoft(string uid)
        {
            XmlDocument doc = new XmlDocument();
            string xmlContent = null;
            // Example: uid "pc01" gives "\static\data\softinfo\pc01.xml".
            string path = string.Format("\\static\\data\\softinfo\\{0}.xml", uid);
            NSTP_PARA para = new NSTP_PARA()
            {
                encode = true
            };
            byte[] buf  = NSTP.TSDownloadFileToBuffer(path, para);
            if (buf!= null )
            {
                xmlContent = Encoding.UTF8.GetString(buf);
            }
            if (!string.IsNullOrEmpty(xmlContent))
            {
                doc.LoadXml(xmlContent);
            }
            else
            {
                doc = null;
            }
            return doc;
        }

        /// <summary>
        /// 用于计算机管理获取计算机的硬件信息
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static XmlDocument HardwareDoc(string uid)
        {
            XmlDocument doc = new XmlDocument();
            string xmlContent = null;      
            // Example: uid "pc01" gives "\static\data\hardinfo\pc01.xml".
            string path = string.Format("\\static\\data\\hardinfo\\{0}.xml", uid);
            NSTP_PARA para = new NSTP_PARA()
            { 
                encode = true 
            };    
            byte[] buf  = NSTP.TSDownloadFileToBuffer(path, para);
            if (buf != null)
            {
                xmlContent = Encoding.UTF8.GetString(buf);
            }
            
            if (!string.IsNullOrEmpty(xmlContent))
            {
                doc.LoadXml(xmlContent);
            }
            else
            {
                doc = null;
            }
            return doc;
        }

        /// <summary>
        /// Downloads \static\data\diskinfo\{uid}.xml and parses it the same way as HardwareDoc,
        /// returning null when the download is empty.
        /// </summary>
        public static XmlDocument GetDiskInfo(string uid)
        {
            XmlDocument doc = new XmlDocument();
            string xmlContent = null;
            string path = string.Format("\\static\\data\\diskinfo\\{0}.xml", uid);
            NSTP_PARA para = new NSTP_PARA()
            {
                encode = true
            };
            byte[] buf = NSTP.TSDownloadFileToBuffer(path, para);
            if (buf != null)
            {
                xmlContent = Encoding.UTF8.GetString(buf);
            }

            if (!string.IsNullOrEmpty(xmlContent))
            {
                doc.LoadXml(xmlContent);
            }
            else
            {
                doc = null;
            }
            return doc;
        }
    }
}
