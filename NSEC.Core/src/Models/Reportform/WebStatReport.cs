/*
 * Builds web-visit statistics from tbl_webrecord: counts per terminal, per month, per department
 * and quarter, and per domain, plus the earliest record date. Each method follows the same path.
 * It composes the SQL text with placeholders, opens a connection from DataCon, and maps each row
 * into a WebTimesInfo. Some methods first check the row against the terminal pool and the current
 * AppProfile token's department list. Errors on a single row are swallowed so reading goes on.
 * Where a total is kept, a last pass turns each count into a percentage share stored in Rate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.Reportform
{
    /// <summary>
    /// 网页统计类
    /// </summary>
    public class WebStatReport
    {
        /// <summary>
        /// 按FLG获取数据
        /// </summary>
        /// <param name="flg">flg:0 当天 1 近三天 2 近一周 3 近一月 4 上月 5 时间范围</param>
        public static List<WebTimesInfo> WebTimesData(int flg, OperBackgroundPara para)
        {
            // Counts records per uid in the window chosen by flg, optionally only for para.Uids.
            // It then looks each uid up in the terminal pool for its name, department and IP, and
            // keeps only rows whose department the token may see.
            List<WebTimesInfo> result = new List<WebTimesInfo>();
            // Sums times over the kept rows only, so Rate is a share of what the caller receives,
            // not of the whole table.
            double alltimes = 0;
            MySqlConnection conn = DataCon.GetConnection();
            // Created before the SQL text so that case 5 and the uid list can add parameters while
            // the text is still being built.
            MySqlCommand cmd = new MySqlCommand();
            var sql = new System.Text.StringBuilder();
            sql.Append("SELECT COUNT(*) as times,uid FROM tbl_webrecord WHERE");
            // Each case supplies the first condition after WHERE. The uid filter below starts with
            // AND and relies on one being present.
            switch (flg)
            {
                case 0:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");break;
                // A 2-day interval with <= keeps today and the two dates before it, the three-day
                // window. Case 0 keeps only today's date.
                case 1:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");break;
                case 2:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(date)");break;
                case 3:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");break;
                // A PERIOD_DIFF of 1 between this month and the row's YYYYMM picks the whole
                // previous calendar month; in March, for example, only February rows.
                case 4:sql.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");break;
                case 5:
                    {
                        //时间范围
                        sql.Append(" date >= @start AND date <= @end");
                        // These bounds compare the full date column rather than date(date), so
                        // both ends are inclusive down to the exact time in para.Timestart and
                        // para.Timeend.
                        cmd.Parameters.AddWithValue("@start", para.Timestart);
                        cmd.Parameters.AddWithValue("@end", para.Timeend);
                    }break;
            }
            //按终端查询
            if (para.Uids != null && para.Uids.Count > 0)
            {
                // Adds one placeholder per uid. With three uids the text becomes " AND uid IN (
                // @UserID0,@UserID1,@UserID2 )", and the last placeholder closes the bracket.
                sql.Append(" AND uid IN ( ");
                for (int i = 0; i < para.Uids.Count; i++)
                {
                    sql.Append((i == para.Uids.Count - 1) ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                }
            }
            sql.Append(" GROUP BY uid");
            try
            {
                cmd.CommandText = sql.ToString();
                cmd.Connection = conn;
                conn.Open();
                // CloseConnection makes closing the reader also close conn. The finally block
                // still closes and disposes conn for paths where the reader never opened.
                using (MySqlDataReader msReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (msReader.Read())
                    {
                        try
                        {
                            //获取设备信息
                            Terminal terminfo = TerminalPool.GetInstance().GetComputer(msReader["uid"].ToString());
                            // A uid missing from the terminal pool is left out of both the list
                            // and alltimes.
                            if (terminfo == null) continue;
                            //判断某用户是否有权限
                            if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                !AppProfile.Token.Orgs.Contains(terminfo.deptID)) continue;
                            // Only rows that pass the check reach here: the token is super admin,
                            // has no org list, or its org list holds the terminal's department id.
                            alltimes += Convert.ToDouble(msReader["times"]);
                            WebTimesInfo item = new WebTimesInfo
                            {
                                Uid = msReader["uid"].ToString(),
                                WebTimes = Convert.ToDouble(msReader["times"]),
                                Uname = terminfo.userName,
                                Dept = terminfo.deptName,
                                Ip = terminfo.ip
                            };
                            // A failure on one row, such as a non-numeric times value, is
                            // swallowed by the empty catch below, and reading goes on with the
                            // next row.
                            result.Add(item);
                        }
                        catch{}
                    }
                    msReader.Close();
                }
            }
            catch (Exception ex)
            {
                // Open or execute errors are only logged. The method still returns the rows read
                // so far, with rates computed over them.
                Logger.Log(LOG_LEVEL.ERROR, "WEBTIMES_GET_ERROR!!" + ex.Message);
            }
            finally
            {
                cmd.Dispose();
                
                conn.Close();
                conn.Dispose();
                sql = null;
            }
            // When nothing was kept, alltimes is 0, so the loop is skipped and Rate keeps its
            // default of 0 instead of being divided by zero.
            if (alltimes > 0)
            {
                //计算总数完成后，计算比率，
                foreach (WebTimesInfo item in result)
                {
                    double rtmp = item.WebTimes / alltimes;
                    // Rounds the fraction to three decimals before scaling, giving a percentage
                    // with one decimal. For example, 7 of 30 is 0.2333, rounded to 0.233 and
                    // scaled to about 23.3.
                    item.Rate = Math.Round(rtmp, 3) * 100;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取某月上网人数
        /// </summary>
        /// <param name="month">YYYYMM 月份</param>
        public static List<WebTimesInfo> WebTimesData(string month)
        {
            // Counts records per uid for one month given as YYYYMM, compared with each row's date
            // in the same format. Applies the same pool lookup and department check as the flg
            // overload, also fills DeptId, and computes no Rate.
            List<WebTimesInfo> result = new List<WebTimesInfo>();
            MySqlConnection conn = DataCon.GetConnection();
            string sql = "SELECT COUNT(*)times,uid FROM tbl_webrecord WHERE LEFT(DATE_FORMAT(date,'%Y%m'), 6) = @month GROUP BY uid";
            using (MySqlCommand command = new MySqlCommand(sql, conn))
            {
                try
                {
                    conn.Open();

                    command.Parameters.AddWithValue("month", month);

                    // Closing the reader closes conn through CloseConnection. The finally block
                    // closes it again for the path where execution failed.
                    using (MySqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                //获取设备信息
                                Terminal terminfo = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                                // A uid with no terminal in the pool, or one outside the token's
                                // departments, is skipped without trace.
                                if (terminfo == null) continue;
                                //判断某用户是否有权限
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                    !AppProfile.Token.Orgs.Contains(terminfo.deptID)) continue;
                                WebTimesInfo item = new WebTimesInfo
                                {
                                    Uid = reader["uid"].ToString(),
                                    WebTimes = Convert.ToDouble(reader["times"]),
                                    Uname = terminfo.userName,
                                    DeptId = terminfo.deptID,
                                    Dept = terminfo.deptName,
                                    Ip = terminfo.ip
                                };
                                result.Add(item);
                            }
                            catch{}
                        }
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "MONTHWEBTIMES_GET_ERROR!!" + ex.Message);
                }
                finally
                {
                    command.Dispose();
                    conn.Close();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Counts records per department and month for the first three entries of months, each in
        /// YYYYMM form, and returns Date as YYYY-MM. If months has fewer than three items, indexing
        /// throws inside the try, the error is logged and an empty list is returned.
        /// </summary>
        public static List<WebTimesInfo> WebQuarterData(List<string> months)
        {
            List<WebTimesInfo> result = new List<WebTimesInfo>();
            MySqlConnection conn = DataCon.GetConnection();
            // The inner query cuts each record down to its uid and month. The LEFT JOINs keep
            // records whose uid has no computer or department row and group them under a null
            // department id.
            string sql = "SELECT T01.date,T03.id,T03.dept_name,COUNT(*)times FROM (SELECT uid,LEFT(DATE_FORMAT(date,'%Y-%m'), 7)date " +
                        " FROM tbl_webrecord WHERE LEFT(DATE_FORMAT(date,'%Y%m'), 6) IN (@month1, @month2, @month3)) T01" +
                        " LEFT JOIN tbl_computer T02 ON T01.uid = T02.uid " + 
                        " LEFT JOIN tbl_dept T03 ON T02.dept = T03.id" +
                        " GROUP BY T01.date,T03.id";
            using (MySqlCommand command = new MySqlCommand(sql, conn))
            {
                try
                {
                    conn.Open();
                    command.Parameters.AddWithValue("month1", months[0]);
                    command.Parameters.AddWithValue("month2", months[1]);
                    command.Parameters.AddWithValue("month3", months[2]);
                    using (MySqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                //判断某用户是否有权限
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                    !AppProfile.Token.Orgs.Contains(reader["id"].ToString())) continue;
                                // The department check above reads the id column from this query
                                // rather than the terminal pool. A null id reads as an empty
                                // string, since DBNull converts to one.
                                WebTimesInfo item = new WebTimesInfo 
                                {
                                    WebTimes = Convert.ToDouble(reader["times"]),
                                    Date = reader["date"].ToString(),
                                    DeptId = reader["id"].ToString(),
                                    Dept = reader["dept_name"].ToString()
                                };
                                result.Add(item);
                            } catch
                            { }
                        }
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "QuarterWEBTIMES_GET_ERROR!!" + ex.Message);
                }
                finally
                {
                    command.Dispose();
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 报表查询，获取结果，并返回最小时间
        /// </summary>
        public static List<WebTimesInfo> GetWebsReport(List<string> months, string div,int user, ref DateTime mindate)
        {
            // Runs two statements in one command and reads both result sets. The first counts
            // records per uid, joined to computer and department rows and filtered by months, an
            // optional department and an optional row cap. The second gives the earliest record
            // date of the whole table, which is written to mindate.
            List<WebTimesInfo> result = new List<WebTimesInfo> ();
            double alltimes = 0;
            var cmd = new MySqlCommand();
            //组合按时间
            string webCmdStr = " SELECT COUNT(*) as times,T01.uid,T02.user_name,T02.ip,T03.dept_name ";
            webCmdStr += " FROM tbl_webrecord T01,tbl_computer T02,tbl_dept T03";
            webCmdStr += " WHERE T01.uid=T02.uid ";
            for (int i = 0; i < months.Count; i++)
            {
                // All months go into one IN list, so a row in any of them matches. One month
                // filters that month, and an empty list applies no time filter.
                webCmdStr += string.Format(i == 0 ? " AND DATE_FORMAT(T01.date,'%Y-%m') IN (@month{0}" : ",@month{0}", i);
                if (i == months.Count - 1) webCmdStr += ")";
                cmd.Parameters.AddWithValue("@month" + i, months[i]);
            }
            //按部门查询
            webCmdStr += " AND T02.dept=T03.id ";
            // A null or empty div skips the department filter, so all departments are covered.
            if (!string.IsNullOrEmpty(div))
            {
                webCmdStr += " AND T03.id=@div";
                cmd.Parameters.AddWithValue("@div", div);
            }
            webCmdStr += " GROUP BY T01.uid";
            // LIMIT applies after GROUP BY, so user caps the number of uid rows returned; 0 or
            // less means no cap. The rates below are shares of the returned rows only.
            if (user > 0) 
            {
                webCmdStr += " LIMIT @user";
                cmd.Parameters.AddWithValue("@user", user);
            }
            //第二条SQL，获取最小时间
            webCmdStr += "; SELECT MIN(date)mindate FROM tbl_webrecord; ";
            MySqlConnection conn = DataCon.GetConnection();
            cmd.Connection = conn;
            cmd.CommandText = webCmdStr;
            try
            {
                conn.Open();
                // No CloseConnection here; conn is closed explicitly after the try.
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    //开始读取所有结果
                    do
                    {
                        // Result sets are told apart by their first column name. Only the second
                        // statement's set starts with mindate, and every other set is read as
                        // counts.
                        if (!reader.GetName(0).Equals("mindate"))
                        {
                            while (reader.Read())
                            {
                                try
                                {
                                    // The reader constructor needs the dept_name, ip, uid,
                                    // user_name and times columns selected in the first statement.
                                    result.Add(new WebTimesInfo(reader));
                                    alltimes += Convert.ToDouble(reader["times"]);
                                }
                                catch{}
                            }
                        }
                        else
                        {
                            try
                            {
                                // A NULL minimum, which MIN returns for an empty table, sets
                                // mindate to the current time. If this set is never reached,
                                // mindate keeps the caller's value.
                                if (reader.Read())
                                    mindate = reader["mindate"] == null || reader["mindate"] == DBNull.Value ?
                                        DateTime.Now : Convert.ToDateTime(reader["mindate"]);
                            } catch {}
                        }
                    } while(reader.NextResult());
                    reader.Close();
                }
            }
            catch
            {}
            // Any failure in the try above is swallowed without logging, and the caller gets
            // whatever rows were read before it.
            cmd.Dispose();
            conn.Close();
            if (alltimes > 0)
            {
                //计算总数完成后，计算比率，
                foreach (WebTimesInfo item in result)
                {
                    double rtmp = item.WebTimes / alltimes;
                    item.Rate = Math.Round(rtmp, 3) * 100;
                }
            }
            return result;
        }
        #region 网页统计
        /// <summary>
        /// 按FLG获取数据
        /// </summary>
        /// <param name="flg">flg:0 当天 1 近三天 2 近一周 3 近一月 4 上月</param>
        /// <param name="uid">UID</param>
        public static List<WebTimesInfo> AccessFlow(int flg, string uid)
        {
            
            // Counts how often each domain appears in one terminal's records within the flg
            // window. The counting happens in memory because the domain is derived from the stored
            // url rather than grouped in SQL.
            List<WebTimesInfo> result = new List<WebTimesInfo>();
            WebTimesInfo info;
            //定义一个临时表存储数据
            Hashtable hsh = new Hashtable();
            double allTimes = 0;
            MySqlConnection conn = DataCon.GetConnection();
            string timecmd = "SELECT T01.uid,T02.ip,T03.dept_name,T01.url FROM tbl_webrecord T01, " + 
                            " tbl_computer T02,tbl_dept T03 WHERE T01.uid=T02.uid AND T02.dept=T03.id ";
            
            // flg values other than 0 to 4 add no date condition, so all of the terminal's records
            // are counted.
            switch (flg)
            {
                case 0:timecmd += " AND DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(T01.date)";break;
                case 1:timecmd += " AND DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(T01.date)";break;
                case 2:timecmd += " AND DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(T01.date)";break;
                case 3:timecmd += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";break;
                case 4:timecmd += " AND PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(T01.date,'%Y%m')) = 1";break;
            }
            timecmd += " AND T01.uid = @uid";
            using (MySqlCommand command = new MySqlCommand(timecmd, conn))
            {
                try
                {
                    conn.Open();
                    command.Parameters.AddWithValue("@uid", uid);
                    MySqlDataReader msReader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    command.Parameters.Clear();
                    while (msReader.Read())
                    {
                        try
                        {
                            // Rows without a url are skipped and do not count towards allTimes.
                            if (msReader["url"] == null) continue;
                            if (msReader["url"] == DBNull.Value) continue;
                            info = new WebTimesInfo();
                            //计算域名
                            string domain = GetDomain.GetDomainFromUrl(msReader["url"].ToString());
                            // When no domain can be extracted, the whole url string becomes the
                            // key, so such urls are counted by exact text.
                            domain = string.IsNullOrEmpty(domain) ? msReader["url"].ToString() : domain;
                            // The first row for a domain stores the new object with a count of 1
                            // and that row's ip. Later rows fetch the stored object and increment
                            // it, discarding the object made above.
                            if (hsh.Contains(domain))
                            {
                                info = hsh[domain] as WebTimesInfo;
                                if (info == null) continue;
                                info.WebTimes++;
                            }
                            else
                            {
                                info.Domain = domain;
                                info.WebTimes = 1;
                                info.Ip = msReader["ip"].ToString();
                            }
                            hsh[domain] = info;
                            // Grows once per kept url row, so it equals the sum of all domain
                            // counts.
                            allTimes++;
                        }
                        catch {}
                    }
                    msReader.Close();
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "WEBTIME_GET_ERROR!!" + ex.Message);
                }
            }
            conn.Close();
            //将所有的总时长数据进行计算
            if (allTimes > 0)
            {
                // Entries come out in Hashtable order, which is not sorted by count or name. When
                // allTimes is 0 the table is empty and an empty list is returned.
                foreach (DictionaryEntry de in hsh)
                {
                    info = de.Value as WebTimesInfo;
                    if (info != null)
                    {
                        double rtmp = info.WebTimes / allTimes;
                        info.Rate = Math.Round(rtmp, 3) * 100;
                    }
                    result.Add(info);
                }
            }
            return result;
        }
        #endregion

        #region IM统计
        /// <summary>
        /// 按FLG获取数据
        /// </summary>
        /// <param name="flg">flg:0 当天 1 近三天 2 近一周 3 近一月 4 上月</param>
        public static List<WebTimesInfo> ImTimesData(int flg)
        {
            // Counts records per uid in the flg window, joined to computer and department rows for
            // user name, ip and department name. Applies no permission filter and sets each Rate
            // as a share of the total.
            List<WebTimesInfo> result = new List<WebTimesInfo>();
            double alltimes = 0;
            MySqlConnection conn = DataCon.GetConnection();
            string webCmdStr = "SELECT COUNT(*) as times,T01.uid,T02.user_name,T02.ip,T03.dept_name FROM tbl_webrecord T01";
            webCmdStr += " ,tbl_computer T02,tbl_dept T03 WHERE T01.uid=T02.uid AND T02.dept=T03.id ";
            // flg outside 0 to 4 leaves only the join conditions, so all records are counted.
            switch (flg)
            {
                case 0:webCmdStr += " AND DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(T01.date)";break;
                case 1:webCmdStr += " AND DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(T01.date)";break;
                case 2:webCmdStr += " AND DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(T01.date)";break;
                case 3:webCmdStr += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";break;
                case 4:webCmdStr += " AND PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(T01.date,'%Y%m')) = 1";break;
            }
            webCmdStr += " GROUP BY T01.uid";
            using (MySqlCommand command = new MySqlCommand(webCmdStr, conn))
            {
                try
                {
                    conn.Open();
                    // CloseConnection ties conn to the reader, so msReader.Close also closes conn
                    // before the explicit close below.
                    MySqlDataReader msReader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    command.Parameters.Clear();
                    while (msReader.Read())
                    {
                        try
                        {
                            WebTimesInfo info = new WebTimesInfo();
                            info.Uid = msReader["uid"].ToString();
                            info.Uname = msReader["user_name"].ToString();
                            info.Dept = msReader["dept_name"].ToString();
                            info.Ip = msReader["ip"].ToString();
                            info.WebTimes = Convert.ToDouble(msReader["times"]);
                            // The total covers only rows read without error, the same rows that
                            // end up in the result.
                            alltimes += info.WebTimes;
                            result.Add(info);
                        } 
                        catch {}
                    }
                    msReader.Close();
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTIME_GET_ERROR!!" + ex.Message);
                }
            }
            conn.Close();
            if (alltimes > 0)
            {
                //计算总数完成后，计算比率，
                foreach (WebTimesInfo item in result)
                {
                    double rtmp = item.WebTimes / alltimes;
                    item.Rate = Math.Round(rtmp, 3) * 100;
                }
            }
            return result;
        }
        #endregion

        #region 访问域名统计
        /// <summary>
        /// 按FLG获取数据
        /// </summary>
        /// <param name="flg">flg:0 当天 1 近三天 2 近一周 3 近一月 4 上月 5 时间范围</param>
        public static List<WebTimesInfo> DomainCount(int flg, OperBackgroundPara para)
        {
            // Counts records per stored domain column over the same flg window and uid list as
            // WebTimesData. Performs no terminal lookup or permission check.
            List<WebTimesInfo> result = new List<WebTimesInfo>();
            double alltimes = 0;
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            var sql = new System.Text.StringBuilder();
            sql.Append("SELECT domain,COUNT(*)times FROM tbl_webrecord WHERE ");
            switch (flg)
            {
                case 0:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");break;
                case 1:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");break;
                case 2:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(date)");break;
                case 3:sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");break;
                case 4:sql.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");break;
                case 5:
                    {
                        //时间范围
                        sql.Append(" date >= @start AND date <= @end");
                        cmd.Parameters.AddWithValue("@start", para.Timestart);
                        cmd.Parameters.AddWithValue("@end", para.Timeend);
                    }break;
            }
            //按终端查询
            if (para.Uids != null && para.Uids.Count > 0)
            {
                sql.Append(" AND uid IN ( ");
                for (int i = 0; i < para.Uids.Count; i++)
                {
                    // Builds the same placeholder list as WebTimesData; two uids give " AND uid IN
                    // ( @UserID0,@UserID1 )".
                    sql.Append((i == para.Uids.Count - 1) ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                }
            }
            sql.Append(" GROUP BY domain");
            try
            {
                cmd.CommandText = sql.ToString();
                cmd.Connection = conn;
                conn.Open();
                MySqlDataReader msReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (msReader.Read())
                {
                    try
                    {
                        // Grouping puts every record with a NULL domain into one row. That row is
                        // skipped, so its count stays out of alltimes and the rates.
                        if (msReader["domain"] == null || msReader["domain"] == DBNull.Value) continue;
                        WebTimesInfo info = new WebTimesInfo();
                        info.Domain = msReader["domain"].ToString();
                        info.WebTimes = Convert.ToDouble(msReader["times"]);
                        result.Add(info);
                        alltimes += info.WebTimes;
                    }catch (Exception ex)
                    {
                        // Row errors are logged here, while the outer catch swallows open and
                        // execute errors silently.
                        Logger.Log(LOG_LEVEL.ERROR, "Domain_Get_error!!" + ex.Message);
                    }
                }
                msReader.Close();
            }
            catch {}
            finally
            {
                // Runs whether or not the reader opened, so conn is released on every path.
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                sql = null;
            }
            if (alltimes > 0)
            {
                //计算总数完成后，计算比率，
                foreach (WebTimesInfo item in result)
                {
                    double rtmp = item.WebTimes / alltimes;
                    item.Rate = Math.Round(rtmp, 3) * 100;
                }
            }
            return result;
        }
        #endregion
    }

    /// <summary>
    /// 网页上网次数统计
    /// </summary>
    public class WebTimesInfo
    {
        /// <summary>
        /// Used by the methods that fill the fields one by one.
        /// </summary>
        public WebTimesInfo() { }
        /// <summary>
        /// Reads one row of a grouped query. The reader must expose dept_name, ip, uid, user_name
        /// and times, as GetWebsReport's first statement does, or the indexer throws.
        /// </summary>
        public WebTimesInfo(MySqlDataReader reader)
        {
            Dept = reader["dept_name"].ToString();
            Ip = reader["ip"].ToString();
            Uid = reader["uid"].ToString();
            Uname = reader["user_name"].ToString();
            WebTimes = Convert.ToDouble(reader["times"]);
        }
        public string Uid { get; set; }         //用户ID
        public string Uname { get; set; }       //姓名
        /// <summary>
        /// Filled only by the monthly and quarterly queries.
        /// </summary>
        public string DeptId { get; set; }      //部门ID
        public string Dept { get; set; }        //部门
        public string Ip { get; set; }          //IP
        /// <summary>
        /// Holds a count as a double, so the rate division needs no cast.
        /// </summary>
        public double WebTimes { get; set; }    //次数
        /// <summary>
        /// Percentage share of the list's total with one decimal, set only when that total is above
        /// zero; otherwise it stays 0.
        /// </summary>
        public double Rate { get; set; }        //百分比
        /// <summary>
        /// Filled only by the domain statistics, AccessFlow and DomainCount.
        /// </summary>
        public string Domain { get; set; }      //域名
        /// <summary>
        /// Set only by WebQuarterData, in YYYY-MM form.
        /// </summary>
        public string Date { get; set; }        //日期
    }
}
