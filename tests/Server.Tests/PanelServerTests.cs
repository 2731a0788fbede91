using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.PO;
using HyperServer.TCPServer;
using NSSPanel;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// NSSPanel's NSSController against the server's panel listener on THB_PORT.
    /// </summary>
    [Collection("db")]
    public class PanelServerTests
    {
        [Fact]
        public void NSSPanel_LogsOnWithTheManagementPassword_AndRestartsTheServer()
        {
            // the console's 管理密码 as its settings page saves it
            string config = FileService.GetLocalPath("\\static\\config\\config.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            string password = Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes("panel-pw"))));
            File.WriteAllText(config, "<config><global><password>" + password + "</password></global></config>");
            global::HyperServer.HyperServer.GetInstance().Start();
            // the listener the server opened (without it the panel would show its error box and end the process)
            using (new TcpClient("127.0.0.1", ServerProfile.THB_PORT)) { }

            // PanelData reads FenroVo.exe.Config beside the running program (here the test host): the console's
            // config as the build writes it into bin/console, where NSSPanel.exe reads it
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Security.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            string shipped = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "FenroVo.exe.Config");
            File.Copy(Path.Combine(root, "bin", "console", "FenroVo.exe.config"), shipped, true);
            PanelData data;
            try
            {
                data = PanelData.GetInstance();
            }
            finally
            {
                File.Delete(shipped);
            }
            Assert.Equal("127.0.0.1", data.GetServerIp());
            NSSController panel = NSSController.GetInstance();
            Assert.Equal("", data.getResponseData(panel.Send(0, data.LogonRequest("wrong"))));
            string cookie = data.getResponseData(panel.Send(0, data.LogonRequest("panel-pw")));
            Assert.False(string.IsNullOrEmpty(cookie));
            Assert.Equal("", data.getResponseData(panel.Send(1, data.ServerSetting("1", "not-the-cookie"))));

            // stop closes the listener but keeps this connection, which then starts the server again
            Assert.Equal(((int)ServerState.Stopped).ToString(), data.getResponseData(panel.Send(3, data.ServerSetting("3", cookie))));
            Assert.Equal(((int)ServerState.Running).ToString(), data.getResponseData(panel.Send(4, data.ServerSetting("4", cookie))));
        }
    }
}
