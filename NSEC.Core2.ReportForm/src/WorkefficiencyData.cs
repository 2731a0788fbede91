/*
 * Reads per-terminal work statistics for one day or one month and formats second counts as text.
 * Each query method takes a uid and a list of time strings. A single entry selects that day, and
 * more than one entry selects the month given by the first entry's first seven characters. Each
 * method opens its own connection and maps every result row to a new WorkefficiencyInfo. On any
 * exception it writes a debugger message and returns the rows read so far. DoubleToShortString and
 * ConvertTime turn a seconds value into compact or zero-padded text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace NSEC.Core2.ReportForm
{
    public class WorkefficiencyData
    {
        /// <summary>
        /// Counts the uid's web records per category, using the part of major_type before the first
        /// ';'. For example, 'News;Sports' yields 'News' and is labelled 新闻, and unlisted
        /// categories fall into 其他. The result has one info per label with its record count.
        /// </summary>
        public static List<WorkefficiencyInfo> WebTypeTime(string uid, List<string> times)
        {
            List<WorkefficiencyInfo> infos = new List<WorkefficiencyInfo>();

            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
               
             
                string longstime = string.Empty;
                string str = string.Empty;
               
                var strwebType = new System.Text.StringBuilder();
                strwebType.Append(@"SELECT *, COUNT(*) AS count FROM (SELECT (CASE WHEN SUBSTRING_INDEX(major_type,';',1) = 'Amusement' THEN '娱乐' ");
                strwebType.Append(@"WHEN SUBSTRING_INDEX(major_type,';',1) = 'News' THEN '新闻' ");
                strwebType.Append(@"WHEN SUBSTRING_INDEX(major_type,';',1) = 'Video' THEN '视频' ");
                strwebType.Append(@"WHEN SUBSTRING_INDEX(major_type,';',1) = 'Finance' THEN '财经' ");
                strwebType.Append(@"WHEN SUBSTRING_INDEX(major_type,';',1) = 'Shopping' THEN '购物' ");
                strwebType.Append(@"WHEN SUBSTRING_INDEX(major_type,';',1) = 'Recruit' THEN '招聘' ");
                strwebType.Append(@"ELSE '其他' END ) type FROM tbl_webrecord WHERE ");
                strwebType.Append(@"uid = @uid AND ");
                cmd.Parameters.AddWithValue("@uid", uid);

                // The day branch compares against date_format '%Y-%m-%d', so entries are expected
                // in yyyy-MM-dd form; the month branch cuts that form to yyyy-MM.
                if (times.Count == 1)
                {
                    str = times[0].ToString();
                    strwebType.Append(@"date_format(date,'%Y-%m-%d')=@times )t01 GROUP BY t01.type;");
                    cmd.Parameters.AddWithValue("@times", str);
                }

                if (times.Count > 1)
                {
                    // Substring(0, 7) throws when the first entry is shorter than seven
                    // characters; the outer catch then returns an empty list.
                    str = times[0].Substring(0, 7);
                    strwebType.Append(@"date_format(date,'%Y-%m')=@times )t01 GROUP BY t01.type;");
                    cmd.Parameters.AddWithValue("@times", str);
                }

                longstime = strwebType.ToString();

                conn.Open();
                cmd.CommandText = longstime;
                cmd.Connection = conn;

                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // The constructor argument is replaced at once by the row's label.
                    WorkefficiencyInfo info = new WorkefficiencyInfo(null);
                    info.WebTypeName = CommonUtil.GetNullDbValue(reader["type"]);                 
                    info.WebTypeCount = CommonUtil.GetDbZero(reader["count"]);
                    infos.Add(info);
                }


               
            }
            catch (Exception ex)
            {
                // The message goes only to an attached debugger; the caller just sees a shorter or
                // empty list.
                System.Diagnostics.Debugger.Log(0, null, "test--------------------Debugger1------------------------" + ex.Message);
            }
            finally
            {
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return infos;

        }

        /// <summary>
        /// Sums run, instant-messaging and web seconds, and computes idle as os_run minus
        /// user_active summed per row. For example, rows of 3600/3000 and 1800/1200 give idle 600 +
        /// 600 = 1200.
        /// </summary>
        public static List<WorkefficiencyInfo> ActiveTime(string uid, List<string> times)
        {
            List<WorkefficiencyInfo> infos = new List<WorkefficiencyInfo>();

            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                string longstime = string.Empty;

                var stractiveTime = new System.Text.StringBuilder();
                // Aggregates without GROUP BY return exactly one row, with NULL sums when nothing
                // matches; those NULLs pass through GetDbZero.
                stractiveTime.Append(@"SELECT uid, SUM(os_run) AS os_run,SUM(im) AS im,SUM(web) AS web,SUM(os_run - user_active) AS idle FROM tbl_stat_basic WHERE uid = @uid AND");
                cmd.Parameters.AddWithValue("@uid", uid);
                string str = string.Empty;
                if (times.Count == 1)
                {
                    str = times[0].ToString();
                    stractiveTime.Append(@" date_format(date,'%Y-%m-%d')=@times;");
                    cmd.Parameters.AddWithValue("@times", str);
                }
                
                if (times.Count > 1)
                {
                    str = times[0].Substring(0, 7);
                    stractiveTime.Append(@" date_format(date,'%Y-%m')=@times;");
                    cmd.Parameters.AddWithValue("@times", str);
                }


                longstime = stractiveTime.ToString();

                conn.Open();
                cmd.CommandText = longstime;
                cmd.Connection = conn;

                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    WorkefficiencyInfo info = new WorkefficiencyInfo(null);
                    info.RunTime = CommonUtil.GetDbZero(reader["os_run"]);
                    info.LeaveTime = CommonUtil.GetDbZero(reader["idle"]);
                    info.imTime = CommonUtil.GetDbZero(reader["im"]);
                    info.webTime = CommonUtil.GetDbZero(reader["web"]);
                    // The info adds itself to its own ActiveInfo, so that list holds one entry
                    // that refers back to the same object.
                    info.ActiveInfo.Add(info);
                    infos.Add(info);
                }



                reader.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debugger.Log(0, null, "test--------------------Debugger2------------------------" + ex.Message);
            }
            finally
            {
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return infos;

        }

        /// <summary>
        /// Returns one info per application description (des) with its run seconds summed over the
        /// day or month.
        /// </summary>
        public static List<WorkefficiencyInfo> SoftWareInfo(string uid, List<string> times)
        {
            List<WorkefficiencyInfo> infos = new List<WorkefficiencyInfo>();

            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            try
            {
             
              
                string strlongstime = string.Empty;
                string str = string.Empty;

                var strSoftWare = new System.Text.StringBuilder();
                strSoftWare.Append(@"SELECT des, SUM(run) AS run FROM tbl_stat_software WHERE uid = @uid AND ");
                cmd.Parameters.AddWithValue("@uid", uid);
                string times1 = string.Empty;

                if (times.Count == 1)
                {
                    times1 = times[0].ToString();
                    strSoftWare.Append(@"date_format(date,'%Y-%m-%d')=@times GROUP BY des;");
                }
                if (times.Count > 1)
                {
                    times1 = times[0].Substring(0, 7);
                    strSoftWare.Append(@"date_format(date,'%Y-%m')=@times GROUP BY des;");
                }

                // @times is bound once after both branches; with an empty list it is an empty
                // string.
                cmd.Parameters.AddWithValue("@times", times1);


                strlongstime = strSoftWare.ToString();

                conn.Open();
                cmd.CommandText = strlongstime;
                cmd.Connection = conn;

                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // The lookup and the check below depend only on uid and the current token, not
                    // on the row, so for a given terminal and token every row is either kept or
                    // skipped.
                    var terminal = TerminalPool.GetInstance().GetComputer(uid);
                    if (terminal == null)
                        continue;
                    // Skips the row when the token is a super admin with a non-empty Orgs list
                    // that does not contain the terminal's deptID.
                    if (AppProfile.Token.SuperAdmin &&
                        AppProfile.Token.Orgs != null &&
                        AppProfile.Token.Orgs.Count > 0 &&
                        !AppProfile.Token.Orgs.Contains(terminal.deptID))
                        continue;
                    WorkefficiencyInfo info = new WorkefficiencyInfo(null);
                    info.APPname = CommonUtil.GetNullDbValue(reader["des"].ToString());
                    info.appTime = CommonUtil.GetDbZero(reader["run"]);
                    // Like ActiveInfo above, AppTimeInfo ends up holding only the info itself.
                    info.AppTimeInfo.Add(info);
                    infos.Add(info);
                }

              
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debugger.Log(0, null, "test--------------------Debugger3------------------------" + ex.Message);
            }
            finally
            {
                cmd.Dispose();
                conn.Dispose();
                conn.Close();
            }
            return infos;

        }

        /// <summary>
        /// 时间double类，转换为字符中时分秒
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DoubleToShortString(double value)
        {
            string hour = string.Empty;
            string minute = string.Empty;
            string second = string.Empty;

            // The fraction is dropped. For example, 3725.9 becomes 3725, giving "1:", then 125 /
            // 60 = 2 as "2'", then 5 as "5''", so the result is "1:2'5''".
            int time = (int)value;
            if (time >= 3600)
                hour = string.Format("{0}:", time / 3600);


            // Minutes are shown whenever the total reaches 60, so 3600 yields "1:0'" with no
            // seconds part.
            if (time >= 60)
                minute = string.Format("{0}\'", time % 3600 / 60);

            int sec = time % 60;

            // Seconds are shown when non-zero or when nothing else was shown, so 0 yields "0''"
            // and 45 yields "45''".
            if (sec != 0 || (string.IsNullOrEmpty(hour) && string.IsNullOrEmpty(minute)))
                second = string.Format("{0}\'\'", time % 60);

            return hour + minute + second;

        }

        /// <summary>
        /// 时间转换类。把double类型转换为长时间类型
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string ConvertTime(double time)
        {
            //需要注意这几个强制类型转换都是向下转的，在使用的时候最好加上四舍五入
            string resultTime = "";
            // Each part is truncated toward zero. For example, 3725.9 gives hour 1, minute 2 and
            // second 5 (from 5.9), so the result is "01时02分05秒". Hours are not capped, so 360000
            // gives "100时00分00秒".
            int hour = (int)(time / 3600);
            int minute = (int)((time % 3600) / 60);
            int second = (int)(time % 60);

            #region 自动补零
            if (hour < 10)
            {
                resultTime = resultTime + "0" + hour.ToString();
            }
            else
            {
                resultTime += hour.ToString();
            }
            resultTime += "时";

            if (minute < 10)
            {
                resultTime = resultTime + "0" + minute.ToString();
            }
            else
            {
                resultTime += minute.ToString();
            }
            resultTime += "分";
            #endregion

            #region 自动补零
            if (second < 10)
            {
                resultTime = resultTime + "0" + second.ToString();
            }
            else
            {
                resultTime += second.ToString();
            }
            resultTime += "秒";
            #endregion

            return resultTime;
        }


    }
}
