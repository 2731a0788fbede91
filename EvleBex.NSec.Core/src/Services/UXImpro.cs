using NSEC.Util;

namespace EvleBex.NSec.Core.Services
{
    /// <summary>
    /// 用户体验日志的类别
    /// </summary>
    public enum UXLOG_TYPE
    {
        UXLOG_ERROR,        //错误
        CLICK_CONTROL,      //单击控件
        LBtDB               //双击列表
    }

    /// <summary>
    /// 用户体验改善：记下管理员的操作（写入控制台日志）
    /// </summary>
    public static class UXImpro
    {
        /// <summary>
        /// Logged at INFO with the category prefixed, for example "UX CLICK_CONTROL".
        /// </summary>
        public static void WriteUXLog(UXLOG_TYPE type, string msg)
        {
            Logger.Log(LOG_LEVEL.INFO, "UX " + type, msg);
        }
    }
}
