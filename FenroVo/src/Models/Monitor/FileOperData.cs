using System.Data;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;

namespace FenroVo.Models.Monitor
{
    /// <summary>
    /// 文件操作记录（tbl_fileoper）：type 1复制 2移动；usb 0不涉及U盘 1源在U盘 2目标在U盘 3都在U盘
    /// </summary>
    public class FileOperData
    {
        //文件操作审计，筛选同 MonitorResultData
        public DataSet fileoperResult(string divText, string userNameText, int dateText)
        {
            // Returns null when the connection or query fails.
            MySqlConnection conn = DataCon.GetConnection();
            DataSet ds = new DataSet();

            string strCommand = "SELECT T02.user_name, T03.dept_name, CASE T01.type WHEN 1 THEN '复制' WHEN 2 THEN '移动' ELSE '' END typename,";
            strCommand += " T01.src, T01.dst, T01.date, CASE T01.usb WHEN 1 THEN '从U盘' WHEN 2 THEN '到U盘' WHEN 3 THEN 'U盘之间' ELSE '' END usbtype, T01.usb";
            strCommand += " FROM tbl_fileoper T01, tbl_computer T02, tbl_dept T03";
            // Computers whose mark has its lowest bit set are left out.
            strCommand += " WHERE T01.uid = T02.uid AND T02.dept = T03.id AND RIGHT(BIN(T02.mark), 1) != 1";
            // "*" means no filter on department or user.
            if (!divText.Equals("*"))
            {
                strCommand += " AND T03.id = @deptId";
            }
            if (!userNameText.Equals("*"))
            {
                strCommand += " AND T01.uid = @uid";
            }
            //时间：1最近三天 2一周 3一个月 4三个月 5一年
            string[] periods = { null, "3 DAY", "7 DAY", "1 MONTH", "3 MONTH", "1 YEAR" };
            // Any other value, 0 included, means no date limit. E.g. 2 adds DATE_SUB(CURDATE(),
            // INTERVAL 7 DAY) <= date(T01.date), and the interval text comes only from this table.
            if (dateText > 0 && dateText < periods.Length)
            {
                strCommand += " AND DATE_SUB(CURDATE(), INTERVAL " + periods[dateText] + ") <= date(T01.date)";
            }
            strCommand += " ORDER BY T01.date DESC";
            using (MySqlCommand cmd = new MySqlCommand(strCommand, conn))
            {
                // Both parameters are always bound, even when their filter is off.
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
