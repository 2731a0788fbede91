/*
 * Holds one row of per-user data: department, ip, two ids, name, a type string and a timestamp.
 */
using System;

namespace FenroVo.Views.ReportForm
{
    public class UserTime
    {
        public string Dept { get; set; }

        public string ip { get; set; }
        public string id { get; set; }

        public string uid { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public DateTime Time { get; set; }
    }
}
