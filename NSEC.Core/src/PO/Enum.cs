using System.Xml.Serialization;

namespace NSEC.Core.PO
{
    public enum AlertType
    {
        IMKeyword,
        ProcAlert,
        DecryptApplication,
        Retain,
        Leak
    }

    /// <summary>
    /// Values step by 2, so 1 and 3 match no level.
    /// </summary>
    public enum AlertLevel
    {
        Info = 0,
        Warning = 2,
        Critical = 4
    }

    public enum AlertState
    {
        Unread,
        Readed
    }
}
