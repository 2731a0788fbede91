/*
 * Sends internal-log notices and reads stored internal-log rows back for display. SendInternalLog
 * wraps one InternalLogData in a small XML document, encodes it as UTF-8 into a notice request and
 * hands it to NSTP.TSSendRequest. A failed send is only written to the error log.
 * InternalLogResult builds a parameterized SELECT over tbl_internal_log left-joined to tbl_admin,
 * filtered by an optional paging id and a date period. It returns the rows newest first, capped at
 * 3000. The two methods share no state.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// 内部日志类型
    /// </summary>
    public enum InternalType
    {
        /// <summary>
        /// Members are sent as their integer value in the type attribute, so AdminInsert is 0 and
        /// PermissionModify is 3; reordering or inserting members changes the number a receiver
        /// gets.
        /// </summary>
        AdminInsert,            //管理员创建
        AdminDelete,            //管理员删除
       PwdModify,              //管理员修改密码
       PermissionModify    //管理员修改权限
    }
    /// <summary>
    /// 内部日志类
    /// </summary>
    public class InternalLog
    {
        /// <summary>
        /// 发送内部日志通知
        /// </summary>
        /// <param name="log"></param>
        public static void SendInternalLog(InternalLogData log)
        {
            //创建xml
            XmlDocument doc = new XmlDocument();

            //加入内部消息根元素
            XmlElement internalRoot = doc.CreateElement("internal");
            doc.AppendChild(internalRoot);

            //创建加入子元素
            XmlElement internalItem = doc.CreateElement("item");
            //加入属性
            internalItem.SetAttribute("type", ((int)log.Type).ToString());      //日志类型
            internalItem.SetAttribute("uid", log.Uid);                          //修改成员的uid（管理员的uid）
            internalItem.SetAttribute("message", log.Message);                  //内部日志的message
            // The time attribute is the local clock at send time, not a value carried by the log
            // object.
            internalItem.SetAttribute("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//时间
            // Additional starts as an empty string in the InternalLogData constructor, so this
            // attribute is present even when the caller set nothing.
            internalItem.SetAttribute("additional", log.Additional);            //追加信息，如修改密码

            internalRoot.AppendChild(internalItem);

            // The payload is doc.InnerXml with no XML declaration, giving a single root of the
            // form <internal><item type=".." uid=".." message=".." time=".."
            // additional=".."/></internal>.
            NSTPRequest request = new NSTPRequest()
            {
                cmd = (ushort)NSTP_CMD_CLASS_LIST.DATABROAD_CMD_NOTICE,
                para = { encode = true },
                stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml))
            };

            // Only the send is guarded; the caller never sees an exception from TSSendRequest,
            // only an ERROR_LOG entry with the stack trace.
            try
            {
                // 发送到TS
                NSTP.TSSendRequest(request);
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR_LOG, "INTERNALLOG_UPDATE_ERROR!", e.StackTrace);
            }
        }

        /// <summary>
        /// 内置日志日志查询
        /// </summary>
        /// <param name="para"></param>
        /// <param name="miniid"></param>
        /// <returns></returns>
        public static List<InternalLogData> InternalLogResult(OperBackgroundPara para, int miniid)
        {
            List<InternalLogData> internalLogList = new List<InternalLogData>();
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();

            StringBuilder sqlBuilder = new StringBuilder();
            // The name column shows 系统 for the two fixed uids, '-' when no admin row matches the
            // uid, and otherwise the admin's name.
            sqlBuilder.Append(" SELECT T01.`group`,T01.id,T01.message,T01.time,(case  WHEN T01.uid IN('FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF','EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE') THEN '系统' WHEN T02.name IS NULL THEN '-' ELSE T02.name END)name ");
            // WHERE is left open here; the optional id condition ends in AND and each date branch
            // below supplies the final condition.
            sqlBuilder.Append(" FROM tbl_internal_log T01 LEFT JOIN tbl_admin T02 ON T01.uid = T02.id WHERE");
            // Paging: with miniid > 0 only rows with a smaller id than the last one already shown
            // are returned; 0 or less fetches the newest page.
            if (miniid > 0)
            {
                sqlBuilder.Append(" T01.id < @id AND ");
                cmd.Parameters.AddWithValue("@id", miniid);
            }

            switch (para.Date)
            {
                case (int)DatePeriod.DATE_NOW:
                    // The 8-digit yyyyMMdd strings have a fixed width, so comparing them as text
                    // follows date order and keeps rows from today onward.
                    sqlBuilder.Append(" LEFT(DATE_FORMAT(time,'%Y%m%d'), 8) >= @time");
                    cmd.Parameters.AddWithValue("@time", DateTime.Today.ToString("yyyyMMdd"));
                    break;

                case (int)DatePeriod.DATE_DAY:
                    // Today and the two days before it, three calendar days in all; the week case
                    // below covers seven days the same way.
                    sqlBuilder.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                    break;

                case (int)DatePeriod.DATE_WEEK:
                    sqlBuilder.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");

                    break;
                case (int)DatePeriod.DATE_MONTH:
                    sqlBuilder.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");

                    break;
                case (int)DatePeriod.DATE_CUSTOM:
                    // Both bounds are inclusive and are passed as given in para.
                    sqlBuilder.Append(" time >= @start AND time <= @end");
                    cmd.Parameters.AddWithValue("@start", para.Timestart);
                    cmd.Parameters.AddWithValue("@end", para.Timeend);

                    break;


            }

            // Newest first with at most 3000 rows per call; the smallest id of a page is what a
            // caller passes as miniid for the next page.
            sqlBuilder.Append(" ORDER BY id DESC LIMIT 3000 ;");
            string commandText = sqlBuilder.ToString();
            cmd.CommandText = commandText;
            cmd.Connection = conn;

            try
            {
                conn.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        try
                        {
                            // Only display fields are filled; Type, Uid and Additional keep their
                            // defaults. A row that fails conversion is dropped and reading
                            // continues.
                            InternalLogData data1 = new InternalLogData()
                            {
                                Id = Convert.ToInt32(reader["id"]),
                                Message = reader["message"].ToString(),
                                Time = Convert.ToDateTime(reader["time"]),
                                Name = CommonUtil.GetNullDbValue(reader["name"]),
                                group=CommonUtil.GetNullDbValue(reader["group"]),
                            };
                            internalLogList.Add(data1);


                        }
                        catch
                        {


                        }



                    }
                    reader.Close();
                }
            }
            catch
            {

            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }
            // If opening or querying fails, the list holds whatever rows were read before the
            // failure, possibly none.
            return internalLogList;



        }
    }


}
