/*
 * Fetches report data over two routes. BasicReport wraps user ids and dates in a small XML
 * request, sends it with NSTP and returns the reply as an XML string. ImReport downloads a local
 * IM statistics database file, and it also queries MySQL for each user's summed IM count. It
 * matches each row with the terminal pool to get name, department and IP, hides rows outside the
 * current token's departments, and turns each count into a percent share of the total. TimeStat
 * holds run, idle, IM, web and active times both as strings and as integers.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Reportform
{
    public class TimeStat
    {
        /// <summary>
        /// The integer times are set to zero here; the string forms are left null.
        /// </summary>
        public TimeStat()
        {
            RunTime = 0;
            IdleTime = 0;
            ImTime = 0;
            WebTime = 0;
            ActiveTime = 0;
        }

        public string Uid { get; set; }

        public string Uname { get; set; }

        public string Dept { get; set; }

        public string IP { get; set; }

        public string Run { get; set; }

        public string Idle { get; set; }

        public string Im { get; set; }

        public string Web { get; set; }

        public string Active { get; set; }

        public int RunTime { get; set; }

        public int IdleTime { get; set; }

        public int ImTime { get; set; }

        public int WebTime { get; set; }

        public int ActiveTime { get; set; }
    }

    /// <summary>
    /// 工作时间统计数据处理类
    /// 获取工作统计数据和软件访问数据
    /// </summary>
    public class BasicReport
    {
        /// <summary>
        /// Every uid and date is followed by a semicolon, so uids "a" and "b" give "a;b;". Both
        /// strings go as attributes of a basicreport root element in a request with cmd 34 and
        /// encode set. The method returns true only when the reply error is TS_ERROR_SUCCESS, and
        /// xml then holds the reply buffer decoded as UTF-8. Any other error gives an empty xml,
        /// and an exception is logged and gives false with an empty xml.
        /// </summary>
        public static bool GetBasicReport(List<string> uids, List<string> dates, out string xml)
        {
            bool res = false;

            // An empty list leaves the attribute as an empty string rather than leaving it out.
            string uidStr = "";
            string dateStr = "";
            foreach (string uid in uids)
            {
                uidStr += uid + ";";
            }

            foreach (string date in dates)
            {
                dateStr += date + ";";
            }

            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("basicreport");
            element.SetAttribute("uids", uidStr);
            element.SetAttribute("dates", dateStr);
            doc.AppendChild(element);

            // The XML text travels as the request's UTF-8 stream. GetSoftReport sends the same
            // command and differs only in the uids value.
            NSTPRequest request = new NSTPRequest
            {
                cmd = 34,
                para = { encode = true },
                stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml))
            };
            try
            {
                NSTPResponse response = NSTP.TSSendRequest(request);
                if (response.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    res = true;
                    xml = Encoding.UTF8.GetString(response.buffer);
                }
                else
                {
                    xml = "";
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.LL_ERROR, "GetBasicReport." + ex.Message);
                res = false;
                xml = "";
            }

            return res;
        }

        /// <summary>
        /// Sends the same request as GetBasicReport, but uids is fixed to "*" and only dates vary.
        /// UserWorkStatData.InitWsData uses it when it gets no uids. Success here also needs a
        /// non-null reply buffer, so a successful reply with no data gives false and an empty xml.
        /// </summary>
        public static bool GetSoftReport(List<string> dates, out string xml)
        {
            bool res = false;

            string dateStr = "";

            foreach (string date in dates)
            {
                dateStr += date + ";";
            }

            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("basicreport");
            element.SetAttribute("uids", "*");
            element.SetAttribute("dates", dateStr);
            doc.AppendChild(element);

            NSTPRequest request = new NSTPRequest
            {
                cmd = 34,
                para = { encode = true },
                stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml))
            };
            try
            {
                NSTPResponse response = NSTP.TSSendRequest(request);
                if (response.error == NSTPError.TS_ERROR_SUCCESS && response.buffer != null)
                {
                    res = true;
                    xml = Encoding.UTF8.GetString(response.buffer);
                }
                else
                {
                    xml = "";
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.LL_ERROR, "GetSoftReport." + ex.Message);
                res = false;
                xml = "";
            }

            return res;
        }
    }

    /// <summary>
    /// IM统计数据处理
    /// </summary>
    public class ImReport
    {
        /// <summary>
        /// Local path for the downloaded IM database, under the user's roaming application-data
        /// folder. It is computed once for the process.
        /// </summary>
        static readonly string DbFile = string.Format("{0}\\Evlebex\\Nsec\\Console\\data\\imstat.db", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

        /// <summary>
        ///  下载imstat.db
        /// </summary>
        public static bool DownloadImDb()
        {
            // Any exception, from making the folder, deleting the file or downloading, gives false
            // without being logged.
            bool isSuccess = false;
            try
            {
                string directory = Path.GetDirectoryName(DbFile);
                if (directory != null && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                // The old copy is removed before the download, so after a failed download no
                // earlier file remains. File.Delete does not throw when the file is absent.
                File.Delete(DbFile);

                // Asks for an encoded transfer with a zlib-compressed response for the fixed
                // server path below; the result is whatever the download call returns.
                NSTP_PARA para = new NSTP_PARA
                {
                    encode = true,
                    resCompType = NSEC.Util.CompressionType.CompressionZlib
                };

                isSuccess = NSTP.TSDownloadFileToFile("\\static\\data\\imstat.db", DbFile, para);
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// IM访问时间数据获取
        /// </summary>
        public static List<WebTimesInfo> ImTimesData(int date, OperBackgroundPara para)
        {
            // Returns one WebTimesInfo per uid the current user may see. WebTimes holds the summed
            // IM count and Rate holds the percent share. If the connection or query fails, the
            // error is logged and any rows read so far are returned, possibly none.
            List<WebTimesInfo> list = new List<WebTimesInfo>();

            #region 数据库操作
            double impercent = 0;

            MySqlConnection connection = NSEC.Core.Util.DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder condition = new StringBuilder();

            condition.Append("SELECT sum(count) as count,uid FROM tbl_stat_imcount WHERE");
            // Date codes: 0 is today, 1 is today and the two days before, 2 is seven days
            // including today, 3 is from the same day last month, 4 is the previous calendar month
            // and 5 is the custom range. For example, code 1 on the 10th keeps rows dated the 8th
            // to the 10th.
            switch (date)
            {
                case 0: // 今天
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:  // 近三天
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:// 近一周
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3: // 近一月
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:  // 上月
                    // PERIOD_DIFF subtracts year-month numbers, so only rows from the calendar
                    // month just before the current one pass. That includes December when the
                    // current month is January.
                    condition.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5: // 自定义
                    // The custom bounds are bound as parameters and compared with the raw date
                    // column, not with date(date) as the other cases do.
                    condition.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", para.Timestart);
                    cmd.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }

            // 用户ID集
            if (para.Uids != null && para.Uids.Count > 0)
            {
                // Each uid gets its own placeholder, and the last one closes the list. For
                // example, three uids give "uid IN ( @UserID0,@UserID1,@UserID2 )". A null or
                // empty list adds no uid filter.
                condition.Append(" AND uid IN ( ");
                for (int i = 0; i < para.Uids.Count; i++)
                {
                    condition.Append(i == para.Uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                }
            }

            condition.Append(" GROUP BY uid");

            try
            {
                cmd.CommandText = condition.ToString();
                cmd.Connection = connection;
                // Opened only after the SQL and parameters are complete; the finally block below
                // closes and disposes it on every path.
                connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A failure on one row is swallowed, so that row is dropped and its count
                        // is not added to the total.
                        try
                        {
                            // Uids unknown to the terminal pool are skipped. So are terminals
                            // outside a non-super-admin token's non-empty Orgs list. Their counts
                            // stay out of impercent, so Rate is a share among the listed users
                            // only.
                            Terminal mc = Services.TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (mc == null)
                                continue;
                            // 非超级管理员，只能看本部门等数据
                            if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(mc.deptID))
                                continue;

                            var info = new WebTimesInfo
                            {
                                Uid = reader["uid"].ToString(),
                                Uname = mc.userName,
                                Dept = mc.deptName,
                                Ip = mc.ip,
                                WebTimes = Convert.ToDouble(reader["count"])
                            };

                            impercent += info.WebTimes;

                            list.Add(info);
                        }
                        catch
                        {

                        }
                    }
                    reader.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.LL_ERROR, "IM_REPORT_GET_ERROR!!" + ex.Message);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
                cmd.Dispose();
                condition = null;
            }

            #endregion

            #region 比率计算

            // The share is rounded to three decimals and then multiplied by 100. For example, 30
            // of 70 gives 0.42857, then 0.429, then about 42.9. With a zero total, Rate keeps its
            // default.
            if (impercent > 0)
            {
                foreach (WebTimesInfo info in list)
                {
                    double tmpNum = info.WebTimes / impercent;
                    info.Rate = Math.Round(tmpNum, 3) * 100;
                }
            }

            #endregion

            return list; 
        }
    }
}
