using System;
using System.IO;
using System.Reflection;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Util;

namespace NSEC.Core
{
    /// <summary>
    /// 控制台全局配置：服务器地址、本地目录、登录令牌、授权状态
    /// </summary>
    public class AppProfile
    {
        /// <summary>
        /// The directories sit next to the executing assembly, so they do not depend on the working
        /// directory the console was started from.
        /// </summary>
        private static readonly string CURRENT_DIR = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static readonly string ConfigDir = string.Format("{0}\\config", CURRENT_DIR);
        public static readonly string DataDir = string.Format("{0}\\data", CURRENT_DIR);
        public static readonly string SoundDir = string.Format("{0}\\sound", CURRENT_DIR);

        /// <summary>
        /// 服务器地址（登录时由 LocalConfig.GetServInfo 解析），NSTP 与数据库连接都用它
        /// </summary>
        public static string ServIP
        {
            // There is no separate field, so AppProfile.ServIP and NSTP.ServIP always agree.
            get { return NSTP.ServIP; }
            set { NSTP.ServIP = value; }
        }

        /// <summary>
        /// 登录管理员的令牌（Logon.Parse 填写）
        /// </summary>
        public static AdminToken Token = new AdminToken();

        /// <summary>
        /// 授权信息（没有授权文件时保持默认：试用）
        /// </summary>
        public static ActivationInfo ActivationState = new ActivationInfo();

        private static AppProfile instance;

        public _ProductType ProductType;
        public bool OEM;

        private AppProfile() { }

        public static AppProfile GetInstance()
        {
            // Created lazily on the first call; later calls return the same object.
            return instance ?? (instance = new AppProfile());
        }
    }
}
