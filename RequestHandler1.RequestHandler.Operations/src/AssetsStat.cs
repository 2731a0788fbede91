/*
 * Parses one report file into asset entries and stores them for the given user, returning the
 * store's result.
 */
using ServerCore.PO;
using System.Collections.Generic;

namespace RequestHandler1.RequestHandler.Operations
{
    public class AssetsStat
    {
        public static bool ParseStatFile(string uid, string file)
        {
            System.Console.WriteLine(file);
            AssetsParser parser = new AssetsParser();
            List<AssetsInfo> Info = parser.ParseXml(file);
            return AssetsDao.InsertMysql(uid, Info);
        }

        /// <summary>
        /// Ignores the request and returns a new ResponseInfo.
        /// </summary>
        public static ResponseInfo ChangedHandler(RequestInfo req)
        {
            return new ResponseInfo();
        }
    }
}
