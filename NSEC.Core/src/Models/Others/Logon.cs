using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using NSEC.Core.PO;
using NSEC.Util;

namespace NSEC.Core.Models.Others
{
    /// <summary>
    /// 管理员登录：NSTP 请求 MANAGER_LOGON，包体 &lt;logon user password(MD5)/&gt;，
    /// 应答 &lt;adminTokenDto&gt;&lt;errorCode&gt;0 成功/1 用户不存在/2 密码错误/3 数据库错误&lt;/errorCode&gt;…
    /// </summary>
    public static class Logon
    {
        /// <summary>
        /// 返回服务器应答的 XML 文本，请求失败返回 null
        /// </summary>
        public static string GetAdminTokenRaw(string user, string pwd)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("logon");
                root.SetAttribute("user", user);
                root.SetAttribute("password", GetMD5(pwd));
                doc.AppendChild(root);
                NSTPRequest request = default(NSTPRequest);
                request.cmd = (int)Command.MANAGER_LOGON;
                request.para.encode = true;
                request.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
                NSTPResponse response = NSTP.TSSendRequest(request);
                if (response.buffer != null)
                {
                    return Encoding.UTF8.GetString(response.buffer);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "ADMIN_LOGON_ERROR!!");
            }
            return null;
        }

        public static string GetMD5(string text)
        {
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)))
                {
                    sb.Append(b.ToString("x2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 把登录应答填入 AppProfile.Token
        /// </summary>
        public static void Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.SelectSingleNode("adminTokenDto");
            AdminToken token = new AdminToken();
            token.ID = Text(node, "id");
            token.AdminName = Text(node, "adminName");
            token.SessionID = Text(node, "sessionId");
            token.SuperAdmin = Bool(node, "superAdmin");
            token.OnlyAgent = Bool(node, "onlyAgent");
            token.Setting = Bool(node, "setting");
            token.Management = Bool(node, "management") ? "1" : "0";
            foreach (XmlNode n in node.SelectNodes("accessibleModules/*"))
            {
                token.AccessibleModules.Add(n.InnerText);
            }
            foreach (XmlNode n in node.SelectNodes("orgs/*"))
            {
                token.Orgs.Add(n.InnerText);
            }
            foreach (XmlNode n in node.SelectNodes("orgParents/*"))
            {
                token.OrgParents.Add(n.InnerText);
            }
            AppProfile.Token = token;
        }

        private static string Text(XmlNode node, string name)
        {
            XmlNode n = node.SelectSingleNode(name);
            return n == null ? string.Empty : n.InnerText;
        }

        private static bool Bool(XmlNode node, string name)
        {
            string v = Text(node, name);
            return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
