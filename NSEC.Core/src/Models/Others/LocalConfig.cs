using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using NSEC.Util;

namespace NSEC.Core.Models.Others
{
    /// <summary>
    /// 控制台本地配置：登录设置、服务器地址、数据库连接参数。
    /// 与 EvleBex.NSec.Core.Services.LocalConfig 一样存于程序配置文件的 appSettings，Save() 写回。
    /// </summary>
    public class LocalConfig
    {
        private static LocalConfig instance;

        public bool LogonAuto { get; set; }
        public bool LogonSavePsw { get; set; }
        public string LogonUserName { get; set; }
        /// <summary>
        /// 保存的登录密码（配置文件中为 DES 加密文本）
        /// </summary>
        public string LogonPassword { get; set; }
        /// <summary>
        /// 服务器的 IP 或域名
        /// </summary>
        public string IPorWID { get; set; }
        public IPServerType IPorType { get; set; }
        /// <summary>
        /// 1 基础版、2 专业版（仅基础版产品用于转换资源）
        /// </summary>
        public int SwitchProductType { get; set; }
        public bool AgentAdmin { get; set; }
        /// <summary>
        /// 关闭按钮直接退出程序、皮肤名称（键同 EvleBex.NSec.Core.Services.LocalConfig）
        /// </summary>
        public bool CloseExit { get; set; }
        public string SkinName { get; set; }

        public int DBPort { get; private set; }
        public string DBUser { get; private set; }
        public string DBPassword { get; private set; }
        public string DBName { get; private set; }

        private LocalConfig()
        {
            LogonAuto = GetBool("LogonAuto");
            LogonSavePsw = GetBool("LogonSavePsw");
            LogonUserName = Get("LogonUserName");
            string psw = Get("LogonPassword");
            LogonPassword = string.IsNullOrEmpty(psw) ? null : DES.Decrypt(psw);
            IPorWID = Get("ServIP");
            int type;
            IPorType = int.TryParse(Get("ServType"), out type) ? (IPServerType)type : IPServerType.IP;
            int.TryParse(Get("SwitchProductType"), out type);
            SwitchProductType = type;
            AgentAdmin = GetBool("AgentAdmin");
            CloseExit = GetBool("CloseExit");
            SkinName = Get("SkinName");
            // 数据库与服务器一致：端口 13306，账号 root，库 nsec（配置文件可改）
            DBPort = int.TryParse(Get("DBPort"), out type) ? type : 13306;
            DBUser = Get("DBUser") ?? "root";
            DBPassword = Get("DBPassword") ?? string.Empty;
            DBName = Get("DBName") ?? "nsec";
        }

        public static LocalConfig GetInstance()
        {
            return instance ?? (instance = new LocalConfig());
        }

        private static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        private static bool GetBool(string key)
        {
            bool ret;
            return bool.TryParse(Get(key), out ret) && ret;
        }

        /// <summary>
        /// 按地址类型解析服务器地址，结果写入 AppProfile.ServIP；解析不到返回 false
        /// </summary>
        public bool GetServInfo()
        {
            string ip = null;
            try
            {
                if (!string.IsNullOrEmpty(IPorWID))
                {
                    if (IPorType == IPServerType.IP)
                    {
                        IPAddress addr;
                        if (IPAddress.TryParse(IPorWID.Trim(), out addr))
                        {
                            ip = addr.ToString();
                        }
                    }
                    else
                    {
                        // 私有域名、公有域名都由 DNS 解析为 IPv4 地址
                        foreach (IPAddress addr in Dns.GetHostAddresses(IPorWID.Trim()))
                        {
                            if (addr.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ip = addr.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "SERVINFO_RESOLVE_ERROR!! " + IPorWID);
            }
            AppProfile.ServIP = ip;
            return ip != null;
        }

        public void Save()
        {
            lock (this)
            {
                Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Set(cfa, "LogonAuto", LogonAuto.ToString());
                Set(cfa, "LogonSavePsw", LogonSavePsw.ToString());
                Set(cfa, "LogonUserName", LogonUserName);
                Set(cfa, "LogonPassword", string.IsNullOrEmpty(LogonPassword) ? string.Empty : DES.Encrypt(LogonPassword));
                Set(cfa, "ServIP", IPorWID);
                Set(cfa, "ServType", ((int)IPorType).ToString());
                Set(cfa, "CloseExit", CloseExit.ToString());
                Set(cfa, "SkinName", SkinName);
                cfa.Save();
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        private static void Set(Configuration cfa, string key, string value)
        {
            if (cfa.AppSettings.Settings[key] == null)
            {
                cfa.AppSettings.Settings.Add(key, value ?? string.Empty);
            }
            else
            {
                cfa.AppSettings.Settings[key].Value = value ?? string.Empty;
            }
        }
    }
}
