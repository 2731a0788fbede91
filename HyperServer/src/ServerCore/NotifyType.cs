namespace ServerCore
{
    /// <summary>
    /// 终端会话的通知标记位：置位后终端来取对应数据，取走后清位
    /// </summary>
    public enum NotifyType
    {
        /// <summary>
        /// Values are the bit numbers passed to ClientSession.ResetMark; renumbering changes what
        /// saved marks mean.
        /// </summary>
        UNREAD_COUNT = 0,
        IMDATA_COUNT = 1,
        DISTRIBUTE_COUNT = 2,
        DISTRIBUTESTATE_COUNT = 3,
        PERSONALPUSH_COUNT = 4
    }
}
