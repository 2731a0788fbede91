// Stand-in for DcFormat.exe, the device tool that formats a removable drive as an encrypted disk
// (UDriverEncCreateForm runs it beside FenroVo.exe). It takes the same arguments,
//   -type=1 -path=<device> -password=<key> -hash=<1..3> -encryption=<1..3> -fs=<1..2>
// checks them and prints what the tool would do; it writes nothing to any device.
using System;
using System.Collections.Generic;

namespace DcFormat
{
    public static class Program
    {
        static readonly string[] Encryptions = { "AES", "Serpent", "Twofish" };
        static readonly string[] Hashes = { "RIPEMD160", "SHA-512", "WHIRLPOOL" };
        static readonly string[] FileSystems = { "FAT", "NTFS" };

        public static int Main(string[] args)
        {
            Dictionary<string, string> opts = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (arg.StartsWith("-") && eq > 1)
                {
                    opts[arg.Substring(1, eq - 1)] = arg.Substring(eq + 1);
                }
            }
            string error = null;
            string type, path, password;
            opts.TryGetValue("type", out type);
            opts.TryGetValue("path", out path);
            opts.TryGetValue("password", out password);
            string encryption = Pick(opts, "encryption", Encryptions, ref error);
            string hash = Pick(opts, "hash", Hashes, ref error);
            string fs = Pick(opts, "fs", FileSystems, ref error);
            if (type != "1") error = "unknown -type " + type;
            if (string.IsNullOrEmpty(path)) error = "no -path";
            if (string.IsNullOrEmpty(password)) error = "no -password";
            if (error != null)
            {
                Console.Error.WriteLine("DcFormat: " + error);
                return 1;
            }
            Console.WriteLine("DcFormat (stand-in): would format {0} as an encrypted disk: encryption {1}, hash {2}, file system {3}, key of {4} characters. Nothing was written.",
                path, encryption, hash, fs, password.Length);
            return 0;
        }

        static string Pick(Dictionary<string, string> opts, string name, string[] names, ref string error)
        {
            string value;
            int n;
            if (opts.TryGetValue(name, out value) && int.TryParse(value, out n) && n >= 1 && n <= names.Length)
            {
                return names[n - 1];
            }
            error = string.Format("bad -{0} {1}", name, value);
            return null;
        }
    }
}
