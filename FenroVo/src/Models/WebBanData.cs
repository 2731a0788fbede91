/*
 * Static helpers for the tbl_webbanlist table: one writes the same web rule for many users, and
 * the other reads all rules for one uid. Both return a failure signal instead of throwing.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data;
using NSEC.Core.Util;
namespace FenroVo.Models
{   
    public class WebBanData
    {
        /// <summary>
        /// 更改数据库里面的webbanlist数据
        /// </summary>
        public static int webbanlistModify(DataTable userTable,string classname, string keywords, string livetime,int blackorwhite)
        {
            MySqlConnection conn = DataCon.GetConnection();
            int result = 1;
            try
            {
                conn.Open();
                // An empty userTable writes nothing and still returns 0. If one row fails, the
                // loop stops, rows already written remain, and the method returns 1.
                foreach (DataRow uidrow in userTable.Rows)
                {
                    // When the insert hits an existing unique key, ON DUPLICATE KEY UPDATE
                    // overwrites that row's rule fields instead of failing.
                    string sql = "INSERT INTO tbl_webbanlist (uid, classname, keywords, livetime, blackorwhite) VALUES (";
                    sql += " @uid, @classname, @keywords, @livetime, @blackorwhite) ON DUPLICATE KEY UPDATE";
                    sql += " classname = @classname, keywords = @keywords, livetime = @livetime, blackorwhite = @blackorwhite;";
                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    try
                    {
                        // userTable must have a UID column; if it does not, the exception is
                        // caught and the method returns 1.
                        cmd.Parameters.AddWithValue("@uid", uidrow["UID"]);
                        cmd.Parameters.AddWithValue("@classname", classname);
                        cmd.Parameters.AddWithValue("@keywords", keywords);
                        cmd.Parameters.AddWithValue("@livetime", livetime);
                        cmd.Parameters.AddWithValue("@blackorwhite", blackorwhite);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                    finally
                    {
                        if (cmd != null)
                            cmd.Dispose();
                    }
                }
                result = 0;
            }
            catch
            {
                result = 1;
            }
            conn.Close();
            return result;
        }

        /// <summary>
        /// 获取用户的网站访问控制
        /// </summary>
        public static DataSet GetWebbanIDData(String uid)
        {
            MySqlConnection conn = DataCon.GetConnection();
            DataSet ds = new DataSet();
            string sql = "SELECT * FROM tbl_webbanlist WHERE uid= @uid";
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@uid", uid);
            try
            { 
                conn.Open();
               using (MySqlDataAdapter sda = new MySqlDataAdapter(cmd))
                {
                    sda.Fill(ds);
                }
            }
            catch
            {
                // null means the query failed. A user with no rules gets a DataSet whose table has
                // zero rows, so callers must tell the two apart.
                ds = null;
            }   
            if (cmd != null)
                cmd.Dispose();
            conn.Close();
            return ds; 
        }
    }
}
