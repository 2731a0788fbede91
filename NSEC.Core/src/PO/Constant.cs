namespace NSEC.Core.PO
{
    /// <summary>
    /// These are bit positions, not masks; test with 1 &lt;&lt; BIT_LOCK, which is 0x40.
    /// </summary>
    public static class Mask
    {
        public const int BIT_DELETE = 0;
        public const int BIT_SLEEP = 1;
        public const int BIT_SHUTDOWN = 2;
        public const int BIT_RESTART = 3;
        public const int BIT_UNAUTH = 4;
        public const int BIT_HIDE = 5;
        public const int BIT_LOCK = 6;
        public const int BIT_NISAUTH = 7;
        public const int BIT_DESAUTH = 8;
    }

    public enum PopusType
    {
        NewMessage,
        Deapp,
        Down,
        Upload,
        推送,
        标签预警
    }

    public enum PopupsImage
    {
        Info,
        Warning,
        Critical,
        情报弹窗
    }
}
