using System;
using System.Runtime.InteropServices;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// The callback reports its byte count through the ref argument.
    /// </summary>
    public delegate bool DlDelegate(ref int downloadedThisTime);

    /// <summary>
    /// The gap means DisFile is 11 and PatchFile is 12; values 4 to 10 match no member.
    /// </summary>
    public enum DistributionType
    {
        File = 1,
        Application,
        Patch,
        DisFile = 11,
        PatchFile
    };

    public enum DownloadProgress
    {
        Pending = 0,
        Downloading,
        Done,
        Mismatching
    };
    /// <summary>
    /// CharSet.Auto marshals the strings as UTF-16 on Unicode Windows, so the fixed buffers hold
    /// 260 and 80 characters, not bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };

    /// <summary>
    /// Numbering starts at 2; 0 and 1 match no member.
    /// </summary>
    public enum typeIDinfo
    {
        mainboard = 2, CPU = 3, memory = 4, harddisk = 5, displayer = 6,
        displaycard = 7, soundcard = 8, CDdevice = 9, loudspeaker = 10,
        mic = 11, networdcard = 12, printer = 13, keyboard = 14, mouse = 15
    }

    /// <summary>
    /// Codes start at 10000 rather than 0, and everything from 10003 up to 12000 is unassigned.
    /// </summary>
    public enum NSFTP_ERROR
    {
        NSFTP_ERR_SUCCESS = 10000,
        NSFTP_ERR_NOTFOUND = 10001,
        NSFTP_ERR_UNSUPPORT = 10002,
        NSFTP_ERR_UNKNOWN = 12000
    }

    public enum URI_TYPE
    {
        AbsolutePath = 1,
        StorageTrunk,
        FileDistribution
    }

    public enum AlarmType
    {
        Im,
        Thread,
        Decrypt,
        Usb
    }

    public enum DisType
    {
        Default,
        Debugging,
        Software
    }

    /// <summary>
    /// Only 9, 10 and 11 are defined; any other number casts to an unnamed value.
    /// </summary>
    public enum PowerCommand
    {
        Restart = 9,
        Shutdown = 10,
        Sleep = 11,
    }

    public enum SysRequestType
    { 
        StartUp = 1,
        StartOff,
        Disable,
        Manual,
        Automatic
    }

    public enum RunasType
    {
        System = 1,
        Admin,
        User
    }
}
