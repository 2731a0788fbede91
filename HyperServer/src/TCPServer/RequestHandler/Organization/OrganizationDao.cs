using System;
using System.Collections.Generic;
using System.Data;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using HyperServer.TCPServer.RequestHandler.Organization.PO;

namespace HyperServer.TCPServer.RequestHandler.Organization
{
    public static class OrganizationDao
    {
        /// <summary>
        /// 读取所有部门（tbl_dept）
        /// </summary>
        public static IEnumerable<OrganizationInfo> GetAllOrganizations()
        {
            // Failure yields an empty or partial list, never null. Callers cannot tell a failure
            // from an empty table.
            List<OrganizationInfo> lstInfo = new List<OrganizationInfo>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT id, parent, dept_name, note FROM tbl_dept;", conn))
                {
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstInfo.Add(new OrganizationInfo
                    {
                        id = DBHelper.GetString(dr["id"]),
                        parent = DBHelper.GetString(dr["parent"]),
                        name = DBHelper.GetString(dr["dept_name"]),
                        additional = DBHelper.GetString(dr["note"])
                    });
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "OrganizationDao", "GetAllOrganizations " + e.Message);
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstInfo;
        }

        /// <summary>
        /// 把终端移到部门 deptId
        /// </summary>
        public static bool ModifyTerminalDept(List<string> uids, string deptId)
        {
            bool flag = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                // One command is reused for all terminals. @dept is bound once and @uid is rebound
                // per terminal.
                using (MySqlCommand cmd = new MySqlCommand("UPDATE tbl_computer SET dept = @dept, update_date = NOW() WHERE uid = @uid;", conn))
                {
                    cmd.Parameters.AddWithValue("@dept", deptId);
                    cmd.Parameters.Add("@uid", MySqlDbType.VarChar);
                    foreach (string uid in uids)
                    {
                        cmd.Parameters["@uid"].Value = uid;
                        // Each update commits on its own. If one fails partway, earlier terminals
                        // stay moved and false is returned.
                        cmd.ExecuteNonQuery();
                    }
                    // Also true for an empty list, or when no row matched; affected-row counts are
                    // not checked.
                    flag = true;
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "OrganizationDao", "ModifyTerminalDept " + e.Message);
            }
            // Released after the catch, so the connection is returned even on failure.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return flag;
        }
    }
}
