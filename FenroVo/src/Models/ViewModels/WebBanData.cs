/*
 * Reads and writes the tbl_webbanlist table. webbanlistModify inserts or updates one row per
 * computer in userTable, giving each the same category, keywords, time and black/white flag.
 * GetWebbanIDData loads every row for one uid into a DataSet. On exception the write returns 1 and
 * the read returns null.
 */
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Util;
using System.Data;
using NSEC.Core.Util;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 网站黑白名单获取数据类
    /// </summary>
    public class WebBanData
    {
        /// <summary>
        /// 网站黑白名单设置
        /// </summary>
        /// <param name="userTable">电脑ID集合</param>
        /// <param name="classname">网站类别名</param>
        /// <param name="keywords">网站关键字</param>
        /// <param name="livetime">时间</param>
        /// <param name="blackorwhite">黑白名单(0黑 1白，一般页按此显示)</param>
        /// <returns>0成功 1失败</returns>
        public static int webbanlistModify(DataTable userTable, string classname, string keywords, string livetime, int blackorwhite)
        {
            MySqlConnection conn = DataCon.GetConnection();
            int retVal = 1;
            try
            {
                conn.Open();
                // userTable must have a UID column. All rows share one open connection with no
                // transaction, so a failure partway through keeps the rows already written and
                // returns 1.
                foreach (DataRow userItem in userTable.Rows)
                {
                    //组建sql语句
                    string sql = "INSERT INTO tbl_webbanlist (uid, classname, keywords, livetime, blackorwhite) VALUES (";
                    // When the insert hits a duplicate primary or unique key, the existing row is
                    // updated with the new values instead of a second row being added.
                    sql += " @uid, @classname, @keywords, @livetime, @blackorwhite) ON DUPLICATE KEY UPDATE";
                    sql += " classname = @classname, keywords = @keywords, livetime = @livetime, blackorwhite = @blackorwhite;";
                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@uid", userItem["UID"]);
                        cmd.Parameters.AddWithValue("@classname", classname);
                        cmd.Parameters.AddWithValue("@keywords", keywords);
                        cmd.Parameters.AddWithValue("@livetime", livetime);
                        cmd.Parameters.AddWithValue("@blackorwhite", blackorwhite);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                retVal = 0; ///操作成功
            }
            catch
            {
                retVal = 1; ///操作失败
            }
            // The connection is closed after the try and catch, on both paths.
            conn.Close();
            return retVal;
        }

        /// <summary>
        /// 读取网站黑白名单列表
        /// </summary>
        /// <param name="uid">电脑ID</param>
        /// <returns></returns>
        public static DataSet GetWebbanIDData(string uid)
        {
            MySqlConnection conn = DataCon.GetConnection();
            DataSet ds = new DataSet();
            string sqlWebBanList = "SELECT * FROM tbl_webbanlist WHERE uid= @uid";
            MySqlCommand cmdWebBan = new MySqlCommand(sqlWebBanList, conn);
            cmdWebBan.Parameters.AddWithValue("@uid", uid);
            try
            {
                conn.Open();
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmdWebBan))
                {
                    // The connection is already open, so Fill leaves it open and the finally-style
                    // close below handles it. The results go into the DataSet's default table.
                    da.Fill(ds);
                }
            }
            catch
            {
                // Null marks a failed query, as distinct from an empty DataSet when the uid has no
                // rows.
                ds = null;
            }
            if (cmdWebBan != null)
            {
                cmdWebBan.Dispose();
            }
            conn.Close();
            return ds;
        }
    }
}
