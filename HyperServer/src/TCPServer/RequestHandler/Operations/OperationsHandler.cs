/*
 * Handles operations requests from clients: most public methods read the XML request body or the
 * requesting uid, call IMTaskService, ClientSessionPool or OperationsDao, and return a
 * ResponseInfo whose error code and optional UTF-8 XML stream form the reply. Topics are instant
 * messages, distribution tasks and their per-client state, Windows update reports, installed
 * software, identity accounts and support tickets. PopIM and GetDistributionTasks also acknowledge
 * notify marks on the requester's session in the pool. Request XML is loaded with XmlResolver set
 * to null, so the parser does not fetch external resources the document refers to. PushIM, PopIM,
 * ReportWindowsUpdate and UpdateInstalledSoftware swallow every exception, ReportTicket and
 * GetAllTicketInfo map exceptions to TS_ERROR_EXCEPTION, and the remaining handlers let them
 * escape to the caller.
 */
using System.IO;
using System.Text;
using ServerCore;
using ServerCore.PO;
using HyperServer.PO;
using HyperServer.Service.Operations;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using Common;

namespace HyperServer.TCPServer.RequestHandler.Operations
{
    static class OperationsHandler
    {
        /// <summary>
        /// 推送消息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo PushIM(RequestInfo req)
        {
            // rsp.error is set only after every step succeeds; any exception, from deserializing
            // through updating sessions, is swallowed and rsp is returned with the error value
            // ResponseInfo starts with.
            ResponseInfo rsp = new ResponseInfo();
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(IMTask));
                // The body must be an IMTask document readable by XmlSerializer; a mismatched
                // document throws InvalidOperationException, which ends in the empty catch.
                IMTask im = (IMTask)xmlSer.Deserialize(req.body);

                // Stored before recipients are flagged, so the data is already in IMTaskService by
                // the time any session carries the unread mark.
                IMTaskService.GetInstance().SetIMData(im);

                // Each entry in unread is used as a session key; recipients with no session in the
                // pool are skipped and get no mark.
                foreach (var item in im.unread)
                {
                    ClientSession session = Service.Others.ClientSessionPool.GetInstance().GetSession(item);
                    if (session != null)
                    {
                        session.SetMark((int)NotifyType.UNREAD_COUNT);
                        // The mark is also written through SessionDao so the stored session
                        // matches the pooled one.
                        Dao.SessionDao.UpdateSession(session);
                    }
                }
                rsp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch
            {
            }
            return rsp;
        }

