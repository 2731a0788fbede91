using System;
using Common;
using Common.DB;
using Common.PO;
using Common.Service;
using Microsoft.Win32;
using NSEC.Util;
using HyperServer.Service;
using HyperServer.Service.Net;
using HyperServer.Service.Operations;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;

namespace HyperServer
{
    /// <summary>
    /// 服务器：启动和停止各个服务，状态写到注册表 REG_TINYSERVER\State
    /// </summary>
    public class HyperServer
    {
        private static HyperServer instance = null;
        private static readonly object locker = new object();
        public ServerState serverState = ServerState.Stopped;
        public int startTick = 0;

        /// <summary>
        /// The same lock guards creation, Start and Shutdown.
        /// </summary>
        public static HyperServer GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new HyperServer();
                }
            }
            return instance;
        }

        private HyperServer()
        {
        }

        public void Start()
        {
            // Holding the lock through the whole start keeps Shutdown from running midway.
            lock (locker)
            {
                // Any state but Running starts again, including a Pending left by a start that
                // threw.
                if (serverState == ServerState.Running)
                {
                    return;
                }
                SetState(ServerState.DBIniting);
                // A database that is not ready is only logged; startup goes on.
                if (!MySQLHelper.IsMySQLReady())
                {
                    Logger.Log(LOG_LEVEL.ERROR, "HyperServer", "Database is not ready");
                }
                SetState(ServerState.Pending);
                // Pools and services are created before the two TCP servers start.
                PolicyPool.GetInstance();
                TerminalPool.GetInstance().Refresh();
                IMTaskService.GetInstance();
                StatService.GetInstance();
                TrafficStat.GetInstance();
                WorkerService.GetInstance();
                IndepthAnalysis.GetInstance().Start();
                TCPServer.NSTPServer.GetInstance().Start();
                TCPServer.PanelServer.GetInstance().Start();
                // Milliseconds since boot; it wraps to negative after about 24.9 days.
                startTick = Environment.TickCount;
                SetState(ServerState.Running);
            }
        }

        public void Shutdown()
        {
            lock (locker)
            {
                // Only Stopped returns early, so a Pending server can still be shut down.
                if (serverState == ServerState.Stopped)
                {
                    return;
                }
                SetState(ServerState.Pending);
                // Only these three are stopped; nothing here touches the pools and services from
                // Start.
                IndepthAnalysis.GetInstance().Shutdown();
                TCPServer.NSTPServer.GetInstance().Shutdown();
                TCPServer.PanelServer.GetInstance().Shutdown();
                SetState(ServerState.Stopped);
            }
        }

        private void SetState(ServerState state)
        {
            // The field changes even when the registry write fails.
            serverState = state;
            try
            {
                // Writing under HKLM needs administrator rights; failure is only a warning.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Def.REG_TINYSERVER))
                {
                    // Stored as the enum's integer value in a DWORD.
                    key.SetValue("State", (int)state, RegistryValueKind.DWord);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.WARNING, "HyperServer", "State not saved: " + e.Message);
            }
        }
    }
}
