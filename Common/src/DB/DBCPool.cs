/*
 * Hands out opened MySQL connections: each GetConnection call builds a connection string from the
 * ServerProfile settings, picks the database name by DB_Type and opens a new MySqlConnection. If
 * opening fails it returns null instead. ReleaseConnection closes and disposes the connection, so
 * callers pair every GetConnection with one ReleaseConnection. Reuse of physical connections is
 * left to the driver through pooling=true in the string.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MySql.Data.MySqlClient;

namespace Common.DB
{
    public enum DB_Type
    {
        DB,
        IM_DB,
        // 各模块沿用的主库写法，都指向主库
        MYSQL = DB,
        DB_TYPE_MYSQL = DB,
        DB_Type_MySQL = DB,
        DB_TYPE_SLAVE = DB,
        CORE_DB = DB,
        DB_WP = DB
    }
    public class DBCPool
    {
        public int TOTAL_COUNT = 0; //池里连接最大数量

        readonly Queue<MySqlConnection> pool = new Queue<MySqlConnection>();
        readonly AutoResetEvent autoEvent = new AutoResetEvent(false);
        public int WORKER_COUNT = 0; //初始连接数

        DBCPool()
        {
        }

        private static DBCPool instance = null;
        private static readonly object locker = new object();
        /// <summary>
        /// Lazily creates the single instance under the lock; the constructor is private, so this
        /// is the only way to get one.
        /// </summary>
        public static DBCPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new DBCPool();
                }
            }
            return instance;
        }

        public MySqlConnection GetConnection(DB_Type type=DB_Type.DB)    //获取连接
        {
            return CreateConnection(type);
        }

        public void ReleaseConnection(MySqlConnection conn)  //释放连接
        {
            if (conn != null)
            {
                conn.Close();
                conn.Dispose();//必须释放
            }
        }
        private MySqlConnection CreateConnection(DB_Type type=DB_Type.DB)
        {
            string DB_NAME = string.Empty;
            if (type == DB_Type.DB)
            {
                DB_NAME = ServerProfile.DB_Name;
            }
            else if (type == DB_Type.IM_DB)
            {
                DB_NAME = ServerProfile.IM_DB_Name;
            }
            MySqlConnection conn = new MySqlConnection(string.Format(
                      "Server={0};UserId={1};Password={2};Database={3};pooling=true;CharSet=utf8;port={4}",
                      ServerProfile.DB_Host, ServerProfile.DB_User, ServerProfile.DB_Password,DB_NAME, ServerProfile.DB_Port));
            try
            {
                conn.Open();
            }
            catch (Exception)
            {
                // The open error is swallowed and null is returned, so callers must expect a null
                // connection; ReleaseConnection ignores null.
                conn = null;
            }
            return conn;
        }
    }
}
