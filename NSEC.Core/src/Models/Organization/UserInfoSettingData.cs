/*
 * Writes terminal user and department changes to tbl_computer, and new departments to tbl_dept,
 * through MySQL. Each method takes its own connection from DataCon, opens it for a single command
 * and closes it. Results differ per method. SetUserInfo and TerminalDel return the affected row
 * count or -1 on failure. TerminalSet returns 0 on success and 1 on failure. BatchModifyUsers
 * returns the affected rows, or -1 when there was nothing to write or the command failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NSEC.Util;
using NSEC.Core.Util;
using MySql.Data.MySqlClient;


namespace NSEC.Core.Models.Organization
{
    public class UserInfoSettingData
    {

        /// <summary>
        /// 个人信息修改
        /// </summary>
        /// <param name="uid">个人信息uid</param>
        /// <param name="uname">用户姓名</param>
        /// <param name="divid">部门</param>
        /// <returns></returns>
        public static int SetUserInfo(string uid, string uname, string divid)
        {
            // Stays -1 if opening the connection or running the update throws. The log entry
            // carries no exception details.
            int result = -1;
            MySqlConnection con = DataCon.GetConnection();
            using (MySqlCommand command = new MySqlCommand(@"UPDATE tbl_computer SET user_name = @name, dept = @dept WHERE uid = @uid", con))
            {
                command.Parameters.AddWithValue("@name", uname);
                command.Parameters.AddWithValue("@dept", divid);
                command.Parameters.AddWithValue("@uid", uid);
                try
                {
                    con.Open();
                    result = command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "USER_UPDATE_ERROR!!");
                }
                command.Dispose();
            }
            con.Close();
            return result;
        }

        /// <summary>
        /// 删除指定uid终端
        /// </summary>
        /// <param name="uid">辨识码</param>
        /// <returns>受影响的行数</returns>
        public static int TerminalDel(string uid)
        {
            // An exception is swallowed, leaving -1. A uid that matches nothing returns 0.
            int result = -1;
            MySqlConnection con = DataCon.GetConnection();
            using (MySqlCommand command = new MySqlCommand(@"DELETE FROM tbl_computer WHERE uid=@uid ", con))
            {
                command.Parameters.AddWithValue("@uid", uid);
                try
                {
                    con.Open();
                    result = command.ExecuteNonQuery();
                }
                catch { }
            }
            con.Close();
            con.Dispose();
            return result;
        }

        /// <summary>
        /// ORs flg into the terminal's mark bit field, so existing bits are kept. For example, mark
        /// 5 (0101) with flg 2 (0010) becomes 7 (0111). The derived table T02 reads the current
        /// mark for the uid.
        /// </summary>
        public static int TerminalSet(string uid, int flg)
        {
            int result;
            MySqlConnection con = DataCon.GetConnection();
            using (MySqlCommand command = new MySqlCommand("UPDATE tbl_computer AS T01, " +
                                                           "(SELECT (mark | @flg) as mark, uid FROM tbl_computer WHERE uid = @uid) AS T02" +
                                                           " SET T01.mark = T02.mark" +
                                                           " WHERE T01.uid = T02.uid;"
                                                           , con))
            {
                command.Parameters.AddWithValue("@uid", uid);
                command.Parameters.AddWithValue("@flg", flg);
                try
                {
                    con.Open();
                    command.ExecuteNonQuery();
                    // Reports success even when no row matches uid, because the affected count is
                    // not checked.
                    result = 0;
                }
                catch
                {
                    result = 1;
                }
            }
            con.Close();
            return result;
        }

        /// <summary>
        /// htDivs maps department name to department id, and an empty-string id marks a department
        /// that must be created. New departments are inserted with fresh ids, and every terminal
        /// whose department or user name changed gets one batched CASE update. Both statements go
        /// into a single command.
        /// </summary>
        public static int BatchModifyUsers(List<TerminalInfoData> pcInfos, Hashtable htDivs)
        {
            int result = -1;
            System.Collections.Hashtable htTemp = new Hashtable();
            MySqlCommand command = new MySqlCommand();
            string addNewDepts = string.Empty;
            string whenDepts = string.Empty;
            string whenNames = string.Empty;
            string uids = string.Empty;
            int index = 0;
            foreach (DictionaryEntry keyValue in htDivs)
            {
                // Null values are skipped. Only entries whose id is the empty string are treated
                // as new departments.
                if (keyValue.Value != null && string.IsNullOrEmpty(keyValue.Value.ToString()))
                {
                    addNewDepts += string.Format("('', @id{0}, @dept{0}, NOW(), NOW()),", index);

                    // The new id is an uppercase hyphenated GUID. It is recorded in htTemp because
                    // a Hashtable cannot be changed while it is being enumerated.
                    string tempID = Guid.NewGuid().ToString("D").ToUpper();
                    command.Parameters.AddWithValue("@id"+index, tempID);
                    command.Parameters.AddWithValue("@dept" + index, keyValue.Key);
                    htTemp[keyValue.Key] = tempID;
                    index++;
                }
            }
            // Writes the generated ids back into the caller's htDivs, so the update below and the
            // caller both see the new ids.
            foreach (DictionaryEntry tempkeyValue in htTemp)
            {
                htDivs[tempkeyValue.Key] = tempkeyValue.Value;
            }

            foreach(TerminalInfoData tid in pcInfos)
            {
                // Only terminals whose department or name differs from the new value are updated.
                // Dept and Uname must be non-null for the comparison.
                if (!tid.Dept.Equals(tid.DeptN) || !tid.Uname.Equals(tid.UnameN))
                {
                    // index keeps counting from the new-department loop so that @dept names do not
                    // clash. With two new departments (@dept0, @dept1), the first changed terminal
                    // uses @uid2, @dept2 and @name2.
                    whenDepts += string.Format(" WHEN @uid{0} THEN @dept{0} ", index);
                    whenNames += string.Format(" WHEN @uid{0} THEN @name{0} ", index);
                    uids += string.Format("@uid{0},", index);
                    command.Parameters.AddWithValue("@uid" + index, tid.Uid);
                    // Stores the department id, not its name, so DeptN must be a key in htDivs.
                    command.Parameters.AddWithValue("@dept" + index, htDivs[tid.DeptN]);
                    command.Parameters.AddWithValue("@name" + index, tid.UnameN);
                    index++;
                }
            }

            if (!string.IsNullOrEmpty(addNewDepts))
            {
                // Drops the trailing comma left by the last VALUES tuple. The trim at 606 does the
                // same for the uid list.
                addNewDepts = addNewDepts.Substring(0, addNewDepts.Length - 1);
                addNewDepts = " INSERT INTO tbl_dept(parent, id, dept_name, insert_date, update_date) VALUES " + addNewDepts + ";";
            }
            if (!string.IsNullOrEmpty(uids))
            {
                uids = uids.Substring(0, uids.Length - 1);
                // Appends the update after any insert in the same command text, so new department
                // rows are written before terminals point at them.
                addNewDepts += string.Format(" UPDATE tbl_computer SET dept = CASE uid {0} END, user_name = CASE uid {1} END WHERE uid IN ({2});", whenDepts, whenNames, uids);
            }

            if (!string.IsNullOrEmpty(addNewDepts))
            {
                MySqlConnection con = DataCon.GetConnection();
                command.Connection = con;
                command.CommandText = addNewDepts;
                try
                {
                    con.Open();
                    // The result is the affected row count summed over both statements. Any
                    // exception is swallowed and leaves -1.
                    result = command.ExecuteNonQuery();
                }
                catch
                {}
                con.Close();
                con.Dispose();
            }
            command.Dispose();
            
            return result;
        }
    }
}
