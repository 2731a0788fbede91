/*
 * Updates tbl_computer rows and deletes tbl_dept rows, returning 0 when the statements run and 1
 * when any exception is caught. Deleting a department first moves every uid listed for it in
 * ComputerPool's DeptInfo to the Deptid constant, then removes the department row, all on one open
 * connection. TerminalSet sets bits in a computer's mark column without clearing bits already set.
 */
using System.Collections;
using System.Data.Common;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace NSEC.Core.Models
{
	public class UserInfoSettingData
	{
		public static int SetUserInfo(string uid, string uname, string divid)
		{
			int result = 1;
			MySqlConnection connection = DataCon.GetConnection();
			MySqlCommand mySqlCommand = new MySqlCommand("UPDATE tbl_computer SET user_name = @name, dept = @dept WHERE uid = @uid", connection);
			mySqlCommand.Parameters.AddWithValue("@name", uname);
			mySqlCommand.Parameters.AddWithValue("@dept", divid);
			mySqlCommand.Parameters.AddWithValue("@uid", uid);
			try
			{
				connection.Open();
				mySqlCommand.ExecuteNonQuery();
				result = 0;
			}
			catch
			{
				result = 1;
			}
			mySqlCommand.Dispose();
			connection.Close();
			return result;
		}

		public static int DeptDelete(string divid)
		{
			int result = 1;
			MySqlConnection connection = DataCon.GetConnection();
			MySqlCommand mySqlCommand = new MySqlCommand();
			try
			{
				connection.Open();
				// If the lookup yields null or an empty list, no computer is reassigned and only
				// the department row is deleted.
				ArrayList arrayList = ComputerPool.GetInstance().DeptInfo[divid] as ArrayList;
				if (arrayList != null && arrayList.Count != 0)
				{
					foreach (object obj in arrayList)
					{
						// Each entry is cast to string, so a non-string entry throws and the
						// method returns 1.
						string uid = (string)obj;
						mySqlCommand = new MySqlCommand("UPDATE tbl_computer SET dept = @dept, update_date = @date WHERE uid = @uid", connection);
						mySqlCommand.Parameters.AddWithValue("@dept", Deptid);
						mySqlCommand.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
						mySqlCommand.Parameters.AddWithValue("@uid", uid);
						// The statements run without a transaction, so if one fails part way,
						// computers updated earlier stay reassigned while the method returns 1.
						mySqlCommand.ExecuteNonQuery();
						mySqlCommand.Parameters.Clear();
					}
				}
				mySqlCommand = new MySqlCommand("DELETE FROM tbl_dept WHERE id = @id", connection);
				mySqlCommand.Parameters.AddWithValue("@id", divid);
				mySqlCommand.ExecuteNonQuery();
				result = 0;
			}
			catch
			{
				result = 1;
			}
			mySqlCommand.Dispose();
			connection.Close();
			return result;
		}

		public static int TerminalSet(string uid, int flg)
		{
			int result = 1;
			MySqlConnection connection = DataCon.GetConnection();
			// The new mark is mark OR @flg, computed in a derived table and joined back on uid;
			// for example mark 5 with flg 2 becomes 7, while flg 1 leaves it at 5.
			using (MySqlCommand mySqlCommand = new MySqlCommand("UPDATE tbl_computer AS T01, (SELECT (mark | @flg) as mark, uid FROM tbl_computer WHERE uid = @uid) AS T02 SET T01.mark = T02.mark WHERE T01.uid = T02.uid;", connection))
			{
				mySqlCommand.Parameters.AddWithValue("@uid", uid);
				mySqlCommand.Parameters.AddWithValue("@flg", flg);
				try
				{
					connection.Open();
					mySqlCommand.ExecuteNonQuery();
					result = 0;
				}
				catch
				{
					result = 1;
				}
			}
			connection.Close();
			return result;
		}

		/// <summary>
		/// Department value written by DeptDelete to each computer of the department being removed.
		/// </summary>
		private const string Deptid = "00000000-0000-0000-0000-000000000000";
	}
}
