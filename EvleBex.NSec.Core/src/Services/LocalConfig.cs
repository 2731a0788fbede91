/*
 * Reads and writes appSettings entries in the executable's own configuration file through one
 * shared instance. Every setter goes through SetKeyValue, which saves the file and then refreshes
 * the cached section. That refresh lets later ConfigurationManager.AppSettings reads see the new
 * value, including the reads made directly by the boolean getters and GetServIP. The boolean
 * getters turn a missing or unparseable value into false, and the server address falls back to
 * loopback.
 */
using System;
using System.Configuration;
using System.Threading;
namespace EvleBex.NSec.Core.Services
{
    /**
	 * 类LocalConfig的实现描述：实现客户端本地配置文件的读取
	 */
    public class LocalConfig
    {
        private const String strServIp = "ServIP";
        private const String strCloseExit = "CloseExit";
        private const String strSkinName = "SkinName";
        private const String strRemind = "Remind";
        private const String strMail = "MailNote";
        /// <summary>
        /// Created on the first GetInstance call and then reused for every later call.
        /// </summary>
        private static LocalConfig m_instance = null;

        /**
        	 * LocalConfig的全局获取实例的入口
        	 */
        public static LocalConfig GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new LocalConfig();
            }
            return m_instance;
        }

        /**
         * 构造函数
         */
        private LocalConfig() { }

        //向配置文件写入方法
        public void SetKeyValue(String keyName, String keyValue)
        {
            // Locks the shared instance so concurrent setters do not interleave opening, editing
            // and saving the file.
            Monitor.Enter(this);
            try
            {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Presence is checked in the cached appSettings view; a new key is added, and an
            // existing key gets its value replaced.
            if (ConfigurationManager.AppSettings[keyName] == null)
            {
                cfa.AppSettings.Settings.Add(keyName, keyValue);
            }
            else
            {
                cfa.AppSettings.Settings[keyName].Value = keyValue;
            }
            cfa.Save();
            // Without this refresh, the cached appSettings would keep returning the value from
            // before the save.
            ConfigurationManager.RefreshSection("appSettings");
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        //向配置文件读取方法
        public String GetKeyValue(String keyName)
        {
            Monitor.Enter(this);
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Returns null when the key is absent.
            String ret = ConfigurationManager.AppSettings[keyName];
            ConfigurationManager.RefreshSection("appSettings");
            Monitor.Exit(this);
            return ret;
        }

        public String ServIP
        {
            get { return GetServIP(); }
        }

        //取得本机服务器IP
        public String GetServIP()
        {
            String ip = ConfigurationManager.AppSettings[strServIp];
            // A missing or empty ServIP yields the loopback address, so a client with no setting
            // targets its own machine.
            if (String.IsNullOrEmpty(ip))
            {
                ip = "127.0.0.1";
            }

            return ip;
        }

        //取得关闭按钮时是否直接退出整个程序
        public Boolean IsCloseExit()
        {
            Boolean ret = false;
            try
            {
                // Convert.ToBoolean gives false for a missing key and parses "true" or "false" in
                // any letter case; a value such as "yes" throws FormatException, which is caught,
                // so the result stays false.
                ret = Convert.ToBoolean(ConfigurationManager.AppSettings[strCloseExit]);
            }
            catch (Exception ex)
            {
            }
            return ret;
        }

        //设置关闭按钮时是否直接退出整个程序
        public void SetCloseExit(Boolean bCloseExit)
        {
            // Boolean.ToString writes "True" or "False", which IsCloseExit parses back.
            SetKeyValue(strCloseExit, bCloseExit.ToString());
        }

        //取得本地配置皮肤名称
        public String GetSkin()
        {
            return GetKeyValue(strSkinName);
        }

        //设置本地配置皮肤名称
        public void SetSkin(String skinName)
        {
            SetKeyValue(strSkinName, skinName);
        }

        //取得是否开启提醒
        public Boolean IsRemind()
        {
            Boolean ret = false;
            try
            {
                ret = Convert.ToBoolean(ConfigurationManager.AppSettings[strRemind]);
            }
            catch (Exception ex)
            {
            }
            return ret;
        }

        //设置是否开启提醒
        public void setRemind(Boolean bRemind)
        {
            SetKeyValue(strRemind, bRemind.ToString());
        }

        //取得是否开启邮件提醒
        public Boolean IsMailNote()
        {
            Boolean ret = false;
            try
            {
                ret = Convert.ToBoolean(ConfigurationManager.AppSettings[strMail]);
            }
            catch (Exception ex)
            {
            }
            return ret;
        }

        //设置是否开启邮件提醒
        public void setMail(Boolean bMail)
        {
            SetKeyValue(strMail, bMail.ToString());
        }

        //客户端使用数据库还是tiny，目前只能使用tiny
        public bool IsTinyServer()
        {
            // Returns true whatever the configuration holds.
            return true;
        }
    }
}
