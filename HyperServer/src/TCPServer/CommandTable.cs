using System;
using System.Collections.Generic;
using NSEC.Util;
using ServerCore.PO;
using HyperServer.TCPServer.RequestHandler.Internal;
using HyperServer.TCPServer.RequestHandler.Manager;
using HyperServer.TCPServer.RequestHandler.NAC;
using HyperServer.TCPServer.RequestHandler.Net;
using HyperServer.TCPServer.RequestHandler.Operations;
using HyperServer.TCPServer.RequestHandler.Organization;
using RequestHandler1.RequestHandler.Operations;

namespace HyperServer.TCPServer
{
    /// <summary>
    /// 命令号 → 处理函数（命令号见 NSEC.Util.Command）
    /// </summary>
    static class CommandTable
    {
        /// <summary>
        /// Built once at type load. A duplicate command number makes Add throw, and every later use
        /// of CommandTable then fails with TypeInitializationException. Handlers run on thread-pool
        /// threads, one per connection, so the same handler may run concurrently.
        /// </summary>
        private static readonly Dictionary<int, Func<RequestInfo, ResponseInfo>> table = new Dictionary<int, Func<RequestInfo, ResponseInfo>>
        {
            { (int)Command.MANAGER_LOGON, ManagerHandler.Logon },
            { (int)Command.MANAGER_SERVER_TIME, ManagerHandler.GetServerTime },
            { (int)Command.MANAGER_TERMINAL_POLICY, ManagerHandler.GetTerminalPolicies },
            { (int)Command.MANAGER_TERMINAL_MONITOR, ManagerHandler.GetTerminalMonitor },
            { (int)Command.MANAGER_CLIENT_NOTIFY, ManagerHandler.ClientNotify },
            { (int)Command.MANAGER_BASIC_REPORT, ManagerHandler.GetBasicReport },
            { (int)Command.MANAGER_SERVER_STATE, ManagerHandler.GetServerState },
            { (int)Command.MANAGER_LATEST_ALERT, ManagerHandler.GetLatestAlert },
            { (int)Command.MANAGER_TERMINAL_DELETE, ManagerHandler.DeleteTerminal },
            { (int)Command.DATABROAD_CMD_NOTICE, InternalHandler.SaveInternalHandler },
            { (int)Command.NAC_DEVICE_INFO, NACHandler.NACDeviceInfo },
            { (int)Command.OM_PUSH_IM, OperationsHandler.PushIM },
            { (int)Command.OM_POP_IM, OperationsHandler.PopIM },
            { (int)Command.OM_GET_DISTRIBUTION_TASKS, OperationsHandler.GetDistributionTasks },
            { (int)Command.OM_REPORT_DISTRIBUTION_TASK_STATE, OperationsHandler.ReportDistributionTaskState },
            { (int)Command.OM_GET_DISTRIBUTION_TASK_STATE, OperationsHandler.GetDistributionTaskState },
            { (int)Command.OM_DELETE_DISTRIBUTION_TASKS, OperationsHandler.DeleteDistributionTasks },
            { (int)Command.OM_REPORT_WINDOWS_UPDATE, OperationsHandler.ReportWindowsUpdate },
            { (int)Command.OM_REPORT_HARDINFO2, OperationsHandler.ReportHardInfo2 },
            { (int)Command.OM_GET_IDENTITY_ACCOUNTS, OperationsHandler.GetIdentityAccounts },
            { (int)Command.OM_REPORT_TICKET, OperationsHandler.ReportTicket },
            { (int)Command.OM_GET_ALL_TICKET_INFO, OperationsHandler.GetAllTicketInfo },
            { (int)Command.ORG_GET_ORGANIZATION_AND_TERMINALS, OrganizationHandler.GetOrganizationAndTerminals },
            { (int)Command.ORG_MODIFY_TERMINALS_ORGANIZATION, OrganizationHandler.ModifyTerminalsOrganization },
            { (int)Command.ASSETS_CHANGED, AssetsStat.ChangedHandler },
            { (int)Command.NET_REPORT_TRAFFIC, NetHandler.ReportTraffic },
            { (int)Command.FILE_UPLOAD, FileService.Upload },
            { (int)Command.FILE_DOWNLOAD, FileService.Download }
        };

        public static Func<RequestInfo, ResponseInfo> GetHandler(int cmd)
        {
            Func<RequestInfo, ResponseInfo> handler;
            // null means the command is unknown. NSTPServer.Dispatch logs it and answers with a
            // default ResponseInfo.
            return table.TryGetValue(cmd, out handler) ? handler : null;
        }
    }
}
