/*
 * Reads and writes policy rows in the main database across two tables. tbl_policy holds one row
 * per user and policy. tbl_policy2 holds one row per policy, with a uids column that is either "*"
 * for all users or a semicolon-separated uid list. Each method takes its own connection from
 * DBCPool and releases it before returning, and read errors are swallowed into null or empty
 * results. PolicyPool uses GetPolicies1 and GetPolicies2 to rebuild its in-memory cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using Common.PO;
using Common.DB;
using NSEC.Util;

namespace Common.Dao
{
    public static class PolicyDao
    {
        /// <summary>
        /// Returns the user's tbl_policy rows with update_date formatted as yyyy-MM-dd HH:mm:ss.
        /// Any exception, including one from a null connection or an unreadable date, makes the
        /// whole result null rather than a partial list.
        /// </summary>
        public static List<Policy> GetUserPolicies(string uid)
        {
            List<Policy> lstPolicies = new List<Policy>();
            DataSet dst = new DataSet();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_policy WHERE uid=@uid;", conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(dst);
                    }
                }
                foreach (DataRow row in dst.Tables[0].Rows)
                {
                    DateTime updateTime = Convert.ToDateTime(row["update_date"]);
                    Policy policy = new Policy()
                    {
                        policy_id = DBHelper.GetInt(row["policy_id"]),
                        time = updateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        additional = DBHelper.GetString(row["additional"])
                    };
                    lstPolicies.Add(policy);
                }
            }
            catch
            {
                lstPolicies = null;
            }
            // Runs after the catch, so the connection is closed whether the query succeeded or
            // not.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstPolicies;
        }

        /// <summary>
        /// Returns the raw DataSet for one policy of one user, with id bound as a string parameter.
        /// On error the DataSet is still returned with whatever was filled, possibly no tables, so
        /// callers should check Tables.Count.
        /// </summary>
        public static DataSet GetPolicyDetail(string uid, string id)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            DataSet dst = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_policy WHERE uid=@uid AND policy_id=@id;", conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(dst);
                    }
                }
            }
            catch
            {

            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return dst;
        }

        /// <summary>
        /// Makes sure the user is listed in tbl_policy2 for each given id. For existing rows, the
        /// uid is appended to uids unless the row is "*" or already lists it; missing ids are
        /// inserted with state 1 and uids set to the uid. The caller's list is changed in place:
        /// ids found in the table are removed from it. Example: policies [3,7], row 3 has uids
        /// "a;b;", uid "c" → row 3 becomes "a;b;c;", and 7 is inserted with "c;" and left in the
        /// list.
        /// </summary>
        public static void AddNoParaPolicy(string uid, List<int> policies)
        {
            // Returning on an empty list also keeps the IN clause from being empty.
            if (policies.Count <= 0)
            {
                return;
            }
            List<int> shouldUpdate = new List<int>();
            string sql = "SELECT policy_id,uids FROM tbl_policy2 WHERE policy_id IN (";
            for (int i = 0; i < policies.Count; ++i)
            {
                sql += string.Format("@policy{0},", i);
            }
            // For three ids the text so far ends "IN (@policy0,@policy1,@policy2,", so the
            // trailing comma is cut before ")" is added.
            sql = string.Format("{0})", sql.Substring(0, sql.Length - 1));//去掉最后一个字符、拼接上右括号
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < policies.Count; ++i)
            {
                cmd.Parameters.AddWithValue(string.Format("@policy{0}", i), policies[i]);
            }
            try
            {
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                {
                    DataSet dst = new DataSet();
                    adapter.Fill(dst);
                    if (dst.Tables.Count > 0)
                    {
                        foreach (DataRow row in dst.Tables[0].Rows)
                        {
                            // A "*" row already covers every user. Otherwise the uid must equal a
                            // whole entry of the split list, so "ab" does not match "abc".
                            string uids = row["uids"] == null ? "" : row["uids"].ToString();
                            if (uids != "*" && !uids.Split(';').Contains(uid))
                                shouldUpdate.Add(Convert.ToInt32(row["policy_id"]));
                            // Every id found is dropped from policies whether or not it needs an
                            // update, so the ids left over are exactly those to insert.
                            policies.Remove(Convert.ToInt32(row["policy_id"]));
                        }
                    }
                }
            }
            catch
            {
            }
            // If Fill threw, shouldUpdate stays empty and every requested id is still in policies,
            // so all of them go to the INSERT below.
            cmd.Dispose();
            sql = "";
            // UPDATE and INSERT are joined into one batch run by a single ExecuteNonQuery, and
            // both statements share the @uid parameter.
            if (shouldUpdate.Count > 0)
            {
                sql += "UPDATE tbl_policy2 SET uids = CONCAT(uids, @uid) WHERE policy_id IN (";
                for (int i = 0; i < shouldUpdate.Count; ++i)
                {
                    sql += string.Format("@uPolicy{0},", i);
                }
                sql = string.Format("{0});", sql.Substring(0, sql.Length - 1));//去掉最后一个字符、拼接右括号和分号
            }
            if (policies.Count > 0)
            {
                sql += "INSERT INTO tbl_policy2(policy_id,state,update_date,uids,additional)VALUES";
                for (int i = 0; i < policies.Count; ++i)
                {
                    sql += string.Format("(@ipolicy{0}, 1, NOW(), @uid, ''),", i);
                }
                sql = string.Format("{0};", sql.Substring(0, sql.Length - 1));
            }
            if (!string.IsNullOrEmpty(sql))
            {
                try
                {
                    cmd = new MySqlCommand(sql, conn);
                    if (shouldUpdate.Count > 0)
                        for (int i = 0; i < shouldUpdate.Count; ++i)
                        {
                            cmd.Parameters.AddWithValue(string.Format("@upolicy{0}", i), shouldUpdate[i]);
                        }
                    if (policies.Count > 0)
                        for (int i = 0; i < policies.Count; ++i)
                        {
                            cmd.Parameters.AddWithValue(string.Format("@ipolicy{0}", i), policies[i]);
                        }
                    // The uid is bound with a trailing semicolon, so CONCAT keeps the uids list
                    // semicolon-terminated and new rows use the same form, e.g. "c" becomes "c;".
                    cmd.Parameters.AddWithValue("@uid", string.Format("{0};", uid));
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                catch { }
            }
            cmd.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);
        }

        /// <summary>
        /// 获取在用策略的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Policy GetPolicyInfo2(int id)
        {
            Policy policy = null;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                int retVal;
                DataSet dst = new DataSet();
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_policy2 where policy_id=@policy_id;", conn))
                {
                    cmd.Parameters.AddWithValue("@policy_id", id);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        retVal = adapter.Fill(dst);
                    }
                }
                // Fill returns the number of rows added, so both no match and more than one
                // matching row give null.
                if (retVal == 1)
                {
                    DataRow row = dst.Tables[0].Rows[0];
                    policy = new Policy()
                    {
                        policy_id = DBHelper.GetInt(row["policy_id"]),
                        state = DBHelper.GetInt(row["state"]),
                        name = DBHelper.GetString(row["name"]),
                        des = DBHelper.GetString(row["des"]),
                        additional = DBHelper.GetString(row["additional"])
                    };
                }
            }
            catch
            {
                policy = null;
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return policy;
        }

        /// <summary>
        /// Reads every tbl_policy2 row into a PolicyInternal2: uids "*" sets bAllUsers, and any
        /// other value is split on ';' into the uid list. A row that fails to convert, such as one
        /// with an unparsable update_date, is skipped by the inner catch. A failed query makes the
        /// whole result null and is logged.
        /// </summary>
        public static List<PolicyInternal2> GetPolicies2()
        {
            List<PolicyInternal2> lstPolicies = new List<PolicyInternal2>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                DataSet dst = new DataSet();
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_policy2;", conn))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(dst);
                    }
                }
                foreach (DataRow row in dst.Tables[0].Rows)
                {
                    try
                    {
                        PolicyInternal2 policyInternal = new PolicyInternal2()
                        {
                            policy =
                            {
                                policy_id = DBHelper.GetInt(row["policy_id"]),
                                state = DBHelper.GetInt(row["state"]),
                                name = DBHelper.GetString(row["name"]),
                                des = DBHelper.GetString(row["des"]),
                                additional = DBHelper.GetString(row["additional"])
                            }
                        };
                        DateTime updateTime = Convert.ToDateTime(row["update_date"]);
                        policyInternal.policy.time = updateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        string sUids = DBHelper.GetString(row["uids"]);
                        if (sUids.Equals("*"))
                        {
                            policyInternal.bAllUsers = true;
                        }
                        else
                        {
                            // Splitting "a;b;" gives "a", "b" and an empty string, so an empty
                            // entry is added as well; an empty column gives one empty entry.
                            foreach (string uid in sUids.Split(';'))
                            {
                                policyInternal.uids.Add(uid);
                            }
                        }
                        lstPolicies.Add(policyInternal);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                lstPolicies = null;
                Logger.Log(LOG_LEVEL.ERROR, ex, "PolicyDao!GetPolicies2");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstPolicies;
        }

        /// <summary>
        /// Reads every tbl_policy row into a PolicyInternal1 holding the uid and a Policy with id,
        /// formatted time and additional. There is no per-row catch here, so one bad row makes the
        /// whole result null.
        /// </summary>
        public static List<PolicyInternal1> GetPolicies1()
        {
            List<PolicyInternal1> lstPolicies = new List<PolicyInternal1>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            try
            {
                DataSet dst = new DataSet();
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_policy;", conn))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(dst);
                    }
                }
                foreach (DataRow row in dst.Tables[0].Rows)
                {
                    DateTime updateTime = Convert.ToDateTime(row["update_date"]);
                    PolicyInternal1 policyInternal = new PolicyInternal1()
                    {
                        uid = DBHelper.GetString(row["uid"]),
                        policy = {
                            policy_id = DBHelper.GetInt(row["policy_id"]),
                            time = updateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            additional = DBHelper.GetString(row["additional"])
                        }
                    };
                    lstPolicies.Add(policyInternal);
                }
            }
            catch (Exception ex)
            {
                lstPolicies = null;
                Logger.Log(LOG_LEVEL.ERROR, ex, "PolicyDao!GetPolicies1");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstPolicies;
        }
    }
}
