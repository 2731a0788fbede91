/*
 * Runs periodic maintenance on one background thread, started when the single instance is first
 * created through GetInstance. The thread first refreshes the global IP, downloads the data file
 * and builds the client pack, then ticks once a second and calls each task when the tick count is
 * a multiple of its period.
 */
using System.Threading;
using HyperServer.Service.Others;

namespace HyperServer.Service
{
    internal class WorkerService
    {
        public static WorkerService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new WorkerService();
                }
            }
            return instance;
        }

        private WorkerService()
        {
            Thread keepaliveThread = new Thread(new ThreadStart(WorkerServiceThread));
            keepaliveThread.IsBackground = true;
            keepaliveThread.Start();
        }

        private void WorkerServiceThread()
        {
            // Starting at 1 means no periodic task fires on the first pass. Example: the 60-tick
            // task first runs on tick 60, and the 1800-tick tasks on tick 1800. Each tick also
            // includes the time the called tasks take, so the periods are approximate.
            int counter = 1;
            UpdateService.UpdateGlobalIP();
            UpdateService.DownloadDataFile();
            ClientPack.MakeClientPack(false);
            
            while (true)
            {
                if (counter % 60 == 0)  //1分钟
                {
                    UpdateService.DownloadRcderFromCloud();
                }
                if (counter % 300 == 0) //5分钟
                {
                    UpdateService.CleanBasicStat();
                }
                if (counter % 1800 == 0)    //30分钟
                {
                    DataCleaner.CleanData();
                    UpdateService.UpdateGlobalIP();
                }
                if (counter % 21600 == 0)   //6小时
                {
                    UpdateService.DownloadDataFile();
                }

                counter++;

                Thread.Sleep(1000);
            }
        }

        //private members
        private static WorkerService instance = null;
        private static readonly object locker = new object();
    }
}
