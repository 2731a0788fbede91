/*
 * Manages the registry of removable storage devices in tbl_regedudisk and per-terminal storage
 * access rules in tbl_roudisk. Each method opens its own connection. Readers return a DataSet or
 * null, and writers return 0 on success and 1 on a database error. Device ids are passed as uint
 * when reading and inserting but as a string when deleting, so callers convert the id before
 * calling EegedudiskDelete.
 */
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Util;
using EvleBex.NSec.Core.Services;
using NSEC.Core.Util;
using NSEC.Core.Services;

namespace FenroVo.Models.ViewModels
{
    class UDiskData
    {
        #region 移动存储器

        /// <summary>
        /// 读取注册的移动存储器信息
        /// </summary>
        /// <param name="id">驱动器ID，0表示全部</param>
        /// <returns>DataSet</returns>
        public DataSet GetRegUdiskInfo(uint id)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            DataSet ds = new DataSet();
            // This command has no text or connection yet. It is replaced inside the try, and the
            // finally disposes whichever command mysqlcom holds at that point.
            MySqlCommand mysqlcom = new MySqlCommand();
            string sql = string.Empty;
            // An id of 0 selects every device, ordered by lastuse_date ascending. Any other value
            // selects at most the rows matching that id.
            if (id == 0)
            {
                sql = "SELECT * FROM tbl_regedudisk ORDER BY lastuse_date";
            }
            else
            {
                sql = "SELECT * FROM tbl_regedudisk WHERE id = @id";
            }
            try
            {
                mysqlcon.Open();
                mysqlcom = new MySqlCommand(sql, mysqlcon);
                // @id is added in both branches. The all-devices query has no @id placeholder, so
                // there the parameter is simply unused.
                mysqlcom.Parameters.AddWithValue("@id", id);
                using (MySqlDataAdapter sda = new MySqlDataAdapter(mysqlcom))
                {
                    sda.Fill(ds);
                }
            }
            catch
            {
                // Only an exception gives null. An unknown id returns a DataSet with an empty
                // table.
                ds = null;
            }
            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return ds;
        }

        /// <summary>
        /// 插入指定驱动器ID
        /// </summary>
        /// <param name="id">驱动器ID</param>
        /// <param name="friname">友好名称</param>
        /// <param name="remark">备注</param>
        /// <returns>0插入成功，1数据库操作失败</returns>
        public int EegedudiskInsert(uint id, string friname, string remark)
        {
            int ret = 1;
            MySqlConnection mysqlcon = DataCon.GetConnection();
            // One @date value fills both lastuse_date and reg_date, so a newly registered device
            // starts with equal dates.
            string sql = "INSERT INTO tbl_regedudisk (id, friname, lastuse_date, reg_date, remark) VALUES (@id, @friname, @date, @date, @remark)";
            MySqlCommand mysqlcom = new MySqlCommand(sql, mysqlcon);
            mysqlcom.Parameters.AddWithValue("@id", id);
            mysqlcom.Parameters.AddWithValue("@friname", friname);
            // GetServerTime is called before the try, so its exceptions leave the method instead
            // of returning 1.
            mysqlcom.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
            mysqlcom.Parameters.AddWithValue("@remark", remark);
            try
            {
                mysqlcon.Open();
                mysqlcom.ExecuteNonQuery();
                ret = 0;
            }
            catch
            {
                // An insert the database rejects returns 1.
                ret = 1;
            }
            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return ret;
        }

        /// <summary>
        /// 删除指定驱动器ID
        /// </summary>
        /// <param name="id">驱动器ID</param>
        /// <returns>0删除成功，1数据库操作失败</returns>
        public int EegedudiskDelete(string id)
        {
            int ret = 1;
            MySqlConnection mysqlcon = DataCon.GetConnection();
            string sql = "DELETE FROM tbl_regedudisk WHERE id = @id";
            MySqlCommand mysqlcom = new MySqlCommand(sql, mysqlcon);
            mysqlcom.Parameters.AddWithValue("@id", id);
            try
            {
                mysqlcon.Open();
                // Deleting an id that is not registered affects no rows and still returns 0.
                mysqlcom.ExecuteNonQuery();
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return ret;
        }
        #endregion

        #region 设备权限

        /// <summary>
        /// 选中客户端的设备权限
        /// </summary>
        /// <param name="uids">受控的终端UID</param>
        /// <param name="ro_ids">驱动器ID</param>
        /// <returns>0设置成功，1数据库操作失败</returns>
        public int roudiskModify(List<string> uids, int access1, int access2, int access3, string ro_ids, int type)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            int ret = 1;
            try
            {
                mysqlcon.Open();
                foreach (string uid in uids)
                {
                    // Upsert per uid: a new uid gets a row, and an existing one has all five
                    // values overwritten with the same settings. Without a transaction, a failure
                    // on one uid keeps the earlier uids written and returns 1.
                    string strSql = "INSERT INTO tbl_roudisk (uid, access1, access2, access3, ro_ids, type) VALUES ";
                    strSql += " (@uid, @access1, @access2, @access3, @roIds, @type)";
                    strSql += " ON DUPLICATE KEY UPDATE access1 = @access1, access2 = @access2";
                    strSql += " , access3 = @access3, ro_ids = @roIds, type = @type;";
                    using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
                    {
                        mysqlcom.Parameters.AddWithValue("@uid", uid);
                        mysqlcom.Parameters.AddWithValue("@access1", access1);
                        mysqlcom.Parameters.AddWithValue("@access2", access2);
                        mysqlcom.Parameters.AddWithValue("@access3", access3);
                        // ro_ids is stored as the caller's string, without parsing.
                        mysqlcom.Parameters.AddWithValue("@roIds", ro_ids);
                        mysqlcom.Parameters.AddWithValue("@type", type);
                        mysqlcom.ExecuteNonQuery();
                        mysqlcom.Parameters.Clear();
                    }
                }
                // Reached only after every uid is written. An empty list returns 0 without writing
                // anything.
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            mysqlcon.Close();
            return ret;
        }

        #endregion
    }
}
