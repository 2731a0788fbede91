using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System.Threading;

using NSEC.Core.Util;

namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// 系统状态菜单
    /// </summary>
    public enum GroupPolicy
    {
        BasicFunction = 1,//基础功能
        ApplicationControl = 2,//程序管控
        Browsingcontrol = 3,//浏览管控
        Instantmessagingcontrol = 4,//即时通讯管控
        Emailcontrol = 5,//邮件管控
        screenmonitor = 6,//屏幕监控
        Filemanagement = 7,//文件管理
        networksecurity = 8,//网络安全
        systemsecurity = 9,//系统安全
        Operation = 10,//运营管理
        PolicyInformation = 11,//政策通知
        Nac=12,//nac统计
      
       
    }

    /// <summary>
    /// Holds one shared instance whose constructor starts the background writer thread;
    /// administrator log entries are queued in the static AdminInfos list and written in batches.
    /// </summary>
    public class Singleton
    {
        //定义静态变量来保存类的实例
        private static Singleton _instance = null;
        //---------------------以下为管理员操作日志类部分----------

        public static List<AdminOperateLogInfo> AdminInfos = new List<AdminOperateLogInfo>();

        private Singleton()
        {

            // The writer runs as a background thread so it never keeps the process alive on exit;
            // entries still queued at that moment are not written.
            Thread thread = new Thread(WriteToSql);
            thread.IsBackground = true;
            thread.Start();

        }

        /// <summary>
        /// 获取实例化对象
        /// </summary>
        /// <returns></returns>
        public static Singleton GetInstance()
        {
            // There is no lock around this check, so two threads arriving together could each
            // build an instance and start a second writer thread.
            if (_instance == null)
            {
                _instance = new Singleton();
            }

            return _instance;
        }

        /// <summary>
        /// Guards every read and write of AdminInfos, both from callers queueing entries and from
        /// the writer taking a batch.
        /// </summary>
        private static object _obj = new object();

        /// <summary>
        /// Loops for the life of the process: every 30 seconds it checks for queued entries and
        /// writes them.
        /// </summary>
        private void WriteToSql()
        {
            while (true)
            {
                int adminlengths = 0;
                // Only the count is read under the lock; the batch itself is taken inside
                // ExcuteTasks.
                lock (_obj)
                {
                    adminlengths = AdminInfos.Count;//获取管理员行为个数
                }

                if (adminlengths > 0)
                {
                    ExcuteTasks();//执行管理员操作日志写入任务
                }

                // The 30000 ms pause sets the flush interval, so a new entry can wait up to about
                // 30 seconds before it is written.
                Thread.Sleep(30000);

            }
        }
        /// <summary>
        /// 执行写入任务
        /// </summary>
        public static void ExcuteTasks()
        {
            // Moves the whole queue into a local batch, writes it, and puts any entries that
            // failed back on the queue for the next pass.
            List<AdminOperateLogInfo> infos = new List<AdminOperateLogInfo>();
            lock (_obj)
            {
                // Copying and clearing under one lock lets callers keep queueing while the slow
                // database work runs outside the lock.
                infos.AddRange(AdminInfos.Select(info => info.Clone() as AdminOperateLogInfo));
                AdminInfos.Clear();
            }



            // If Open fails, the outer catch swallows the error and every entry in the batch goes
            // back to the queue.
            using (MySqlConnection conn = DataCon.GetConnection())
            {
                string safesql = @"INSERT INTO `tbl_internal_log` (`group`, `type`, `uid`, `message`, `time`) VALUES (@group, @type, @uid, @message, @time);";

                using (MySqlCommand safecmd = new MySqlCommand(safesql, conn))
                {
                    try
                    {

                        conn.Open();
                        // Walks backwards so RemoveAt(i) does not shift the indexes still to be
                        // visited.
                        for (int i = infos.Count - 1; i >= 0; i--)
                        {
                            try
                            {
                                // count records write attempts. An entry reaching this point with
                                // count 3 has already been tried three times (0, 1, 2) and is
                                // dropped without being written.
                                if (infos[i].count > 2)
                                {
                                    infos.RemoveAt(i);
                                }
                                else
                                {
                                    // The attempt is counted before the insert, so a failed insert
                                    // still uses up one of the three tries.
                                    infos[i].count++;
                                    // @uid is filled from the id property.
                                    safecmd.Parameters.AddWithValue("@uid", (infos[i].id));
                                    safecmd.Parameters.AddWithValue("@group", (infos[i].group));
                                    safecmd.Parameters.AddWithValue("@type", (infos[i].type));
                                    safecmd.Parameters.AddWithValue("@message", (infos[i].message));
                                    safecmd.Parameters.AddWithValue("@time", (infos[i].date));
                                    safecmd.ExecuteNonQuery();
                                    // Removed only after ExecuteNonQuery returns; if the insert
                                    // throws, the entry stays in infos and is re-queued.
                                    infos.RemoveAt(i);
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // The command is reused for every row, so its parameters are cleared
                            // even after a failure; otherwise the next AddWithValue would add a
                            // duplicate name.
                            safecmd.Parameters.Clear();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        safecmd.Dispose();
                        conn.Close();
                        conn.Dispose();
                    }
                }

            }

            lock (_obj)
            {
                // Entries left in infos are the failures; they go back to the end of the queue
                // behind anything added during the write.
                AdminInfos.AddRange(infos);
            }

        }

        /// <summary>
        /// Any thread may call this; the lock keeps the add from racing the writer's
        /// copy-and-clear.
        /// </summary>
        public void adminOperateinfo(AdminOperateLogInfo adminInfo)
        {
            lock (_obj)
            {
                AdminInfos.Add(adminInfo);
            }
        }



        /// <summary>
        /// Fills a TextResources1 template. Unused arguments default to empty, and a template with
        /// more than three placeholders throws FormatException.
        /// </summary>
        public static string NewEvent(string policy1, string arg1 = "", string arg2 = "", string arg3 = "")
        {

            return string.Format(policy1, arg1, arg2, arg3);
        }

        public static string NewEvent(string policy1, params object[] args)
        {
            return string.Format(policy1, args);
        }


    }

    /// <summary>
    /// 管理员操作日志
    /// </summary>
    public class AdminOperateLogInfo : ICloneable
    {
        /// <summary>
        /// This constructor does not queue the entry; only the constructor with arguments does.
        /// </summary>
        public AdminOperateLogInfo()
        {
            count = 0;
        }

        /// <summary>
        /// 创建日志并加入写入队列
        /// </summary>
        public AdminOperateLogInfo(string id, int group, int type, string message, DateTime date)
        {
            this.id = id;
            this.group = group;
            this.type = type;
            this.message = message;
            this.date = date;
            count = 0;
            // Building an entry this way queues it at once, so creating one means it will be
            // written; this also makes sure the writer thread has been started.
            Singleton.GetInstance().adminOperateinfo(this);
        }

        /// <summary>
        /// 管理员uid
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 策略类型
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 策略分组
        /// </summary>
        public int group { get; set; }

        /// <summary>
        /// 日志内容
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime date { get; set; }

        /// <summary>
        /// 写入尝试次数
        /// </summary>
        public int count { get; set; }

        /// <summary>
        /// The clone is shallow, but every field is a string, int or DateTime, so the batch copy
        /// shares no mutable state with the queued original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// 策略类型
    /// </summary>
    public enum TypePolicy
    {
        /// <summary>
        /// 基础信息
        /// </summary>
        basicinformation=101,
        /// <summary>
        /// 基础管控
        /// </summary>
        basiccontrol,
        /// <summary>
        /// 基础日志
        /// </summary>
        Basiclog,
        /// <summary>
        /// 应用统计
        /// </summary>
        Applicationstatistics,
        /// <summary>
        /// 应用日志
        /// </summary>
        Applicationlog,
        /// <summary>
        /// 软件黑名单
        /// </summary>
        Softwareblacklist,
        /// <summary>
        /// 应用管控
        /// </summary>
        ApplicationCtrl,
        /// <summary>
        /// 网页浏览日志
        /// </summary>
        webbrowserLog,
        /// <summary>
        /// 浏览网页统计
        /// </summary>
        webbrowserReport,
        /// <summary>
        /// 网站访问控制
        /// </summary>
        Siteaccesscontrol,
        /// <summary>
        /// 即时通讯日志
        /// </summary>
        InstantmessageLog,
        /// <summary>
        /// 文档传输管控
        /// </summary>
        Documenttransfercontrol,
        /// <summary>
        /// 账号与聊天白名单
        /// </summary>
        AccountsChatWhite,
        /// <summary>
        /// 敏感信息自动报警
        /// </summary>
        sensitivityAlarm,

        /// <summary>
        /// 上下线消息统计
        /// </summary>
        ImCountReport,
        /// <summary>
        /// 邮件日志
        /// </summary>
        MailLog,
        /// <summary>
        /// 邮件附件智能回溯报警
        /// </summary>
        AttachmentAlarm,
        /// <summary>
        /// 邮件管控
        /// </summary>
        MailCtrol,
        /// <summary>
        /// 屏幕实时监控
        /// </summary>
        Realtimescreen,
        /// <summary>
        /// 桌面快照监控
        /// </summary>
        SmartSnap,
        /// <summary>
        /// 桌面录像监控
        /// </summary>
        ScreenRecord,
        /// <summary>
        /// 文件操作日志
        /// </summary>
        FileOperLog,
        /// <summary>
        /// 打印监控
        /// </summary>
        PrintLog,
        /// <summary>
        /// 外设文件监控管控
        /// </summary>
        ExternalFileCtrl,
        /// <summary>
        /// 外设文件操作日志
        /// </summary>
        ExternalFileLog,
        /// <summary>
        /// 屏幕水印
        /// </summary>
        ScreenshotsCtrtl,
        /// <summary>
        /// 文件操作监控防护 
        /// </summary>
        FileoperMonitor,
        /// <summary>
        /// 文件操作量审计
        /// </summary>
        FileBackup,

        /// <summary>
        /// 流量监控
        /// </summary>
        TrafficMonitor,
        /// <summary>
        /// 流量审计
        /// </summary>
        TrafficReport,
        /// <summary>
        /// 流量管控
        /// </summary>
        TrafficCtrl,
        /// <summary>
        /// 上网时间管控
        /// </summary>
        NetTimeCtrl,
        /// <summary>
        /// 上网管控
        /// </summary>
        NetCtl,
        /// <summary>
        /// 异常未授权连接
        /// </summary>
        UnauthedConnection,
        /// <summary>
        /// 上网信息审计
        /// </summary>
        InformationReport,
        /// <summary>
        /// 上网状态审计
        /// </summary>
        SecurityState,
        /// <summary>
        /// 桌面状态审计
        /// </summary>
        NetStateReport,
        /// <summary>
        /// U盘信任管理
        /// </summary>
        UdiskSafety,
        /// <summary>
        /// 系统安全管控
        /// </summary>
        SeruritySafetyCtrl,
        /// <summary>
        /// 设备管控
        /// </summary>
        DeviceManager,
        /// <summary>
        /// 远程协助
        /// </summary>
        RemoteAssistance,
        /// <summary>
        /// 对终端行为进行审计
        /// </summary>
        OperationReport,
        /// <summary>
        /// 任务分发
        /// </summary>
        TaskDistribute,

        /// <summary>
        /// 补丁管理
        /// </summary>
        PatchManagement,
        /// <summary>
        /// 能耗管理
        /// </summary>
        PowerSetting,

        /// <summary>
        /// 资产管理
        /// </summary>
        AssetsManagement,

        /// <summary>
        /// 二次认证
        /// </summary>
        Authentication,

        /// <summary>
        /// 工单系统
        /// </summary>
        SupportTicket,

        /// <summary>
        /// 时间修正
        /// </summary>
        TimeCorrect,

        /// <summary>
        /// 政策通知统计
        /// </summary>
        PolicyInfoReport,


        /// <summary>
        /// 水印
        /// </summary>
        Watermark,

        /// <summary>
        /// nac客户端
        /// </summary>
        NacTerminal
    }

    /// <summary>
    /// Message templates for administrator operations, meant for NewEvent; each {n} is filled in
    /// order from its arguments.
    /// </summary>
    public static class TextResources1
    {
        /// <summary>
        /// 新建+一个策略应用于+ 一个终端
        /// </summary>
        public  const string NewPolicyOne = "新建 {0} 策略应用于 {1} 个终端";
        public  const string NewPolicy = "新建 {0} 策略";
        public  const string DelPolicy = "删除 {0} 策略";
        public  const string DelUserPolicy = "删除终端{0} {1}策略";
        public  const string OpenPolicy = "开启 {0} 策略";
        /// <summary>
        /// The text is identical to OpenPolicy and has only one placeholder.
        /// </summary>
        public  const string OpenPolicyOne = "开启 {0} 策略";

        public  const string closePolicy = "关闭 {0} 策略";

        public  const string alterPolicy = "修改 {0} 策略";
        public  const string Export = "导出 {0} 至本地 {1}";
        public const string ExportUser = "导出终端 {0} 的 {1} 至本地 {2}";
        public  const string alterOne = "修改 {0} 策略应用于 {1} 个终端";

    
    }


}
