using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace HyperServer.Util
{
    public static class ZipHelper
    {
        /// <summary>
        /// 解压到zip文件所在目录，extractedPaths 返回解出的文件
        /// </summary>
        public static bool UnZipFile(string zip, ref List<string> extractedPaths)
        {
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(zip));
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // Entries whose resolved path falls outside the zip's folder are skipped.
                        // Directory entries, which have an empty Name, are skipped too.
                        string path = Path.GetFullPath(Path.Combine(dir, entry.FullName));
                        if (!path.StartsWith(Path.GetFullPath(dir)) || string.IsNullOrEmpty(entry.Name))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        // Existing files are overwritten.
                        entry.ExtractToFile(path, true);
                        extractedPaths.Add(path);
                    }
                }
                // True even when nothing was extracted. On an exception, the paths already added
                // stay in extractedPaths.
                return true;
            }
            catch (Exception e)
            {
                NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "ZipHelper", "UnZipFile " + e.Message);
                return false;
            }
        }
    }
}
