/*
 * Keeps an external loader program running in the background while the service is started and the
 * activation flag is set. One shared instance is created on first request, and its constructor
 * starts a thread that checks every 10 seconds. Start and Shutdown only flip the running flag that
 * this thread reads. On each pass the thread reads the loader path from the local machine
 * registry, launches the loader and waits for it to exit, so a loader that quits is started again
 * on a later pass.
 */
using System;
using System.Threading;
using System.IO;
using System.Data;
using HyperServer.Util;
using Microsoft.Win32;
using Common;
using Newtonsoft.Json;
using System.Diagnostics;

namespace HyperServer.Service
{
    class IndepthAnalysis
    {
        private static IndepthAnalysis instance = null;
        private static readonly object locker = new object();

        private bool running;
        private string ia_loader;

        public static IndepthAnalysis GetInstance()
        {
            // The lock makes the null check and construction atomic, so concurrent first callers
            // share one instance and only one daemon thread is ever started.
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IndepthAnalysis();
                }
            }
            return instance;
        }

        private IndepthAnalysis()
        {
            Thread t = new Thread(DaemonThread);
            t.IsBackground = true;
            t.Start();
        }

        public void Start()
        {
            running = true;             
        }

        public void Shutdown()
        {
            running = false;
            // Only the daemon thread sets ia_loader, so if no lookup has happened yet, no -stop
            // command is sent.
            if (!string.IsNullOrEmpty(ia_loader) && System.IO.File.Exists(ia_loader))
            {
                Process p = new System.Diagnostics.Process();
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = ia_loader;
                p.StartInfo.Arguments = "-stop";
                p.Start();
            }
        }

        private void DaemonThread()
        {
            while (true)
            {
                if (running)
                {
                    if(HyperServerProfile.ActivationState.OneDLP_IA)
                    {
                        RegistryKey localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\EvleBex\\NSEC\\Server", false);
                        try
                        {
                            ia_loader = (string)localKey.GetValue("IALoader");
                            localKey.Close();
                            if (!string.IsNullOrEmpty(ia_loader) && System.IO.File.Exists(ia_loader))
                            {
                                Process p = new System.Diagnostics.Process();
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.FileName = ia_loader;
                                p.Start();
                                // Waiting here means this loop runs one loader at a time, and the
                                // 10-second sleep starts only after it exits.
                                p.WaitForExit();
                            }                        
                        }
                        catch(Exception ex)
                        {
                            Console.WriteLine(ex);
                        }                        
                    }                    
                }
                Thread.Sleep(10000);
            }
        }
    }    
}
