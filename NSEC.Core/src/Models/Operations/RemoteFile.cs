using System;
using System.Drawing;
using System.IO;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// 程序图标：从可执行文件取图标，图标与字节（存库的 Base64 之前）互转
    /// </summary>
    public static class RemoteFile
    {
        /// <summary>
        /// 文件关联的图标；取不到时为 null
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="isLarge">大图标（32x32），否则小图标（16x16）</param>
        public static Icon GetIcon(string path, bool isLarge)
        {
            try
            {
                // A missing or invalid path throws and is caught below, so any failure returns
                // null.
                Icon icon = Icon.ExtractAssociatedIcon(path);
                if (icon == null)
                {
                    return null;
                }
                // The Icon(Icon, int, int) constructor picks the image in the icon whose size is
                // closest to 16x16.
                return isLarge ? icon : new Icon(icon, 16, 16);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 图标 → ICO 文件的字节
        /// </summary>
        public static byte[] ToByte(Icon icon)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                icon.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 图像文件（ICO、PNG 等）的字节 → 位图
        /// </summary>
        public static Image FromByteToBitmap(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                // Image.FromStream needs its stream open for the image's lifetime. Copying into a
                // new Bitmap lets the stream be disposed here.
                return new Bitmap(Image.FromStream(ms));
            }
        }
    }
}
