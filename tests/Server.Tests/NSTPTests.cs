using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Common;
using HyperServer.TCPServer;
using NSEC.Util;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// Starts the real NSTP listener on 127.0.0.1 and a test port; requests go through NSEC.Util.NSTP.
    /// </summary>
    public static class NSTPTestServer
    {
        /// <summary>
        /// One fixed port shared by every test; the listener and the client settings below both use
        /// it.
        /// </summary>
        public const int PORT = 19117;

        public static void Start()
        {
            // The listener is a singleton, so if it was configured for another port it is shut
            // down first and comes back up on the test port.
            if (ServerProfile.MasterServer_Port != PORT)
            {
                NSTPServer.GetInstance().Shutdown();
                ServerProfile.MasterServer_Port = PORT;
            }
            NSTPServer.GetInstance().bindAddress = IPAddress.Loopback;
            NSTPServer.GetInstance().Start();
            NSTP.ServIP = "127.0.0.1";
            NSTP.ServPort = PORT;
        }

        public static NSTPResponse Send(Command cmd, string uid, string body)
        {
            Start();
            // A null body sends no stream, for commands that take no input.
            return NSTP.TSSendRequest(new NSTPRequest
            {
                cmd = (int)cmd,
                uid = uid,
                para = { encode = true },
                stream = body == null ? null : new MemoryStream(Encoding.UTF8.GetBytes(body))
            });
        }

        public static XmlDocument Xml(NSTPResponse rsp)
        {
            XmlDocument doc = new XmlDocument();
            // Response bodies are UTF-8 XML; LoadXml throws if the server answered with anything
            // else.
            doc.LoadXml(Encoding.UTF8.GetString(rsp.buffer));
            return doc;
        }
    }

    /// <summary>
    /// Shares the "db" collection because these tests use the same database rows and the same
    /// listener port.
    /// </summary>
    [Collection("db")]
    public class NSTPTests : IDisposable
    {
        const string UID = "T-nstp";

        /// <summary>
        /// xUnit disposes the instance after each test, so rows from a failed test are removed too.
        /// NAC devices are keyed by nac_id, not uid.
        /// </summary>
        public void Dispose()
        {
            foreach (string table in new[] { "tbl_internal_log", "tbl_om_supportticket", "tbl_computer", "tbl_om_installed_software", "tbl_om_assets" })
            {
                TestDb.Scalar("DELETE FROM " + table + " WHERE uid = @p0", UID);
            }
            TestDb.Scalar("DELETE FROM tbl_nac_device WHERE nac_id = 'nstp-1'");
        }

        [Fact]
        public void InternalNotice_IsSaved()
        {
            // Cleared first so a row left by an interrupted run cannot satisfy the check.
            TestDb.Scalar("DELETE FROM tbl_internal_log WHERE uid = @p0", UID);
            // The request carries no uid; the uid the row is stored under comes from the item
            // attribute.
            NSTPResponse rsp = NSTPTestServer.Send(Command.DATABROAD_CMD_NOTICE, null,
                "<internal><item type=\"1\" uid=\"T-nstp\" message=\"pwd changed\" time=\"2026-01-02 03:04:05\" additional=\"a\"/></internal>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            Assert.Equal("pwd changed", TestDb.Scalar("SELECT message FROM tbl_internal_log WHERE uid = @p0", UID));
        }

        [Fact]
        public void NACDevices_ReplaceTheTable()
        {
            NSTPResponse rsp = NSTPTestServer.Send(Command.NAC_DEVICE_INFO, null,
                "<devices><d id=\"nstp-1\" name=\"sw\" description=\"core\" mac=\"00:11:22:33:44:55\"/></devices>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            Assert.Equal("00:11:22:33:44:55", TestDb.Scalar("SELECT mac FROM tbl_nac_device WHERE nac_id = 'nstp-1'"));
        }

        [Fact]
        public void Ticket_ReportedThenListed()
        {
            TestDb.Scalar("DELETE FROM tbl_om_supportticket WHERE uid = @p0", UID);
            NSTPResponse rsp = NSTPTestServer.Send(Command.OM_REPORT_TICKET, UID,
                "<root><item id=\"nstp-t1\" type=\"2\" title=\"printer\" content=\"jam\" tel=\"1\" time=\"2026-01-02 03:04:05\"/></root>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);

            rsp = NSTPTestServer.Send(Command.OM_GET_ALL_TICKET_INFO, UID, null);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            // The path is relative to the document, so the response root must be "ticket".
            XmlElement item = (XmlElement)NSTPTestServer.Xml(rsp).SelectSingleNode("ticket/item");
            Assert.Equal("printer", item.GetAttribute("title"));
            // A freshly reported ticket is listed with state "0".
            Assert.Equal("0", item.GetAttribute("state"));
        }

        [Fact]
        public void Terminals_MovedThenListedInTheirDepartment()
        {
            TestDb.Scalar("DELETE FROM tbl_computer WHERE uid = @p0", UID);
            // The terminal starts in department 1, so a parent_id of 42 can only come from the
            // move.
            TestDb.Scalar("INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version, additional) VALUES (@p0, 'pc-nstp', 1, 0, '', '1', '')", UID);
            NSTPResponse rsp = NSTPTestServer.Send(Command.ORG_MODIFY_TERMINALS_ORGANIZATION, null, "<root deptId=\"42\"><t uid=\"T-nstp\"/></root>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);

            rsp = NSTPTestServer.Send(Command.ORG_GET_ORGANIZATION_AND_TERMINALS, null, null);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            XmlElement item = (XmlElement)NSTPTestServer.Xml(rsp).SelectSingleNode("OrganizationInfo/Terminals/item[@uid='T-nstp']");
            // parent_id carries the department the terminal was moved to.
            Assert.Equal("42", item.GetAttribute("parent_id"));
        }

        [Fact]
        public void SoftwareList_UploadedZlib_LandsInDatabase_AndDownloadsBack()
        {
            // Uploads bypass Send, so the server and client port must be set up here.
            NSTPTestServer.Start();
            TestDb.Scalar("DELETE FROM tbl_om_installed_software WHERE uid = @p0", UID);
            string xml = "<software><x name=\"7-Zip\" version=\"19.00\" publisher=\"Igor\" install=\"c:\\7z\" installed_time=\"\" help_url=\"\" support_url=\"\"/></software>";
            string local = Path.GetTempFileName();
            File.WriteAllText(local, xml);
            NSTP_PARA zlib = new NSTP_PARA { encode = true, resCompType = CompressionType.CompressionZlib };

            // The file name is the uid; the test finds the rows under T-nstp.
            Assert.True(NSTP.TSUploadFile(local, "\\static\\data\\softinfo\\T-nstp.xml", zlib));
            Assert.Equal("19.00", TestDb.Scalar("SELECT version FROM tbl_om_installed_software WHERE uid = @p0 AND name = '7-Zip'", UID));
            // Downloading the file returns exactly the bytes that were uploaded.
            Assert.Equal(xml, Encoding.UTF8.GetString(NSTP.TSDownloadFileToBuffer("\\static\\data\\softinfo\\T-nstp.xml", zlib)));
            // A file that was never uploaded downloads as null rather than an empty buffer.
            Assert.Null(NSTP.TSDownloadFileToBuffer("\\static\\data\\softinfo\\none.xml", zlib));
            File.Delete(local);
        }

        [Fact]
        public void SpeccyHardware_Uploaded_LandsInAssets()
        {
            NSTPTestServer.Start();
            TestDb.Scalar("DELETE FROM tbl_om_assets WHERE uid = @p0", UID);
            string local = Path.GetTempFileName();
            File.WriteAllText(local, "<speccydata><s title=\"CPU\"><e title=\"Intel Core i5\"/></s></speccydata>");

            Assert.True(NSTP.TSUploadFile(local, "\\static\\data\\assets\\T-nstp.xml"));
            Assert.Equal("Intel Core i5", TestDb.Scalar("SELECT mark FROM tbl_om_assets WHERE uid = @p0 AND type = 3", UID));
            // A report with a value longer than the column holds keeps the stored inventory whole.
            File.WriteAllText(local, "<speccydata><s title=\"CPU\"><e title=\"Intel Core i7\"/><e title=\"" + new string('x', 300) + "\"/></s></speccydata>");
            Assert.True(NSTP.TSUploadFile(local, "\\static\\data\\assets\\T-nstp.xml"));
            // GROUP_CONCAT over all CPU rows is still the single earlier value, so neither the i7
            // entry nor the long one was written, although the upload reported success.
            Assert.Equal("Intel Core i5", TestDb.Scalar("SELECT GROUP_CONCAT(mark) FROM tbl_om_assets WHERE uid = @p0 AND type = 3", UID));
            File.Delete(local);
        }

        [Fact]
        public void Dispatcher_ErrorPaths_AndServerKeepsServing()
        {
            // unknown command, and a handler that leaves the answer unfilled
            Assert.Equal(NSTPError.TS_ERROR_FAILED, NSTPTestServer.Send((Command)999, null, null).error);
            Assert.Equal(NSTPError.TS_ERROR_FAILED, NSTPTestServer.Send(Command.ASSETS_CHANGED, null, "<a/>").error);
            // a handler that throws on a malformed body
            Assert.Equal(NSTPError.TS_ERROR_EXCEPTION, NSTPTestServer.Send(Command.DATABROAD_CMD_NOTICE, null, "<internal><item type=").error);
            // a truncated header: the server drops the connection without an answer
            using (TcpClient c = new TcpClient("127.0.0.1", NSTPTestServer.PORT))
            {
                // 100 zero bytes, followed by closing the send side so the server sees the end of
                // the stream partway through the header.
                c.GetStream().Write(new byte[100], 0, 100);
                c.Client.Shutdown(SocketShutdown.Send);
                // Without a timeout a server that kept the connection open would hang the test.
                c.ReceiveTimeout = 5000;
                // Read returning 0 means the server closed the connection.
                Assert.Equal(0, c.GetStream().Read(new byte[16], 0, 16));
            }
            // A normal request after all the failures shows the listener still accepts
            // connections.
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, NSTPTestServer.Send(Command.OM_GET_IDENTITY_ACCOUNTS, null, null).error);
        }
    }
}
