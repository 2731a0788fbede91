/*
 * Static helpers that read console settings from the local-machine registry and build a data
 * directory path next to the running executable.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
namespace NSEC.Core.Services
{
    public static class Helper
    {
        public static string GetProductGUID()
        {
            // When the guid value is missing, GetValue returns null and ToString throws, so the
            // catch stores this new GUID and returns it. Later calls read back the stored one.
            string strGuid = Guid.NewGuid().ToString("D");

            try
            {
                strGuid = Registry.LocalMachine.CreateSubKey("SOFTWARE")
                    .CreateSubKey("EvleBex")
                    .CreateSubKey("NSec")
                    .CreateSubKey("Console")
                    .GetValue("guid").ToString();
            }
            catch
            {
                // Each CreateSubKey opens or creates its key; an exception thrown here is not
                // caught.
                Registry.LocalMachine.CreateSubKey("SOFTWARE")
                    .CreateSubKey("EvleBex")
                    .CreateSubKey("NSec")
                    .CreateSubKey("Console")
                    .SetValue("guid", strGuid);
            }
            return strGuid;
        }

        public static bool OutputDebug()
        {
            bool bDebug = false;

            // Any failure, such as a missing Debug key or output value that then gets
            // dereferenced, leaves the result false. Only the exact string "1" turns it on.
            try
            {
                bDebug = Registry.LocalMachine.CreateSubKey("SOFTWARE")
                    .CreateSubKey("EvleBex")
                    .CreateSubKey("NSec")
                    .OpenSubKey("Debug")
                    .GetValue("output").ToString().Equals("1");
            }
            catch
            {
            }

            return bDebug;
        }

        public static string GetTSDataDir()
        {
            // Only builds the TSData path inside the entry assembly's folder; the folder is not
            // created here.
            return string.Format("{0}\\TSData",
                Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
        }
    }
}
