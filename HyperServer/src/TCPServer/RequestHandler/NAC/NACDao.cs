/*
 * Replaces the contents of tbl_nac_device with the given device list on one pooled MySQL
 * connection, deleting every row first and then inserting each device through one reused
 * parameterised command. It returns true once any insert succeeds, so an empty list yields false
 * although the table is still cleared.
 */
using System;
using System.Collections.Generic;
using NSEC.Util;
using Common.DB;
using MySql.Data.MySqlClient;


namespace HyperServer.TCPServer.RequestHandler.NAC
{
    class NACDao
    {
        /// <summary>
        /// 将NAC设备列表保存入数据库
        /// </summary>
        /// <param name="lstDevices"></param>
        /// <returns></returns>
        public static bool SaveNACDeviceInfo(List<NAC.PO.NACDevice> lstDevices)
        {
            bool flag = false;
            string sqlstring;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection(DB_Type.MYSQL);
            try
            {
                sqlstring = @"DELETE FROM tbl_nac_device;";
                using (MySqlCommand cmd = new MySqlCommand(sqlstring, connection))
                {
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                sqlstring = @"INSERT INTO tbl_nac_device (nac_id, name, description, mac) VALUES  (@nac_id, @name, @description, @mac);";

                // The inner catch swallows insert errors: the loop stops at the failing device,
                // rows already written stay, and earlier successes still make the result true.
                try
                {
                    using (MySqlCommand cmd = new MySqlCommand(sqlstring, connection))
                    {
                        foreach (NAC.PO.NACDevice device in lstDevices)
                        {
                            cmd.Parameters.AddWithValue("@nac_id", device.id);
                            cmd.Parameters.AddWithValue("@name", device.name);
                            cmd.Parameters.AddWithValue("@description", device.description);
                            cmd.Parameters.AddWithValue("@mac", device.mac);

                            cmd.ExecuteNonQuery();
                            // Clearing after each execute lets the same four parameter names be
                            // added again for the next device.
                            cmd.Parameters.Clear();
                            flag = true;
                        }

                    }
                }
                catch { }


            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "SaveNACDeviceInfo", ex.Message);
            }

            DBCPool.GetInstance().ReleaseConnection(connection);
            return flag;
        }
    }
}
