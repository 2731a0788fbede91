using System;
using System.Diagnostics;
using System.Xml;

namespace NSEC.Core.Util
{
    /// <summary>
    /// 公用类（EvleBex.NSec.Core.Util.Common 的新名字：继承其 AttributesZero、ConvertTime、GetFlowData 等）
    /// </summary>
    public class CommonUtil : EvleBex.NSec.Core.Util.Common
    {
        /// <summary>
        /// Delegates to the inherited isNullAttributes.
        /// </summary>
        public static string IsNullAttributes(XmlNode node)
        {
            return isNullAttributes(node);
        }

        public static string IsNullAttributes(XmlNode node, string defaultValue)
        {
            // A missing node gives defaultValue, but a node whose Value is null (an element, for
            // example) returns null rather than the default.
            return node == null ? defaultValue : node.Value;
        }

        /// <summary>
        /// 数据库空值取空串
        /// </summary>
        public static string GetNullDbValue(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        /// <summary>
        /// 数据库空值取 0
        /// </summary>
        public static int GetDbZero(object value)
        {
            // Only null and DBNull map to 0; Convert.ToInt32 still throws on text that is not a
            // number.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// 执行命令行并等待结束
        /// </summary>
        public static void RunCmd(string command)
        {
            ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", "/c \"" + command + "\"");
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // 没有 cmd.exe：命令行开头（带引号时为引号内）是程序，其余为参数；
                // Mono 按 shell 的规则拆分参数，反斜杠（如设备路径 \Device\...）要写两次
                string line = command.Trim();
                // Example: "C:\a b\x.exe" -y runs C:\a b\x.exe with argument -y. With no quote or
                // space, the whole line is the program.
                int end = line.StartsWith("\"") ? line.IndexOf('"', 1) : line.IndexOf(' ');
                if (end < 0)
                {
                    end = line.Length;
                }
                // end + 1 skips the closing quote or the separating space. Doubled backslashes
                // survive Mono's shell-style splitting as single ones.
                psi = new ProcessStartInfo(line.Substring(0, end).Trim('"'), end < line.Length ? line.Substring(end + 1).Replace("\\", "\\\\") : "");
            }
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                // Blocks the caller until the command exits, with no timeout.
                p.WaitForExit();
            }
        }
    }
}
