/*
 * Loads backed-up file records from the MySQL table tbl_backup and turns them into BackupFileInfo
 * rows for display. Construction reads a suffix-to-category table from suffix.db into the static
 * fileType and fills fileFlg with four category numbers, and bakupFileInfo uses both to classify
 * each row's extension. Both queries drop rows whose uid has no terminal in TerminalPool. For a
 * super admin with a non-empty org list, they also drop rows from departments outside that list.
 * Database errors are swallowed, so callers get whatever rows were built before the failure,
 * possibly none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace FenroVo.Views.DocSecurity
{
    public class BackupFileData
    {
        /// <summary>
        /// Creates the shared instance on the first call and returns that same one afterwards; the
        /// public constructor can still make others, and each of them reloads the static tables.
        /// </summary>
        public static BackupFileData GetInstance()
        {
            return instance ?? (instance = new BackupFileData());
        }

        public BackupFileData()
        {
            // Assigns the static fileType, so every construction replaces the suffix table for all
            // instances with a fresh read of suffix.db.
            fileType = GetType();
            // These are the category numbers stored as File_extensionFlg; a category name not
            // listed here maps to 5, while unknown suffixes and executables get 4.
            fileFlg["文档"] = 0;
            fileFlg["图片"] = 1;
            fileFlg["图纸"] = 2;
            fileFlg["多媒体"] = 3;
        }

        /// <summary>
        /// Builds a map from suffix text to the element's Fuzzy attribute value, read from the
        /// SuffixDatabase root of suffix.db in the data directory. Any exception, such as a missing
        /// file or an element without Fuzzy, ends the read and returns the entries added before it.
        /// </summary>
        private Hashtable GetType()
        {
            Hashtable defaultType = new Hashtable();
            try
            {
                string dbFile = string.Format("{0}\\suffix.db", AppProfile.DataDir);
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(dbFile);
                var root = xmlDocument.SelectSingleNode("SuffixDatabase");
                if (root != null)
                {
                    foreach (var n in root)
                    {
                        var element = (XmlElement)n;
                        var node = element.SelectSingleNode("Text");
                        if (node != null)
                        {
                            string text = node.InnerText;
                            if (!string.IsNullOrEmpty(text))
                            {
                                var fuzzy = element.Attributes["Fuzzy"].Value;
                                // Splits on semicolons and drops empty pieces, so "a;b;" yields
                                // two suffixes; a suffix listed twice keeps the category of the
                                // later element.
                                var strArray = text.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray();
                                foreach (var suffix in strArray)
                                {
                                    defaultType[suffix] = fuzzy;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return defaultType;
        }

        /*
         * 后缀名switch处理
         */
        static Hashtable fileType = new Hashtable();

        /*
         * 大文件类型分组设置
         */
        static readonly Hashtable fileFlg = new Hashtable();

        /// <summary>
        /// Returns one page of at most 3000 newest-version backups, highest id first. Pass 0 for
        /// the first page; to get the next page, pass the smallest id of the previous one, since
        /// the second query takes only ids below it.
        /// </summary>
        public List<BackupFileInfo> bakupFileInfo(int flg, int id)
        {
            List<BackupFileInfo> list =
                new List<BackupFileInfo>();
            MySqlConnection conn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand())
            {
                string sql;
                if (id == 0)
                {
                    sql = "SELECT * FROM tbl_backup WHERE newest_flg = 1 ORDER BY id DESC LIMIT 3000;";
                }
                else
                {
                    sql = "SELECT * FROM tbl_backup WHERE id < @id AND newest_flg = 1 ORDER BY id DESC LIMIT 3000;";
                    cmd.Parameters.AddWithValue("@id", id);
                }
                try
                {
                    conn.Open();
                    cmd.CommandText = sql;
                    cmd.Connection = conn;
                    MySqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // Rows whose uid has no terminal in the pool are skipped entirely.
                        Terminal computer =
                            TerminalPool.GetInstance().GetComputer(dr["uid"].ToString());
                        if (computer != null)
                        {
                            // Only a super admin with a non-empty Orgs list is limited to
                            // terminals whose deptID is in that list; other tokens see every row
                            // that has a known terminal.
                            if (AppProfile.Token.SuperAdmin)
                            {
                                if (AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0)
                                {
                                    if (AppProfile.Token.Orgs.Contains(computer.deptID) == false)
                                    {
                                        continue;
                                    }
                                }
                            }
                            BackupFileInfo fdi = new BackupFileInfo
                            {
                                uid = dr["uid"].ToString(),
                                id = Convert.ToInt32(dr["id"]),
                                Name = computer.userName,
                                ip = computer.ip,
                                deptName = computer.deptName,
                                src = dr["src"].ToString(),
                                File_extension = CommonUtil.GetNullDbValue(dr["file_extension"]),
                                modify_time = Convert.ToDateTime(CommonUtil.GetNullDbValue(dr["modify_time"])),
                                BackupName = CommonUtil.GetNullDbValue(dr["backup_name"]),
                                BackupTime = Convert.ToDateTime(dr["backup_time"]),
                                url = CommonUtil.GetNullDbValue(dr["url"]),
                            };
                            // Size is bytes divided by 1024, rounded to one decimal in invariant
                            // culture. A result that prints as "0", e.g. 30 bytes giving 0.029, is
                            // shown as "0.1" so small files never read zero, while 1536 bytes
                            // gives "1.5".
                            if ((Math.Round((1.0 * CommonUtil.GetDbZero(dr["size"]) / 1024),
                                01).ToString(System.Globalization.CultureInfo.InvariantCulture)).Equals("0"))
                            {
                                fdi.size = "0.1";
                            }
                            else
                            {
                                fdi.size = (Math.Round((1.0 * CommonUtil.GetDbZero(dr["size"]) / 1024),
                                    01).ToString(System.Globalization.CultureInfo.InvariantCulture));
                            }
                            // Extensions containing "*.exe", "*.dll" or "*.sys" are put in the 其他
                            // group with flag 4 before the suffix table is consulted.
                            if (fdi.File_extension.Contains("*.exe") || fdi.File_extension.Contains("*.dll") || fdi.File_extension.Contains("*.sys"))
                            {
                                fdi.File_extensionName = "其他";
                                fdi.File_extensionFlg = 4;
                            }
                            else
                            {
                                // Known suffixes take their category name from fileType, and the
                                // flag is that category's number from fileFlg, or 5 when the name
                                // is not one of the four groups. Unknown suffixes become 其他 with
                                // flag 4.
                                if (fileType.Contains(fdi.File_extension))
                                {
                                    var fei = fileType[fdi.File_extension].ToString();
                                    fdi.File_extensionName = fei;
                                    fdi.File_extensionFlg = fileFlg.Contains(fei) ? Convert.ToInt16(fileFlg[fei]) : 5;
                                }
                                else
                                {
                                    fdi.File_extensionName = "其他";
                                    fdi.File_extensionFlg = 4;
                                }
                            }
                            list.Add(fdi);
                        }
                    }
                    dr.Close();
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs after success or failure, so the connection from DataCon is closed and
                    // disposed in every case; the using block disposes cmd again on exit.
                    cmd.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
            }
            return list;
        }

        /// <summary>
        /// Returns every backup row that shares the uid and src of the row with the given id and
        /// uid, that is, all backups of the same source path on that terminal. It applies the same
        /// terminal and org filter as bakupFileInfo. It fills only id, time, path, url and size
        /// fields.
        /// </summary>
        public static List<BackupFileInfo> BackupInfos(string uid, int id)
        {
            List<BackupFileInfo> list = new List<BackupFileInfo>();
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                // The derived table b holds the uid and source path of the chosen row; joining on
                // both picks every row with that path, including the chosen one, in no specified
                // order.
                string sql = "SELECT a.* from tbl_backup a,"
                    + "(SELECT uid,src FROM tbl_backup WHERE id = @id AND uid = @uid )b "
                    + "WHERE a.uid = b.uid AND a.src = b.src; ";
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.Parameters.AddWithValue("@id", id);
                conn.Open();
                cmd.CommandText = sql;
                cmd.Connection = conn;
                MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Terminal computer =
                            TerminalPool.GetInstance().GetComputer(dr["uid"].ToString());
                    if (computer != null)
                    {
                        if (AppProfile.Token.SuperAdmin)
                        {
                            if (AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0)
                            {
                                if (AppProfile.Token.Orgs.Contains(computer.deptID) == false)
                                {
                                    continue;
                                }
                            }
                        }
                        BackupFileInfo fdi = new BackupFileInfo();
                        fdi.id = Convert.ToInt32(dr["id"]);
                        fdi.BackupTime = Convert.ToDateTime(dr["backup_time"]);
                        // Keeps the text after the last backslash, so "C:\docs\a.txt" gives
                        // "a.txt"; a path with no backslash gives -1 + 1 = 0 and keeps the whole
                        // string.
                        fdi.pathName = dr["src"].ToString().Substring(
                            dr["src"].ToString().LastIndexOf('\\') + 1);
                        fdi.url = CommonUtil.GetNullDbValue(dr["url"]);
                        fdi.src = dr["src"].ToString();
                        fdi.modify_time = Convert.ToDateTime(CommonUtil.GetNullDbValue(dr["modify_time"]));
                        if ((Math.Round((1.0 * CommonUtil.GetDbZero(dr["size"]) / 1024),
                            01).ToString(System.Globalization.CultureInfo.InvariantCulture)).Equals("0"))
                        {
                            fdi.size = "0.1";
                        }
                        else
                        {
                            fdi.size = (Math.Round((1.0 * CommonUtil.GetDbZero(dr["size"]) / 1024),
                                01).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        }
                        list.Add(fdi);
                    }
                }
                dr.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Backing field for GetInstance, null until the first call.
        /// </summary>
        private static BackupFileData instance = null;
    }

    /// <summary>
    /// Row shape filled by both queries. bakupFileInfo sets the terminal and extension fields,
    /// while BackupInfos sets pathName instead.
    /// </summary>
    public class BackupFileInfo
    {
        public int id { get; set; }

        public string uid { get; set; }

        public string Name { get; set; }

        public string ip { get; set; }

        public string deptName { get; set; }

        public string src { get; set; }

        public string pathName { get; set; }

        /// <summary>
        /// Kilobyte count as invariant-culture text with one decimal, never "0".
        /// </summary>
        public string size { get; set; }

        public DateTime modify_time { get; set; }

        public string File_extension { get; set; }

        public string File_extensionName { get; set; }

        /// <summary>
        /// A field rather than a property; it stays 5 when a row is never classified, as in
        /// BackupInfos results.
        /// </summary>
        public int File_extensionFlg = 5;

        public string url { get; set; }

        public string BackupName { get; set; }

        public DateTime BackupTime { get; set; }
    }
}
