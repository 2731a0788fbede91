/*
 * Reads, updates and inserts rows of tbl_dept through parameterized MySQL commands on a connection
 * obtained from DataCon. Each method opens the connection itself, runs one statement and closes it
 * before returning, so the calls need no particular order. Failures are caught rather than thrown:
 * the reader returns null, and the writers return 1, with 0 meaning the statement ran. Timestamps
 * come from ServerInfo's server time rather than the local clock.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace NSEC.Core.Models
{
	public class DivInfoSettingData
	{
		/// <summary>
		/// Returns null when the query fails.
		/// </summary>
		public static DataSet GetDeptInfo(string divId)
		{
			// The connection is opened inside the try, so a failure to connect also yields null
			// rather than an exception.
			MySqlConnection connection = DataCon.GetConnection();
			DataSet dataSet = new DataSet();
			using (MySqlCommand mySqlCommand = new MySqlCommand("SELECT * FROM tbl_dept WHERE id = @id", connection))
			{
				mySqlCommand.Parameters.AddWithValue("@id", divId);
				try
				{
					connection.Open();
					using (MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCommand))
					{
						// Fill adds the matching rows as a table in the set; an id with no row
						// gives an empty table, not null.
						mySqlDataAdapter.Fill(dataSet);
					}
				}
				catch
				{
					dataSet = null;
				}
				mySqlCommand.Parameters.Clear();
			}
			connection.Close();
			return dataSet;
		}

		public static int tblDeptUpdate(string divid, string deptManager, string deptName, string note, string phone)
		{
			// Result becomes 0 only after ExecuteNonQuery returns, so any exception leaves 1; an
			// id matching no row still returns 0 because the affected-row count is ignored.
			int result = 1;
			MySqlConnection connection = DataCon.GetConnection();
			using (MySqlCommand mySqlCommand = new MySqlCommand("UPDATE tbl_dept SET dept_manager=@deptManager, dept_name=@deptName, note=@note, phone=@phone, update_date=@date WHERE id=@id", connection))
			{
				mySqlCommand.Parameters.AddWithValue("@deptManager", deptManager);
				mySqlCommand.Parameters.AddWithValue("@deptName", deptName);
				mySqlCommand.Parameters.AddWithValue("@note", note);
				mySqlCommand.Parameters.AddWithValue("@phone", phone);
				// update_date takes the server's time, not the local machine's.
				mySqlCommand.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
				mySqlCommand.Parameters.AddWithValue("@id", divid);
				try
				{
					connection.Open();
					mySqlCommand.ExecuteNonQuery();
					mySqlCommand.Parameters.Clear();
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
		/// The generated id is not returned; callers get only 0 for success or 1 for failure.
		/// </summary>
		public static int tblDeptInsert(string deptManager, string deptName, string note, string phone)
		{
			int result = 1;
			// The new id is an uppercase hyphenated GUID.
			string text = Guid.NewGuid().ToString("D").ToUpper();
			MySqlConnection connection = DataCon.GetConnection();
			using (MySqlCommand mySqlCommand = new MySqlCommand("INSERT INTO tbl_dept(id, dept_manager, dept_name, insert_date, note, phone, update_date) VALUES(@id, @deptManager, @deptName, @date, @note, @phone, @date)", connection))
			{
				mySqlCommand.Parameters.AddWithValue("@id", text);
				mySqlCommand.Parameters.AddWithValue("@deptManager", deptManager);
				mySqlCommand.Parameters.AddWithValue("@deptName", deptName);
				// One @date parameter feeds both insert_date and update_date, so a new row starts
				// with the two equal.
				mySqlCommand.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
				mySqlCommand.Parameters.AddWithValue("@note", note);
				mySqlCommand.Parameters.AddWithValue("@phone", phone);
				try
				{
					connection.Open();
					mySqlCommand.ExecuteNonQuery();
					mySqlCommand.Parameters.Clear();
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
	}
}
