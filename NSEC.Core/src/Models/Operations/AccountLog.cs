/*
 * Loads identity-verification log rows for a time window and an optional list of terminal uids,
 * and turns each row into an AccountLogData for display. AccountLogResult builds parameterised
 * SQL, runs it, and keeps a row only when the uid is a known terminal in TerminalPool that the
 * current login (AppProfile.Token) may see. Department, uid and client name come from the pooled
 * terminal, not the table. The operator name, time and result come from the row through the
 * AccountLogData reader constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;
using NSEC.Core.PO;
using NSEC.Util;
using NSEC.Core.Util;
using NSEC.Core.Models.Common;
using NSEC.Core.Services;

namespace NSEC.Core.Models.Operations
{
    public class AccountLog
    {
        /// <summary>
        /// date picks the window: 0 is today only, 1 the last three days (CURDATE minus 2 up to
        /// today), 2 the last seven days, 3 the last month, and 4 the inclusive start..end range.
        /// start and end are bound only in case 4.
        /// </summary>
        public static List<AccountLogData> AccountLogResult(List<string> uids,int date, string start,string end)
        {
            List<AccountLogData> accountDatas = new List<AccountLogData>();
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT * FROM tbl_record_identityverify WHERE ");
            // Only the values 0 to 4 add a time condition after WHERE.
            switch (date)
            {
                case 0:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(time)");
                    break;
                case 1:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(time)");
                    break;
                case 2:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(time)");
                    break;
                case 3:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(time)");
                    break;
                case 4:
                    sql.Append(" time >= @start AND time <= @end");
                    break;
            }
            // Builds the IN list from numbered placeholders; for three uids it appends
            // "@UserID0,@UserID1,@UserID2 )". The names must match the parameters bound below.
            if (uids != null && uids.Count > 0)
            {
                sql.Append(" AND uid IN (");
                for (int index = 0; index < uids.Count; index++)
                {
                    sql.Append(index == uids.Count - 1 ? string.Format("@UserID{0} )", index) : string.Format("@UserID{0},", index));
                }
            }
            MySqlConnection con = DataCon.GetConnection();
            using (MySqlCommand sqlCommand = new MySqlCommand(sql.ToString(), con))
            {
                if (date == 4)
                {
                    sqlCommand.Parameters.AddWithValue("@start", start);
                    sqlCommand.Parameters.AddWithValue("@end", end);
                }
                if (uids != null && uids.Count > 0)
                {
                    // Binds each uid under the same index-based name used when the IN list was
                    // built.
                    for (int index = 0; index < uids.Count; index++)
                    {
                        sqlCommand.Parameters.AddWithValue(string.Format("@UserID{0}", index), uids[index]);
                    }
                }
                // An exception while opening, querying or reading is swallowed, so the caller gets
                // whatever rows were collected before it, which may be none.
                try
                {
                    con.Open();
                    // CloseConnection closes the connection when the reader closes; the finally
                    // block closes and disposes it again either way.
                    using (MySqlDataReader mySqlDataReader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (mySqlDataReader.Read())
                        {
                            // Rows whose uid has no terminal in the pool are dropped.
                            Terminal pcinfo = TerminalPool.GetInstance().GetComputer(mySqlDataReader["uid"].ToString());
                            if(pcinfo != null)
                            {
                                // Keeps the row if the login is a super admin, or is not a
                                // management login (Management other than "1"), or its Orgs list
                                // contains the terminal's department.
                                if (AppProfile.Token.SuperAdmin || !AppProfile.Token.Management.Equals("1") || AppProfile.Token.Orgs.Contains(pcinfo.deptID))
                                {
                                    var accountData = new AccountLogData(mySqlDataReader)
                                    {
                                        Dept = pcinfo.deptName,
                                        Uid = pcinfo.uid,
                                        Uname = pcinfo.userName
                                    };
                                    accountDatas.Add(accountData);
                                }
                            }

                        }
                        mySqlDataReader.Close();
                    }
                }
                catch { }
                finally
                {
                    sqlCommand.Dispose();
                    con.Close();
                    con.Dispose();
                }
            }
            return accountDatas;
        }

    }


    /// <summary>
    /// 身份确认日志显示实体类
    /// </summary>
    public class AccountLogData
    {
        public AccountLogData() { }
        /// <summary>
        /// Reads the name, time and result columns from the current reader row. A null time becomes
        /// DateTime.Today and a null result becomes 0. Dept, Uid and Uname are left for the caller
        /// to set.
        /// </summary>
        public AccountLogData(MySqlDataReader reader)
        {
            this.Name = CommonUtil.GetNullDbValue(reader["name"]);
            this.Time = reader["time"] == DBNull.Value || reader["time"] == null ? DateTime.Today : Convert.ToDateTime(reader["time"]);
            this.Note = reader["result"] == DBNull.Value || reader["result"] == null ? Convert.ToInt16(0) : Convert.ToInt16(reader["result"]);
        }
        /// <summary>
        /// 部门
        /// </summary>
        public string Dept { get; set; }
        /// <summary>
        /// 辨识码
        /// </summary>
        public string Uid { get; set; }
        /// <summary>
        /// 客户端名
        /// </summary>
        public string Uname { get; set; }
        /// <summary>
        /// 操作人名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public Int16 Note { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
