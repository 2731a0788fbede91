using System;

namespace NSEC.Util
{
    /// <summary>
    /// 数据库读出值的转换（DBNull 和 null 取默认值）
    /// </summary>
    public static class DBHelper
    {
        public static int GetInt(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            int result;
            // Parses the text form, so "12" gives 12, while 3.5 or "abc" give 0 instead of
            // throwing.
            return int.TryParse(value.ToString(), out result) ? result : 0;
        }

        public static string GetString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            // DateTime values use a 24-hour year-month-day form. Other types use their own
            // ToString.
            return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString();
        }
    }
}
