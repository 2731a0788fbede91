/*
 * Reads support tickets from the MySQL table tbl_om_supportticket and writes updates back to it.
 * Getinfo matches each ticket row with the live terminal record for its uid to get the user name,
 * department and IP. It also drops tickets outside the operator's organisations and turns type
 * codes and empty text into display strings through GetType and GetMessage. UpdateMessage sets the
 * state and result of one ticket by id. SupportTticketinfo is the row type handed to the view.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using static NSEC.Core.AppProfile;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace FenroVo.Views.Operations
{
    public class SupportTticketData
    {
        public static List<SupportTticketinfo> Getinfo(int flg)
        {
            var list = new List<SupportTticketinfo>();
            var con = DataCon.GetConnection();

            using (var cmd = new MySqlCommand())
            {
                // flg 4 selects every ticket. Any other value becomes the state filter, e.g. flg 1
                // gives WHERE state = @state with @state bound to 1.
                var sql = "SELECT * FROM tbl_om_supportticket" + (flg != 4 ? " WHERE state = @state" : "");
                if (flg != 4)
                    cmd.Parameters.AddWithValue("@state", flg);

                // Any exception ends the read quietly, and the rows gathered until then are
                // returned, so an error yields an empty or partial list rather than an exception.
                try
                {
                    cmd.CommandText = sql;
                    cmd.Connection = con;
                    con.Open();
                    var reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        var p = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                        // Tickets whose uid has no terminal in the pool are left out, since their
                        // user, department and IP come from that terminal.
                        if (p != null)
                        {
                            // For a super admin with a non-empty organisation list, tickets from
                            // departments outside that list are skipped. With no list, every
                            // ticket passes.
                            if (Token.SuperAdmin && Token.Orgs != null && Token.Orgs.Count > 0 &&
                                !Token.Orgs.Contains(p.deptID)) continue;

                            var sti = new SupportTticketinfo
                            {
                                uid = reader["uid"].ToString(),
                                id = reader["id"].ToString(),
                                username = p.userName,
                                deptName = p.deptName,
                                ip = p.ip,
                                time = Convert.ToDateTime(reader["time"].ToString()),
                            };

                            sti.Type = GetType(CommonUtil.GetDbZero(Convert.ToInt16(reader["type"])));
                            // Empty title, content and contact text are shown as "-" through
                            // GetMessage.
                            sti.title = GetMessage(CommonUtil.GetNullDbValue(reader["title"]));
                            sti.content = GetMessage(CommonUtil.GetNullDbValue(reader["content"]));
                            sti.tel = GetMessage(CommonUtil.GetNullDbValue(reader["tel"]));
                            sti.state = CommonUtil.GetNullDbValue(reader["state"]);
                            sti.result = CommonUtil.GetNullDbValue(reader["result"]);

                            list.Add(sti);
                        }
                    }
                    reader.Close();
                }
                catch (Exception)
                {
                }
            }

            con.Close();

            return list;

        }

        public static int UpdateMessage(string id, int state, string result)
        {
            // -1 means the update never ran or threw. Otherwise ctr holds the affected row count,
            // so 0 means no ticket had that id.
            int ctr = -1;
            var sql = "UPDATE tbl_om_supportticket SET state = @state ,result = @result WHERE id = @id;";
            var con = DataCon.GetConnection();
            using (var cmd = new MySqlCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("@result", result);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@state", state);

                try
                {
                    con.Open();
                    ctr = cmd.ExecuteNonQuery();
                }
                catch (Exception) { }
                finally
                {
                    cmd.Dispose();
                    con.Close();
                    con = null;
                }
            }

            return ctr;
        }

        public static string GetMessage(string tel)
        {
            string msg;
            // Both null and empty input become "-"; any other text is returned unchanged.
            if (string.IsNullOrEmpty(tel))
            {
                msg = "-";
            }
            else
            {
                msg = tel;
            }

            return msg;
        }

        public static string GetType(int type)
        {
            var msg = string.Empty;
            // Only the codes 1, 2, 3 and 99 have labels; any other code gives an empty string.
            if (type == 1)
            {
                msg = "网络故障";
            }
            else if (type == 2)
            {
                msg = "软件故障";
            }
            else if (type == 3)
            {
                msg = "硬件故障";
            }
            else if (type == 99)
            {
                msg = "其他";
            }

            return msg;
        }
    }

    public class SupportTticketinfo
    {
        public string id { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string deptName { get; set; }
        public string ip { get; set; }
        public string Type { get; set; }//故障类型 网络,软件,硬件,其他
        public string title { get; set; }//标题
        public string content { get; set; }//内容
        public string tel { get; set; }//联系方式
        public DateTime time { get; set; }
        /// <summary>
        /// State and result keep the column values as strings, not as codes.
        /// </summary>
        public string state { get; set; }
        public string result { get; set; }
    }
}