        /// <summary>
        /// 拉取消息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo PopIM(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            try
            {
                // Loads the messages held for the requesting uid; the request body is not read.
                IMDatas imds = IMTaskService.GetInstance().GetIMData(req.uid);

                MemoryStream ms = new MemoryStream();
                XmlSerializer xmlSer = new XmlSerializer(typeof(IMDatas));
                // After Serialize the stream position sits at its end, so the bytes are copied
                // into a fresh MemoryStream that starts at position 0 for the reply.
                xmlSer.Serialize(ms, imds);

                rsp.stream = new MemoryStream(ms.ToArray());
                rsp.error = TSError.TS_ERROR_SUCCESS;
                ms.Close();

                // IMDATA_COUNT is acknowledged only after the reply stream is built; if
                // serialization throws, the mark stays set.
                Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, (int)NotifyType.IMDATA_COUNT);
            }
            catch
            {
            }
            return rsp;
        }

        public static ResponseInfo GetDistributionTasks(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(req.body);

            // The body needs a root element named root, otherwise SelectSingleNode yields null and
            // GetAttribute throws out of this method; the type attribute is converted with 1
            // passed as the fallback value.
            int type = Util.StringHelper.StringToInt(((XmlElement)doc.SelectSingleNode("root")).GetAttribute("type"), 1);//1全网 2个人 3部门
            // The type only decides which marks are acknowledged: 1 acknowledges DISTRIBUTE_COUNT,
            // 2 acknowledges DISTRIBUTESTATE_COUNT and PERSONALPUSH_COUNT, 3 acknowledges
            // PERSONALPUSH_COUNT, and any other value acknowledges none.
            if (type == 1)
            {
                Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, (int)NotifyType.DISTRIBUTE_COUNT);
            }
            else if (type == 2)
            {
                Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, (int)NotifyType.DISTRIBUTESTATE_COUNT);
                Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, (int)NotifyType.PERSONALPUSH_COUNT);
            }
            else if (type == 3)
            {
                Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, (int)NotifyType.PERSONALPUSH_COUNT);
            }

            ResponseInfo rsp = new ResponseInfo();

            // The task list is fetched by uid alone, whatever type was sent, so every type
            // receives the same list.
            List<Distribution_Task> tasks = OperationsDao.GetDistributionTasks(req.uid);
            XmlDocument xmlDoc = new XmlDocument();
            // The reply is a tasks root with one task child per row carrying eight attributes;
            // with no tasks it is a single empty tasks element.
            XmlElement xmlEleRoot = xmlDoc.CreateElement("tasks");


            xmlDoc.AppendChild(xmlEleRoot);
            foreach (Distribution_Task task in tasks) 
            {
                XmlElement taskEle = xmlDoc.CreateElement("task");
                xmlEleRoot.AppendChild(taskEle);
                taskEle.SetAttribute("guid", task.guid);
                taskEle.SetAttribute("name", task.name);
                taskEle.SetAttribute("type", task.type.ToString());
                taskEle.SetAttribute("runas", task.runas.ToString());
                taskEle.SetAttribute("raw_name", task.raw_name);
                taskEle.SetAttribute("dst_path", task.dst_path);
                taskEle.SetAttribute("additional", task.additional);
                taskEle.SetAttribute("date", task.date);
            }


            // InnerXml has no XML declaration because none was added; the text is sent as UTF-8
            // bytes.
            rsp.stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
            rsp.error = TSError.TS_ERROR_SUCCESS;
            return rsp;
        }

        public static ResponseInfo ReportDistributionTaskState(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            List<DistributionTaskState> lstDTState = new List<DistributionTaskState>();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(req.body);

            // Every child of DisTaskState must be an element with a numeric state attribute; a
            // missing root, a non-element child or a bad state makes the cast, the ChildNodes
            // access or int.Parse throw, and nothing here catches it.
            XmlElement eleDTS = (XmlElement)doc.SelectSingleNode("DisTaskState");
            foreach (XmlElement ele in eleDTS.ChildNodes)
            {
                DistributionTaskState dts = new DistributionTaskState
                {
                    guid = ele.GetAttribute("guid"),
                    uid = ele.GetAttribute("uid"),
                    source = ele.GetAttribute("source"),
                    begin_time = ele.GetAttribute("begin_time"),
                    end_time = ele.GetAttribute("end_time"),
                    state = int.Parse(ele.GetAttribute("state"))
                };
                lstDTState.Add(dts);
            }

            // Success needs at least one parsed item and a positive count from the DAO; an empty
            // DisTaskState leaves error at its starting value without calling the DAO.
            if (lstDTState.Count > 0 && OperationsDao.ReportDistributionTaskState(lstDTState) > 0) {
                rsp.error = TSError.TS_ERROR_SUCCESS;        
            }
            return rsp;
        }

        public static ResponseInfo GetDistributionTaskState(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(req.body);

            XmlElement ele = (XmlElement)doc.SelectSingleNode("DisTaskState");
            // A missing root throws; a missing guid attribute gives an empty string, which returns
            // rsp with no stream and error unchanged.
            string guid = ele.GetAttribute("guid");

            if (string.IsNullOrEmpty(guid)) {
                return rsp;           
            }

            List<DistributionTaskState> lstDTState = OperationsDao.GetDistributionTaskState(guid);

            XmlDocument xmlDoc = new XmlDocument();
            // The reply reuses DisTaskState as its root, with one item per client state; the guid
            // itself is not repeated in the items.
            XmlElement xmlEleRoot = xmlDoc.CreateElement("DisTaskState");
            xmlDoc.AppendChild(xmlEleRoot);

            foreach (DistributionTaskState dt in lstDTState)
            {
                XmlElement xmlItem = xmlDoc.CreateElement("item");
                xmlEleRoot.AppendChild(xmlItem);
                xmlItem.SetAttribute("uid", dt.uid);
                xmlItem.SetAttribute("source", dt.source);
                xmlItem.SetAttribute("begin_time", dt.begin_time);
                xmlItem.SetAttribute("end_time", dt.end_time);
                xmlItem.SetAttribute("state", dt.state.ToString());
            }

            System.Console.WriteLine(xmlDoc.InnerXml);

            rsp.stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
            rsp.error = TSError.TS_ERROR_SUCCESS;
            return rsp;
        }

        public static ResponseInfo DeleteDistributionTasks(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Loaded outside any try, so malformed XML throws to the caller.
            doc.Load(req.body);

            XmlElement xmlRoot = (XmlElement)doc.SelectSingleNode("tasks");
            // A body without a tasks root skips deletion but still reports success below.
            if (xmlRoot != null)
            {
                List<string> lstGuid = new List<string>();
                foreach (XmlElement ele in xmlRoot.ChildNodes)
                {
                    // Children without a guid attribute contribute an empty string to the list.
                    string guid = ele.GetAttribute("guid");
                    lstGuid.Add(guid);
                }

                // Files are removed only when the DAO reports at least one deleted row, and then
                // the whole guid list is walked, including any guid the DAO did not delete.
                if (OperationsDao.DeleteDistributionTask(lstGuid) > 0)
                {
                    // Built with backslashes, so the folder path assumes Windows separators.
                    string taskFolder = ServerProfile.TSData + "\\static\\task\\";
                    foreach (string guid in lstGuid)
                    {
                        // Each file is deleted in its own try so a missing or locked file does not
                        // stop the others.
                        try
                        {
                            // GetFullPath resolves segments such as .., so a guid like ..\x
                            // resolves to the static folder and fails the check below; an empty
                            // guid resolves to the task folder itself and fails it too.
                            string taskFile = Path.GetFullPath(taskFolder + guid);
                            if (IsInsideFolder(taskFolder, taskFile))
                            {
                                System.IO.File.Delete(taskFile);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Success is reported on every path that reaches here, whether or not any task row or
            // file was removed.
            rsp.error = TSError.TS_ERROR_SUCCESS;
            return rsp;
        }

        /// <summary>
        /// Tells whether fullPath lies strictly below folder, using a case-insensitive ordinal
        /// prefix test; fullPath must already be resolved, as the caller does with GetFullPath.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fullPath)
        {
            string baseFull = Path.GetFullPath(folder);
            // The trailing separator keeps a sibling from matching by prefix: without it a base
            // ending in task would also accept a path inside task2.
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            // The length test rejects the folder itself: with base C:\ts\task\, the path
            // C:\ts\task\ gives false while C:\ts\task\abc gives true.
            return fullPath.Length > baseFull.Length
                && fullPath.StartsWith(baseFull, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 1．	windowsupdate接口
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo ReportWindowsUpdate(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();

            // Everything sits in one try: a missing Updates root, a non-element child or a
            // non-numeric type or installed attribute abandons the whole report and leaves error
            // unset.
            try
            {
                List<WindowsUpdate_Data> updates = new List<WindowsUpdate_Data>();

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(req.body);
                XmlElement eleUpdates = (XmlElement)doc.SelectSingleNode("Updates");
                // Each child becomes one WindowsUpdate_Data; only type and installed are parsed as
                // integers, the rest are copied as strings, absent attributes as empty strings.
                foreach (XmlNode node in eleUpdates.ChildNodes)
                {
                    WindowsUpdate_Data update = new WindowsUpdate_Data
                    {
                        title = ((XmlElement)node).GetAttribute("title"),
                        description = ((XmlElement)node).GetAttribute("description"),
                        deadline = ((XmlElement)node).GetAttribute("deadline"),
                        type = int.Parse(((XmlElement)node).GetAttribute("type")),
                        installed = int.Parse(((XmlElement)node).GetAttribute("installed")),
                        support_url = ((XmlElement)node).GetAttribute("support_url"),
                        moreinfo_urls = ((XmlElement)node).GetAttribute("moreinfo_urls"),
                        revision_number = ((XmlElement)node).GetAttribute("revision_number"),
                        update_id = ((XmlElement)node).GetAttribute("update_id"),
                        bundled_updates = ((XmlElement)node).GetAttribute("bundled_updates"),
                        msrc_severity = ((XmlElement)node).GetAttribute("msrc_severity"),
                        security_bulletin_ids = ((XmlElement)node).GetAttribute("security_bulletin_ids"),
                        kbarticles_ids = ((XmlElement)node).GetAttribute("kbarticles_ids")
                    };

                    updates.Add(update);
                }

                // Success needs the DAO to report more than zero rows for this uid.
                if (OperationsDao.InsertWindowsUpdate(req.uid, updates) > 0)
                {
                    rsp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch
            {
            }
            return rsp;
        }

        /// <summary>
        /// Reads a software list from an XML file on disk instead of a request body and stores it
        /// for uid; it returns nothing and swallows every failure.
        /// </summary>
        public static void UpdateInstalledSoftware(string uid, string file)
        {
            FileStream fileStream = null;
            try
            {
                List<InstalledSoftware> softwares = new List<InstalledSoftware>();
                // FileShare.ReadWrite lets other handles read and write the file while it is open
                // here.
                fileStream = new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileStream);

                XmlElement xmlRoot = (XmlElement)doc.SelectSingleNode("software");
                // Without a software root the list stays empty, and InsertInstalledSoftwares is
                // still called with it.
                if (xmlRoot != null)
                {
                    foreach (XmlNode node in xmlRoot.ChildNodes)
                    {
                        // Per-node try: a child that is not an element fails its cast and is
                        // skipped, while the rest are still collected.
                        try
                        {
                            InstalledSoftware software = new InstalledSoftware
                            {
                                name = ((XmlElement)node).GetAttribute("name"),
                                version = ((XmlElement)node).GetAttribute("version"),
                                publisher = ((XmlElement)node).GetAttribute("publisher"),
                                install = ((XmlElement)node).GetAttribute("install"),
                                installed_time = ((XmlElement)node).GetAttribute("installed_time"),
                                help_url = ((XmlElement)node).GetAttribute("help_url"),
                                support_url = ((XmlElement)node).GetAttribute("support_url")
                            };
                            softwares.Add(software);
                        }
                        catch
                        {
                        }
                    }
                }

                OperationsDao.InsertInstalledSoftwares(uid, softwares);
            }
            catch
            {
            }

            // Close runs after the catch, so the stream is closed whether parsing and storing
            // succeeded or not; it is null only when opening the file failed.
            if (fileStream != null)
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// 4.	sec_ReportHardInfo2 上报终端硬件基本信息接口
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo ReportHardInfo2(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The body is parsed and echoed to the console but nothing is stored; a body that
            // parses always gets success, and one that does not throws to the caller.
            doc.Load(req.body);
            System.Console.WriteLine(doc.InnerXml);

            rsp.error = TSError.TS_ERROR_SUCCESS;
            return rsp;
        }

        public static ResponseInfo GetIdentityAccounts(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            // Returns every identity account the DAO yields; the request's uid and body are not
            // consulted.
            List<IdentityAccount> accounts = OperationsDao.GetIdentityAccounts();

            XmlDocument doc = new XmlDocument();
            XmlElement eleRoot = doc.CreateElement("accounts");
            doc.AppendChild(eleRoot);

            foreach (IdentityAccount account in accounts)
            {
                XmlElement ele = doc.CreateElement("item");
                // Each account becomes an item under accounts with all seven fields, the password
                // field included.
                ele.SetAttribute("sid", account.sid);
                ele.SetAttribute("name", account.name);
                ele.SetAttribute("password", account.password);
                ele.SetAttribute("real_name", account.real_name);
                // Booleans are written as 1 or 0 rather than true or false.
                ele.SetAttribute("valid", account.valid?"1":"0");
                ele.SetAttribute("expiration", account.expiration ? "1" : "0");
                ele.SetAttribute("expiration_date", account.expiration_date);

                eleRoot.AppendChild(ele);
            }

            rsp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            rsp.error = TSError.TS_ERROR_SUCCESS;

            return rsp;
        }

        public static ResponseInfo ReportTicket(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(req.body);
                // Only the first item child of the document element is read; if there is none, ele
                // is null and the resulting exception maps to TS_ERROR_EXCEPTION.
                XmlElement ele = (XmlElement)doc.DocumentElement.SelectSingleNode("item");

                // The uid comes from the request, not the body; type is converted with 99 passed
                // as the fallback, new tickets start with state 0, and result is left unset.
                TicketInfo ticket = new TicketInfo
                {
                    id = ele.GetAttribute("id"),
                    uid = req.uid,
                    type = Util.StringHelper.StringToInt(ele.GetAttribute("type"), 99),
                    title = ele.GetAttribute("title"),
                    content = ele.GetAttribute("content"),
                    tel = ele.GetAttribute("tel"),
                    time = ele.GetAttribute("time"),
                    state = 0
                };
                // A false return from the DAO maps to TS_ERROR_DATABASE, kept apart from
                // exceptions, which map to TS_ERROR_EXCEPTION below.
                rsp.error = OperationsDao.ReportTicket(ticket) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
                rsp.error = TSError.TS_ERROR_EXCEPTION;
            }

            return rsp;
        }

        public static ResponseInfo GetAllTicketInfo(RequestInfo req)
        {
            ResponseInfo rsp = new ResponseInfo();

            try
            {
                // Only tickets for the requesting uid are returned.
                List<TicketInfo> tickets = OperationsDao.GetAllTicketInfo(req.uid);

                XmlDocument doc = new XmlDocument();
                // The reply root is ticket with one item per ticket; unlike ReportTicket's input
                // it also carries state and result.
                XmlElement eleRoot = doc.CreateElement("ticket");
                doc.AppendChild(eleRoot);

                foreach (TicketInfo ticket in tickets)
                {
                    XmlElement eleItem = doc.CreateElement("item");
                    eleRoot.AppendChild(eleItem);
                    eleItem.SetAttribute("id", ticket.id);
                    eleItem.SetAttribute("type", ticket.type.ToString());
                    eleItem.SetAttribute("title", ticket.title);
                    eleItem.SetAttribute("content", ticket.content);
                    eleItem.SetAttribute("time", ticket.time);
                    eleItem.SetAttribute("state", ticket.state.ToString());
                    eleItem.SetAttribute("result", ticket.result);
                    eleItem.SetAttribute("tel", ticket.tel);
                }

                rsp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
                rsp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (System.Exception e)
            {
                // Any failure is written to the console and reported as TS_ERROR_EXCEPTION with no
                // stream attached.
                System.Console.WriteLine(e.Message);
                rsp.error = TSError.TS_ERROR_EXCEPTION;
            }

            return rsp;
        }
    }
}
