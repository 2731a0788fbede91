/*
 * Describes one alert for a user: when it happened, its type, level and state with their text
 * forms, title, message, read flag, and the user's name and department.
 */
using System;

namespace NSEC.Core.PO
{
    public class AlertInfo
    {
        public AlertInfo()
        {
            // Only title starts as an empty string; the other strings stay null until they are
            // set.
            title = "";
        }
        public String id { get; set; }
        public String uid { get; set; }
        public DateTime time { get; set; }
        public AlertType type { get; set; }
        public AlertLevel level { get; set; }
        public AlertState state { get; set; }
        public String title { get; set; }
        public String message { get; set; }
        public String typemsg { get; set; }
        public String levelmsg { get; set; }
        public Int32 isread { get; set; }
        public String uname { get; set; }//用户姓名
        public String dept { get; set; }//用户部门
    }
}
