using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using Common.PO;
using Common.Service;
using NSEC.Util;
using ServerCore.PO;
using HyperServer.PO;
using HyperServer.Dao;
using HyperServer.Service.Operations;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using HyperServer.TCPServer.RequestHandler.OS;

namespace HyperServer.TCPServer.RequestHandler.Manager
{
    /// <summary>
    /// 控制台的请求
    /// </summary>
    static class ManagerHandler
    {
        /// <summary>
        /// Every XML reply goes through here: the whole document is sent as UTF-8 bytes with the
        /// success code.
        /// </summary>
        private static ResponseInfo Reply(XmlDocument doc)
        {
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS, stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml)) };
        }

        private static XmlElement Root(XmlDocument doc, string name)
        {
            XmlElement root = doc.CreateElement(name);
            doc.AppendChild(root);
            return root;
        }

        private static XmlElement Load(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the request body are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(req.body);
            return doc.DocumentElement;
        }

        /// <summary>
        /// 2 服务器时间
        /// </summary>
        public static ResponseInfo GetServerTime(RequestInfo req)
        {
            // Local server time as 19 characters in 24-hour form. Encoding.Default is used here
            // while Reply uses UTF-8, but these characters are all ASCII, so the bytes are the
            // same.
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS, stream = new MemoryStream(Encoding.Default.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))) };
        }

        /// <summary>
        /// 4 终端的策略 &lt;policyDtoes&gt;&lt;policyDto policyId uid/&gt;…
        /// </summary>
        public static ResponseInfo GetTerminalPolicies(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, "policyDtoes");
            foreach (Policy p in PolicyPool.GetInstance().GetUserPolicies(req.uid))
            {
                XmlElement item = doc.CreateElement("policyDto");
                item.SetAttribute("policyId", p.policy_id.ToString());
                item.SetAttribute("uid", req.uid);
                root.AppendChild(item);
            }
            return Reply(doc);
        }

        /// <summary>
        /// 6 终端的监控信息 &lt;computerDto user_name&gt;&lt;SysInfo/&gt;&lt;OtherInfo/&gt;&lt;StatInfo/&gt;&lt;userName/&gt;…
        /// </summary>
        public static ResponseInfo GetTerminalMonitor(RequestInfo req)
        {
            Terminal t = TerminalPool.GetInstance().GetComputer(req.uid);
            if (t == null)
            {
                // A terminal missing from the pool triggers one reload and one retry. If it is
                // still missing, an empty response is returned.
                TerminalPool.GetInstance().Refresh();
                t = TerminalPool.GetInstance().GetComputer(req.uid);
                if (t == null)
                {
                    return new ResponseInfo();
                }
            }
            ClientSession session = ClientSessionPool.GetInstance().GetSession(t.uid);
            // This reads every row of tbl_win_session on each call. It is null when the terminal
            // has no Windows session.
            TerminalWinSessions ws = OSDao.GetWinSessionInfo()[t.uid] as TerminalWinSessions;
            ActivityStat stat = StatService.GetInstance().Get(t.uid);

            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, "computerDto");
            // Only the first Windows session's user name is reported.
            root.SetAttribute("user_name", ws != null && ws.lstWinSessions.Count > 0 ? ws.lstWinSessions[0].user_name : "");
            XmlElement sys = doc.CreateElement("SysInfo");
            sys.SetAttribute("cpu", ManagerDao.GetAssetsMark(t.uid, 3));
            sys.SetAttribute("ram", ManagerDao.GetAssetsMark(t.uid, 4));
            sys.SetAttribute("os", ManagerDao.GetAssetsMark(t.uid, 1));
            sys.SetAttribute("pc_name", t.userName);
            sys.SetAttribute("ip", t.ip);
            root.AppendChild(sys);
            XmlElement other = doc.CreateElement("OtherInfo");
            other.SetAttribute("version", t.version);
            other.SetAttribute("active_status", session == null ? "0" : session.activeStatus.ToString());
            // A connected terminal reports its live session time. Otherwise the time stored in the
            // database is used.
            other.SetAttribute("offline_time", session != null ? session.updateTime.ToString("yyyy-MM-dd HH:mm:ss") : ManagerDao.GetSessionUpdateTime(t.uid));
            root.AppendChild(other);
            XmlElement st = doc.CreateElement("StatInfo");
            st.SetAttribute("web_risk_count", stat.webRiskCount.ToString());
            st.SetAttribute("leak_count", stat.leakCount.ToString());
            st.SetAttribute("mail_count", stat.mailCount.ToString());
            root.AppendChild(st);
            //控制台信息中心（FenroVo Models.UserInfo）读的元素形式
            Action<string, string> add = (name, value) => root.AppendChild(doc.CreateElement(name)).InnerText = value ?? "";
            add("userName", t.userName);
            add("ip", t.ip);
            add("osName", sys.GetAttribute("os"));
            add("cpuModel", sys.GetAttribute("cpu"));
            add("memorySize", sys.GetAttribute("ram"));
            add("pcName", t.userName);
            add("version", t.version);
            add("pcActiveStatus", other.GetAttribute("active_status"));
            // offLineTime is left out entirely when no time is known.
            if (other.GetAttribute("offline_time") != "")
            {
                add("offLineTime", other.GetAttribute("offline_time"));
            }
            return Reply(doc);
        }

        /// <summary>
        /// 15 客户端通知 &lt;terminals&gt;&lt;terminal mask uid/&gt;…：控制台保存或删除策略后发出，
        /// 先重读策略池，再给在线终端的会话置通知位
        /// </summary>
        public static ResponseInfo ClientNotify(RequestInfo req)
        {
            // The policy pool is reloaded before any mark is set. A terminal that reacts to the
            // mark then sees the policies just saved.
            PolicyPool.GetInstance().Refresh(true);
            foreach (XmlNode node in Load(req).SelectNodes("terminal"))
            {
                ClientSession session = ClientSessionPool.GetInstance().GetSession(((XmlElement)node).GetAttribute("uid"));
                Logger.Log(LOG_LEVEL.INFO, "ClientNotify", ((XmlElement)node).GetAttribute("uid") + " mask " + ((XmlElement)node).GetAttribute("mask") + (session == null ? " (offline)" : ""));
                if (session != null)
                {
                    // A missing or non-numeric mask makes int.Parse throw. The remaining terminals
                    // in the request are then not processed.
                    session.SetMark(int.Parse(((XmlElement)node).GetAttribute("mask")));
                    // The mark is also persisted, not only held on the in-memory session.
                    SessionDao.UpdateSession(session);
                }
            }
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// 34 基本统计 &lt;basicreport uids="a;b;" dates="d1;d2;"/&gt;（uids 为 * 时为全部）→
        /// &lt;WorkStat&gt; 每行 tbl_stat_basic 一个 &lt;OS Run Idle IM Web/&gt;，
        /// 再加终端上传的 \static\data\workstat\{uid}\{date}.xml 中的 Soft、Web
        /// </summary>
        public static ResponseInfo GetBasicReport(RequestInfo req)
        {
            XmlElement param = Load(req);
            // RemoveEmptyEntries drops the trailing separator, so "d1;d2;" gives 2 dates.
            List<string> dates = new List<string>(param.GetAttribute("dates").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            string uidStr = param.GetAttribute("uids");
            // A null list means "all terminals", both for the query and for the file scan below.
            List<string> uids = uidStr == "*" ? null : new List<string>(uidStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));

            DataTable dt = ManagerDao.GetBasicStat(uids, dates);
            if (dt == null)
            {
                return new ResponseInfo { error = TSError.TS_ERROR_DATABASE };
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, "WorkStat");
            foreach (DataRow dr in dt.Rows)
            {
                XmlElement os = doc.CreateElement("OS");
                os.SetAttribute("Run", NSEC.Util.DBHelper.GetInt(dr["os_run"]).ToString());
                os.SetAttribute("Idle", NSEC.Util.DBHelper.GetInt(dr["os_idle"]).ToString());
                os.SetAttribute("IM", NSEC.Util.DBHelper.GetInt(dr["im"]).ToString());
                os.SetAttribute("Web", NSEC.Util.DBHelper.GetInt(dr["web"]).ToString());
                root.AppendChild(os);
            }

            // For "*", the terminal list is every subfolder name under workstat.
            if (uids == null)
            {
                uids = new List<string>();
                string dir = FileService.GetLocalPath("\\static\\data\\workstat");
                if (dir != null && Directory.Exists(dir))
                {
                    foreach (string d in Directory.GetDirectories(dir))
                    {
                        uids.Add(Path.GetFileName(d));
                    }
                }
            }
            foreach (string uid in uids)
            {
                foreach (string date in dates)
                {
                    string file = FileService.GetLocalPath(string.Format("\\static\\data\\workstat\\{0}\\{1}.xml", uid, date));
                    // A terminal/date pair with no uploaded file is skipped.
                    if (file == null || !File.Exists(file))
                    {
                        continue;
                    }
                    XmlDocument ws = new XmlDocument();
                    ws.XmlResolver = null;
                    ws.Load(file);
                    // Only the Soft and Web children are copied. A deep ImportNode is needed
                    // because the nodes belong to another document.
                    foreach (XmlNode node in ws.SelectNodes("WorkStat/Soft|WorkStat/Web"))
                    {
                        root.AppendChild(doc.ImportNode(node, true));
                    }
                }
            }
            return Reply(doc);
        }

        /// <summary>
        /// 37 服务器状态 &lt;servstate down up unreadalert servversion/&gt;
        /// </summary>
        public static ResponseInfo GetServerState(RequestInfo req)
        {
            DataTable traffic = ManagerDao.GetTodayTraffic();
            if (traffic == null)
            {
                return new ResponseInfo { error = TSError.TS_ERROR_DATABASE };
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, "servstate");
            // Only the first row of today's traffic is read.
            root.SetAttribute("down", NSEC.Util.DBHelper.GetString(traffic.Rows[0]["down"]));
            root.SetAttribute("up", NSEC.Util.DBHelper.GetString(traffic.Rows[0]["up"]));
            root.SetAttribute("unreadalert", ManagerDao.GetTodayAlertCount().ToString());
            // This is the version of the assembly that contains this handler.
            root.SetAttribute("servversion", typeof(ManagerHandler).Assembly.GetName().Version.ToString());
            return Reply(doc);
        }

        /// <summary>
        /// 42 最新报警 &lt;PopAlert uid type level message/&gt;（泄密追踪，严重）
        /// </summary>
        public static ResponseInfo GetLatestAlert(RequestInfo req)
        {
            DataTable dt = ManagerDao.GetTodayAlerts(1);
            // With no alert today, an empty response is returned. Otherwise only the first row is
            // reported.
            if (dt == null || dt.Rows.Count == 0)
            {
                return new ResponseInfo();
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, "PopAlert");
            root.SetAttribute("uid", NSEC.Util.DBHelper.GetString(dt.Rows[0]["uid"]));
            root.SetAttribute("type", "4");  // AlertType.Leak
            root.SetAttribute("level", "4"); // AlertLevel.Critical
            root.SetAttribute("message", NSEC.Util.DBHelper.GetString(dt.Rows[0]["des"]));
            return Reply(doc);
        }

        /// <summary>
        /// 管理员登录 &lt;logon user password(MD5)/&gt; → &lt;adminTokenDto&gt;&lt;errorCode&gt;
        /// 0 成功/1 用户不存在/2 密码错误/3 数据库错误，成功时带令牌并登记控制台会话
        /// </summary>
        public static ResponseInfo Logon(RequestInfo req)
        {
            XmlElement param = Load(req);
            DataTable dt = ManagerDao.GetAdmin(param.GetAttribute("user"));
            // Codes: 3 = query failed, 1 = no such user, 0 = password match, 2 = mismatch. The
            // comparison ignores case, so an upper-case and a lower-case hex digest of the same
            // hash match.
            int errorCode = dt == null ? 3 : dt.Rows.Count == 0 ? 1
                : string.Equals(NSEC.Util.DBHelper.GetString(dt.Rows[0]["password"]), param.GetAttribute("password"), StringComparison.OrdinalIgnoreCase) ? 0 : 2;

            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, "adminTokenDto");
            AddText(root, "errorCode", errorCode.ToString());
            if (errorCode == 0)
            {
                ConsoleSession session = new ConsoleSession
                {
                    id = Guid.NewGuid().ToString(),
                    uid = NSEC.Util.DBHelper.GetString(dt.Rows[0]["id"]),
                    remotePoint = req.remotePoint
                };
                // The session is stored under a fresh GUID, which goes back to the console as
                // sessionId.
                ConsoleSessionPool.GetInstance().UpdateSession(session.id, session);
                AddText(root, "id", session.uid);
                AddText(root, "adminName", NSEC.Util.DBHelper.GetString(dt.Rows[0]["name"]));
                AddText(root, "sessionId", session.id);
                // superAdmin is "1" only when the column is exactly 1.
                AddText(root, "superAdmin", NSEC.Util.DBHelper.GetInt(dt.Rows[0]["super_admin"]) == 1 ? "1" : "0");
            }
            return Reply(doc);
        }

        private static void AddText(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = text;
            parent.AppendChild(e);
        }

        /// <summary>
        /// 删除终端 &lt;terminal uid/&gt;
        /// </summary>
        public static ResponseInfo DeleteTerminal(RequestInfo req)
        {
            string uid = Load(req).GetAttribute("uid");
            // A missing uid attribute reads as "". Nothing is removed in that case.
            if (string.IsNullOrEmpty(uid))
            {
                return new ResponseInfo();
            }
            // The in-memory pool and the IM task entry are cleared before the database row. The
            // response reflects only the database result.
            TerminalPool.GetInstance().Remove(uid);
            IMTaskService.GetInstance().DeletePC(uid);
            return new ResponseInfo { error = ManagerDao.DeleteTerminal(uid) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE };
        }
    }
}
