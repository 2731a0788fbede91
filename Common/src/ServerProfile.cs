/*
 * Holds the server's directory layout and its database and network settings as static fields. The
 * directories are derived from the folder of this assembly; for an assembly in folder X, TSData is
 * X\tsdata and ConfigDir is X\config. DBCPool and MySQLHelper build connection strings from the
 * DB_ fields at each call. Because these are writable statics, changes apply to connections
 * created afterwards.
 */
using System.IO;
using System.Reflection;

namespace Common
{
    public static class ServerProfile
    {
        private static readonly string CURREENT_DIR = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static readonly string TSData = string.Format("{0}\\tsdata", CURREENT_DIR);
        public static readonly string UPDATE_FILES = string.Format("{0}\\tsdata\\static\\updates_files", CURREENT_DIR);
        public static readonly string ServerBin = CURREENT_DIR;
        public static readonly string BackupDir = string.Format("{0}\\backup", CURREENT_DIR);
        public static readonly string ConfigDir = string.Format("{0}\\config", CURREENT_DIR);
        public static string FixitVersion = "";
        public static string DB_Host = "127.0.0.1";
        public static string DB_User = "root";
        public static string DB_Password = "<db-password>";
        public static string DB_Name = "nsec";
        public static string IM_DB_Name = "nsec_im";
        public static int DB_Port = 13306;
        public static int HB_Port = 18987;
        /// <summary>
        /// Same value as Def.HBTS_PORT.
        /// </summary>
        public static int THB_PORT = 18988;
        public static int MasterServer_Port = 19007;
        public static int TransitServer_Port = 19005;
        public static int BackupServer_Port = 19008;
        public static int ConsoleServer_Port = 19012;
    }
}
