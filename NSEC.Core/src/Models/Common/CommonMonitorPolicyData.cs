/*
 * Reads and writes policy data in MySQL: per-computer rows in tbl_policy, policy rows in
 * tbl_policy2 that carry a state flag, a semicolon-separated uid list and extra text, and
 * per-policy detail tables keyed by uid. Every method gets its own connection from DataCon, builds
 * a parameterized statement, runs it and closes the connection, so the methods share no state and
 * need no particular call order. Most failures are caught inside and returned as codes (0/1, -1,
 * -2) or as null or empty results rather than thrown. Multi-row writes join several statements
 * into one command text, giving each row's parameters a numeric suffix; two methods run that text,
 * together with SQL passed in by the caller, inside a transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.Common
{
    public class CommonMonitorPolicyData
    {
        /// <summary>
        /// Returns one result table of tbl_policy rows for the given policy id. Each row is joined
        /// to its computer's user name, the department name and the blackorwhite value from
        /// tbl_webbanlist. Rows are sorted newest update first, then by department id. Returns
        /// null, not an empty set, when opening the connection or filling the set fails, so callers
        /// must check for null.
        /// </summary>
        public static DataSet GetMonitorPolicyData(int policyid)
        {
            MySqlConnection con = DataCon.GetConnection();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT T01.update_date, T01.uid, T02.user_name, T03.dept_name, T04.blackorwhite ");
            sb.Append(" FROM tbl_policy T01 ");
            sb.Append(" LEFT JOIN tbl_computer T02 ON T01.uid = T02.uid ");
            sb.Append(" LEFT JOIN tbl_dept T03 ON T02.dept = T03.id");
            sb.Append(" LEFT JOIN tbl_webbanlist T04 ON T01.uid = T04.uid ");
            sb.Append(" WHERE T01.policy_id = @policyId ");
            // Keeps only computers whose mark has a low bit of 0. BIN gives the binary text and
            // RIGHT takes its last digit. For example, mark 5 gives "101", ending in 1, so the row
            // is dropped, while mark 4 gives "100" and the row is kept.
            sb.Append(" AND RIGHT(BIN(T02.mark), 1) != 1 ");
            sb.Append(" ORDER BY T01.update_date DESC, T03.id");
            MySqlCommand cmd = new MySqlCommand(sb.ToString(), con);
            cmd.Parameters.AddWithValue("@policyId", policyid);
            DataSet ds = new DataSet();
            try
            {
                con.Open();
                using (MySqlDataAdapter sda = new MySqlDataAdapter(cmd))
                {
                    sda.Fill(ds);
                }
            }
            catch
            {
                // Any failure discards a partly filled set, so the caller gets either the complete
                // result or null.
                ds = null;
            }
            cmd.Dispose();
            con.Close();
            return ds;
        }

        /// <summary>
        /// Adds one tbl_policy row per uid for the given policy, all in one multi-row INSERT. Each
        /// row gets the current time and the same additional text. Returns 0 when the statement
        /// runs, or when there is nothing to insert, and 1 when it throws.
        /// </summary>
        public static int WebMonPolicy(int policy, List<string> uids, string additional)
        {
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            int result;
            var value = string.Empty;
            for (var i = 0; i < uids.Count; i++)
            {
                // Each uid gets its own numbered parameter, while policy id and additional are
                // shared by all rows. For uids ["a","b"] this builds " (@policyId,  @uid0, NOW(),
                // @additional), (@policyId,  @uid1, NOW(), @additional),".
                value += string.Format(" (@policyId,  @uid{0}, NOW(), @additional),", i);
                cmd.Parameters.AddWithValue("@uid" + i, uids[i]);
            }
            if (!string.IsNullOrEmpty(value))
            {
                // Drops the trailing comma left by the loop so that the VALUES list is valid SQL.
                value = value.Substring(0, value.Length - 1);
                // When a row collides with an existing unique key, its update_date and additional
                // are refreshed instead of the insert failing. This makes the call repeatable for
                // uids that already have the policy.
                value = " INSERT INTO tbl_policy (policy_id, uid, update_date, additional) VALUES " + value + " ON DUPLICATE KEY UPDATE update_date = NOW(), additional = @additional";
                cmd.Parameters.AddWithValue("@policyId", policy);
                cmd.Parameters.AddWithValue("@additional", additional);
            }
            try
            {
                // An empty uid list leaves value empty, so the connection is never opened and no
                // statement runs. The method then still returns 0.
                if (!string.IsNullOrEmpty(value))
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandText = value;
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                result = 0;
            }
            catch
            {
                result = 1;
            }
            cmd.Dispose();
            conn.Close();
            return result;
        }

        /// <summary>
        /// Removes one uid's row for the given policy from tbl_policy. For some policy ids it also
        /// clears that uid's rows from a matching detail table. Returns 0 when both steps finish
        /// and 1 when either one throws.
        /// </summary>
        public static int tblPolicyDelete(int policy_id, string uid)
        {
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            int result = 1;
            try
            {
                conn.Open();
                cmd = new MySqlCommand("DELETE FROM tbl_policy WHERE policy_id = @policyId AND uid = @uid", conn);
                cmd.Parameters.AddWithValue("@policyId", policy_id);
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                var sql = string.Empty;
                // Chooses the detail table from the policy id. An id with no case here, such as 1,
                // leaves sql empty, so only the tbl_policy row is removed. The detail delete
                // filters by uid alone, so it clears every row for that uid in the chosen table.
                switch (policy_id)
                {
                    case 5:
                        sql = "DELETE FROM tbl_gpolicy WHERE uid = @uid";
                        break;
                    case 4:
                        sql = "DELETE FROM tbl_webbanlist WHERE uid = @uid";
                        break;
                    case 6:
                        sql = "DELETE FROM tbl_appban WHERE uid = @uid";
                        break;
                    case 7:
                        sql = "DELETE FROM tbl_devcon WHERE uid = @uid";
                        break;
                    case 8:
                        sql = "DELETE FROM tbl_screcord WHERE uid = @uid";
                        break;
                    case 9:
                        sql = "DELETE FROM tbl_roudisk WHERE uid = @uid";
                        break;
                }
                if (!string.IsNullOrEmpty(sql))
                {
                    cmd = new MySqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                // The two deletes run as separate statements on the same connection. If the second
                // one throws, the first has already been applied and the method returns 1.
                result = 0;
            }
            catch
            {
                result = 1;
            }
            cmd.Dispose();
            conn.Close();
            return result;
        }

        /// <summary>
        /// Counts the tbl_policy rows that match the policy id given in bbiFlg and the uid. The
        /// result is normally 0 or more; -1 means the query could not run.
        /// </summary>
        public static int IsExistPolicy(int bbiFlg, string uid)
        {
            MySqlConnection conn = DataCon.GetConnection();
            int result = -1;
            using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) AS COUNT FROM tbl_policy WHERE policy_id = @policyId AND uid = @uid", conn))
            {
                cmd.Parameters.AddWithValue("@policyId", bbiFlg);
                cmd.Parameters.AddWithValue("@uid", uid);
                try
                {
                    conn.Open();
                    // CloseConnection makes mdr.Close also close conn. The conn.Close after the
                    // using block covers the path where the reader was never created.
                    MySqlDataReader mdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (mdr.Read())
                    {
                        result = Convert.ToInt32(mdr.GetValue(0));
                    }
                    mdr.Close();
                }
                catch
                {
                    result = -1;
                }
            }
            conn.Close();
            return result;
        }

        /// <summary>
        /// Takes one computer out of the given policies. Its tbl_policy rows are deleted, and it is
        /// removed from the uid lists of the matching tbl_policy2 rows. Both steps are sent as one
        /// two-statement command. Returns 1 when building that command throws.
        /// </summary>
        public static int RemovePolicyOnUser(List<int> policyIds, string uid)
        {
            try
            {
                var str = string.Empty;
                var psql = string.Empty;
                foreach (var item in policyIds)
                {
                    // Each id is written as a quoted literal, so [3, 5] becomes "'3','5',", and
                    // then "('3','5')" once the trailing comma is removed below.
                    str += string.Format("'{0}',", item);
                }
                var uids = string.Empty;
                var computers = TerminalPool.GetInstance().GetNormalComputers();
                foreach (var item in computers)
                {
                    // Collects the uids of every other computer from the terminal pool, each
                    // followed by ';'. With computers a, b and c and uid b, the list is "a;c;".
                    if (!item.uid.Equals(uid))
                    {
                        uids += string.Format("{0};", item.uid);
                    }
                }
                // State 0 means no other computer is left. The UPDATE uses this to switch off a
                // '*' row instead of giving it an empty list.
                var state = string.IsNullOrEmpty(uids) ? 0 : 1;
                // With an empty policyIds list, str is empty, so Substring(0, -1) throws and the
                // outer catch returns 1. No statement is sent.
                str = string.Format("({0})", str.Substring(0, str.Length - 1));
                psql += string.Format("DELETE FROM tbl_policy WHERE policy_id IN {0} AND uid = @uid;", str);
                // The replacement strips the "uid;" token from the semicolon-separated list, e.g.
                // "a;b;c;" minus "b;" gives "a;c;". A row whose list becomes empty or null is
                // switched off (state 0); otherwise it keeps its current state.
                psql += "UPDATE tbl_policy2 SET state = (CASE WHEN TRIM(uids) = '*' THEN IF(@state = 0, 0, state) ";
                psql += " WHEN (ISNULL(REPLACE(uids,@oneUid,'')) || LENGTH(REPLACE(uids,@oneUid,'')) < 1) THEN  0 ELSE state END) ";
                // A '*' row (applies to every computer) is rewritten as an explicit list of all
                // normal computers except this one; it is switched off when no other computer
                // remains, otherwise it keeps its current state.
                psql += " ,uids = (CASE WHEN TRIM(uids) = '*' THEN @uidOthers ELSE REPLACE(uids,@oneUid,'') END)";
                psql += string.Format(" ,update_date = NOW() WHERE policy_id IN {0};", str);
                using (var conn = DataCon.GetConnection())
                {
                    try
                    {
                        conn.Open();
                        using (var cmd = new MySqlCommand(psql, conn))
                        {
                            cmd.Parameters.AddWithValue("@uid", uid);
                            // The uid is matched with its trailing ';' so that REPLACE removes a
                            // whole list entry, such as "b;" from "a;b;c;".
                            cmd.Parameters.AddWithValue("@oneUid", string.Format("{0};", uid));
                            cmd.Parameters.AddWithValue("@state", state);
                            cmd.Parameters.AddWithValue("@uidOthers", uids);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Reads the policy_id, uids, additional, state and update_date columns of tbl_policy2.
        /// Returns an empty table with no columns when the query fails.
        /// </summary>
        public static DataTable GetPolicy2Datas(int policyId)
        {
            DataTable table = new DataTable();
            var conn = DataCon.GetConnection();
            var sql = "SELECT policy_id,uids,additional,state,update_date FROM tbl_policy2 WHERE ";
            // -1 is a sentinel for the fixed set of nine policy ids bound below. Any other value
            // selects just that one policy id.
            if (policyId == -1)
            {
                sql += " policy_id IN ( @id1, @id2, @id3, @id4, @id5, @id6, @id7, @id8, @id9 ) ";
            }
            else
            {
                sql += " policy_id=@id ";
            }
            using (var cmd = new MySqlCommand(sql, conn))
            {
                if (policyId == -1)
                {
                    cmd.Parameters.AddWithValue("@id1", 2);
                    cmd.Parameters.AddWithValue("@id2", 1);
                    cmd.Parameters.AddWithValue("@id3", 11);
                    cmd.Parameters.AddWithValue("@id4", 3);
                    cmd.Parameters.AddWithValue("@id5", 17);
                    cmd.Parameters.AddWithValue("@id6", 27);
                    cmd.Parameters.AddWithValue("@id7", 12);
                    cmd.Parameters.AddWithValue("@id8", 18);
                    cmd.Parameters.AddWithValue("@id9", 8);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@id", policyId);
                }

                try
                {
                    var ds = new DataSet();
                    conn.Open();
                    using (var sda = new MySqlDataAdapter(cmd))
                    {
                        sda.Fill(ds);
                    }
                    // Only the first result table is kept. If the query throws, table stays as the
                    // empty DataTable created at the start.
                    table = ds.Tables[0];
                }
                catch { }
                finally
                {
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                }
            }

            conn.Close();
            return table;
        }

        /// <summary>
        /// Reads the tbl_policy2 rows for several policy ids into Policy2Datas objects. ids must
        /// not be empty: with an empty list, the Substring below gets length -1 and throws before
        /// the try, so the exception reaches the caller.
        /// </summary>
        public static List<Policy2Datas>GetPolicy2Datas(List<int> ids)
        {
            var infos = new List<Policy2Datas>();
            var conn = DataCon.GetConnection();
            var cmd = new MySqlCommand();
            var sql = "SELECT policy_id,uids,additional,state,update_date FROM tbl_policy2 WHERE ";
            var idWhere = string.Empty;
            for (var i = 0; i < ids.Count; i++)
            {
                // Binds each id to its own numbered parameter. For [2, 8] this builds "@id0,@id1"
                // and then "policy_id IN (@id0,@id1)".
                idWhere += string.Format("@id{0},", i);
                cmd.Parameters.AddWithValue("@id" + i, ids[i]);
            }
            idWhere = idWhere.Substring(0, idWhere.Length - 1);
            sql += string.Format(" policy_id IN ({0})", idWhere);
            try
            {
                cmd.CommandText = sql;
                cmd.Connection = conn;
                conn.Open();
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        infos.Add(new Policy2Datas
                        {
                            PolicyId = Convert.ToInt32(dr["policy_id"]),
                            State = Convert.ToInt32(dr["state"]),
                            Uid = dr["uids"].ToString(),
                            Additional = dr["additional"].ToString(),
                            Time = Convert.ToDateTime(dr["update_date"])
                        });
                    }
                }
            }
            catch(Exception ex)
            {
                // A failed read or conversion, for example a NULL update_date, stops the loop. The
                // rows read before it are still returned and the error is only logged.
                Logger.Log(LOG_LEVEL.DEBUG, "POLICYGET_ERROR!!"+ex.StackTrace);
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }
            return infos;
        }

        /// <summary>
        /// Reads every tbl_policy2 row for one policy id. Each row becomes a Policy2Datas built
        /// from the reader and the given user type. On failure the error is logged and any rows
        /// already read are returned.
        /// </summary>
        public static List<Policy2Datas> GetPolicy2Infos(int policyId, UserType type)
        {
            var infos = new List<Policy2Datas>();
            MySqlConnection conn = DataCon.GetConnection();
            // stateDes carries a display label for state 0 or 1. The CASE has no ELSE, so any
            // other state yields NULL.
            using (MySqlCommand cmd = new MySqlCommand("SELECT id,policy_id,state,name,update_date,uids,additional,(CASE state WHEN 0 THEN '停用' WHEN 1 THEN '启用' END)stateDes FROM tbl_policy2 WHERE policy_id=@id", conn))
            {
                cmd.Parameters.AddWithValue("@id", policyId);
                try
                {
                    conn.Open();
                    MySqlDataReader mdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (mdr.Read())
                    {
                        // The user type is passed through unchanged to the Policy2Datas
                        // constructor for each row.
                        infos.Add(new Policy2Datas(mdr,type));
                    }
                    mdr.Close();
                }
                catch
                {
                    Logger.Log(LOG_LEVEL.DEBUG, string.Format("POLICY{0}_DENY!!", policyId));
                }
                cmd.Parameters.Clear();
                cmd.Dispose();
            }
            conn.Close();
            return infos;
        }

        /// <summary>
        /// Saves several tbl_policy2 rows in one command. Ids in inserts get new rows, and ids in
        /// updates are switched on or off as a group. htPolicy maps each id to its state,
        /// htAdditional maps some ids to extra text, and uids is written to every row touched.
        /// Returns -2 when both lists are empty, 0 on success and -1 when the command throws.
        /// </summary>
        public static int UpdateAudit(Hashtable htPolicy,Hashtable htAdditional, string uids, 
            List<int> inserts, List<int> updates)
        {
            MySqlCommand cmd = new MySqlCommand();
            int result;
            string insert = string.Empty;
            string stateOn = string.Empty;
            string stateOff = string.Empty;
            int i = 0;
            if (inserts.Count > 0)
            {
                insert += " INSERT INTO tbl_policy2 (policy_id,state,update_date,uids,additional) VALUES ";
            }
            foreach (var item in inserts)
            {
                // Every inserted row shares the single @uids value, while id, state and additional
                // are numbered per row. For inserts [17, 8] this builds rows using
                // @id0/@state0/@additional0 and @id1/@state1/@additional1.
                insert += string.Format(" (@id{0}, @state{0}, NOW(), @uids, @additional{0}),", i);
                cmd.Parameters.AddWithValue("@id" + i, item);
                cmd.Parameters.AddWithValue("@state" + i, htPolicy[item]);
                // An id with no entry in htAdditional is stored with an empty additional string,
                // not NULL.
                cmd.Parameters.AddWithValue("@additional" + i, htAdditional.Contains(item) ? htAdditional[item].ToString() : "");
                i ++;
            }
            if (!string.IsNullOrEmpty(insert))
            {
                insert = insert.Substring(0, insert.Length - 1) + ";";
            }

            // i continues from the insert loop so that update parameter names never clash with
            // insert ones. For inserts [17] and updates [8, 11] with states 1 and 0, the insert
            // uses @id0, stateOn is "@id1," and stateOff is "@id2,".
            foreach (var item in updates)
            {
                // A missing htPolicy entry is null, and Convert.ToInt32(null) is 0, so such an id
                // goes to the switched-off group.
                if (Convert.ToInt32(htPolicy[item]) == 1)
                {
                    stateOn += string.Format("@id{0},", i);
                }
                else
                {
                    stateOff += string.Format("@id{0},", i);
                }
                cmd.Parameters.AddWithValue("@id" + i, item);
                i ++;
            }

            // These four values are the only additional texts an update can write, chosen per row
            // by the CASE on policy_id. An updated row with any other policy id gets ''. Only the
            // inserted rows use the per-row @additional parameters.
            var leak = htAdditional.Contains(17) ? htAdditional[17].ToString() : "";
            var shot = htAdditional.Contains(18) ? htAdditional[18].ToString() : "";
            var screen = htAdditional.Contains(8) ? htAdditional[8].ToString() : "";
            var file = htAdditional.Contains(11) ? htAdditional[11].ToString() : "";
            cmd.Parameters.AddWithValue("@leak", leak);
            cmd.Parameters.AddWithValue("@shot", shot);
            cmd.Parameters.AddWithValue("@screen", screen);
            cmd.Parameters.AddWithValue("@file", file);
            cmd.Parameters.AddWithValue("@uids", uids);
            if (!string.IsNullOrEmpty(stateOn))
            {
                stateOn = stateOn.Substring(0, stateOn.Length - 1);
                stateOn = " UPDATE tbl_policy2 SET state = 1,update_date = NOW(),uids = @uids,additional = " +
                          "CASE policy_id" +
                          " WHEN 17 THEN @leak" +
                          " WHEN 18 THEN @shot" +
                          " WHEN 8 THEN @screen" +
                          " WHEN 11 THEN @file"+
                          " ELSE '' END" +
                          " WHERE policy_id IN ( "+ stateOn +"); ";
            }
            if (!string.IsNullOrEmpty(stateOff))
            {
                stateOff = stateOff.Substring(0, stateOff.Length - 1);
                stateOff = " UPDATE tbl_policy2 SET state = 0,update_date = NOW(),uids = @uids,additional = " +
                          "CASE policy_id" +
                          " WHEN 17 THEN @leak" +
                          " WHEN 18 THEN @shot" +
                          " WHEN 8 THEN @screen" +
                          " WHEN 11 THEN @file"+
                          " ELSE '' END" +
                          " WHERE policy_id IN ( "+ stateOff +"); ";
            }
            var sqlStr = insert + stateOn + stateOff;
            // An empty command text means both lists were empty. -2 is returned without opening a
            // connection.
            if (string.IsNullOrEmpty(sqlStr))
            {
                result = -2;
            }
            else
            {
                var conn = DataCon.GetConnection();
                try
                {
                    conn.Open();
                    cmd.CommandText = sqlStr;
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    result = 0;
                }
                catch(Exception ex)
                {
                    Logger.Log(LOG_LEVEL.DEBUG, "MUTIAUDIT_UPDATE_ERROR!", ex.StackTrace);
                    result = -1;
                }
                cmd.Dispose();
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// Writes the tbl_policy2 row or rows of one policy id. It inserts a row when none exists
        /// and otherwise overwrites state, uids and additional on every row with that policy id.
        /// Returns 0 on success and 1 on any failure.
        /// </summary>
        public static int UpdatePolicy(int policyId, string uids,string additional,int state)
        {
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            int result;
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                cmd = new MySqlCommand("SELECT * FROM tbl_policy2 WHERE policy_id = @policyId", conn);
                cmd.Parameters.AddWithValue("@policyId", policyId);
                using (MySqlDataAdapter sda = new MySqlDataAdapter(cmd))
                {
                    sda.Fill(ds);
                }
                var sql = string.Empty;
                // The insert-or-update choice rests on a SELECT made just before the write, on the
                // same connection but as a separate statement.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    sql = "INSERT INTO tbl_policy2(policy_id,state,update_date,uids,additional)VALUES(@policyId, @state, NOW(), @uids, @additional) ";
                }
                else
                {
                    sql = "UPDATE tbl_policy2 SET state = @state,update_date = NOW(),uids = @uids,additional = @additional WHERE policy_id = @policyId";
                }
                cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@policyId", policyId);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@uids", uids);
                cmd.Parameters.AddWithValue("@additional", additional);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                result = 0;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.DEBUG, "MUTIPOLICY_UPDATE_ERROR!", ex.StackTrace);
                result = 1;
            }
            cmd.Dispose();
            conn.Close();
            return result;
        }

        /// <summary>
        /// Saves a batch of Policy2Datas entries from item as one transaction. Each entry is
        /// handled by its Flg. Default entries only get their uids rewritten, Insert entries add
        /// new rows and Update entries overwrite a row by id. Any SQL passed in sqls runs after
        /// these in the same transaction. Returns the affected-row count from ExecuteNonQuery, 0
        /// when there is no SQL, or -1 when the batch is rolled back.
        /// </summary>
        public static int UpdatePolicy(Hashtable item, List<string> sqls, Hashtable sqlparas)
        {
            var conn = DataCon.GetConnection();
            var cmd = new MySqlCommand();
            var result = -1;

            var insert = string.Empty;
            var update = string.Empty;
            var where = string.Empty;
            var stateUpdate = string.Empty;
            var i = 0;
            foreach (DictionaryEntry kv in item)
            {
                // Values that are not Policy2Datas are skipped without using up a suffix. Suffixes
                // follow the Hashtable's own enumeration order.
                var policy = kv.Value as Policy2Datas;
                if (policy != null)
                {
                    switch (policy.Flg)
                    {
                        // Default entries are merged into one UPDATE that sets each row's uids
                        // through a CASE on id and leaves its state, name and additional
                        // untouched.
                        case Policy2Flg.Default:
                            {
                                where += string.Format(" WHEN @id{0} THEN @uids{0}", i);
                                stateUpdate += string.Format(" @id{0},", i);
                                cmd.Parameters.AddWithValue("@uids" + i, policy.Uid);
                                cmd.Parameters.AddWithValue("@id" + i, policy.Id);
                            }
                            break;
                        case Policy2Flg.Insert:
                            {
                                // Each Insert entry appends its own statement and parameters.
                                insert += string.Format(" INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional)VALUES(@policyId{0}, @state{0},@name{0}, NOW(), @uids{0}, @additional{0}); ", i);
                                // @policyId is suffixed per entry so later Insert entries do not
                                // clash with the first.
                                cmd.Parameters.AddWithValue("@policyId" + i, policy.PolicyId);
                                cmd.Parameters.AddWithValue("@state" + i, policy.State);
                                cmd.Parameters.AddWithValue("@name" + i, policy.Name);
                                cmd.Parameters.AddWithValue("@uids" + i, policy.Uid);
                                cmd.Parameters.AddWithValue("@additional" + i, policy.Additional);
                            }
                            break;
                        case Policy2Flg.Update:
                            {
                                // Same as insert: each Update entry appends its own statement with
                                // a suffixed @id.
                                update += string.Format(" UPDATE tbl_policy2 SET state = @state{0},name=@name{0},update_date = NOW(),uids = @uids{0},additional = @additional{0} WHERE id = @id{0};", i);
                                cmd.Parameters.AddWithValue("@state" + i, policy.State);
                                cmd.Parameters.AddWithValue("@name" + i, policy.Name);
                                cmd.Parameters.AddWithValue("@uids" + i, policy.Uid);
                                cmd.Parameters.AddWithValue("@additional" + i, policy.Additional);
                                cmd.Parameters.AddWithValue("@id" + i, policy.Id);
                            }
                            break;
                    }
                    i++;
                }
            }
            //前
            var sql = string.Empty;
            if (!string.IsNullOrEmpty(stateUpdate))
            {
                stateUpdate = stateUpdate.Substring(0, stateUpdate.Length - 1);
                // For Default entries with suffixes 0 and 2 this gives "uids = CASE id  WHEN @id0
                // THEN @uids0 WHEN @id2 THEN @uids2 END WHERE id IN (  @id0, @id2 )".
                sql += string.Format(" UPDATE tbl_policy2 SET update_date = NOW(),uids = CASE id {0} END WHERE id IN ( {1} ) ;", where, stateUpdate);
            }
            sql = sql + insert + update;
            //后
            if (sqls != null)
            {
                // The extra statements are appended after the generated ones, so they see the
                // batch's own changes. sqlparas must be non-null whenever sqls is, and its keys
                // must not reuse a generated name such as @id0.
                sql = sqls.Aggregate(sql, (current, s) => current + s);
                foreach (DictionaryEntry de in sqlparas)
                {
                    cmd.Parameters.AddWithValue(de.Key.ToString(), de.Value);
                }
            }

            conn.Open();
            // The connection is opened outside the try, so a failure to open reaches the caller
            // instead of returning -1.
            var tran = conn.BeginTransaction(); 
            cmd.CommandText = sql;
            cmd.Connection = conn;
            cmd.Transaction = tran;
            try
            {
                // An empty batch still commits the empty transaction and returns 0. On failure,
                // result keeps its initial -1 after the rollback.
                result = !string.IsNullOrEmpty(sql) ? cmd.ExecuteNonQuery() : 0;
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                Logger.Log(LOG_LEVEL.DEBUG, "muti_common_policy_excute!" + ex.StackTrace);
            }
            tran.Dispose();
            cmd.Parameters.Clear();
            cmd.Dispose();
            conn.Close();
            return result;
        }

        /// <summary>
        /// Switches off every tbl_policy2 row of the given policy id by setting state to 0, and
        /// leaves the rows in place. Compare Policy2_Del, which deletes them.
        /// </summary>
        public static int Policy2Del(int policyId)
        {
            try
            {
                using (var conn = DataCon.GetConnection())
                {
                    try
                    {
                        conn.Open();
                        using (var cmd = new MySqlCommand("UPDATE tbl_policy2 SET state=0, update_date=NOW() WHERE policy_id=@policyId", conn))
                        {
                            cmd.Parameters.AddWithValue("@policyId", policyId);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Inserts one tbl_policy2 row from data, including its name. Returns the affected-row
        /// count (1 on success) or -1 when opening or running the statement fails.
        /// </summary>
        public static int Policy2_Insert(Policy2Datas data)
        {
            var sql = "INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional)VALUES(@policyId, @state, @name, NOW(), @uids, @additional) ";
            var result = -1;
            var conn = DataCon.GetConnection();
            try
            {
                conn.Open();
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@policyId", data.PolicyId);
                    cmd.Parameters.AddWithValue("@state", data.State);
                    cmd.Parameters.AddWithValue("@name", data.Name);
                    cmd.Parameters.AddWithValue("@uids", data.Uid);
                    cmd.Parameters.AddWithValue("@additional", data.Additional);
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            catch
            { }
            conn.Close();
            return result;
        }

        /// <summary>
        /// Overwrites state, uids and additional on every tbl_policy2 row that has data's policy
        /// id, leaving name unchanged. Returns the number of rows affected, or -1 on failure.
        /// </summary>
        public static int Policy2_Update(Policy2Datas data)
        {
            var sql = "UPDATE tbl_policy2 SET state = @state,update_date = NOW(),uids = @uids,additional = @additional WHERE policy_id = @policyId";
            var result = -1;
            var conn = DataCon.GetConnection();
            try
            {
                conn.Open();
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@policyId", data.PolicyId);
                    cmd.Parameters.AddWithValue("@state", data.State);
                    cmd.Parameters.AddWithValue("@uids", data.Uid);
                    cmd.Parameters.AddWithValue("@additional", data.Additional);
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            catch
            { }
            conn.Close();
            return result;
        }

        /// <summary>
        /// Deletes every tbl_policy2 row of the given policy id. Returns the number of rows
        /// removed, 0 when none matched, or -1 on failure.
        /// </summary>
        public static int Policy2_Del(int policyId)
        {
            var result = -1;
            try
            {
                using (var conn = DataCon.GetConnection())
                {
                    try
                    {
                        conn.Open();
                        using (var cmd = new MySqlCommand("DELETE FROM tbl_policy2 WHERE policy_id=@policyId", conn))
                        {
                            cmd.Parameters.AddWithValue("@policyId", policyId);
                           result =  cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Updates one tbl_policy2 row chosen by its id, changing only state and additional. uids
        /// and name stay as they are. Returns the affected-row count or -1 on failure.
        /// </summary>
        public static int Policy2_UpdateById(Policy2Datas data)
        {
            var result = -1;
            var conn = DataCon.GetConnection();
            try
            {
                conn.Open();
                using (var cmd = new MySqlCommand("UPDATE tbl_policy2 SET state = @state,update_date = NOW(),additional = @additional WHERE id = @id", conn))
                {
                    cmd.Parameters.AddWithValue("@id", data.Id);
                    cmd.Parameters.AddWithValue("@state", data.State);
                    cmd.Parameters.AddWithValue("@additional", data.Additional);
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            catch
            { }
            conn.Close();
            return result;
        }

        public static int Policy2_DelById(int id, List<string> sqls, Hashtable paras)
        {
            var r = -1;
            //前
            var sql = "";
            if (sqls.Count > 0)
            {
                // The caller's statements are joined without separators, so each one must end with
                // its own ';' before the DELETE is appended.
                sql = sqls.Aggregate(sql, (current, s) => current + s);
            }
            //后
            sql += "DELETE FROM tbl_policy2 WHERE id=@id;";
            var conn = DataCon.GetConnection();
            conn.Open();
            var tran = conn.BeginTransaction(); 
            try
            {
                using (var cmd = new MySqlCommand(sql, conn, tran))
                {
                    foreach (DictionaryEntry de in paras)
                    {
                        cmd.Parameters.AddWithValue(de.Key.ToString(), de.Value);
                    }
                    cmd.Parameters.AddWithValue("@id", id);
                    // Commit happens only after the whole command succeeds. Any failure rolls back
                    // the caller's statements along with the delete.
                    r = cmd.ExecuteNonQuery();
                    tran.Commit();
                    cmd.Parameters.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.DEBUG, "POLICY_DELETE_ERROR!", ex.StackTrace);
                tran.Rollback();
            }
            tran.Dispose();
            conn.Close();
            return r;
        }
    }
}
