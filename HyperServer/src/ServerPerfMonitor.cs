using System.Threading;

namespace HyperServer
{
    /// <summary>
    /// 服务器计数：正在处理请求的线程、正在执行任务的线程、待处理的记录文件
    /// </summary>
    public class ServerPerfMonitor
    {
        /// <summary>
        /// Only creation is locked; every later call returns the same instance.
        /// </summary>
        private static ServerPerfMonitor instance = null;
        private static readonly object locker = new object();
        private int workerCount = 0;
        private int taskWorkerCount = 0;
        private int pendingRecordFileCount = 0;

        public static ServerPerfMonitor GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new ServerPerfMonitor();
                }
            }
            return instance;
        }

        public int PendingRecordFileCount
        {
            get { return pendingRecordFileCount; }
            set { Interlocked.Exchange(ref pendingRecordFileCount, value); }
        }

        /// <summary>
        /// Read without a lock, so the value is only a snapshot and may already be out of date.
        /// </summary>
        public int GetWorkerCount()
        {
            return workerCount;
        }

        public int GetTaskWorkerCount()
        {
            return taskWorkerCount;
        }

        /// <summary>
        /// Every Start must be paired with an End in a finally block, or the count stays raised for
        /// good.
        /// </summary>
        public void WorkerStart() { Interlocked.Increment(ref workerCount); }
        public void WorkerEnd() { Interlocked.Decrement(ref workerCount); }
        public void TaskWorkerStart() { Interlocked.Increment(ref taskWorkerCount); }
        public void TaskWorkerEnd() { Interlocked.Decrement(ref taskWorkerCount); }
    }
}
