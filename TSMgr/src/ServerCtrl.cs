/*
 * Reports and changes the server's running state by inspecting processes, the registry and the
 * installed services. GetServerState returns Uninstalled unless a TSMgrSvc process is running. If
 * one is, it returns Stopped unless a TSHost process is also running, and in that case it returns
 * the State value read from the local-machine registry. StartServer and ShutdownServer check
 * whether a service named TSMgrSvc is registered: if so they run net against it, otherwise they
 * run DPTools.exe in its light mode.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using Microsoft.Win32;
using Common.PO;
using System.Windows.Forms;

namespace TSMgr
{
    static class ServerCtrl
    {
        public static ServerState GetServerState()
        {
            ServerState result = ServerState.Uninstalled;

            bool hasMgrSvc = false;
            // One process snapshot serves both scans, so both checks see the same set of
            // processes.
            Process[] processes = Process.GetProcesses();
            foreach (Process proc in processes)
            {
                if (proc.ProcessName.Equals("TSMgrSvc", System.StringComparison.OrdinalIgnoreCase))
                {
                    hasMgrSvc = true;
                    break;
                }
            }

            // TSMgr.exe 已安装为服务
            if (true == hasMgrSvc)
            {
                // If the manager process is present but no TSHost process is found, this Stopped
                // value is returned.
                result = ServerState.Stopped;
                foreach (Process proc in processes)
                {
                    if (proc.ProcessName.Equals("TSHost", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The key is opened read-only; if it is absent, OpenSubKey returns null
                        // and the call below throws, and the catch then leaves result at Stopped.
                        RegistryKey srvKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\EvleBex\\TinyServer", false);
                        try
                        {
                            // The stored value is unboxed straight to ServerState, so it must hold
                            // the enum's underlying integer.
                            result = (ServerState)srvKey.GetValue("State");
                            srvKey.Close();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            return result;
        }

        public static void StartServer()
        {
            if (IsServiceExisted("TSMgrSvc"))
            {
                Process proc = new Process();
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.FileName = "net";
                proc.StartInfo.Arguments = string.Format("start TSMgrSvc");
                // Start returns without waiting for net to finish, so an immediate GetServerState
                // call may still report the old state.
                proc.Start();
            }
            else
            {
                Process proc = new Process();
                proc.StartInfo.CreateNoWindow = true;
                // Used when no TSMgrSvc service is registered; the tool is named by bare file
                // name, without a directory.
                proc.StartInfo.FileName = "DPTools.exe";
                proc.StartInfo.Arguments = string.Format("-start_light");
                proc.Start();
            }
        }

        public static void ShutdownServer()
        {
            if (IsServiceExisted("TSMgrSvc"))
            {
                Process proc = new Process();
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.FileName = "net";
                proc.StartInfo.Arguments = string.Format("stop TSMgrSvc");
                proc.Start();
            }
            else
            {
                Process proc = new Process();
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.FileName = "DPTools.exe";
                proc.StartInfo.Arguments = string.Format("-stop_light");
                proc.Start();
            }
        }

        #region helper

        /// <summary>
        /// The name comparison uses ==, which is case-sensitive, unlike the OrdinalIgnoreCase
        /// process-name checks above.
        /// </summary>
        static bool IsServiceExisted(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController sc in services)
            {
                if (sc.ServiceName == serviceName)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
