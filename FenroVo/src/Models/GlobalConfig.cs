using System;
using System.Text;

namespace FenroVo.Models
{
    /// <summary>
    /// 产品全局配置：服务器保存的 \static\config\config.xml，由 ProductConfig 经 NSTP 下载、上传。
    /// 设置页按 server、global、client 三部分读写，各字段即 ConfigData 中旧名的设置。
    /// </summary>
    public class GlobalConfig
    {
        private static GlobalConfig instance;
        private ConfigData config;

        public ServerSection server;
        public GlobalSection global;
        public ClientSection client;

        /// <summary>
        /// All three sections wrap the same ConfigData, so their setters change what Save uploads.
        /// </summary>
        private GlobalConfig()
        {
            config = ProductConfig.GetConfig();
            server = new ServerSection(config);
            global = new GlobalSection(config);
            client = new ClientSection(config);
        }

        /// <summary>
        /// 第一次使用时从服务器读取
        /// </summary>
        public static GlobalConfig GetInstance()
        {
            // Read from the server once. Later changes there are not seen while this instance
            // lives.
            return instance ?? (instance = new GlobalConfig());
        }

        /// <summary>
        /// 上传到服务器，成功返回 true
        /// </summary>
        public bool Save()
        {
            // SaveConfig also returns 0 when not on TinyServer, where nothing is uploaded.
            return ProductConfig.SaveConfig(config) == 0;
        }

        /// <summary>
        /// 服务器：记录清理（server/monitor 的开关与记录类型，server/clean 的录像清理与天数）
        /// </summary>
        public class ServerSection
        {
            private ConfigData c;
            internal ServerSection(ConfigData c) { this.c = c; }

            public int cleanRecord { get { return c.OnMon; } set { c.OnMon = value; } }
            /// <summary>
            /// SCRecClean is a decimal. Convert.ToInt32 rounds ties to even, e.g. 2.5 gives 2.
            /// </summary>
            public int cleanDay { get { return Convert.ToInt32(c.SCRecClean); } set { c.SCRecClean = value; } }
            /// <summary>
            /// Read-only, and a missing value reads as "1".
            /// </summary>
            public string cleanScreenRec { get { return c.SCRecOn ?? "1"; } }
            //清理的记录类型：网页、聊天、软件、文件操作、邮件、打印、屏幕录像
            public int[] cleanTypes
            {
                get { return new int[] { c.Browsemon, c.Immon, c.Softlist, c.Fileoper, c.MailInfo, c.Print, c.SCReclist }; }
                // value needs at least 7 items in the getter's order, or this throws.
                set
                {
                    c.Browsemon = value[0]; c.Immon = value[1]; c.Softlist = value[2]; c.Fileoper = value[3];
                    c.MailInfo = value[4]; c.Print = value[5]; c.SCReclist = value[6];
                }
            }
        }

        /// <summary>
        /// 全局：审计后缀（global/monsetting）、管理密码（global/password，此处为页面使用的两次 Base64 文本）
        /// </summary>
        public class GlobalSection
        {
            private ConfigData c;
            internal GlobalSection(ConfigData c) { this.c = c; }

            public int traceSuffix { get { return c.Tracesuffix; } set { c.Tracesuffix = value; } }
            public string suffix { get { return c.SuffixDetail; } set { c.SuffixDetail = value; } }
            public string password
            {
                get
                {
                    // The page sees Base64 of the Base64 of the plain text, e.g. "ab" gives
                    // "WVdJPQ==". The setter removes both layers, and null becomes an empty
                    // password.
                    string p = Convert.ToBase64String(Encoding.UTF8.GetBytes(c.Password ?? string.Empty));
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(p));
                }
                set
                {
                    string p = Encoding.UTF8.GetString(Convert.FromBase64String(value ?? string.Empty));
                    c.Password = Encoding.UTF8.GetString(Convert.FromBase64String(p));
                }
            }
        }

        /// <summary>
        /// 客户端：节能（client/power，分钟，-1 为从不）
        /// </summary>
        public class ClientSection
        {
            private ConfigData c;
            internal ClientSection(ConfigData c) { this.c = c; }

            /// <summary>
            /// Stored as text, so a non-numeric value throws on read.
            /// </summary>
            public int pwrMonitor { get { return Convert.ToInt32(c.Monitor); } set { c.Monitor = value.ToString(); } }
            public int pwrSleep { get { return Convert.ToInt32(c.Sleep); } set { c.Sleep = value.ToString(); } }
        }
    }
}
