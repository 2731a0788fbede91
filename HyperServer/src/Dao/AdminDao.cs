using System;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.Dao
{
    public static class AdminDao
    {
        /// <summary>
        /// 读取管理员的标记（tbl_admin.mark），管理员不存在或出错时返回false
        /// </summary>
        public static bool GetAdminMark(string uid, ref int mark)
        {
            // On false, the caller's mark keeps whatever value it had.
            bool flag = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT mark FROM tbl_admin WHERE id = @id;", conn))
                {
                    cmd.Parameters.AddWithValue("@id", uid);
                    object value = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches; a NULL column comes back as
                    // DBNull, which still passes here.
                    if (value != null)
                    {
                        mark = DBHelper.GetInt(value);
                        flag = true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "AdminDao", "GetAdminMark " + e.Message);
            }
            // Runs after the catch, so the connection returns to the pool whether or not the query
            // threw.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return flag;
        }

        /// <summary>
        /// 保存管理员的标记
        /// </summary>
        public static bool SetAdminMark(string uid, int mark)
        {
            bool flag = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("UPDATE tbl_admin SET mark = @mark WHERE id = @id;", conn))
                {
                    cmd.Parameters.AddWithValue("@mark", mark);
                    cmd.Parameters.AddWithValue("@id", uid);
                    // True only if at least one row was updated; an unknown uid gives false.
                    flag = cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "AdminDao", "SetAdminMark " + e.Message);
            }
            // Runs after the catch, so the connection returns to the pool whether or not the
            // update threw.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return flag;
        }
    }
}
