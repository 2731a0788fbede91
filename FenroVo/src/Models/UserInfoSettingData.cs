/*
 * Updates computer and department rows in MySQL. Each method gets a connection from DataCon, runs
 * parameterized statements, and returns 0 when every statement finishes or 1 when any exception is
 * caught. Opening the connection happens inside the try, so a connection failure also yields 1
 * instead of throwing.
 */
using System;
using System.Collections;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core;
using NSEC.Core.Util;
using NSEC.Core.Services;

namespace FenroVo.Models
{
    class UserInfoSettingData
    {
        /// <summary>
        /// 更改普通用户
        /// </summary>
        public int SetUserInfo(string uid, string uname, string divid)
        {
            int result = 1;
            MySqlConnection conn = DataCon.GetConnection();
            string sql = "UPDATE tbl_computer SET user_name = @name, dept = @dept WHERE uid = @uid";
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@name", uname);
            cmd.Parameters.AddWithValue("@dept", divid);
            cmd.Parameters.AddWithValue("@uid", uid);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
                // Success means the statement ran, not that a row changed: an unknown uid still
                // returns 0, because the affected-row count is not checked.
                result = 0;
            }
            catch
            {
                result = 1;
            }
            if (cmd != null)
                cmd.Dispose();
            conn.Close();
            return result;
        }

        /// <summary>
        /// 删除部门
        /// </summary>
        public int DeptDelete(string divid)
        {
            int result = 1;
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                String sql = string.Empty;
                conn.Open();
                // Members come from the in-memory ComputerPool cache, not from the database.
                ArrayList deptMemberIdList = ComputerPool.GetInstance().DeptInfo[divid] as ArrayList;

                // A null or empty member list skips the reassignment, but the department row is
                // still deleted.
                if (deptMemberIdList != null && deptMemberIdList.Count != 0)
                {
                    foreach (String uid in deptMemberIdList)
                    { //部门被删除，组内成员归入到缺省组
                        sql = "UPDATE tbl_computer SET dept = -1, update_date = @date WHERE uid = @uid";
                        cmd = new MySqlCommand(sql, conn);
                        // The timestamp comes from ServerInfo's server time, not the local clock.
                        cmd.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                sql = string.Empty;
                // The delete runs only after all members are reassigned. If a member update
                // throws, the delete is skipped and 1 is returned, but updates that already ran
                // are not undone here.
                sql = "DELETE FROM tbl_dept WHERE id = @id";
                cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", divid);
                cmd.ExecuteNonQuery();
                result = 0;
            }
            catch
            {
                result = 1;
            }
            if (cmd != null)
                cmd.Dispose();
            conn.Close();
            return result;
        }

        /// <summary>
        /// 电源设置不可用
        /// </summary>
        public int TerminalSet(string uid, int flg)
        {
            int result = 1;
            MySqlConnection conn = DataCon.GetConnection();
            // The derived table T02 reads the current mark and ORs in flg, so bits are only ever
            // added. For example, mark 5 (binary 101) with flg 2 (binary 010) becomes 7 (binary
            // 111), and an existing bit is never cleared.
            string sql = "UPDATE tbl_computer AS T01, (SELECT (mark | @flg) as mark, uid FROM tbl_computer WHERE uid = @uid) AS T02";
            sql += " SET T01.mark = T02.mark WHERE T01.uid = T02.uid;";

            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.Parameters.AddWithValue("@flg", flg);

                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    result = 0;
                }
                catch
                {
                    result = 1;
                }
            }
            conn.Close();
            return result;
        }
    }
}
