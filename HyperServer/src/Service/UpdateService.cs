using System;
using HyperServer.Service.Others;

namespace HyperServer.Service
{
    /// <summary>
    /// 工作线程的定时任务
    /// </summary>
    internal static class UpdateService
    {
        /// <summary>
        /// Set when the type is loaded, so the first clean comes at the first day change after
        /// start.
        /// </summary>
        private static DateTime statDay = DateTime.Today;

        /// <summary>
        /// 刷新服务器公网IP：代码中没有云端地址，不做获取
        /// </summary>
        public static void UpdateGlobalIP()
        {
            NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.DEBUG, "UpdateService", "UpdateGlobalIP: no cloud address");
        }

        /// <summary>
        /// 从云端下载数据文件：代码中没有云端地址，不做下载
        /// </summary>
        public static void DownloadDataFile()
        {
            NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.DEBUG, "UpdateService", "DownloadDataFile: no cloud address");
        }

        /// <summary>
        /// 从云端下载记录：代码中没有云端地址，不做下载
        /// </summary>
        public static void DownloadRcderFromCloud()
        {
        }

        /// <summary>
        /// 跨天后清除内存中前一天的行为计数
        /// </summary>
        public static void CleanBasicStat()
        {
            // Only the date is compared, so the clean fires once per day change however often the
            // worker calls this. DateTime.Today is local time.
            if (DateTime.Today != statDay)
            {
                statDay = DateTime.Today;
                StatService.GetInstance().Clean();
            }
        }
    }
}
