/*
 * Validates firewall rule text: a process file name, a port, an IPv4 address, or a process:IP:port
 * expression whose segments may each be "*". Check trims the input, dispatches on CheckType to the
 * private predicates and maps a false result to the matching error value; an exception, such as
 * one from null text, ends in UnknownError.
 */
namespace Firewalls
{
    /// <summary>
    /// Values must match rgFunction item order; TacticsForm casts SelectedIndex to this type.
    /// </summary>
    public enum CheckType
    {
        Process = 0,
        Port = 1,
        IP = 2,
        ExPresssion = 3,
    }

    /// <summary>
    /// TacticsForm accepts input only on Pass.
    /// </summary>
    public enum CheckResult
    {
        Pass,
        UnknownError,
        ProcessNameError,
        AddressError,
        PortError,
        ExPresssionError,
    }
}

namespace Firewalls
{
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// 防火墙规则信息的格式检查（程序、端口、IP、表达式 程序:IP:端口，表达式中各段可为 *）
    /// </summary>
    public static class FwRuleCheck
    {
        public static CheckResult Check(CheckType type, string text)
        {
            try
            {
                text = text.Trim();
                switch (type)
                {
                    case CheckType.Process:
                        return IsProcess(text) ? CheckResult.Pass : CheckResult.ProcessNameError;
                    case CheckType.Port:
                        return IsPort(text) ? CheckResult.Pass : CheckResult.PortError;
                    case CheckType.IP:
                        return IsAddress(text) ? CheckResult.Pass : CheckResult.AddressError;
                    case CheckType.ExPresssion:
                        //程序:IP:端口
                        var parts = text.Split(':');
                        // A segment containing another colon adds parts, so the count check
                        // rejects it; "a.exe:*:80" passes with any address.
                        if (parts.Length != 3
                            || (parts[0] != "*" && !IsProcess(parts[0]))
                            || (parts[1] != "*" && !IsAddress(parts[1]))
                            || (parts[2] != "*" && !IsPort(parts[2])))
                        {
                            return CheckResult.ExPresssionError;
                        }
                        return CheckResult.Pass;
                }
            }
            catch
            {
            }
            // Reached after a caught exception, or for a CheckType value outside the four handled
            // cases.
            return CheckResult.UnknownError;
        }

        //进程名：不含路径的 *.exe 文件名
        private static bool IsProcess(string text)
        {
            // Length above 4 requires a name before the extension: "a.exe" passes, ".exe" fails.
            return text.Length > 4 && text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && text.IndexOfAny(new[] { ':', '*', '?', '\\', '/' }) < 0
                && text.EndsWith(".exe", System.StringComparison.OrdinalIgnoreCase);
        }

        //端口：1-65535
        private static bool IsPort(string text)
        {
            int port;
            // The round trip rejects signs, spaces and leading zeros: "080" parses to 80, but "80"
            // differs from "080".
            return int.TryParse(text, out port) && port >= 1 && port <= 65535 && port.ToString() == text;
        }

        //IPv4 地址：四段 0-255
        private static bool IsAddress(string text)
        {
            IPAddress address;
            // Requiring four dot-separated segments and an unchanged formatted address rejects
            // shorthand forms that TryParse accepts, such as "10.1".
            return text.Split('.').Length == 4 && IPAddress.TryParse(text, out address)
                && address.AddressFamily == AddressFamily.InterNetwork && address.ToString() == text;
        }
    }
}
