/*
 * Labels the senior employee PCs by client version for a version view. It ranks the distinct
 * version strings, keeps the five newest, and gives each PC its own version as its message if that
 * version is among those five, or the fixed label 其他 if not. The top-five rows come first and the
 * other rows follow. CompareVersions does the numeric ranking, and VersionInfo serves as both the
 * ranking entry and the result row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NSEC.Core.Models.Operations;

namespace FenroVo.Views.Operations
{
    public class VersionData
    {
        public static List<VersionInfo> version()
        {
            var vdata = new List<VersionInfo>();
            var senPcs = NSEC.Core.Models.Organization.PCsInfo.GetSeniorPcs(NSEC.Core.Models.Common.UserType.Employee);
            var vlist = new List<VersionInfo>();
            var v2 = new List<VersionInfo>();
            foreach (var item in senPcs)
            {
                
                var v = new VersionInfo();
                // Empty versions and versions with a dash take no part in the ranking, so their
                // PCs always end up in the other group.
                if (!string.IsNullOrEmpty(item.Rts) && !item.Rts.Contains("-"))
                {
                    v.Rts = item.Rts;
                    // Dropping the dots gives a numeric form of the version, e.g. "1.2.3" becomes
                    // 123.
                    v.rts = Convert.ToInt32(item.Rts.Replace(".", ""));
                    v2.Add(v);
                }
            }

            // Distinct strings are sorted newest first and cut to five; e.g. 1.10, 1.9 and 1.2
            // rank as 1.10, 1.9, 1.2. With fewer than five versions, all of them are kept.
            var rtslist = v2.GroupBy(x => x.Rts)
                 .Select(x => new VersionInfo()
                 {
                     Rts = x.Key,
                     rts = x.First().rts
                 })
                 .OrderByDescending(x => x.Rts, Comparer<string>.Create(CompareVersions)).Take(5).Select(versionInfo => versionInfo.Rts).ToList();
            
            foreach (var item in senPcs) {
                var v = new VersionInfo();
                v.uid = item.Uid;
                v.username = item.UnameN;
                v.ip = item.Ip;
                v.deptname = item.DeptN;
                v.Rts = item.Rts;

                // Within each group, rows keep the order that GetSeniorPcs returned them in.
                if (rtslist.Contains(item.Rts))
                {
                    v.message = item.Rts;
                    vdata.Add(v);
                }
                if (!rtslist.Contains(item.Rts))
                {
                    v.message = "其他";
                    vlist.Add(v);
                }
            }
            vdata.AddRange(vlist);
            return vdata;
        }

        private static int CompareVersions(string a, string b)
        {
            var pa = a.Split('.');
            var pb = b.Split('.');
            // Segments are compared as integers, and a missing or non-numeric segment counts as 0.
            // So "1.2" equals "1.2.0", and "1.10" is newer than "1.9".
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                int x = 0, y = 0;
                if (i < pa.Length) int.TryParse(pa[i], out x);
                if (i < pb.Length) int.TryParse(pb[i], out y);
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }
    }

    public class VersionInfo : ICloneable
    {
        public string username { get; set; }
        public string uid { get; set; }
        public int count { get; set; }
        public string ip { get; set; }
        public string deptname { get; set; }

        public string Rts { get; set; }//版本号
        public int rts { get; set; }//版本号
        public string message { get; set; }//版本号
        public object Clone()
        {
            // A shallow copy, which fully separates the copies here because every member is a
            // string or an int.
            return MemberwiseClone();
        }
    }
}
