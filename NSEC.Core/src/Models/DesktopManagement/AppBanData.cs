/*
 * Manages program-ban settings: per-user rows in tbl_appban and a catalogue of banned programs
 * kept as apps.xml in the config directory. The catalogue is downloaded from, or uploaded to, the
 * server's static config path through NSTP, read back through AppBanTree, and flattened into
 * SoftInfoItem lists that carry a display keyword. CreateXml serialises an item list to a Base64
 * UTF-8 XML string with a liveTime attribute, and GetApps parses that string back. CreateXmlFile
 * writes the list to apps.xml as plain XML and uploads it. GetSoftTypeData and DrawAppList read
 * only through AppBanTree, so apps.xml must exist before they return data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DesktopManagement
{
    public class AppBanData
    {
        /// <summary>
        /// 批量修改、新增程序禁用
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="livetime"></param>
        /// <param name="appban"></param>
        /// <returns></returns>
        public int AppbanModify(List<string> uids, string livetime, string appban)
        {
            int ret;

            // One connection serves the whole batch. Each uid runs the same upsert, so a row that
            // collides on a unique key has its livetime and appban overwritten instead of raising
            // an error.
            MySqlConnection conn = DataCon.GetConnection();
            try
            {

                conn.Open();

                string sql = "INSERT INTO tbl_appban (uid, livetime, appban) VALUES (@uid,  @livetime, @appban)"
                             + " ON DUPLICATE KEY UPDATE livetime = @livetime, appban = @appban;";

                foreach (var uid in uids)
                {
                    using (var comm = new MySqlCommand(sql, conn))
                    {
                        comm.Parameters.AddWithValue("@uid", uid);
                        comm.Parameters.AddWithValue("@livetime", livetime);
                        comm.Parameters.AddWithValue("@appban", appban);
                        comm.ExecuteNonQuery();
                        // Each command is disposed after the loop iteration, so clearing its
                        // parameters only empties the command that is about to be discarded.
                        comm.Parameters.Clear();
                    }
                }

                // Returns 0 when every uid was written, including an empty list where no command
                // runs. Any exception gives 1, but rows upserted before the failure stay written
                // because no transaction wraps the loop.
                ret = 0;
            }
            catch
            {
                ret = 1;
            }

            // This line runs on both paths because the catch swallows the exception.
            conn.Close();

            return ret;
        }

        #region 取出程序禁用的树形结构
        /// <summary>
        /// 取出程序禁用的树形结构
        /// </summary>
        /// <returns></returns>
        public DataTable GetSoftTypeData()
        {
            // Produces one row per category name, in file order.
            var dt = new DataTable();
            dt.Columns.Add("typename");

            #region 取出树形结构
            try
            {
                AppBanTree bantree = new AppBanTree();
                List<SoftInfoCat> cats = bantree.Cats;
                if (cats != null)
                {
                    foreach (var cat in cats)
                    {
                        DataRow row = dt.NewRow();
                        row["typename"] = cat.Name;
                        dt.Rows.Add(row);
                    }
                }
                else
                {
                    // A missing apps.xml makes Cats null, and this method then returns null rather
                    // than an empty table; callers must check for null.
                    dt = null;
                }

            }
            catch
            {
                // A malformed or unreadable apps.xml makes the AppBanTree constructor throw, and
                // that also ends in a null result.
                dt = null;
            }
            #endregion

            return dt;
        }
        #endregion

        #region 创建程序禁用xml

        /// <summary>
        /// 从服务器取XML
        /// </summary>
        /// <returns></returns>
        public static Boolean GetAppLib()
        {
            string filename = string.Format("{0}\\apps.xml", AppProfile.ConfigDir);

            // Creates the config directory first, so the download has a directory to write
            // apps.xml into.
            string path = Path.GetDirectoryName(filename);
            if (path != null && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            NSTP_PARA para = new NSTP_PARA();
            para.encode = true;

            // Downloads to the same apps.xml path that AppBanTree reads and returns NSTP's boolean
            // result unchanged. The encode flag matches the one CreateXmlFile uses for the upload.
            return NSTP.TSDownloadFileToFile("\\static\\config\\apps.xml", filename, para);
        }
        /// <summary>
        /// 列出程序清单
        /// </summary>
        /// <returns></returns>
        public static List<SoftInfoItem> DrawAppList()
        {
            // If apps.xml is missing, an empty list is returned, not null.
            List<SoftInfoItem> apps = new List<SoftInfoItem>();

            AppBanTree bantree = new AppBanTree();

            List<SoftInfoCat> cats = bantree.Cats;

            if (cats != null)
            {
                foreach (var cat in cats)
                {
                    foreach (var itementity in cat.Items)
                    {
                        SoftInfoItem item = new SoftInfoItem()
                             {
                                 Cat = itementity.Cat,
                                 Name = itementity.Name,
                                 ID = itementity.ID,
                                 Sig = itementity.Sig,
                                 Softtype = itementity.Softtype
                             };
                        // Softtype is parsed as a number and picks the prefix put before Sig. For
                        // example, type "2" with Sig "abc" gives the MD5-labelled keyword ending
                        // in abc. Any other number leaves Keyword unset, and non-numeric text
                        // makes Convert throw out of this method.
                        int t = Convert.ToInt16(itementity.Softtype);
                        switch (t)
                        {
                            case 0:
                                item.Keyword = "进程名：" + itementity.Sig;
                                break;
                            case 1:
                                item.Keyword = "窗口名：" + itementity.Sig;
                                break;
                            case 2:
                                item.Keyword = "MD5：" + itementity.Sig;
                                break;
                        }
                        apps.Add(item);
                    }
                }
            }

            return apps;
        }

       /// <summary>
       /// 将程序清单转换为XML
       /// </summary>
       /// <param name="apps"></param>
       /// <param name="livetime"></param>
       /// <returns></returns>
        public static string CreateXml(List<SoftInfoItem> apps, string livetime)
        {
            // An empty list returns string.Empty rather than an encoded empty document.
            string xmlStr = string.Empty;

            if (apps.Count > 0)
            {
                var doc = new XmlDocument();

                XmlElement ele = doc.CreateElement("Apps");
                ele.SetAttribute("liveTime", livetime);
                doc.AppendChild(ele);

                // Items are grouped by Cat in order of first appearance, and each group becomes
                // one Category element holding its items in list order. For example, items with
                // Cat A, B, A produce Category A with two items, then Category B with one.
                var q = from s in apps
                        group s by s.Cat into g
                        select g;

                var groups = q.ToList();

                foreach (var group in groups)
                {
                    var catEle = doc.CreateElement("Category");
                    catEle.SetAttribute("name", group.Key);
                    ele.AppendChild(catEle);

                    var items = group.ToList();
                    foreach (var item in items)
                    {
                        var itemEle = doc.CreateElement("item");
                        itemEle.SetAttribute("id", item.ID);
                        itemEle.SetAttribute("name", item.Name);
                        itemEle.SetAttribute("sig", item.Sig);
                        itemEle.SetAttribute("type", item.Softtype);

                        catEle.AppendChild(itemEle);
                    }
                }
                // The XML text is encoded as UTF-8 and then as Base64; GetApps reverses exactly
                // these two steps.
                xmlStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));

            }
            return xmlStr;
        }


        #endregion

        #region 创建程序禁用xml2

        /// <summary>
        /// 解析程序禁用xml2
        /// </summary>
        /// <returns></returns>
        public static List<SoftInfoItem> GetApps(string xml, ref string livetime)
        {
            // livetime is overwritten only when an Apps root with children is found; otherwise the
            // caller's value is left as it was.
            List<SoftInfoItem> Lit = new List<SoftInfoItem>();

            if (!string.IsNullOrEmpty(xml))
            {
                // Base64 decoding runs before the try, so input that is not valid Base64 throws to
                // the caller. Bad XML or missing attributes are swallowed below.
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));

                var doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(xml);
                    var nodes = doc.SelectSingleNode("Apps");
                    if (nodes != null && nodes.ChildNodes.Count > 0)
                    {
                        if (nodes.Attributes != null) livetime = nodes.Attributes["liveTime"].Value;
                        // Every child of Apps is treated as a category and every child of that as
                        // an item; element names are not checked.
                        foreach (XmlNode cate in nodes.ChildNodes)
                        {
                            if (cate.Attributes != null)
                                foreach (XmlNode item in cate.ChildNodes)
                                {
                                    if (item.Attributes != null)
                                    {
                                        SoftInfoItem entity = new SoftInfoItem();
                                        entity.Cat = cate.Attributes["name"].Value;
                                        entity.ID = item.Attributes["id"].Value;
                                        entity.Name = item.Attributes["name"].Value;
                                        entity.Sig = item.Attributes["sig"].Value;
                                        entity.Softtype = item.Attributes["type"].Value;
                                        // This uses the same type-to-prefix mapping as
                                        // DrawAppList. For example, type "0" with Sig "x.exe"
                                        // gives the process-name label followed by x.exe.
                                        int t = Convert.ToInt16(entity.Softtype);
                                        switch (t)
                                        {
                                            case 0:
                                                entity.Keyword = "进程名：" + entity.Sig;
                                                break;
                                            case 1:
                                                entity.Keyword = "窗口名：" + entity.Sig;
                                                break;
                                            case 2:
                                                entity.Keyword = "MD5：" + entity.Sig;
                                                break;
                                        }
                                        Lit.Add(entity);
                                    }
                                }
                        }
                    }
                }
                catch
                {

                }
            }
            // After a parse or attribute error, the items collected before the error are returned.
            return Lit;
        }


        #endregion

        #region 程序禁用列表
        /// <summary>
        /// 程序禁用列表
        /// </summary>
        /// <param name="apps"></param>
        /// <returns></returns>
        public static bool CreateXmlFile(List<SoftInfoItem> apps)
        {
            // success first records whether the directory step worked, and is reset to false if
            // saving or uploading later throws.
            bool success = false;
            string filename = string.Format("{0}\\apps.xml", AppProfile.ConfigDir);

            #region 目录确认和删除已存在的apps.xml文件
            try
            {
                // The old apps.xml is deleted before it is rewritten. If this step throws, nothing
                // is written and false is returned.
                if (Directory.Exists(AppProfile.ConfigDir))
                {
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }
                }
                else
                {
                    Directory.CreateDirectory(AppProfile.ConfigDir);
                }
                success = true;
            }
            catch
            {
                Logger.Log(LOG_LEVEL.Error, "APP_DIR_NON-EXISTENT!");
            }
            #endregion

            #region 生成apps.xml
            if (success)
            {
                // Same Category and item layout as CreateXml, but with no liveTime attribute. It
                // is saved as plain XML on disk, the form AppBanTree loads. An empty list gives an
                // Apps element with no categories, which AppBanTree reads as an empty, non-null
                // Cats.
                var doc = new XmlDocument();

                var ele = doc.CreateElement("Apps");
                doc.AppendChild(ele);

                var q = from s in apps
                        group s by s.Cat into g
                        select g;

                var groups = q.ToList();

                foreach (var group in groups)
                {
                    var catEle = doc.CreateElement("Category");
                    catEle.SetAttribute("name", group.Key);
                    ele.AppendChild(catEle);

                    var items = group.ToList();
                    foreach (var item in items)
                    {
                        var itemEle = doc.CreateElement("item");
                        itemEle.SetAttribute("id", item.ID);
                        itemEle.SetAttribute("name", item.Name);
                        itemEle.SetAttribute("sig", item.Sig);
                        itemEle.SetAttribute("type", item.Softtype);

                        catEle.AppendChild(itemEle);
                    }
                }

                try
                {
                    // The file is saved before the upload, so the local copy is already replaced
                    // if the upload throws; the method then reports false.
                    doc.Save(filename);

                    var para = new NSTP_PARA { encode = true };
                    NSTP.TSUploadFile(filename, "\\static\\config\\apps.xml", para);
                }
                catch
                {
                    success = false;
                    Logger.Log(LOG_LEVEL.Error, "APP_DIR_UPDATE_ERROR!");
                }
            }
            #endregion

            return success;

        }
        #endregion

    }
}
