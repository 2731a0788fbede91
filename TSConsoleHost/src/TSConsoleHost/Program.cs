/*
 * Starts the HyperServer singleton, then loops forever, printing once a second this process's CPU
 * share and the worker, task worker and pending record file counts from the ServerPerfMonitor
 * singleton.
 */
using System;
using System.Diagnostics;
using HyperServer;

namespace TSConsoleHost
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        public static void Main(string[] args)
        {
            HyperServer.HyperServer.GetInstance().Start();

            Process p = Process.GetCurrentProcess();
            // Both counters find this process by its name.
            PerformanceCounter mem = new PerformanceCounter("Process", "Working Set - Private", p.ProcessName);
            PerformanceCounter cpu = new PerformanceCounter("Process", "% Processor Time", p.ProcessName);

            // The loop never exits, so the host runs until the process is stopped.
            while (true)
            {
                // The CPU value is cast to int, then integer-divided by the core count, e.g. 200
                // on 4 cores prints 50; the first NextValue reads 0.
                Console.WriteLine("CPU:{0}% WC:{1} TWC:{2} PRFC:{3}",
                    (int)cpu.NextValue() / Environment.ProcessorCount,                    
                    ServerPerfMonitor.GetInstance().GetWorkerCount(),
                    ServerPerfMonitor.GetInstance().GetTaskWorkerCount(),
                    ServerPerfMonitor.GetInstance().PendingRecordFileCount);
                // The sleep also sets the interval each CPU sample covers.
                System.Threading.Thread.Sleep(1000);
            }
        }
    }
}
