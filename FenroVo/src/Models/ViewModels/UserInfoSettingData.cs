/*
 * Writes computer and department changes directly to MySQL tables. Each method opens a connection
 * from DataCon, runs parameterized commands, and returns 0 on success or 1 if any exception is
 * thrown. SetUserInfo changes a computer's user name and department. DeptDelete first moves the
 * department's computers to the Deptid department and then deletes the department row. TerminalSet
 * ORs flag bits into a computer's mark column.
 */
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Services;
using EvleBex.NSec.Core.Util;
using System.Collections;
using NSEC.Core.Util;
using NSEC.Core.Services;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 用户信息修改类
    /// </summary>
    class UserInfoSettingData
    {
        #region 字段成员
        /// <summary>
        /// 部门编号
        /// </summary>
        private const string Deptid = "00000000-0000-0000-0000-000000000000";
        #endregion

        #region 用户修改

        /// <summary>
        /// 用户信息修改
        /// </summary>
        /// <param name="uid">用户id</param>
        /// <param name="uname">用户名</param>
        /// <param name="divid">部门id</param>
        /// <returns>0成功 1失败</returns>
        public static int SetUserInfo(string uid, string uname, string divid)
        {
            // The result starts at 1, so any path that does not finish reports failure.
            int retVal = 1;
            MySqlConnection conn = DataCon.GetConnection();
            #region sql语句组建
            string sql = "UPDATE tbl_computer SET user_name = @name, dept = @dept WHERE uid = @uid";
            #endregion
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@name", uname);
            cmd.Parameters.AddWithValue("@dept", divid);
            cmd.Parameters.AddWithValue("@uid", uid);
            try
            {
                conn.Open();
                // The affected-row count is not checked, so a uid that matches no row still
                // returns 0.
                cmd.ExecuteNonQuery();
                retVal = 0; ///操作成功
            }
            catch
            {
                retVal = 1; ///操作失败
            }
            // Cleanup runs after the try and catch, so it happens on both the success and failure
            // paths.
            cmd.Dispose();
            conn.Close();
            return retVal;
        }

        /// <summary>
        /// 部门删除
        /// </summary>
        /// <param name="divid">部门id</param>
        /// <returns>0成功 1失败</returns>
        public static int DeptDelete(string divid)
        {
            int retVal = 1;
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                ///组建语句
                string sql = string.Empty;

                ///打开数据库
                conn.Open();

                ///此部门下属计算机移出此部门放到未分配计算机组中
                ArrayList uids = ComputerPool.GetInstance().DeptInfo[divid] as ArrayList;
                // The department's computers are listed from the in-memory ComputerPool, not
                // queried from tbl_computer. A null or empty list goes straight to the delete.
                if (uids != null && uids.Count != 0)
                {
                    foreach (string uid in uids)
                    {
                        //组建语句
                        sql = "UPDATE tbl_computer SET dept = @dept, update_date = @date WHERE uid = @uid";

                        //执行数据库操作
                        cmd = new MySqlCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@dept", Deptid);
                        // Each moved computer is stamped with the server time fetched for that
                        // row.
                        cmd.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
                        cmd.Parameters.AddWithValue("@uid", uid);
                        // The updates run one by one with no transaction. An exception partway
                        // through leaves the earlier moves in place, skips the department delete,
                        // and returns 1.
                        cmd.ExecuteNonQuery();

                        //清除组件值
                        cmd.Parameters.Clear();
                    }
                }

                ///删除此部门
                sql = string.Empty;
                //组建语句
                sql = "DELETE FROM tbl_dept WHERE id = @id";
                //执行数据库操作
                cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", divid);
                // The department row is deleted only after its computers have been moved.
                cmd.ExecuteNonQuery();

                retVal = 0; ///操作成功
            }
            catch
            {
                retVal = 1; ///操作失败
            }
            cmd.Dispose();
            conn.Close();
            return retVal;
        }
        #endregion

        #region 重启上机修改
        /// <summary>
        /// 重启、上机的修改
        /// </summary>
        /// <param name="uid">计算机ID</param>
        /// <param name="flg">标志位</param>
        /// <returns>0成功 1失败</returns>
        public static int TerminalSet(string uid, int flg)
        {
            int retVal = 1;
            MySqlConnection conn = DataCon.GetConnection();
            // The derived table reads the computer's current mark ORed with @flg, and the update
            // writes that value back. Worked example: mark 2 with flg 1 becomes 3, and repeating
            // flg 1 leaves it at 3. This statement can set bits but never clears them.
            string sql = "UPDATE tbl_computer AS T01, (SELECT (mark | @flg) as mark, uid FROM tbl_computer WHERE uid = @uid) AS T02";
            sql += " SET T01.mark = T02.mark WHERE T01.uid = T02.uid;";
            // The using block disposes the command, and the connection is closed afterward.
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.Parameters.AddWithValue("@flg", flg);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    retVal = 0; ///操作成功
                }
                catch
                {
                    retVal = 1; ///操作失败
                }
            }
            conn.Close();
            return retVal;
        }
        #endregion
    }
}
