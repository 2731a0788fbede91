/*
 * Stores per-terminal screen-recording rules in tbl_screcord and lists recording files for
 * display. screcordModify and screcordDel each open one connection, run one statement per uid and
 * return 0 or 1. getRecordList takes its XML from GetUserInfo and fills department and user names
 * from ComputerPool, while GetUserInfo and GetSCRecFile only log a message and return null.
 */
using System.Data;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Util;
using EvleBex.NSec.Core.PO;
using EvleBex.NSec.Core.Services;
using NSEC.Core.Util;
using NSEC.Core.Services;
using NSEC.Util;
using Computer = NSEC.Core.PO.Terminal;

namespace FenroVo.Models.Monitor
{
    class ScRecordData
    {
        /// <summary>
        /// 设置屏幕录像规则
        /// </summary>
        /// <param name="uids">受控的终端UID</param>
        /// <param name="process">录像进程</param>
        /// <param name="qa">录像质量</param>
        /// <param name="spf">生成文件大小</param>
        /// <returns>0设置成功，1数据库操作失败</returns>
        public int screcordModify(List<string> uids, string process, int qa, int spf, int type)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            // Starts at 1 so that any exception leaves the failure code. It becomes 0 only after
            // every uid has been written.
            int ret = 1;
            try
            {
                mysqlcon.Open();
                foreach (string uid in uids)
                {
                    string strSql = "INSERT INTO tbl_screcord (uid, process, qa, SPF, type) VALUES (@uid, @process, @qa, @spf, @type)";
                    // Upsert: a new uid gets a row, and an existing uid has all four settings
                    // overwritten. With uids {"A","B"} and a failure on "B", the row for "A" stays
                    // written because no transaction wraps the loop, yet the method returns 1.
                    strSql += " ON DUPLICATE KEY UPDATE process = @process, qa = @qa, SPF= @spf, type= @type;";
                    using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
                    {
                        mysqlcom.Parameters.AddWithValue("@uid", uid);
                        mysqlcom.Parameters.AddWithValue("@process", process);
                        mysqlcom.Parameters.AddWithValue("@qa", qa);
                        mysqlcom.Parameters.AddWithValue("@spf", spf);
                        mysqlcom.Parameters.AddWithValue("@type", type);
                        mysqlcom.ExecuteNonQuery();
                        mysqlcom.Parameters.Clear();
                    }
                }
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            // Reached on success and failure alike, because the catch swallows the exception. An
            // empty uids list opens and closes the connection and returns 0.
            mysqlcon.Close();
            return ret;
        }


        /// <summary>
        /// 清除指定UID终端荧幕监控规则
        /// </summary>
        /// <param name="uids">受控终端UID</param>
        /// <returns>0清除成功，1数据库操作失败</returns>
        public int screcordDel(List<string> uids)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            int ret = 1;
            try
            {
                mysqlcon.Open();
                foreach (string uid in uids)
                {
                    // A uid that has no rule deletes nothing and still counts as success.
                    string strSql = "DELETE FROM tbl_screcord WHERE uid = @uid;";
                    using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
                    {
                        mysqlcom.Parameters.AddWithValue("@uid", uid);
                        mysqlcom.ExecuteNonQuery();
                        mysqlcom.Parameters.Clear();
                    }
                }
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            mysqlcon.Close();
            return ret;
        }

        private XmlDocument GetUserInfo()
        {
            Logger.Log(LOG_LEVEL.LL_INFO, null,"TinyServer不支持屏幕录像");
            return null;
        }

        /// <summary>
        /// 屏幕监控录像文件列表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable getRecordList()
        {
            DataTable dt = new DataTable();
            XmlDocument xmlDoc = GetUserInfo();
            // GetUserInfo as shown always returns null, so this method returns null before any
            // column is added.
            if (xmlDoc == null)
            {
                dt = null;
                return dt;
            }
            dt.Columns.Add("uid");
            dt.Columns.Add("dept_name");
            dt.Columns.Add("user_name");
            dt.Columns.Add("detail");
            XmlNode fileHeadNode = xmlDoc.SelectSingleNode("sCRecordFileDtoes");
            // A missing root, or a root with no children, gives null rather than an empty table.
            if ((fileHeadNode == null) || (fileHeadNode.ChildNodes.Count == 0) || (fileHeadNode.ChildNodes == null))
            {
                dt = null;
                return dt;
            }
            foreach (XmlNode fileSonNode in fileHeadNode)
            {
                // Each child's file attribute serves both as the uid and as the ComputerPool key.
                // A child without that attribute throws out of the method.
                string fileName = fileSonNode.Attributes["file"].Value;
                Computer comInfo = ComputerPool.GetInstance().UserInfo[fileName] as Computer;
                // Files whose uid is not in the pool are skipped, so the table can have fewer rows
                // than the XML has children.
                if (comInfo != null)
                {
                    DataRow dr = dt.NewRow();
                    dr["uid"] = fileName;
                    dr["dept_name"] = comInfo.deptName;
                    dr["user_name"] = comInfo.userName;
                    dr["detail"] = "观看录像";
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取本时间段的文件名称清单
        /// </summary>
        /// <param name="uid">UID</param>
        /// <returns>文件名称清单</returns>
        public ArrayList GetSCRecFile(string uid)
        {
            Logger.Log(LOG_LEVEL.LL_WARN, null, "TinyServer不支持屏幕录像");
            return null;
        }

    }
}
