/*
 * Stores disk-encryption keys in tbl_system_diskcrypt_key and moves key data to and from XML. Each
 * static method of StorageKeyInfo opens and closes its own connection and swallows database errors
 * into a default return value. Drive information is read from a native call as an XML buffer and
 * flattened into UDriverList rows linked by KeyFieldName and ParentFieldName. Key grants travel as
 * Base64 UTF-8 XML of id and auth pairs, while a full key list can be encrypted with DesMethod and
 * written to a file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DesktopManagement
{
    public class StorageKeyData
    {
        /// <summary>
        /// Every string field starts non-null, so the XML writers below can pass them to
        /// SetAttribute without null checks.
        /// </summary>
        public StorageKeyData()
        {
            id = "";
            secretkey = "";
            type = 1;
            des = "";
            auth = 1;
            date = DateTime.Now;
        }
        /// <summary>
        /// 密钥id
        /// </summary>
        public string id
        {
            get;
            set;
        }
        /// <summary>
        /// 密钥
        /// </summary>
        public string secretkey
        {
            get;
            set;
        }
        /// <summary>
        /// 类型：1 普通密钥  2 主密钥
        /// </summary>
        public short type
        {
            get;
            set;
        }
        /// <summary>
        /// 密钥描述
        /// </summary>
        public string des
        {
            get;
            set;
        }

        /// <summary>
        /// 生成日期
        /// </summary>
        public DateTime date
        {
            get;
            set;
        }
        /// <summary>
        /// 认证方式
        /// </summary>
        public short auth
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 密钥管理类
    /// </summary>
    public class StorageKeyInfo
    {
        #region 取列表
        /// <summary>
        /// 取存储密钥列表
        /// </summary>
        /// <returns></returns>
        public static List<StorageKeyData> GetKeys()
        {
            // If the query fails, an empty or partial list is returned because exceptions are
            // swallowed. auth is not read from the table and keeps its default of 1.
            List<StorageKeyData> items = new List<StorageKeyData>();
            string strsql = "SELECT * FROM tbl_system_diskcrypt_key;";

            MySqlConnection conn = DataCon.GetConnection();
            using (MySqlCommand dbCommanr = new MySqlCommand(strsql, conn))
            {
                try
                {
                    conn.Open();
                    using (MySqlDataReader data = dbCommanr.ExecuteReader())
                    {
                        while (data.Read())
                        {
                            items.Add(new StorageKeyData()
                                          {
                                              id = data["id"].ToString(),
                                              secretkey = data["disk_key"].ToString(),
                                              type = Convert.ToInt16(data["type"]),
                                              des = data["des"].ToString(),
                                              date = Convert.ToDateTime(data["update_time"])
                                          });
                        }

                        data.Close();
                    }
                }
                catch
                {
                }
                finally
                {
                    dbCommanr.Dispose();
                    conn.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// 获取存储密钥数量
        /// </summary>
        /// <returns></returns>
        public static int GetKeysCount()
        {
            int count = 0;
            // COUNT(1) is aliased as count so the reader can fetch it by name. A failure returns
            // 0, the same value as an empty table.
            string strsql = "SELECT COUNT(1)count FROM tbl_system_diskcrypt_key;";
            MySqlConnection conn = DataCon.GetConnection();
            using (var dbCommanr = new MySqlCommand(strsql, conn))
            {
                try
                {
                    conn.Open();
                    using (var data = dbCommanr.ExecuteReader())
                    {
                        if (data.Read())
                        {
                            count = Convert.ToInt32(data["count"]);
                        }
                        data.Close();
                    }
                }
                catch
                {
                }
                finally
                {
                    dbCommanr.Dispose();
                    conn.Close();
                }
            }
            return count;
        }


        #endregion

        #region 新增

        /// <summary>
        /// 增加密钥
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int InsertKeys(StorageKeyData data)
        {
            // -1 means the insert threw; otherwise ExecuteNonQuery's affected-row count is
            // returned. update_time comes from NOW() in the database, so data.date and data.auth
            // are not stored.
            int num = -1;
            using (MySqlConnection conn = DataCon.GetConnection())
            {
                string commText = "INSERT INTO tbl_system_diskcrypt_key(id, disk_key, type, des, update_time) VALUES (@id, @skey, @type, @des, NOW());";
                using (MySqlCommand dbCommanr = new MySqlCommand(commText, conn))
                {
                    dbCommanr.Parameters.AddWithValue("@id", data.id);
                    dbCommanr.Parameters.AddWithValue("@skey", data.secretkey);
                    dbCommanr.Parameters.AddWithValue("@type", data.type);
                    dbCommanr.Parameters.AddWithValue("@des", data.des);
                    try
                    {
                        conn.Open();
                        num = dbCommanr.ExecuteNonQuery();
                        dbCommanr.Parameters.Clear();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        dbCommanr.Dispose();
                        conn.Close();
                    }
                }
            }
            return num;
        }
        #endregion

        #region 修改

        /// <summary>
        /// 密钥数据修改
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int ModifyKeys(StorageKeyData data)
        {
            // Returns -1 on error and otherwise the affected-row count, which is 0 when no row has
            // data.id. update_time is reset to NOW() on every update.
            int num = -1;
            using (MySqlConnection conn = DataCon.GetConnection())
            {
                string commText = "UPDATE tbl_system_diskcrypt_key SET disk_key=@skey,type=@type,des=@des,update_time=NOW() WHERE id=@id;";
                using (MySqlCommand dbCommanr = new MySqlCommand(commText, conn))
                {
                    dbCommanr.Parameters.AddWithValue("@id", data.id);
                    dbCommanr.Parameters.AddWithValue("@skey", data.secretkey);
                    dbCommanr.Parameters.AddWithValue("@type", data.type);
                    dbCommanr.Parameters.AddWithValue("@des", data.des);
                    try
                    {
                        conn.Open();
                        num = dbCommanr.ExecuteNonQuery();
                        dbCommanr.Parameters.Clear();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        dbCommanr.Dispose();
                        conn.Close();
                    }
                }
            }
            return num;
        }


        #endregion

        #region 作废存储密钥

        /// <summary>
        /// 作废存储密钥
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static int DeleteKeys(List<string> keys)
        {
            int num = -1;
            using (MySqlConnection conn = DataCon.GetConnection())
            {
                // One named parameter is added per id so the IN list stays parameterised. For keys
                // [a, b] the text ends with "IN (@id0, @id1 )". With an empty list the parenthesis
                // is never closed, execution fails and -1 is returned.
                string commtext = "DELETE FROM tbl_system_diskcrypt_key WHERE id IN (";
                using (MySqlCommand comm = new MySqlCommand())
                {
                    for (int i = 0; i < keys.Count; i++)
                    {
                        comm.Parameters.AddWithValue("@id" + i, keys[i]);
                        commtext += i == keys.Count - 1 ? string.Format("@id{0} )", i) : string.Format("@id{0}, ", i);
                    }
                    comm.Connection = conn;
                    comm.CommandText = commtext;

                    try
                    {
                        conn.Open();
                        num = comm.ExecuteNonQuery();
                        comm.Parameters.Clear();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        comm.Dispose();
                        conn.Close();
                    }
                }
            }
            return num;
        }
        #endregion

        #region 获取磁盘信息列表
        /// <summary>
        /// 获取磁盘信息列表
        /// </summary>
        /// <returns></returns>
        public static List<UDriverList> GetDriverDatas()
        {
            List<UDriverList> drivers = new List<UDriverList>();
            try
            {
                // Drive data is requested only after NativeMethod.NSInit returns true; otherwise
                // an empty list is returned.
                if (NativeMethod.NSInit())
                {
                    // The native call returns an address, cast to int here, of the XML text.
                    // Exactly 4096 bytes are copied from it, one byte at a time.
                    int p = (int)NativeMethod.GetVolumeDevices(null);
                    Byte[] buffer = new byte[1024 * 4];

                    for (int i = 0; i < 1024 * 4; i++)
                    {
                        buffer[i] = (Byte)Marshal.PtrToStructure((new IntPtr(p++)), typeof(Byte));
                    }
                    if (buffer.Length != 0)
                    {
                        drivers = GetDrivers(buffer);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.Info, "DRIVERINFO_GET_ERROR!!" + ex.Message);
            }
            return drivers;
        }
        /// <summary>
        /// 获取磁盘信息列表
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static List<UDriverList> GetDrivers(byte[] buffer)
        {
            List<UDriverList> drivers = new List<UDriverList>();

            var doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                string str = Encoding.UTF8.GetString(buffer);
                doc.LoadXml(str);
                // pare numbers the kept disks 0, 1, 2 and so on. It is each disk row's key and the
                // parent key of that disk's partitions.
                int pare = 0;

                var de = doc.SelectSingleNode("devices");
                if (de != null && de.HasChildNodes)
                {
                    foreach (XmlNode node in de.ChildNodes)
                    {
                        // Only devices whose removable value differs from "0", with "0" as the
                        // fallback, are listed along with their partitions.
                        if (!CommonUtil.IsNullAttributes(node.Attributes["removable"], "0").Equals("0"))
                        {
                            UDriverList entity = new UDriverList()
                                                     {
                                                         ParentFieldName = "",
                                                         KeyFieldName = pare.ToString(),
                                                         removable = CommonUtil.IsNullAttributes(node.Attributes["removable"], "0"),
                                                     };
                            entity.device = entity.removable.Equals("0") ? string.Format("硬盘 {0}", node.Attributes["device"].Value) : string.Format("移动硬盘 {0}", node.Attributes["device"].Value);
                            entity.size = CommonUtil.IsNullAttributes(node.Attributes["size"], "0 MB");
                            drivers.Add(entity);
                            int chil = 0;
                            foreach (XmlNode node1 in node.ChildNodes)
                            {
                                UDriverList entity1 = new UDriverList()
                                {
                                    ParentFieldName = pare.ToString(),
                                    KeyFieldName = string.Format("partition{0}{1}", pare, chil),
                                    device = node1.Attributes["device"].Value,
                                    drive = node1.Attributes["drive"].Value,
                                    size = node1.Attributes["size"].Value,
                                    label = node1.Attributes["label"].Value,
                                    removable = node.Attributes["removable"].Value
                                };
                                chil++;
                                drivers.Add(entity1);
                            }
                            pare++;
                        }
                    }
                }
            }
            catch
            {

            }
            return drivers;
        }
        #endregion

        #region 可读取本机盘状态
        /// <summary>
        /// 可读取本机盘状态
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsDiskEncryption(string name)
        {
            // Returns false only when a drive whose name contains name is ready. A drive that is
            // not ready, no matching drive, or a failed enumeration all give true. IndexOf matches
            // substrings, so "E" matches "E:\", and an empty name matches the first drive.
            var ret = true;
            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (DriveInfo driveinfo in drives)
                {
                    if (driveinfo.Name.IndexOf(name) >= 0)
                    {
                        ret = !driveinfo.IsReady;
                        break;
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        #endregion

        #region 生成密钥签发xml

        /// <summary>
        /// 创建授权xml文件
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string CreateXml(List<StorageKeyData> items)
        {
            // Only id and auth of each key are written. An empty list gives an empty diskcrypt
            // element, which is still Base64-encoded.
            var xdoc = new XmlDocument();
            XmlElement element = xdoc.CreateElement("diskcrypt");
            xdoc.AppendChild(element);

            foreach (var item in items)
            {
                XmlElement itemval = xdoc.CreateElement("item");
                itemval.SetAttribute("id", item.id.ToString());
                itemval.SetAttribute("auth", item.auth.ToString());
                element.AppendChild(itemval);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xdoc.InnerXml));
        }

        /// <summary>
        /// 根据xml创建密钥授权集合
        /// </summary>
        public static Hashtable GetDetails(string xml)
        {
            // Maps key id to auth as a short and reverses CreateXml above. Base64 decoding runs
            // outside the try, so input that is not valid Base64 throws.
            Hashtable observers = new Hashtable();

            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));

                var doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(xml);
                    var nodes = doc.SelectSingleNode("diskcrypt");
                    if (nodes != null && nodes.HasChildNodes)
                    {
                        foreach (XmlNode item in nodes.ChildNodes)
                        {
                            // A repeated id keeps the last auth. For example, an item with id k1
                            // and auth 2 sets observers["k1"] to (short)2.
                            observers[item.Attributes["id"].Value] = Convert.ToInt16(item.Attributes["auth"].Value);
                        }
                    }
                }
                catch
                {

                }
            }

            return observers;
        }
        #endregion

        #region 生成密钥

        /// <summary>
        /// 管理器2   保存存储密钥
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static bool CreateXml(string filename, List<StorageKeyData> datas)
        {
            // Writes id, key, type and des, but not date or auth. The XML text is encrypted with
            // DesMethod before it is written, so reading it back needs DesMethod's decryption.
            XmlDocument document = new XmlDocument();
            XmlElement element = document.CreateElement("diskcrypt");
            document.AppendChild(element);
            foreach (StorageKeyData data in datas)
            {
                XmlElement itemval = document.CreateElement("item");
                itemval.SetAttribute("id", data.id);
                itemval.SetAttribute("key", data.secretkey);
                itemval.SetAttribute("type", data.type.ToString());
                itemval.SetAttribute("des", data.des);
                element.AppendChild(itemval);
            }

            var success = false;
            try
            {
                var xml = DesMethod.Encrypt(document.InnerXml);
                // StreamWriter overwrites any existing file and writes UTF-8 by default.
                using (var writer = new StreamWriter(filename))
                {
                    writer.Write(xml);
                    writer.Flush();
                    writer.Close();
                }
                success = true;
            }
            catch (Exception ex)
            {
                // The failure is logged with only its stack trace, and false is returned.
                Logger.Log(LOG_LEVEL.Error, "KEY_DOWN_ERROR!!", ex.StackTrace);
            }
            return success;
        }

        #endregion
    }

    #region
    /// <summary>
    /// 安全U盘设备
    /// </summary>
    public class UDriverList
    {
        /// <summary>
        /// A disk row has an empty ParentFieldName; each partition row points to its disk's
        /// KeyFieldName.
        /// </summary>
        public string KeyFieldName
        {
            get;
            set;
        }
        public string ParentFieldName
        {
            get;
            set;
        }
        public string device
        {
            get;
            set;
        }
        public string drive
        {
            get;
            set;
        }
        public string size
        {
            get;
            set;
        }
        public string label
        {
            get;
            set;
        }
        /// <summary>
        /// This is a field rather than a property; each partition row gets a copy of its disk's
        /// value.
        /// </summary>
        public string removable;
    }
    #endregion
}
