/*
 * Reads, updates and inserts department rows in tbl_dept through static methods that each open
 * their own connection. GetDeptInfo returns a DataSet or null, while tblDeptUpdate and
 * tblDeptInsert return 0 on success and 1 on a database error. tblDeptInsert creates the id that
 * the other two later use to find the row.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Services;
using EvleBex.NSec.Core.Util;
using NSEC.Core.Util;
using NSEC.Core.Services;

namespace FenroVo.Models.ViewModels
{
    class DivInfoSettingData
    {
        #region 修改部门
        /// <summary>
        /// 获取指定部门ID详细信息
        /// </summary>
        /// <param name="divId">部门ID</param>
        /// <returns>部门详细信息</returns>
        public static DataSet GetDeptInfo(string divId)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            // An id with no row still returns this DataSet holding one empty table. Only an
            // exception turns it into null.
            DataSet ds = new DataSet();
            string strSql = "SELECT * FROM tbl_dept WHERE id = @id";
            using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
            {
                // divId is passed as given, so it matches the string ids written by tblDeptInsert.
                mysqlcom.Parameters.AddWithValue("@id", divId);
                try
                {
                    mysqlcon.Open();

                    using (MySqlDataAdapter sda = new MySqlDataAdapter(mysqlcom))
                    {
                        sda.Fill(ds);
                    }
                }
                catch
                {
                    ds = null;
                }
                // Runs after both success and failure, inside the using block and before the
                // command is disposed.
                mysqlcom.Parameters.Clear();
            }
            // The connection is closed here rather than inside the try, so it is closed whether or
            // not Fill succeeded.
            mysqlcon.Close();
            return ds;
        }

        /// <summary>
        /// 修改部门详细信息
        /// </summary>
        /// <param name="divid">部门ID</param>
        /// <param name="deptManager">部门主管</param>
        /// <param name="deptName">部门名称</param>
        /// <param name="note">部门备注</param>
        /// <param name="phone">电话</param>
        /// <returns>0修改成功，1数据库操作失败</returns>
        public static int tblDeptUpdate(string divid, string deptManager, string deptName, string note, string phone)
        {
            int ret = 1;
            MySqlConnection mysqlcon = DataCon.GetConnection();
            // Sets update_date but leaves insert_date as it was written at insert time.
            string strSql = "UPDATE tbl_dept SET dept_manager=@deptManager, dept_name=@deptName, note=@note, phone=@phone, update_date=@date WHERE id=@id";
            using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
            {
                mysqlcom.Parameters.AddWithValue("@deptManager", deptManager);
                mysqlcom.Parameters.AddWithValue("@deptName", deptName);
                mysqlcom.Parameters.AddWithValue("@note", note);
                mysqlcom.Parameters.AddWithValue("@phone", phone);
                mysqlcom.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
                // Same id handling as GetDeptInfo. GetServerTime above runs outside the try. An id
                // that matches no row still returns 0.
                mysqlcom.Parameters.AddWithValue("@id", divid);
                try
                {
                    mysqlcon.Open();
                    mysqlcom.ExecuteNonQuery();
                    mysqlcom.Parameters.Clear();
                    ret = 0;
                }
                catch
                {
                    ret = 1;
                }
            }

            mysqlcon.Close();
            return ret;
        }
        #endregion

        /// <summary>
        /// 增加新部门
        /// </summary>
        /// <param name="deptManager">部门主管</param>
        /// <param name="deptName">部门名称</param>
        /// <param name="note">备注</param>
        /// <param name="phone">电话</param>
        /// <returns>0插入成功，1数据库操作失败</returns>
        public static int tblDeptInsert(string deptManager, string deptName, string note, string phone)
        {
            int ret = 1;
            // A new upper-case GUID in hyphenated form, 36 characters shaped
            // XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX. It is not returned, so a caller that needs the
            // new id must query for it.
            string divid = Guid.NewGuid().ToString("D").ToUpper();
            MySqlConnection mysqlcon = DataCon.GetConnection();
            // The single @date value fills both insert_date and update_date, so a new row starts
            // with equal timestamps.
            string strSql = "INSERT INTO tbl_dept(id, dept_manager, dept_name, insert_date, note, phone, update_date) VALUES(";
            strSql += "@id, @deptManager, @deptName, @date, @note, @phone, @date)";
            MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon);
            try
            {
                mysqlcom.Parameters.AddWithValue("@id", divid);
                mysqlcom.Parameters.AddWithValue("@deptManager", deptManager);
                mysqlcom.Parameters.AddWithValue("@deptName", deptName);
                // GetServerTime runs inside the outer try, which has no catch. An exception from
                // it therefore propagates after the finally disposes the command.
                mysqlcom.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
                mysqlcom.Parameters.AddWithValue("@note", note);
                mysqlcom.Parameters.AddWithValue("@phone", phone);
                try
                {
                    mysqlcon.Open();
                    mysqlcom.ExecuteNonQuery();
                    mysqlcom.Parameters.Clear();
                    ret = 0;
                }
                catch
                {
                    // An insert the database rejects is reported as 1.
                    ret = 1;
                }
            }
            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return ret;

        }
    }
}
