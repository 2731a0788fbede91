/*
 * Shows a user's network connections in a read-only grid, fetched on demand from a remote service
 * at the user's UIP and ServPort. Panel leaves an offline cover in place, or, when the user is
 * online with a nonzero ServPort, runs InitWebLink and then InitGridControl. InitWebLink sends a
 * bare COMMAND header, reads a same-sized reply header and then dataLen payload bytes, and stores
 * them as UTF-8 text in strXml. InitGridControl parses that XML and turns each child of the
 * NetState root into one NetState row. strXml carries the reply from the first step to the second,
 * so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenroVo.Models;
using EvleBex.NSec.Common;
using EvleBex.NSec.Controls;
using EvleBex.NSec.Core;
using EvleBex.Util;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using EvleBex.NSec.Models;
namespace FenroVo.Views
{
    /// <summary>
    /// 联网程序
    /// </summary>
    class NetState
    {
        private string strimage;            // 进程名
        private int ipid;                   // 进程ID
        private string strprotocol;         // 协议
        private string strlocal;            // 本地地址
        private string strremote;           // 远程地址
        private string strstate;            // 状态
        private string strpath;             // 进程路径

        public NetState()
        {

        }

        /// <summary>
        /// Property names double as the grid's FieldName keys, so renaming one empties its column.
        /// </summary>
        public string image  
        {
            get { return strimage; }
            set { strimage = value; }
        }

        public int pid
        {
            get { return ipid; }
            set { ipid = value; }
        }

        public string protocol
        {
            get { return strprotocol; }
            set { strprotocol = value; }
        }

        public string local
        {
            get { return strlocal; }
            set { strlocal = value; }
        }

        public string remote
        {
            get { return strremote; }
            set { strremote = value; }
        }

        public string state
        {
            get { return strstate; }
            set { strstate = value; }
        }

        public string path
        {
            get { return strpath; }
            set { strpath = value; }
        }

    }

    public class WebLink : BaseModule
    {
        private IContainer components;

        #region  自定义
        /// <summary>
        /// Holds the raw reply text written by InitWebLink and parsed by InitGridControl; it stays
        /// empty until a read completes.
        /// </summary>
        private string strXml = string.Empty; 
        private SetUserInfo user = new SetUserInfo();
        #endregion

        #region 界面组件
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private DevExpress.XtraGrid.GridControl gcWebLink;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWebLink;
        private DevExpress.XtraGrid.Columns.GridColumn gcImage;
        private DevExpress.XtraGrid.Columns.GridColumn gcPid;
        private DevExpress.XtraGrid.Columns.GridColumn gcProtocol;
        private DevExpress.XtraGrid.Columns.GridColumn gcLocal;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemote;
        private DevExpress.XtraGrid.Columns.GridColumn gcState;
        private DevExpress.XtraGrid.Columns.GridColumn gcPath;
        #endregion

        #region 构造方法
        public WebLink()
        {
            InitializeComponent();
            InitView();
        }

        private void InitView()
        {
            gcWebLink.DataSource = null;
            // Replaces the placeholder with the connection record stored for the current
            // UserInfo.Uid; Panel and InitWebLink read UIP and ServPort from it.
            user = AllPCInfo.GetInstance().UserInfo[UserInfo.Uid] as SetUserInfo;
        }

        /// <summary>
        /// 与服务端进程通信
        /// </summary>
        private void InitWebLink()
        {
            // Captured before any network work so the catch block can post the error message back
            // to the caller's context.
            SynchronizationContext synchronization = SynchronizationContext.Current;
            try
            {
                // A failed or timed-out connect throws and falls through to the outer catch; 3000
                // is passed to TcpClientWithTimeout as its timeout argument.
                using (TcpClient tcpClient = new TcpClientWithTimeout(user.UIP
                                                                  , user.ServPort, 3000).Connect())
                {
                    // 通知服务端进程获取网络链接状态
                    COMMAND command = new COMMAND();
                    command.version = 0;
                    command.command = 2;
                    command.dataLen = 0;

                    // The request is the raw bytes of the COMMAND struct as laid out by the
                    // marshaler, copied out through an unmanaged buffer of Marshal.SizeOf bytes.
                    int m_size_cmd = Marshal.SizeOf(command);
                    byte[] helloBuf = new byte[m_size_cmd];
                    IntPtr pHelloBuf = Marshal.AllocHGlobal(m_size_cmd);
                    Marshal.StructureToPtr(command, pHelloBuf, true);
                    Marshal.Copy(pHelloBuf, helloBuf, 0, m_size_cmd);

                    NetworkStream stream = tcpClient.GetStream();
                    try
                    {
                        // 发送查询流
                        stream.Write(helloBuf, 0, helloBuf.Length);

                        // 接收返回流
                        if (tcpClient != null)
                        {
                            // The reply starts with a header of the same COMMAND size; Read may
                            // return fewer bytes than asked, so the loop keeps reading until the
                            // whole header is in, and a 0-byte read means the peer closed early.
                            int m_size = Marshal.SizeOf(command);
                            byte[] dataBuf = new byte[m_size];
                            int headerRead = 0;
                            while (headerRead < m_size)
                            {
                                int n = stream.Read(dataBuf, headerRead, m_size - headerRead);
                                if (n == 0)
                                {
                                    throw new Exception();
                                }
                                headerRead += n;
                            }

                            IntPtr pDataBuf = Marshal.AllocHGlobal(m_size);
                            Marshal.Copy(dataBuf, 0, pDataBuf, m_size);
                            COMMAND command2 = new COMMAND();
                            command2 = (COMMAND)Marshal.PtrToStructure(pDataBuf, command.GetType());

                            // 读取数据
                            using (MemoryStream cmdData = new MemoryStream())
                            {
                                byte[] chunk = new byte[4096];
                                long left = 0;
                                int len = 0;
                                while (left < command2.dataLen)
                                {
                                    // Each read asks for at most 4096 bytes and never more than
                                    // what remains, so no bytes past the payload are consumed; for
                                    // a dataLen of 10000 the reads request 4096, 4096 and then
                                    // 1808.
                                    len = stream.Read(chunk, 0, (int)Math.Min((long)chunk.Length, command2.dataLen - left));
                                    if (len == 0)
                                    {
                                        throw new System.Exception("网络异常断开，数据读取不完整。");
                                    }
                                    cmdData.Write(chunk, 0, len);
                                    left += len;
                                }

                                // GetBuffer can return an array longer than the data written, so
                                // decoding is limited to cmdData.Length.
                                strXml = Encoding.UTF8.GetString(cmdData.GetBuffer(), 0, (int)cmdData.Length);
                            }
                            Marshal.FreeHGlobal(pDataBuf);

                        }
                    }
                    finally
                    {
                        // Runs on both success and failure, so the request buffer is freed and the
                        // connection closed even when a read throws.
                        if (pHelloBuf != IntPtr.Zero)
                            Marshal.FreeHGlobal(pHelloBuf);
                        stream.Close();
                        tcpClient.Close();
                    }
                }

            }
            catch (System.Exception err)
            {
                Debugger.Log(0, null, "weblink error=" + err.Message);
                Debugger.Log(0, null, "weblink error=" + err.StackTrace);
                // Post queues ctrlCon asynchronously on the captured context instead of calling it
                // here, so the message box comes from that context rather than from inside the
                // catch.
                synchronization.Post(this.ctrlCon, null);
            }
        }

        /// <summary>
        /// The argument is ignored; the signature only matches SendOrPostCallback so the method can
        /// be posted.
        /// </summary>
        private void ctrlCon(object enable)
        {
            XtraMessageBox.Show("暂时无法查看，请稍后重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void InitGridControl()
        {
            XmlDocument doc = new XmlDocument();
            // An empty reply, or no successful read yet, clears the grid instead of attempting to
            // parse.
            if (String.IsNullOrEmpty(strXml))
            {
                gcWebLink.DataSource = null;
                return;
            }
            try
            {
                doc.LoadXml(strXml);
                // Only a top-level element named NetState is found; if it is missing, xn is null,
                // the next line throws and the catch only logs, leaving the grid as it was.
                XmlNode xn = doc.SelectSingleNode("NetState");

                if (xn.ChildNodes.Count == 0 || xn.ChildNodes == null)
                {
                    gcWebLink.DataSource = null;
                }
                else
                {
                    List<NetState> state = new List<NetState>();
                    NetState net; ;
                    // Each child of the root becomes one row; attributes are read by the same
                    // names as the NetState properties, with pid going through AttributesZero to
                    // produce an int.
                    foreach (XmlNode childNode in xn)
                    {
                        net = new NetState();

                        net.image = Common.isNullAttributes(childNode.Attributes["image"]);
                        net.pid = Common.AttributesZero(childNode.Attributes["pid"]);
                        net.protocol = Common.isNullAttributes(childNode.Attributes["protocol"]);
                        net.local = Common.isNullAttributes(childNode.Attributes["local"]);
                        net.remote = Common.isNullAttributes(childNode.Attributes["remote"]);
                        net.state = Common.isNullAttributes(childNode.Attributes["state"]);
                        net.path = Common.isNullAttributes(childNode.Attributes["path"]);

                        state.Add(net);
                    }
                    gcWebLink.DataSource = state;
                }
            }
            catch (Exception err)
            {
                Debugger.Log(0, null, "InitGridControl err=" + err.ToString());
            }
        }

        /// <summary>
        /// 用户在线时加载联网程序列表
        /// </summary>
        /// <param name="panel"></param>
        public override void Panel(PanelControl panel)
        {
            // A fresh cover is added and raised on every call; it remains only when the user is
            // offline, otherwise it is removed right away.
            BackImage cover = new BackImage(panel,
                 BackImage.BackColorSetting.White);
            panel.Controls.Add(cover);
            cover.SetPicture(BackImage.VIEWONLINE);
            cover.BringToFront();

            //用户不在线呈遮罩状态
            if (UserInfo.OnlineState == 0)
            {
                cover.Visible = true;
            }
            else
            {
                panel.Controls.Remove(cover);
                // A ServPort of 0 skips the connection attempt entirely and only shows the retry
                // prompt.
                if (user.ServPort == 0)
                {
                    XtraMessageBox.Show("暂时无法查看，请稍后重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                else
                {
                    // Both steps run synchronously on the caller's thread, so the panel waits for
                    // the network reply or the connect timeout before the grid is filled.
                    InitWebLink();
                    InitGridControl();

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.gcWebLink = new DevExpress.XtraGrid.GridControl();
            this.gvWebLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProtocol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPath = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebLink)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.pcNormal);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 0);
            this.pcDetail.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(915, 600);
            this.pcDetail.TabIndex = 2;
            // 
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.gcWebLink);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 600);
            this.pcNormal.TabIndex = 8;
            // 
            // gcWebLink
            // 
            this.gcWebLink.BackgroundImageLayout = ImageLayout.None;
            this.gcWebLink.Dock = DockStyle.Fill;
            this.gcWebLink.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcWebLink.Location = new Point(0, 0);
            this.gcWebLink.MainView = this.gvWebLink;
            this.gcWebLink.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.gcWebLink.Name = "gcWebLink";
            this.gcWebLink.Size = new System.Drawing.Size(915, 600);
            this.gcWebLink.TabIndex = 3;
            this.gcWebLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebLink});
            // 
            // gvWebLink
            // 
            this.gvWebLink.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvWebLink.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebLink.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvWebLink.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcImage,
            this.gcPid,
            this.gcProtocol,
            this.gcLocal,
            this.gcRemote,
            this.gcState,
            this.gcPath});
            this.gvWebLink.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvWebLink.GridControl = this.gcWebLink;
            this.gvWebLink.Name = "gvWebLink";
            this.gvWebLink.OptionsBehavior.Editable = false;
            this.gvWebLink.OptionsCustomization.AllowColumnMoving = false;
            this.gvWebLink.OptionsCustomization.AllowGroup = false;
            this.gvWebLink.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebLink.OptionsView.ShowGroupPanel = false;
            this.gvWebLink.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebLink.OptionsView.ShowIndicator = false;
            this.gvWebLink.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebLink.RowHeight = 22;
            // 
            // gcImage
            // 
            this.gcImage.Caption = "进程名";
            this.gcImage.FieldName = "image";
            this.gcImage.Name = "gcImage";
            this.gcImage.OptionsColumn.AllowShowHide = false;
            this.gcImage.Visible = true;
            this.gcImage.VisibleIndex = 0;
            this.gcImage.Width = 145;
            // 
            // gcPid
            // 
            this.gcPid.Caption = "进程Id";
            this.gcPid.FieldName = "pid";
            this.gcPid.Name = "gcPid";
            this.gcPid.OptionsColumn.AllowShowHide = false;
            this.gcPid.Visible = true;
            this.gcPid.VisibleIndex = 1;
            this.gcPid.Width = 70;
            // 
            // gcProtocol
            // 
            this.gcProtocol.Caption = "协议";
            this.gcProtocol.FieldName = "protocol";
            this.gcProtocol.Name = "gcProtocol";
            this.gcProtocol.OptionsColumn.AllowShowHide = false;
            this.gcProtocol.Visible = true;
            this.gcProtocol.VisibleIndex = 2;
            this.gcProtocol.Width = 72;
            // 
            // gcLocal
            // 
            this.gcLocal.Caption = "本地地址";
            this.gcLocal.FieldName = "local";
            this.gcLocal.Name = "gcLocal";
            this.gcLocal.OptionsColumn.AllowShowHide = false;
            this.gcLocal.Visible = true;
            this.gcLocal.VisibleIndex = 3;
            this.gcLocal.Width = 160;
            // 
            // gcRemote
            // 
            this.gcRemote.Caption = "远程地址";
            this.gcRemote.FieldName = "remote";
            this.gcRemote.Name = "gcRemote";
            this.gcRemote.OptionsColumn.AllowShowHide = false;
            this.gcRemote.Visible = true;
            this.gcRemote.VisibleIndex = 4;
            this.gcRemote.Width = 160;
            // 
            // gcState
            // 
            this.gcState.Caption = "连接状态";
            this.gcState.FieldName = "state";
            this.gcState.Name = "gcState";
            this.gcState.OptionsColumn.AllowShowHide = false;
            this.gcState.Visible = true;
            this.gcState.VisibleIndex = 5;
            this.gcState.Width = 100;
            // 
            // gcPath
            // 
            this.gcPath.Caption = "进程路径";
            this.gcPath.FieldName = "path";
            this.gcPath.Name = "gcPath";
            this.gcPath.OptionsColumn.AllowShowHide = false;
            this.gcPath.Visible = true;
            this.gcPath.VisibleIndex = 6;
            this.gcPath.Width = 207;
            // 
            // WebLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcDetail);
            this.Name = "WebLink";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWebLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebLink)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
