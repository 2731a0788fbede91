using System;
using System.Runtime.InteropServices;

namespace NSEC.Core.Util
{
    /// <summary>
    /// 磁盘加密驱动接口（Windows 本机库）
    /// </summary>
    public static class NativeMethod
    {
        [DllImport("DiskCrypt.dll")]
        public static extern bool NSInit();

        /// <summary>
        /// 返回 4096 字节 UTF-8 XML 卷列表的指针
        /// </summary>
        [DllImport("DiskCrypt.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr GetVolumeDevices(string device);
    }
}
