/*
 * Serves two organization requests as XML. The first builds an OrganizationInfo document listing
 * every organization and every terminal not being deleted, merges in each terminal's client
 * session and Windows session data, and returns the document as a UTF-8 stream. The second reads
 * terminal uids and a target department id from the request body and hands them to OrganizationDao
 * in one call. Both catch any exception and report it only through the response error code.
 */
using System;
using System.Collections.Generic;
using ServerCore.PO;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections;

namespace HyperServer.TCPServer.RequestHandler.Organization
{
    static class OrganizationHandler
    {
        /// <summary>
        /// The output has one root, OrganizationInfo, holding an Organizations element and a
        /// Terminals element, each filled with item elements.
        /// </summary>
        public static ResponseInfo GetOrganizationAndTerminals(RequestInfo req)
        {
            ResponseInfo ri = new ResponseInfo();
            try
            {
                XmlDocument doc = new XmlDocument();

                XmlElement infoEle = doc.CreateElement("OrganizationInfo");
                doc.AppendChild(infoEle);

                // part.Organizations
                XmlElement depEle = doc.CreateElement("Organizations");
                infoEle.AppendChild(depEle);

                foreach (global::HyperServer.TCPServer.RequestHandler.Organization.PO.OrganizationInfo info in OrganizationDao.GetAllOrganizations())
                {
                    XmlElement item = doc.CreateElement("item");
                    item.SetAttribute("ID", info.id);
                    item.SetAttribute("Parent", info.parent);
                    item.SetAttribute("Name", info.name);
                    item.SetAttribute("Additional", info.additional);
                    depEle.AppendChild(item);
                }

                //part.Terminals
                XmlElement termEle = doc.CreateElement("Terminals");
                infoEle.AppendChild(termEle);

                // The pool is refreshed before GetTerminals is called, so the loop below walks the
                // refreshed list.
                global::HyperServer.Service.Organization.TerminalPool.GetInstance().Refresh();
                // Keyed by terminal uid and looked up for each terminal further down.
                Hashtable ht = global::HyperServer.TCPServer.RequestHandler.OS.OSDao.GetWinSessionInfo();
                foreach (global::HyperServer.PO.Terminal t in global::HyperServer.Service.Organization.TerminalPool.GetInstance().GetTerminals())
                {
                    if (t.IsDeleting())
                    {
                        continue;
                    }
                    global::HyperServer.PO.ClientSession session = global::HyperServer.Service.Others.ClientSessionPool.GetInstance().GetSession(t.uid);
                    // A terminal without a session still gets an item: the new session's
                    // updateTime is the current time, so offline_time shows now, and the other
                    // session attributes take the new object's defaults.
                    if (session == null)
                    {
                        session = new global::HyperServer.PO.ClientSession();
                        session.updateTime = DateTime.Now;
                    }
                    XmlElement item = doc.CreateElement("item");
                    item.SetAttribute("uid", t.uid);
                    item.SetAttribute("ip", t.ip);
                    item.SetAttribute("mark", t.mark.ToString());
                    // Local time in a 24-hour, second-precision pattern.
                    item.SetAttribute("offline_time", session.updateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    item.SetAttribute("status", session.activeStatus.ToString());
                    item.SetAttribute("system_port", session.servPort.ToString());
                    item.SetAttribute("user_port", session.userPort.ToString());
                    item.SetAttribute("connection_type", session.connectionType.ToString());
                    item.SetAttribute("name", t.userName);
                    item.SetAttribute("version", t.version);
                    item.SetAttribute("parent_id", t.dept);
                    item.SetAttribute("additional", t.additional);

                    // NTServer is written only when detail info exists, so readers must handle a
                    // missing attribute.
                    if (t.detailInfo != null)
                    {
                        item.SetAttribute("NTServer", t.detailInfo.ntServer.ToString());
                    }

                    // The as cast gives null when the uid has no entry or the entry has another
                    // type, and the win_sessions element is then appended empty. The result is
                    // also stored on the terminal object itself.
                    t.winSessions = ht[t.uid] as global::HyperServer.PO.TerminalWinSessions;
                    //WinSessions
                    XmlElement winSessionsEle = doc.CreateElement("win_sessions");
                    if (t.winSessions != null)
                    {
                        foreach (global::HyperServer.PO.WinSession s in t.winSessions.lstWinSessions)
                        {
                            XmlElement sEle = doc.CreateElement("session");
                            sEle.SetAttribute("session_id", s.session_id.ToString());
                            sEle.SetAttribute("agent_port", s.agent_port.ToString());
                            winSessionsEle.AppendChild(sEle);
                        }
                    }
                    item.AppendChild(winSessionsEle);

                    termEle.AppendChild(item);
                }

                // InnerXml carries no XML declaration, because none was added to the document.
                ri.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
                ri.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and no stream is set.
                NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, ex, "GetOrganizationAndTerminals");
                ri.error = TSError.TS_ERROR_EXCEPTION;
            }
            return ri;
        }

        public static ResponseInfo ModifyTerminalsOrganization(RequestInfo req)
        {
            ResponseInfo ri = new ResponseInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the body does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(req.body);
                XmlElement root = doc.DocumentElement;

                List<string> uids = new List<string>();
                // A missing deptId attribute yields an empty string, which is passed on unchanged.
                string deptId = root.GetAttribute("deptId");

                // Every child node is cast to XmlElement, so a comment or text child throws and
                // the request ends with TS_ERROR_EXCEPTION.
                foreach (XmlElement item in root.ChildNodes)
                {
                    // A child without uid adds an empty string to the list.
                    string uid = item.GetAttribute("uid");
                    uids.Add(uid);
                }
                // All uids move in one DAO call, and a false result maps to TS_ERROR_DATABASE.
                ri.error = OrganizationDao.ModifyTerminalDept(uids, deptId) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE;
            }
            catch
            {
                // Covers malformed XML as well as DAO exceptions, and nothing is logged here.
                ri.error = TSError.TS_ERROR_EXCEPTION;
            }
            return ri;
        }
    }
}
