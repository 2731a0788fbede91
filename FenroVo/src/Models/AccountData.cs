/*
 * Reads and changes rows of the tbl_admin table with MySQL commands, one method per operation.
 * Each method takes its own connection from DataCon.GetConnection, opens it, runs one
 * parameterized statement and then closes or disposes it, so no connection or state is shared
 * between calls. Failures are caught inside each method and reported through the return value
 * rather than an exception: 0 or 1 for the write methods, a null DataSet for the read, and -1 for
 * the name count.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Services;
using EvleBex.NSec.Core.Util;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace FenroVo.Models
{
    /// <summary>
    /// Has no fields, so its methods do not depend on each other and can be called in any order on
    /// any instance.
    /// </summary>
    class AccountData
    {
        /// <summary>
        /// Get administrators account data
        /// </summary>
        /// <returns></returns>
        public DataSet GetAdminyData()
        {
            // The connection is created outside the try but opened inside it, so a failure to
            // connect lands in the catch and the method returns null instead of throwing.
            MySqlConnection conn = DataCon.GetConnection();

            DataSet ds = new DataSet();

            try
            {
                conn.Open();
                string sql = "SELECT id, name FROM tbl_admin";

                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        // Fill adds one table with the id and name of every administrator, so an
                        // empty admin table still gives a non-null DataSet with zero rows.
                        da.Fill(ds);
                    }
                }
            }
            catch
            {
                // Any exception discards the partly filled set, so callers must treat null as the
                // error case, separate from an empty result.
                ds = null;
            }
            conn.Close();
            return ds;
        }

        /// <summary>
        /// Update  Administrator information
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public int tblAdminModify(int id, String name, String password)
        {
            // Starts as the failure code and becomes 0 only after ExecuteNonQuery has returned.
            int ret = 1;

            MySqlConnection con = DataCon.GetConnection();

            string strSql = string.Empty;
            // One column changes per call. A non-empty name with an empty password renames the
            // row, and an empty name with a non-empty password changes the password; for example
            // (5, "ops", null) runs the name update for id 5.
            if (!string.IsNullOrEmpty(name) && string.IsNullOrEmpty(password))
            {
                strSql = "UPDATE tbl_admin SET name = @username WHERE id = @id";
            }
            else if (string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(password))
            {
                strSql = "UPDATE tbl_admin SET password = @password WHERE id = @id";
            }

            using (MySqlCommand cmd = new MySqlCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("@id", id);
                // The parameters follow the same test as the statement choice above, so each
                // statement gets @id plus the one placeholder it names.
                if (!string.IsNullOrEmpty(name) && string.IsNullOrEmpty(password))
                {
                    cmd.Parameters.AddWithValue("@username", name);
                }
                else if (string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(password))
                {
                    // The column receives the value returned by Logon.GetMD5, not the plain text,
                    // so any comparison against it has to apply the same function.
                    cmd.Parameters.AddWithValue("@password", NSEC.Core.Models.Others.Logon.GetMD5(password));
                }

                try
                {
                    con.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();                   
                    // ret becomes 0 whenever the statement runs, even if no row has that id,
                    // because the affected-row count from ExecuteNonQuery is not checked.
                    ret = 0;
                }
                catch
                {
                    ret = 1;
                }
            }

            con.Dispose();

            return ret;
        }

        /// <summary>
        /// Insert Administrator information
        /// </summary>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public int tblAdminInsert(String name, String password)
        {
            int ret = 1;

            MySqlConnection con = DataCon.GetConnection();

            // New rows get super_admin = 1 and no duplicate-name check happens here; IsExistSame
            // returns how many rows already use a name.
            String strSql = "INSERT INTO tbl_admin (name, create_date, password, super_admin) VALUES (";
            strSql += "@name, @date, @password, 1)";

            using (MySqlCommand cmd = new MySqlCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@password", NSEC.Core.Models.Others.Logon.GetMD5(password));
                // create_date is taken from ServerInfo's server time rather than the local clock.
                cmd.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());

                try
                {
                    con.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    ret = 0;
                }
                catch
                {
                    ret = 1;
                }
            }
            con.Close();

            return ret;
        }

        /// <summary>
        /// Delete Administrator information
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int tblAdminDelete(int id)
        {
            int ret = 1;

            MySqlConnection con = DataCon.GetConnection();

            string strSql = "DELETE FROM tbl_admin WHERE id = @id";

            using (MySqlCommand cmd = new MySqlCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("@id", id);

                try
                {
                    con.Open();
                    // As in the other write methods, deleting an id that does not exist still
                    // returns 0.
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    ret = 0;
                }
                catch
                {
                    ret = 1;
                }

            }
            con.Close();

            return ret;
        }

        /// <summary>
        /// whether exist the same name of administrator
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int IsExistSame(String name)
        {
            MySqlConnection con = DataCon.GetConnection();

            int result = -1;

            // COUNT(*) returns one row, so a successful query yields 0 for an unused name and 1 or
            // more for a taken one; -1 marks only an error.
            String strSql = "SELECT COUNT(*) AS COUNT FROM tbl_admin WHERE name= @username;";

            using (MySqlCommand cmd = new MySqlCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("@username", name);
                try
                {
                    con.Open();

                    // CloseConnection makes dr.Close also close con; the con.Close below covers
                    // the paths where no reader was opened.
                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();

                    if (dr.Read())
                    {
                        result = Convert.ToInt32(dr.GetValue(0));
                    }
                    dr.Close();
                }
                catch
                {
                    result = -1;
                }
            }
            con.Close();
            return result;
        }
    }
}
