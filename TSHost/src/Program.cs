/*
 * Hosts a single server instance. It starts the server on a background thread, then stays alive
 * only while a process named TSMgrSvc exists, and shuts the server down once none is found.
 */
using HyperServer;
using NSEC.Util;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace TSHost
{
    class Program
    {
        [DllImport("TinyCore.dll")]
        private static extern int SetExceptionFilter();

        private static void TinyServerInitThread()
        {
            Logger.Log(LOG_LEVEL.WARNING, "TSHost!Start TinyServer...");
            HyperServer.HyperServer.GetInstance().Start();
        }

        static void Main(string[] args)
        {
            bool newCreated;
            // The named mutex is owned on creation, so a second launch sees newCreated false and
            // returns without starting anything.
            var mutex = new Mutex(true, "TSHost_6B0FB8D7-1C07-46D4-BC2A-F4D27311046C", out newCreated);
            if (newCreated)
            {
                SetExceptionFilter();

                var initThread = new Thread(new ThreadStart(TinyServerInitThread));
                // Because the thread is a background thread, it cannot keep the process running
                // after Main returns.
                initThread.IsBackground = true;
                initThread.Start();

                while (true)
                {
                    // Checked once a second; if the first check finds nothing, the loop ends at
                    // once.
                    var processes = Process.GetProcessesByName("TSMgrSvc");
                    if (!processes.Any())
                        break;

                    Thread.Sleep(1000);
                }

                Logger.Log(LOG_LEVEL.WARNING, "TSHost!Shutdown TinyServer...");
                HyperServer.HyperServer.GetInstance().Shutdown();

                // The mutex is held until Shutdown returns, so a new instance cannot start while
                // this one is still stopping.
                mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }
}
