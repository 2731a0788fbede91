/*
 * Builds the client update archive NSEC.7z in the server's TSData update folder. MakeClientPack
 * reads the current version from updateinfo.xml and uses the recursive CopyDirectory to copy that
 * version's folder into a freshly emptied NSEC staging folder. It then runs 7zr.exe from the
 * assembly's directory to compress the staging folder. Failures end in a false return, not an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HyperServer.Service.Others
{
    class ClientPack
    {
        /// <summary>
        /// 拷贝目录及其子目录文件
        /// </summary>
        /// <param name="SourcePath">被拷贝的目录</param>
        /// <param name="DestinationPath">要拷贝到的目录</param>
        /// <param name="overwriteexisting">true:覆盖。是指若目标文件可以存在，则就直接覆盖原文件</param>
        /// <returns></returns>
        private static bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
        {
            bool ret = false;
            try
            {
                // Both paths gain a trailing backslash because names are appended by plain
                // concatenation below, e.g. "D:\b" becomes "D:\b\" so x.txt copies to
                // "D:\b\x.txt".
                SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
                DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";

                if (Directory.Exists(SourcePath))
                {
                    ret = true;
                    if (Directory.Exists(DestinationPath) == false)
                        Directory.CreateDirectory(DestinationPath);

                    foreach (string fls in Directory.GetFiles(SourcePath))
                    {
                        FileInfo flinfo = new FileInfo(fls);
                        // With overwriteexisting false, an existing target makes CopyTo throw. The
                        // catch then returns false and skips the remaining entries at this level.
                        flinfo.CopyTo(DestinationPath + flinfo.Name, overwriteexisting);
                    }
                    foreach (string drs in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drinfo = new DirectoryInfo(drs);
                        // A failed subfolder marks the result false, yet sibling folders are still
                        // copied.
                        if (CopyDirectory(drs, DestinationPath + drinfo.Name, overwriteexisting) == false)
                            ret = false;
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public static bool MakeClientPack(bool force)
        {
            bool bRet = false;

            string path = Common.ServerProfile.TSData + @"\app\update\NSEC.7z";

            // Without force, an existing archive is left alone and the method returns false.
            if (force || !File.Exists(path))
            {
                try
                {
                    // Copy the update package directory

                    string path1 = Common.ServerProfile.TSData + @"\app\update\NSEC";
                    // Emptying the staging folder first keeps the non-overwriting copy below from
                    // failing on files left by an earlier run.
                    if (Directory.Exists(path1))
                        Directory.Delete(path1, true);
                    string path2 = Common.ServerProfile.TSData + @"\app\update\updateinfo.xml";
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(path2);
                    System.Xml.XmlElement ele = (System.Xml.XmlElement)doc.SelectSingleNode("UpdateInfo");
                    if (CopyDirectory(Common.ServerProfile.TSData + @"\app\update\" + ele.GetAttribute("version"), path1, false))
                    {

                        string cmdPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\7zr.exe";
                        string arg = string.Format("a -t7z \"{0}\" \"{1}\" -mx=1", path, path1);
                        // "a" keeps what an existing archive already holds, so the old pack goes first.
                        File.Delete(path);
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.FileName = cmdPath;
                        p.StartInfo.Arguments = arg;
                        p.Start();
                        // Waiting keeps the archive complete before success is reported; success
                        // here means only that 7zr ran and exited.
                        p.WaitForExit();

                        bRet = true;
                    }
                }
                catch
                {
                }
            }

            return bRet;
        }
    }
}
