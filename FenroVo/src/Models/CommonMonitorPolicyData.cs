/*
 * Static helpers that read and write the policy tables of a MySQL database through connections
 * from DataCon.GetConnection. Each method opens its own connection, runs parameterized commands
 * and closes the connection before returning, so calls share no state. The write methods report
 * success as 0 and failure as 1, the count query reports failure as -1, and the monitor query
 * returns null on failure. Exceptions raised while the commands run are caught and turned into
 * these values, not rethrown. WebMonPolicy and tblPolicyDelete are the matching assign and remove
 * paths for a policy on a uid.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using NSEC.Core.Util;
using NSEC.Core.Services;

namespace FenroVo.Models
{
    class CommonMonitorPolicyData
    {
        //默认监控:从数据库里面查询监控数据
        public static DataSet GetMonitorPolicyData(int policyid)
        {
            //获得外部程序（WinformsApplication_Mysql）数据库的连接对象
            MySqlConnection conn = DataCon.GetConnection();

            // Joins each policy row to its computer, that computer's department and its web ban
            // list. A uid with several tbl_webbanlist rows yields one result row per ban-list
            // entry.
            string strCommand = "SELECT T01.update_date, T01.uid, T02.user_name, T03.dept_name, T04.blackorwhite FROM tbl_policy T01 ";
            strCommand += " LEFT JOIN tbl_computer T02 ON T01.uid = T02.uid LEFT JOIN tbl_dept T03 ON T02.dept = T03.id";
            strCommand += " LEFT JOIN tbl_webbanlist T04 ON T01.uid = T04.uid WHERE T01.policy_id = @policyId ";
            // RIGHT(BIN(mark), 1) is the lowest binary digit of mark, so computers with an odd
            // mark are left out. A policy row with no matching computer is also dropped, because
            // the comparison on a NULL mark is not true. Results list the newest updates first,
            // then sort by department id.
            strCommand += " AND RIGHT(BIN(T02.mark), 1) != 1 ORDER BY T01.update_date DESC, T03.id";
            MySqlCommand cmd = new MySqlCommand(strCommand, conn);
            cmd.Parameters.AddWithValue("@policyId", policyid);

            DataSet ds = new DataSet();

            try
            {
                conn.Open();
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }
            catch
            {
                // When opening or filling fails, callers get null rather than an empty DataSet, so
                // they must check for null before reading Tables.
                ds = null;
            }
            if (cmd != null)
            {
                cmd.Dispose();
            }
            conn.Close();
            return ds;
        }

        //添加网站监管数据及策略数据到数据库中
        public static int WebMonPolicy(int BbiFlg, List<String> uids, string additional)
        {
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();

            int flag = 1;
            try
            {
                string sql = string.Empty;
                conn.Open();
                // Each uid is looked up and then inserted or updated as its own statement, with no
                // transaction. An exception part-way through leaves the earlier uids written while
                // the method returns 1. An empty list writes nothing and returns 0.
                foreach (string uid in uids)
                {
                    DataSet ds = new DataSet();
                    //对数据库进行一次查询，在有相应的数据时进行修改而不添加
                    String strSql = "SELECT * FROM tbl_policy WHERE policy_id = @policyId AND uid = @uid";
                    cmd = new MySqlCommand(strSql, conn);
                    cmd.Parameters.AddWithValue("@policyId", BbiFlg);
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                    }

                    // If no (policy_id, uid) row exists, the row is inserted. If one or more
                    // exist, all of them get the new date and additional text.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        sql = "INSERT INTO tbl_policy (policy_id, uid, update_date, additional) VALUES (@policyId, @uid, @date, @additional)";
                    }
                    else
                    {
                        sql = "UPDATE tbl_policy SET update_date = @date, additional = @additional WHERE policy_id = @policyId AND uid = @uid";
                    }
                    cmd = new MySqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@policyId", BbiFlg);
                    cmd.Parameters.AddWithValue("@uid", uid);
                    // The timestamp comes from ServerInfo's server time, not the local clock, and
                    // GetMonitorPolicyData orders its results by this value.
                    cmd.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
                    cmd.Parameters.AddWithValue("@additional", additional);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                flag = 0;
            }
            catch
            {
                flag = 1;
            }
            if (cmd != null)
            {
                cmd.Dispose();
            }
            conn.Close();
            return flag;
        }

        //删除策略对用用户的相应策略显示
        public static int tblPolicyDelete(int policy_id, string uid)
        {
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();

            int flag = 1;
            // The policy delete and the detail delete run without a transaction. If the second one
            // fails, the tbl_policy row is already gone and the method returns 1.
            try
            {
                conn.Open();

                string sql = "DELETE FROM tbl_policy WHERE policy_id = @policyId AND uid = @uid";
                cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@policyId", policy_id);
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                string delSql = string.Empty;
                // Policy ids 4 to 9 also remove every row for the uid from the one detail table
                // chosen below. That delete is not limited by policy id, so tblPolicyDelete(4,
                // uid) clears all of the uid's tbl_webbanlist rows. Any other id removes only the
                // tbl_policy row.
                switch (policy_id)
                {
                    case 5:
                        delSql = "DELETE FROM tbl_gpolicy WHERE uid = @uid";
                        break;
                    case 4:
                        delSql = "DELETE FROM tbl_webbanlist WHERE uid = @uid";
                        break;
                    case 6:
                        delSql = "DELETE FROM tbl_appban WHERE uid = @uid";
                        break;
                    case 7:
                        delSql = "DELETE FROM tbl_devcon WHERE uid = @uid";
                        break;
                    case 8:
                        delSql = "DELETE FROM tbl_screcord WHERE uid = @uid";
                        break;
                    case 9:
                        delSql = "DELETE FROM tbl_roudisk WHERE uid = @uid";
                        break;
                }
                if (!string.IsNullOrEmpty(delSql))
                {
                    cmd = new MySqlCommand(delSql, conn);
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                flag = 0;
            }
            catch
            {
                flag = 1;
            }
            if (cmd != null)
            {
                cmd.Dispose();
            }
            conn.Close();
            return flag;
        }

        //查询策略记录数，出错时返回-1
        public static int IsExistPolicy(int BbiFlg, string uid)
        {
            MySqlConnection conn = DataCon.GetConnection();

            int flag = -1;

            string sql = "SELECT COUNT(*) AS COUNT FROM tbl_policy WHERE policy_id = @policyId AND uid = @uid";
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@policyId", BbiFlg);
                cmd.Parameters.AddWithValue("@uid", uid);
                try
                {
                    conn.Open();
                    // With CloseConnection, closing the reader also closes conn. The later
                    // conn.Close covers the path where the reader was never created.
                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.Read())
                    {
                        // COUNT(*) always returns one row, so flag becomes 0 when nothing matches.
                        // It stays -1 only when the query throws.
                        flag = Convert.ToInt32(dr.GetValue(0));
                    }
                 dr.Close();
                }
                catch
                {
                    flag = -1;
                }
            }
            conn.Close();

            return flag;
        }
    }
}
