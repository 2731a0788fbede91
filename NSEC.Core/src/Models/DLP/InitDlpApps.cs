/*
 * Imports DLP software rules once from an encrypted des_rules.dat in the config directory.
 * Creating the singleton starts a background thread. When the file exists and DLPType reports no
 * DES rules yet, the thread reads the file as text, decrypts it with DesMethod, parses the XML and
 * inserts the software nodes that DLPType extracts. The file is then deleted whether or not the
 * import ran or succeeded.
 */
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DLP
{
    public class InitDlpApps
    {
        #region 单例模式
        private static InitDlpApps _instance;
        public static InitDlpApps GetInstance()
        {
            // The instance is created lazily, so the import thread starts on the first call to
            // GetInstance rather than when the type loads.
            return _instance ?? (_instance = new InitDlpApps());
        }

        private InitDlpApps()
        {
            var thread = new Thread(InitDesApps) { IsBackground = true };
            thread.Start();
        }
        #endregion

        #region 初始化DES加密的规则
        private void InitDesApps()
        {
            string filename = string.Format("{0}\\des_rules.dat", AppProfile.ConfigDir);
            if (File.Exists(filename))
            {

                // Rules are imported only into an empty store, so existing rules are not added
                // again; the file is still deleted below either way.
                if (DLPType.GetDesCount() <= 0)
                {
                    try
                    {
                        string rules = NSEC.Core.Models.DLP.InitDlpApps.GetDesAppsByFile(filename);
                        rules = DesMethod.Decrypt(rules);
                        var xdoc = new XmlDocument();
                        // With a null resolver, LoadXml does not fetch external DTDs or entities
                        // named in the decrypted text.
                        xdoc.XmlResolver = null;
                        xdoc.LoadXml(rules);
                        var xnodes = DLPType.GetSofts(xdoc);
                        if (xnodes.Count > 0)
                        {
                            DLPType.InsertSoftsRule(xnodes);
                        }
                    }
                    catch
                    {
                        // A read, decrypt or parse failure is only logged; the file is still
                        // deleted afterwards, so the import is not retried.
                        Logger.Log(LOG_LEVEL.Error, "DESAPPS_FIRST_IMPORT_ERROR!!");
                    }
                }
                File.Delete(filename);
            }
        }
        #endregion

        #region 读取DES加密的规则文件
        public static string GetDesAppsByFile(string filename)
        {
            string text;
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);
                // The bytes are decoded with the system default code page, so the file must be
                // written in that encoding for DesMethod.Decrypt to get the expected text.
                text = Encoding.Default.GetString(buffer);
            }
            return text;
        }
        #endregion
    }
}
