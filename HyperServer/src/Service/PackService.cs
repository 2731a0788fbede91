/*
 * Prepares application packages under the TSData app folder. Pack copies an archive to a fixed
 * name and extracts it in place with the 7zr.exe next to the running assembly. When the extraction
 * yields console.7z, Pack records that file's size in console.xml. UnzipUpdatePack unzips an
 * update archive, copies the first fixit.exe it finds into the update folder, stores that file's
 * version in the profile and then rebuilds the client pack.
 */
using System;
using HyperServer.Util;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using global::HyperServer.Service.Others;

namespace HyperServer.Service
{
    class PackService
    {
        public static void Pack(string uid, string file)
        {
            string filename_m = Common.ServerProfile.TSData + "\\app\\app_copy.7z";
            
            try
            {
                // Overwrite is allowed, so a copy left from an earlier call is replaced. A failed
                // copy is ignored, and extraction then runs on whatever copy already exists.
                System.IO.File.Copy(file, filename_m, true);                 
            }
            catch { }

            string ass = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string to7z = @ass + "\\7zr.exe";

            // x extracts with full paths, -y answers every prompt with yes and -aoa overwrites
            // existing files, so repeated calls refresh the folder without asking anything.
            string argument = string.Format("x -y -aoa -o\"{0}\" \"{1}\"", Common.ServerProfile.TSData + "\\app", filename_m);

            Process p = new Process();
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = to7z;
            p.StartInfo.Arguments = argument;

            p.Start();
            p.WaitForExit();

            string file7z = Common.ServerProfile.TSData + "\\app\\console.7z";
            if (System.IO.File.Exists(file7z))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(file7z);
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement rootNode = xmlDoc.CreateElement("info");
                xmlDoc.AppendChild(rootNode);

                // The size is the byte length: a 1048576-byte console.7z gives size="1048576".
                rootNode.SetAttribute("size", fi.Length.ToString());

                string filexml = Common.ServerProfile.TSData + "\\app\\console.xml";

                xmlDoc.Save(filexml);
            }
        }

        public static void UnzipUpdatePack(string file)
        {
            try
            {
                List<string> tmp = new List<string>();
                if (global::HyperServer.Util.ZipHelper.UnZipFile(file, ref tmp))
                {
                    foreach (string d in tmp)
                    {
                        // Files match on name alone, ignoring case and folder, and the loop stops
                        // at the first match.
                        if (string.Compare(System.IO.Path.GetFileName(d), "fixit.exe", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            string _path = Common.ServerProfile.TSData + "\\app\\update\\fixit.exe";
                            System.IO.File.Copy(d, _path, true);

                            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(_path);
                            Common.ServerProfile.FixitVersion = fvi.FileVersion;
                            break;
                        }
                    }
                }

                // This runs even when unzipping fails or no fixit.exe is found. Any exception here
                // or above is swallowed.
                ClientPack.MakeClientPack(true); 
            }
            catch 
            {                
            }            
        }
    }
}
