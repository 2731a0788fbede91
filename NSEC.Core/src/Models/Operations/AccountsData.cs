/*
 * Reads and writes account rows in tbl_om_accounts over MySQL, and converts an account policy to
 * and from a Base64 string holding XML. AccountsInfo carries one account with its staff details,
 * and AccountPolicy carries three policy flags plus a list of account sids. Each data method gets
 * its own connection from DataCon, runs one command and closes the connection in a finally block,
 * so the methods share no state and need no call order. Database errors are caught and dropped:
 * list readers return the rows read so far, the existence check returns false, and writers return
 * -1.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// One account row: the login name and sid, the password and its length, validity and expiry
    /// settings, and staff details such as department, position and contact data.
    /// </summary>
    public class AccountsInfo
    {
        public string sid { get; set; }

        public string name { get; set; }

        public short valid { get; set; }

        public string staffName { get; set; }

        public string dept { get; set; }

        public string deptName { get; set; }

        public string position { get; set; }

        public short sex { get; set; }

        /// <summary>
        /// Stored and read back as the raw column value; it is bound unchanged into both INSERT and
        /// UPDATE.
        /// </summary>
        public string password;

        public int password_length;

        public string phone { get; set; }

        public string tel { get; set; }

        /// <summary>
        /// Filled by Convert.ToInt16 when read from the database, so values outside the short range
        /// fail the read even though the field is an int.
        /// </summary>
        public int expiration;

        public DateTime expiration_date;

        /// <summary>
        /// Not a column: GetAccountsDatas derives it from phone, then tel, then "-".
        /// </summary>
        public string contact { get; set; }

        public string email;

        public string address;

        public string birth;

        public string additional { get; set; }

        /// <summary>
        /// Defaults for a new account: valid, sex 0, birth set to today as yyyy-MM-dd text, expiry
        /// date now, empty department id and "-" as position.
        /// </summary>
        public AccountsInfo()
        {
            valid = 1;
            sex = 0;
            birth = DateTime.Now.ToString("yyyy-MM-dd");
            expiration_date = DateTime.Now;
            dept = "";
            position = "-";
        }

    }

    /// <summary>
    /// Policy that CreateXml and GetPolicyes turn into and out of the iv_policy XML; the defaults
    /// are offline 1, allAccount 1 and auditMode 0.
    /// </summary>
    public class AccountPolicy
    {
        public short offline;

        public short allAccount;

        public short auditMode;

        /// <summary>
        /// Starts empty so CreateXml can loop over it and GetPolicyes can add to it without a null
        /// check.
        /// </summary>
        public List<string> sids = new List<string>();

        public AccountPolicy()
        {
            offline = 1;
            allAccount = 1;
            auditMode = 0;
        }
    }

    public class AccountsData
    {
        /// <summary>
        /// Returns every account of type 1 with its department name, ordered by department name.
        /// </summary>
        public static List<AccountsInfo> GetAccountsDatas()
        {
            List<AccountsInfo> list = new List<AccountsInfo>();
            // The inner join with tbl_dept leaves out accounts whose staff_dept matches no
            // department row; GetSelfUserList uses a LEFT JOIN and keeps them.
            string cmdString = "SELECT a.*,b.dept_name FROM tbl_om_accounts a ,tbl_dept b WHERE a.staff_dept = b.id AND a.account_type = '1' ORDER BY b.dept_name";
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand(cmdString, cnn))
            {
                try
                {
                    cnn.Open();
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Any conversion error in this initializer, for example an expiration
                            // value that is not 16-bit integer text, is caught below and ends the
                            // whole read, so the caller gets only the rows before it.
                            AccountsInfo info = new AccountsInfo
                            {
                                name = dr["account_name"].ToString(),
                                staffName = CommonUtil.GetNullDbValue(dr["staff_name"]),
                                dept = CommonUtil.GetNullDbValue(dr["staff_dept"]),
                                deptName = CommonUtil.GetNullDbValue(dr["dept_name"]),
                                position = CommonUtil.GetNullDbValue(dr["staff_position"]),
                                sid = dr["sid"].ToString(),
                                sex = Convert.ToInt16(CommonUtil.GetDbZero(dr["staff_sex"])),
                                password = CommonUtil.GetNullDbValue(dr["password"]),
                                password_length = CommonUtil.GetDbZero(dr["password_length"]),
                                valid = Convert.ToInt16(dr["valid"]),
                                expiration =Convert.ToInt16(dr["expiration"].ToString()),
                                expiration_date = (dr["expiration_date"] == DBNull.Value || dr["expiration_date"] == null) ? DateTime.Now : Convert.ToDateTime(dr["expiration_date"].ToString()),
                                email = CommonUtil.GetNullDbValue(dr["staff_email"]),
                                address = CommonUtil.GetNullDbValue(dr["staff_address"]),
                                birth = CommonUtil.GetNullDbValue(dr["staff_birth"]),
                                tel = CommonUtil.GetNullDbValue(dr["staff_tel"]),
                                phone = CommonUtil.GetNullDbValue(dr["office_phone"]),
                                additional = CommonUtil.GetNullDbValue(dr["additional"])
                            };
                            // The reader step can leave position empty, but lists show "-" for a
                            // missing position, matching the constructor default.
                            if (string.IsNullOrEmpty(info.position))
                            {
                                info.position = "-";
                            }
                            // Contact prefers the office phone, then the staff tel, then "-". For
                            // example, phone "" and tel "5551234" give contact "5551234"; both
                            // empty give "-".
                            if (!string.IsNullOrEmpty(info.phone))
                            {
                                info.contact = info.phone;
                            }
                            else
                            {
                                 info.contact = string.IsNullOrEmpty(info.tel) ? "-" : info.tel;
                            }
                            list.Add(info);
                        }
                        dr.Close();
                    }
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    cnn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// True when any row has this sid or this account name, so a clash on either value counts
        /// as an existing user; false also when the query fails.
        /// </summary>
        public static bool IsExistSameUser(string sid, string name)
        {
            bool exist = false;
            // The count column is aliased "count" so the reader can fetch it by that name.
            string cmdString = "SELECT COUNT(*)count FROM tbl_om_accounts WHERE sid=@sid OR account_name=@name;";
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand(cmdString, cnn))
            {
                try
                {
                    cmd.Parameters.AddWithValue("@sid", sid);
                    cmd.Parameters.AddWithValue("@name", name);
                    cnn.Open();
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            exist = Convert.ToInt32(dr["count"]) > 0;
                        }
                        dr.Close();
                    }
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    cnn.Close();
                }
            }
            return exist;
        }

        /// <summary>
        /// Inserts one account of type 1 with an empty uid. It returns ExecuteNonQuery's
        /// affected-row count, or -1 if opening the connection or running the insert fails.
        /// </summary>
        public static int InsertAccount(AccountsInfo item)
        {
            int result = -1;
            // Every column value except uid and account_type is bound as a parameter, so the
            // item's text is never spliced into the SQL.
            string cmdString = "INSERT INTO tbl_om_accounts (uid, sid, account_type, account_name, password, password_length, valid, expiration, expiration_date, "
                             + " staff_name, staff_dept, staff_position, staff_sex, office_phone, staff_tel, staff_email, staff_address, staff_birth, additional)"
                             + " VALUES ('', @sid, 1, @account_name, @password, @password_length, @valid, @expiration, @expiration_date, @staff_name, "
                             + " @staff_dept, @staff_position, @staff_sex, @office_phone,@staff_tel, @staff_email, @staff_address, @staff_birth, @additional);";
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand(cmdString, cnn))
            {
                cmd.Parameters.AddWithValue("@sid", item.sid);
                cmd.Parameters.AddWithValue("@account_name", item.name);
                cmd.Parameters.AddWithValue("@password", item.password);
                cmd.Parameters.AddWithValue("@password_length", item.password_length);
                cmd.Parameters.AddWithValue("@expiration", item.expiration);
                cmd.Parameters.AddWithValue("@expiration_date", item.expiration_date);
                cmd.Parameters.AddWithValue("@valid", item.valid);
                cmd.Parameters.AddWithValue("@staff_name", item.staffName);
                cmd.Parameters.AddWithValue("@staff_dept", item.dept);
                cmd.Parameters.AddWithValue("@staff_position", item.position);
                cmd.Parameters.AddWithValue("@staff_sex", item.sex);
                cmd.Parameters.AddWithValue("@office_phone", item.phone);
                cmd.Parameters.AddWithValue("@staff_tel", item.tel);
                cmd.Parameters.AddWithValue("@staff_email", item.email);
                cmd.Parameters.AddWithValue("@staff_address", item.address);
                cmd.Parameters.AddWithValue("@staff_birth", item.birth);
                cmd.Parameters.AddWithValue("@additional", item.additional);
                try
                {
                    cnn.Open();
                    result = cmd.ExecuteNonQuery();
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    cnn.Close();
                    cnn = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Overwrites every stored field of the row whose sid equals item.sid; the sid itself is
        /// never changed. It returns the affected-row count (0 when no row has that sid), or -1 on
        /// failure.
        /// </summary>
        public static int UpdateAccount(AccountsInfo item)
        {
            int result = -1;
            string cmdString = "UPDATE tbl_om_accounts SET account_name=@account_name, password=@password, password_length = @password_length, valid = @valid, expiration=@expiration, expiration_date=@expiration_date, "
                             + " staff_name=@staff_name, staff_dept= @staff_dept, staff_position=@staff_position, staff_sex=@staff_sex, office_phone=@office_phone, "
                             + " staff_tel=@staff_tel, staff_email= @staff_email, staff_address=@staff_address, staff_birth=@staff_birth, additional=@additional WHERE sid=@sid;";
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand(cmdString, cnn))
            {
                cmd.Parameters.AddWithValue("@sid", item.sid);
                cmd.Parameters.AddWithValue("@account_name", item.name);
                cmd.Parameters.AddWithValue("@password", item.password);
                cmd.Parameters.AddWithValue("@password_length", item.password_length);
                cmd.Parameters.AddWithValue("@valid", item.valid);
                cmd.Parameters.AddWithValue("@expiration", item.expiration);
                cmd.Parameters.AddWithValue("@expiration_date", item.expiration_date);
                cmd.Parameters.AddWithValue("@staff_name", item.staffName);
                cmd.Parameters.AddWithValue("@staff_dept", item.dept);
                cmd.Parameters.AddWithValue("@staff_position", item.position);
                cmd.Parameters.AddWithValue("@staff_sex", item.sex);
                cmd.Parameters.AddWithValue("@office_phone", item.phone);
                cmd.Parameters.AddWithValue("@staff_tel", item.tel);
                cmd.Parameters.AddWithValue("@staff_email", item.email);
                cmd.Parameters.AddWithValue("@staff_address", item.address);
                cmd.Parameters.AddWithValue("@staff_birth", item.birth);
                cmd.Parameters.AddWithValue("@additional", item.additional);
                try
                {
                    cnn.Open();
                    result = cmd.ExecuteNonQuery();
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    cnn.Close();
                    cnn = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Lighter list of type-1 accounts for selection views: only sid, names, department and
        /// position are filled, and every other field keeps its constructor default.
        /// </summary>
        public static List<AccountsInfo> GetSelfUserList()
        {
            List<AccountsInfo> list = new List<AccountsInfo>();
            // The LEFT JOIN keeps accounts with no matching department, and the CASE expressions
            // turn a missing department name, or a null or empty position, into "-" in SQL.
            string cmdString = "SELECT sid,account_name,staff_name,staff_dept,(CASE WHEN T02.dept_name IS NULL THEN '-' ELSE T02.dept_name END)dept_name "
                             + " ,(CASE WHEN staff_position IS NULL THEN '-' WHEN staff_position ='' THEN '-' ELSE staff_position END)staff_position"
                             + " FROM tbl_om_accounts T01 LEFT JOIN tbl_dept T02 ON T01.staff_dept = T02.id WHERE account_type=1;";
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand(cmdString, cnn))
            {
                try
                {
                    cnn.Open();
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Here dept receives the department name, whereas GetAccountsDatas
                            // puts the department id in dept and the name in deptName.
                            AccountsInfo info = new AccountsInfo
                            {
                                sid = dr["sid"].ToString(),
                                name = dr["account_name"].ToString(),
                                staffName = CommonUtil.GetNullDbValue(dr["staff_name"]),
                                dept = CommonUtil.GetNullDbValue(dr["dept_name"]),
                                position = CommonUtil.GetNullDbValue(dr["staff_position"]),
                            };
                            list.Add(info);
                        }
                        dr.Close();
                    }
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    cnn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Deletes the account row for the sid, whatever the method name suggests; it returns the
        /// deleted-row count, 0 if the sid is unknown, or -1 on failure.
        /// </summary>
        public static int DisableAccount(string sid)
        {
            int result = -1;
            string cmdString = "DELETE FROM tbl_om_accounts WHERE sid = @sid;";
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand(cmdString, cnn))
            {
                cmd.Parameters.AddWithValue("@sid", sid);
                try
                {
                    cnn.Open();
                    result = cmd.ExecuteNonQuery();
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    cnn.Close();
                    cnn = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Sets valid=0 on every listed sid in one UPDATE and returns the affected-row count, or -1
        /// on failure.
        /// </summary>
        public static int DisableAccountValid(List<string> sids)
        {
            int result = -1;
            MySqlCommand cmd = new MySqlCommand();
            string cmdString = "UPDATE tbl_om_accounts SET valid=0 WHERE sid in ( {0} )";
            string temp = "";
            // Builds one named parameter per sid. For three sids the placeholder text becomes
            // "@sid0, @sid1, @sid2", each bound to the sid at the same index.
            for (int i = 0; i < sids.Count; i++)
            {
                temp += (i == (sids.Count - 1)) ? string.Format("@sid{0}", i) : string.Format("@sid{0}, ", i);
                cmd.Parameters.AddWithValue("@sid"+i, sids[i]);
            }
            // The placeholders are inserted into "in ( {0} )". An empty list leaves "in (  )",
            // which MySQL rejects, so the call returns -1.
            cmdString = string.Format(cmdString, temp);
            MySqlConnection cnn = DataCon.GetConnection();
            try
            {
                cmd.CommandText = cmdString;
                cmd.Connection = cnn;
                cnn.Open();
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception) { }
            finally
            {
                cmd.Dispose();
                cnn.Close();
                cnn = null;
            }
            return result;
        }

        /// <summary>
        /// Builds an iv_policy element with offline, all_accounts and audit_mode attributes and one
        /// account child with a sid attribute per policy sid, then returns the XML as UTF-8 bytes
        /// in Base64. GetPolicyes reads this format.
        /// </summary>
        public static string CreateXml(AccountPolicy item)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("iv_policy");
            element.SetAttribute("offline", item.offline.ToString());
            element.SetAttribute("all_accounts", item.allAccount.ToString());
            element.SetAttribute("audit_mode", item.auditMode.ToString());
            doc.AppendChild(element);
            foreach (string item2 in item.sids)
            {
                XmlElement element2 = doc.CreateElement("account");
                element2.SetAttribute("sid", item2);
                element.AppendChild(element2);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// Reverses CreateXml. A null or empty string returns the default policy, and text that is
        /// not Base64 throws from the decode before the try.
        /// </summary>
        public static AccountPolicy GetPolicyes(string xml)
        {
            AccountPolicy result = new AccountPolicy();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml fetches no external DTDs or entities named in the
                // input.
                doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(xml);
                    XmlNode node = doc.SelectSingleNode("iv_policy");
                    if (node != null && node.Attributes != null)
                    {
                        // A missing attribute throws here, and the catch keeps whatever was set
                        // before it, so a partial parse returns a mix of parsed values and
                        // defaults.
                        result.offline = Convert.ToInt16(node.Attributes["offline"].Value);
                        result.allAccount = Convert.ToInt16(node.Attributes["all_accounts"].Value);
                        result.auditMode = Convert.ToInt16(node.Attributes["audit_mode"].Value);
                        // Every child node is treated as an account and must carry a sid
                        // attribute; a child without one stops the loop, and only the sids added
                        // before it are kept.
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            result.sids.Add(item.Attributes["sid"].Value);
                        }
                    }
                }
                catch { }
            }
            return result;
        }
    }
}
