using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Util;
using Xunit;

namespace Console.Tests
{
    [Collection("db")]
    public class StartTests
    {
        /// <summary>
        /// FenroVo.exe as a user starts it after logging on once with 记住密码 and 自动登录: it logs on by
        /// itself (and saves its settings again), then builds the main window (ribbon from
        /// config\layout_net.xml through LayoutCH, home page) and stays up. LayoutCH reads the file
        /// beside the running exe, so only the real program shows it.
        /// </summary>
        [Fact]
        public void FenroVo_LogsOnWithTheSavedPassword_AndKeepsItsMainWindowUp()
        {
            TestEnv.Start();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.Combine(dir, "FenroVo.exe.config");
            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            Set(doc, "ServIP", "127.0.0.1");
            Set(doc, "LogonUserName", "fv-admin");
            Set(doc, "LogonPassword", DES.Encrypt("fv-pw"));
            Set(doc, "LogonSavePsw", "True");
            Set(doc, "LogonAuto", "True");
            doc.Save(config);
            DateTime saved = File.GetLastWriteTimeUtc(config);

            ProcessStartInfo psi = new ProcessStartInfo("mono", "FenroVo.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            StringBuilder err = new StringBuilder();
            using (Process p = Process.Start(psi))
            {
                p.ErrorDataReceived += (s, e) => { lock (err) err.AppendLine(e.Data); };
                p.BeginErrorReadLine();
                try
                {
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (File.GetLastWriteTimeUtc(config) == saved && DateTime.Now < end && !p.HasExited)
                    {
                        Thread.Sleep(250);
                    }
                    Assert.True(File.GetLastWriteTimeUtc(config) > saved, "no logon: " + err);
                    Thread.Sleep(8000);
                    Assert.False(p.HasExited, err.ToString());
                    Assert.DoesNotContain("UNHANDLED", err.ToString());
                }
                finally
                {
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                }
            }
        }

        static void Set(XmlDocument doc, string key, string value)
        {
            ((XmlElement)doc.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
        }
    }
}
