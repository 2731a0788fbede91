using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;

namespace NSEC.Core.Models.Common
{
    /// <summary>
    /// tbl_policy2 的一行；Uid 为 "uid1;uid2;" 或 "*"（所有终端）
    /// </summary>
    public class Policy2Datas
    {
        public int Id { get; set; }
        public int PolicyId { get; set; }
        public int State { get; set; }
        public string StateDes { get; set; }
        public string Name { get; set; }
        public string Uid { get; set; }
        public string Additional { get; set; }
        public DateTime Time { get; set; }
        public Policy2Flg Flg { get; set; }
        /// <summary>
        /// Uid 拆开的终端列表，"*" 展开为该类终端的全部
        /// </summary>
        public List<string> UidList { get; set; }
        /// <summary>
        /// 编辑中的新 Uid 文本
        /// </summary>
        public string UidModify { get; set; }

        public Policy2Datas()
        {
            UidList = new List<string>();
            UidModify = string.Empty;
        }

        /// <summary>
        /// The reader must contain the columns id, policy_id, state, stateDes, name, uids,
        /// additional and update_date. Convert throws on DBNull in the int and date columns.
        /// </summary>
        public Policy2Datas(MySqlDataReader dr, UserType type) : this()
        {
            Id = Convert.ToInt32(dr["id"]);
            PolicyId = Convert.ToInt32(dr["policy_id"]);
            State = Convert.ToInt32(dr["state"]);
            StateDes = dr["stateDes"].ToString();
            Name = dr["name"].ToString();
            Uid = dr["uids"].ToString();
            Additional = dr["additional"].ToString();
            Time = Convert.ToDateTime(dr["update_date"]);
            Flg = Policy2Flg.Default;
            UidList = GetUidList(Uid, type);
            // The edit text starts equal to the stored Uid value.
            UidModify = Uid;
        }

        public static List<string> GetUidList(string uids, UserType type)
        {
            // "*" with surrounding spaces still means all terminals. It expands from the
            // TerminalPool at call time, so the list reflects the terminals known now.
            if (uids != null && uids.Trim() == "*")
            {
                TerminalPool pool = TerminalPool.GetInstance();
                // Both maps to GetNormalComputers and Des to GetDesComputers; any other type gets
                // GetNisComputers.
                List<PO.Terminal> terminals = type == UserType.Both ? pool.GetNormalComputers()
                    : type == UserType.Des ? pool.GetDesComputers() : pool.GetNisComputers();
                return terminals.Select(t => t.uid).ToList();
            }
            // For example, "u1;u2;" gives ["u1","u2"]. Null or empty gives an empty list, and
            // duplicates are kept.
            return (uids ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
