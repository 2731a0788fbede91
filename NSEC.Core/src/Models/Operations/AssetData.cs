/*
 * Loads installed-software and operating-system asset rows from MySQL and joins each row with the
 * live terminal taken from TerminalPool, filling in user name, department and IP. The pool lookup
 * and the current AppProfile token together decide which rows a caller sees: rows for terminals
 * missing from the pool are dropped, and rows outside the caller's departments are dropped unless
 * the token is super admin. Each row is built in its own try, so a failing row is skipped and the
 * rest are still read. The Os column is derived in SQL from a version mark, and the bit width is
 * parsed from an XML column by GetBit.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// One installed program, optionally joined with its terminal's user, department and IP;
    /// UserCount and Rate are never set by this file's queries.
    /// </summary>
    public class OmInstalledSoftware : ICloneable
    {
        public string Uid { get; set; }

        public string Uname { get; set; }

        public string Dept { get; set; }

        public string Ip { get; set; }

        public string name { get; set; }

        public string version { get; set; }

        public string publisher { get; set; }

        public string install { get; set; }

        public int UserCount { get; set; }

        public double Rate { get; set; }

        /// <summary>
        /// Shallow copy; every field is a string or a number, so the copy can be changed without
        /// affecting the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// One terminal's operating system record: raw version mark, derived OS name, bit width and the
    /// terminal's user, department and IP.
    /// </summary>
    public class OmAssets : ICloneable
    {
        public string Uid { get; set; }

        public string Mark { get; set; }

        public string Os { get; set; }

        public string Uname { get; set; }

        public string Dept { get; set; }

        public string Ip { get; set; }

        public int UserCount { get; set; }

        public string bit { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class AssetData
    {
        /// <summary>
        /// Returns all software rows for one terminal uid without any pool lookup or department
        /// filter; null version, publisher and install values become empty strings.
        /// </summary>
        public static List<OmInstalledSoftware> GetSoftsByUser(string uid)
        {
            List<OmInstalledSoftware> list = new List<OmInstalledSoftware>();
            using (MySqlConnection connection = DataCon.GetConnection())
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT uid,name,version,publisher,install FROM tbl_om_installed_software WHERE uid=@uid", connection))
                {
                    try
                    {
                        connection.Open();
                        cmd.Parameters.AddWithValue("@uid", uid);
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                list.Add(new OmInstalledSoftware
                                {
                                    Uid = reader["uid"].ToString(),
                                    name = reader["name"].ToString(),
                                    version = reader["version"] == DBNull.Value ? string.Empty : reader["version"].ToString(),
                                    publisher = reader["publisher"] == DBNull.Value ? string.Empty : reader["publisher"].ToString(),
                                    install = reader["install"] == DBNull.Value ? string.Empty : reader["install"].ToString()
                                });
                            }
                            reader.Close();
                        }
                    }
                    catch { }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the name and publisher of every installed program on every terminal the current
        /// token may see.
        /// </summary>
        public static List<OmInstalledSoftware> GetAssetSoft()
        {
            List<OmInstalledSoftware> list = new List<OmInstalledSoftware>();
            using (MySqlConnection connection = DataCon.GetConnection())
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT uid,name,publisher FROM tbl_om_installed_software;", connection))
                {
                    try
                    {
                        connection.Open();
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                try
                                {
                                    // Rows whose uid is not in the terminal pool give null here
                                    // and are skipped, so software on unknown terminals never
                                    // appears.
                                    NSEC.Core.PO.Terminal pc = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                                    if (pc != null)
                                    {
                                        // Department scoping: a non-super-admin token with a
                                        // non-empty Orgs list sees only terminals whose deptID is
                                        // in that list. A null or empty Orgs list applies no
                                        // filter.
                                        if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(pc.deptID))
                                        {
                                            continue;
                                        }
                                        OmInstalledSoftware item = new OmInstalledSoftware
                                        {
                                            Uid = reader["uid"].ToString(),
                                            Uname = pc.userName,
                                            Dept = pc.deptName,
                                            Ip = pc.ip,
                                            name = reader["name"].ToString(),
                                            publisher = reader["publisher"] == DBNull.Value ? string.Empty : reader["publisher"].ToString()
                                        };
                                        list.Add(item);
                                    }
                                }
                                catch { }
                            }
                            reader.Close();
                        }
                    }
                    catch { }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns OS records for assets of the given type, filtered by terminal pool and
        /// department in the same way as GetAssetSoft.
        /// </summary>
        public static List<OmAssets> GetAssetOs(int type)
        {
            List<OmAssets> list = new List<OmAssets>();
            StringBuilder cmdString = new StringBuilder();
            // Maps the version mark to a display name, for example '6.1' becomes 'Windows 7' and
            // '6.1-Server' becomes 'Windows Server 2008 R2'; any other mark gives an empty OS
            // name.
            cmdString.Append(" SELECT uid,mark,(CASE mark WHEN '5.1' THEN 'Windows XP' WHEN '6.0' THEN 'Windows Vista' WHEN '6.1' THEN 'Windows 7' ");
            cmdString.Append(" WHEN '6.2' THEN 'Windows 8' WHEN '6.3' THEN 'Windows 8.1' WHEN '10.0' THEN 'Windows 10'");
            cmdString.Append(" WHEN '5.2-Server' THEN 'Windows Server 2003' WHEN '6.0-Server' THEN 'Windows Server 2008' ");
            cmdString.Append(" WHEN '6.1-Server' THEN 'Windows Server 2008 R2' WHEN '6.2-Server' THEN 'Windows Server 2012'");
            cmdString.Append(" WHEN '6.3-Server' THEN 'Windows Server 2012 R2' WHEN '10.0-Server' THEN 'Windows Server 2016' ELSE '' END)OS,additional");
            cmdString.Append(" FROM tbl_om_assets WHERE type=@type;");
            using (MySqlConnection connection = DataCon.GetConnection())
            {
                using (MySqlCommand cmd = new MySqlCommand(cmdString.ToString(), connection))
                {
                    try
                    {
                        connection.Open();
                        cmd.Parameters.AddWithValue("@type", type);
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                try
                                {
                                    NSEC.Core.PO.Terminal pc = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                                    if (pc != null)
                                    {
                                        if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(pc.deptID))
                                        {
                                            continue;
                                        }
                                        // GetBit can throw on malformed XML, and the per-row catch
                                        // then drops this asset from the list.
                                        OmAssets item = new OmAssets
                                        {
                                            Uid = reader["uid"].ToString(),
                                            Mark = reader["mark"].ToString(),
                                            Os = reader["OS"].ToString(),
                                            Uname = pc.userName,
                                            Dept = pc.deptName,
                                            Ip = pc.ip,
                                            bit = GetBit(CommonUtil.GetNullDbValue(reader["additional"]))
                                        };
                                        list.Add(item);
                                    }
                                }
                                catch { }
                            }
                            reader.Close();
                        }
                    }
                    catch { }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Reads os_bit from an os root element in the additional XML. Empty input, a different
        /// root element or a missing attribute give "-", and malformed XML throws to the caller.
        /// </summary>
        private static string GetBit(string xml)
        {
            string bit = "-";
            if (!string.IsNullOrEmpty(xml))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlNode node = doc.SelectSingleNode("os");
                if (node != null && node.Attributes != null)
                {
                    bit = CommonUtil.IsNullAttributes(node.Attributes["os_bit"], "-");
                }
            }
            return bit;
        }

    }
}
