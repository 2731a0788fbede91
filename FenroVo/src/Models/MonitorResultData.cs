/*
 * Builds and runs the record queries for the web, mail, print and leak-tracking audit views
 * against a MySQL database. Each of the four methods follows the same steps. It starts from a
 * fixed three-table join, adds a department clause, a uid clause and a period clause as the
 * filters ask, and sorts newest first. It then binds both parameters and fills a DataSet through
 * an adapter. Each call gets its own connection from DataCon, opens it only for the fill and
 * closes it before returning. The methods share no state, so they can be called in any order.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data;
using NSEC.Core.Util;

namespace FenroVo.Models.Monitor
{
    /// <summary>
    /// Record queries behind the audit views. All four take the same filters. divText is a
    /// department id, or "*" for all departments. userNameText is matched against the uid, not the
    /// user name, or is "*" for all users. dateText picks the period.
    /// </summary>
    public class MonitorResultData
    {
        /// <summary>
        /// Returns one table of web-visit rows with the columns user_name, dept_name, title, url
        /// and date, newest first.
        /// </summary>
        public DataSet WebMonResult(string divText, string userNameText, int dateText)
        {
            //获得外部程序（WinformsApplication_Mysql）数据库的连接对象
            MySqlConnection conn = DataCon.GetConnection();
            DataSet ds = new DataSet();
           // These are inner joins, so records whose uid has no computer, or whose computer has no
           // department, are left out. The mark test keeps only computers whose lowest mark bit is
           // clear.
           string strCommand = "SELECT T02.user_name, T03.dept_name, T01.title, T01.url, T01.date FROM tbl_webrecord T01,  tbl_computer T02, tbl_dept T03 WHERE T01.uid = T02.uid AND T02.dept = T03.id AND RIGHT(BIN(T02.mark), 1) != 1";
            // The test is an exact, case-sensitive string comparison, so only the single character
            // "*" means all departments. A null divText throws here, before the try, so the caller
            // sees the exception instead of a null result.
            if (!divText.Equals("*"))
            {
                strCommand += " AND T03.id = @deptId";
            }
            // With both filters set, for example department 4 and uid 17, the WHERE clause ends
            // with "AND T03.id = @deptId AND T01.uid = @uid", and a row must match both.
            if (!userNameText.Equals("*"))
            {
                strCommand += " AND T01.uid = @uid";
            }
            // Period codes: 0 none, 1 three days, 2 seven days, 3 one month, 4 three months, 5 one
            // year. Any other value applies no period filter.
            if (dateText != 0)
            {
                // Each code is tested with a separate if rather than else-if, but each test checks
                // a different value, so at most one period clause is added.
                if (dateText == 1)
                {
                    // Compared by calendar day. If today is day 10, code 1 keeps records dated day
                    // 7 onward, whatever their time of day.
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 DAY) <= date(T01.date)";
                }
                if (dateText == 2)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 7 DAY) <= date(T01.date)";
                }
                if (dateText == 3)
                {
                    // MySQL moves a month subtraction back to the last valid day, so on day 31 of
                    // a month that follows a 30-day month, the window starts on day 30 of the
                    // month before.
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";
                }
                if (dateText == 4)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 MONTH) <= date(T01.date)";
                }
                if (dateText == 5)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 YEAR) <= date(T01.date)";
                }
            }
            // This is added after every filter because ORDER BY must follow the whole WHERE
            // clause. Rows with equal dates come back in no set order.
            strCommand += " ORDER BY T01.date DESC";
            using (MySqlCommand cmd = new MySqlCommand(strCommand, conn))
            {
                // Both parameters are bound on every call, even when the filter text has no
                // placeholder for one of them.
                cmd.Parameters.AddWithValue("@deptId", divText);
                cmd.Parameters.AddWithValue("@uid", userNameText);
                try
                {
                    // The connection is opened inside the try, so a failed connection also returns
                    // null, the same as a failed query.
                    conn.Open();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        // Fill adds one table named "Table", so callers read the rows from
                        // Tables[0].
                        da.Fill(ds);
                    }
                }
                catch
                {
                    // Returns null on any failure and an empty DataSet when nothing matches, so
                    // callers must test for null before reading Tables[0].
                    ds = null;
                }
            }
            // This line runs on both paths because the catch swallows the error, so the connection
            // is closed whether or not the fill succeeded.
            conn.Close();
            return ds;
        }

        /// <summary>
        /// Same filters as WebMonResult. T01.* returns every tbl_mail column after user_name and
        /// dept_name, so column positions follow that table's layout.
        /// </summary>
        public DataSet MailMonResult(string divText, string userNameText, int dateText)
        {
            //获得外部程序（WinformsApplication_Mysql）数据库的连接对象
            MySqlConnection conn = DataCon.GetConnection();
            DataSet ds = new DataSet();

            // Mail rows have user_name and dept_name at positions 0 and 1. Every tbl_mail column
            // follows from position 2 on, including uid and date.
            string strCommand = "SELECT T02.user_name, T03.dept_name, T01.* FROM tbl_mail T01, tbl_computer T02, tbl_dept T03";
            strCommand += " WHERE T01.uid = T02.uid AND T02.dept = T03.id AND RIGHT(BIN(T02.mark), 1) != 1";
            if (!divText.Equals("*"))
            {
                strCommand += " AND T03.id = @deptId";
            }
            if (!userNameText.Equals("*"))
            {
                strCommand += " AND T01.uid = @uid";
            }
            if (dateText != 0)
            {
                if (dateText == 1)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 DAY) <= date(T01.date)";
                }
                if (dateText == 2)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 7 DAY) <= date(T01.date)";
                }
                if (dateText == 3)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";
                }
                if (dateText == 4)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 MONTH) <= date(T01.date)";
                }
                if (dateText == 5)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 YEAR) <= date(T01.date)";
                }
            }
            // Sorting uses the mail table's date column, the same column the period filter reads.
            strCommand += " ORDER BY T01.date DESC";
            using (MySqlCommand cmd = new MySqlCommand(strCommand, conn))
            {
                cmd.Parameters.AddWithValue("@deptId", divText);
                cmd.Parameters.AddWithValue("@uid", userNameText);
                try
                {
                    conn.Open();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                    }
                }
                catch
                {
                    // Any error from opening or filling ends here, so the caller cannot tell a
                    // connection failure from a query failure.
                    ds = null;
                }
            }
            conn.Close();
            return ds;
        }

        //打印审计
        public DataSet PrintResult(string divText, string userNameText, int dateText)
        {
            //获得外部程序（WinformsApplication_Mysql）数据库的连接对象
            MySqlConnection conn = DataCon.GetConnection();
            DataSet ds = new DataSet();

            // Print rows come back as user_name, dept_name, title, date, printer, page and uid, in
            // that order, so uid sits at index 6.
            string strCommand = "SELECT T02.user_name, T03.dept_name, T01.title, T01.date, T01.printer, T01.page ";
               // uid is returned alongside the display columns.
               strCommand+=" ,T01.uid FROM tbl_print T01, tbl_computer T02, tbl_dept T03";
            strCommand += " WHERE T01.uid = T02.uid AND T02.dept = T03.id AND RIGHT(BIN(T02.mark), 1) != 1";
            if (!divText.Equals("*"))
            {
                strCommand += " AND T03.id = @deptId";
            }
            if (!userNameText.Equals("*"))
            {
                strCommand += " AND T01.uid = @uid";
            }
            if (dateText != 0)
            {
                if (dateText == 1)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 DAY) <= date(T01.date)";
                }
                if (dateText == 2)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 7 DAY) <= date(T01.date)";
                }
                if (dateText == 3)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";
                }
                if (dateText == 4)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 MONTH) <= date(T01.date)";
                }
                if (dateText == 5)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 YEAR) <= date(T01.date)";
                }
            }
            strCommand += " ORDER BY T01.date DESC";
            using (MySqlCommand cmd = new MySqlCommand(strCommand, conn))
            {
                cmd.Parameters.AddWithValue("@deptId", divText);
                cmd.Parameters.AddWithValue("@uid", userNameText);
                try
                {
                    conn.Open();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                    }
                }
                catch
                {
                    ds = null;
                }
            }
            conn.Close();
            return ds;
        }

        //失泄密追踪
        public DataSet LeakTrackResult(string divText, string userNameText, int dateText)
        {
            //获得外部程序（WinformsApplication_Mysql）数据库的连接对象
            MySqlConnection conn = DataCon.GetConnection();
            // This is set to null in the catch below, so a partly filled DataSet is never returned
            // when Fill fails midway.
            DataSet ds = new DataSet();

            // Leak-tracking rows come back as user_name, dept_name, des, date, file, rank, guid
            // and uid, so guid is at index 6 and uid at index 7.
            string strCommand = "SELECT T02.user_name, T03.dept_name, T01.des, T01.date, T01.file, T01.rank, T01.guid ";
                // guid and uid are returned alongside the display columns.
                strCommand+=" ,T01.uid FROM tbl_leaktrack T01, tbl_computer T02, tbl_dept T03";
            // As in the other queries, computers with an odd mark are left out. Mark 6 (binary
            // 110) is kept, and mark 5 (binary 101) is hidden.
            strCommand += " WHERE T01.uid = T02.uid AND T02.dept = T03.id AND RIGHT(BIN(T02.mark), 1) != 1";
            if (!divText.Equals("*"))
            {
                strCommand += " AND T03.id = @deptId";
            }
            if (!userNameText.Equals("*"))
            {
                strCommand += " AND T01.uid = @uid";
            }
            if (dateText != 0)
            {
                if (dateText == 1)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 DAY) <= date(T01.date)";
                }
                if (dateText == 2)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 7 DAY) <= date(T01.date)";
                }
                if (dateText == 3)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";
                }
                if (dateText == 4)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 3 MONTH) <= date(T01.date)";
                }
                if (dateText == 5)
                {
                    strCommand += " AND DATE_SUB(CURDATE(), INTERVAL 1 YEAR) <= date(T01.date)";
                }
            }
            strCommand += " ORDER BY T01.date DESC";
            using (MySqlCommand cmd = new MySqlCommand(strCommand, conn))
            {
                cmd.Parameters.AddWithValue("@deptId", divText);
                cmd.Parameters.AddWithValue("@uid", userNameText);
                try
                {
                    conn.Open();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                    }
                }
                catch
                {
                    ds = null;
                }
            }
            conn.Close();
            return ds;
        }
    }
}
