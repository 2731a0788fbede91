using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Firewalls
{
    /// <summary>
    /// 防火墙规则（一条）；新规则取添加规则窗口的默认选项
    /// </summary>
    public class TactisInfo
    {
        public string Name { get; set; }
        /// <summary>
        /// 方向 OUT/IN
        /// </summary>
        public string Direction { get; set; } = "OUT";
        /// <summary>
        /// 类型 PROCESS/PORT/IP/Expression
        /// </summary>
        public string Type { get; set; } = "PROCESS";
        /// <summary>
        /// Holds the bare value; GeTactisData strips the saved ":*" padding by type.
        /// </summary>
        public string Expression { get; set; }
        /// <summary>
        /// 协议 TCP/UDP/ALL
        /// </summary>
        public string Protocol { get; set; } = "TCP";
        /// <summary>
        /// 动作 ALLOW/BLOCK
        /// </summary>
        public string Action { get; set; } = "ALLOW";

        #region 列表显示文字
        public string FwRuletype { get; set; }
        public string FwFunction { get; set; }
        public string FwConnect { get; set; }
        public string FwAction { get; set; }
        #endregion
    }

    public static class TacticsData
    {
        /// <summary>
        /// 规则值的显示文字（同添加规则窗口的选项）
        /// </summary>
        private static readonly Hashtable Descriptions = new Hashtable
        {
            { "OUT", "出站规则" }, { "IN", "入站规则" },
            { "PROCESS", "程序" }, { "PORT", "端口" }, { "IP", "IP" }, { "Expression", "表达式" },
            { "TCP", "TCP" }, { "UDP", "UDP" }, { "ALL", "任何" },
            { "ALLOW", "允许" }, { "BLOCK", "阻止" },
        };

        /// <summary>
        /// 解析策略的Additional（FirewallForm.GetAdditional 的逆过程）
        /// </summary>
        public static List<TactisInfo> GeTactisData(string additional)
        {
            var list = new List<TactisInfo>();
            // Null or empty input gives an empty list.
            if (string.IsNullOrEmpty(additional))
            {
                return list;
            }
            var xmlDoc = new XmlDocument();
            // Additional is Base64 of UTF-8 XML; bad Base64 or XML throws out of this method.
            xmlDoc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
            // Only FwRule elements directly under the root Rules are read.
            foreach (XmlElement rule in xmlDoc.SelectNodes("Rules/FwRule"))
            {
                // GetAttribute returns an empty string for a missing attribute, so the TactisInfo
                // defaults are overwritten with empty strings.
                var info = new TactisInfo
                {
                    Name = rule.GetAttribute("Name"),
                    Direction = rule.GetAttribute("Direction"),
                    Type = rule.GetAttribute("Type"),
                    Expression = rule.GetAttribute("Expression"),
                    Protocol = rule.GetAttribute("Protocol"),
                    Action = rule.GetAttribute("Action"),
                };
                //去掉保存时拼接的 “:*”
                switch (info.Type)
                {
                    // Expression-type and unknown types keep their text unchanged.
                    case "PROCESS":
                        // Saved as value:*:*, e.g. "a.exe:*:*" gives "a.exe".
                        info.Expression = Unwrap(info.Expression, "", ":*:*");
                        break;
                    case "IP":
                        // Saved as *:value:*, e.g. "*:x:*" gives "x".
                        info.Expression = Unwrap(info.Expression, "*:", ":*");
                        break;
                    case "PORT":
                        // Saved as *:*:value, e.g. "*:*:80" gives "80".
                        info.Expression = Unwrap(info.Expression, "*:*:", "");
                        break;
                }
                // The Hashtable indexer returns null for an unknown key, so an unlisted value
                // leaves the display text null rather than throwing.
                info.FwRuletype = Descriptions[info.Direction] as string;
                info.FwFunction = Descriptions[info.Type] as string;
                info.FwConnect = Descriptions[info.Protocol] as string;
                info.FwAction = Descriptions[info.Action] as string;
                list.Add(info);
            }
            return list;
        }

        private static string Unwrap(string expression, string prefix, string suffix)
        {
            // The length check keeps overlapping prefix and suffix from giving a negative length,
            // e.g. "*:*" with "*:" and ":*" is returned unchanged.
            if (expression.StartsWith(prefix) && expression.EndsWith(suffix) && expression.Length >= prefix.Length + suffix.Length)
            {
                return expression.Substring(prefix.Length, expression.Length - prefix.Length - suffix.Length);
            }
            return expression;
        }
    }
}
