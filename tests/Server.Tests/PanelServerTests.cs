using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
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

            // the test host's folder holds no FenroVo.exe.Config, so the server address is set as if read from it
            PanelData data = PanelData.GetInstance();
            typeof(PanelData).GetField("serverIp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(data, "127.0.0.1");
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
