using MySql.Data.MySqlClient;
using NSEC.Core.Models.Others;

namespace NSEC.Core.Util
{
    /// <summary>
    /// 控制台直连服务器数据库（AppProfile.ServIP 上的 nsec 库；端口、账号取自控制台配置）
    /// </summary>
    public static class DataCon
    {
        /// <summary>
        /// 每次返回一个新的、未打开的连接，由调用方 Open/Close
        /// </summary>
        public static MySqlConnection GetConnection()
        {
            // Values are read on every call, so configuration changes apply to the next
            // connection.
            LocalConfig config = LocalConfig.GetInstance();
            MySqlConnectionStringBuilder sb = new MySqlConnectionStringBuilder
            {
                Server = AppProfile.ServIP ?? string.Empty,
                Port = (uint)config.DBPort,
                UserID = config.DBUser,
                Password = config.DBPassword,
                Database = config.DBName,
                CharacterSet = "utf8",
                Pooling = true
            };
            // With Pooling on, closing the connection returns it to the pool instead of dropping
            // it.
            return new MySqlConnection(sb.ConnectionString);
        }
    }
}
