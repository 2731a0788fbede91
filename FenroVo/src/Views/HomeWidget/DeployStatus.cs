/*
 * Counts computers by online status from a shared XML snapshot and shows the two totals as a pie
 * chart. When the control is invalidated while it has a top-level window, the background worker
 * starts if it is idle. The worker then loops over InitChart and a sleep. InitChart counts on the
 * worker thread and posts CalcFinished to the UI thread to redraw. The online and offline counts
 * and the loop flag are shared between the UI thread and the worker. When the loop ends or throws,
 * the completion handler logs any error and disposes the worker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NSEC.Controls;
using NSEC.Core.Services;

namespace FenroVo.Views.HomeWidget
{
    /// <summary>
    /// Home widget showing an online/offline pie chart that a background worker refreshes every
    /// five seconds while the control has a top-level window.
    /// </summary>
    public class DeployStatus : BaseModule
    {
        public DeployStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterless void delegate, used so BeginInvoke can marshal CalcFinished to the UI
        /// thread.
        /// </summary>
        private delegate void changeView();

        /// <summary>
        /// Must run on the UI thread; it replaces all points of the single pie series with two, so
        /// the chart always shows exactly two slices. For example, 3 online and 1 offline give
        /// slices of 3 and 1, and the label pattern N0 prints them as whole numbers.
        /// </summary>
        private void CalcFinished()
        {
            ccDeployStatus.Series[0].Points.Clear();
            ccDeployStatus.Series[0].Points.Add(new SeriesPoint("在线", new double[] { online }));
            ccDeployStatus.Series[0].Points.Add(new SeriesPoint("离线", new double[] { offline }));
        }

        /// <summary>
        /// Callable from any thread; from the worker it re-posts itself with the same argument and
        /// returns without waiting for the UI thread.
        /// </summary>
        private void SetPolicyVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<bool>(SetPolicyVisible), visible);
            }
            else
            { hlePolicy.Visible = visible; }
        }
        /// <summary>
        /// Holds the dialog only while hle_OpenLink has it open.
        /// </summary>
        private Others.DeployForm form;
        /// <summary>
        /// Written by InitChart on the worker thread and read by CalcFinished on the UI thread.
        /// </summary>
        private int online;
        private int offline;

        /// <summary>
        /// Loop condition for DoWork, set by InvalidatedAgent on the UI thread.
        /// </summary>
        private bool isDeployStatus = true;

        private void InitChart()
        {
            // The counts restart at zero on each pass, so each refresh is a full recount.
            online = 0;
            offline = 0;

            XmlDocument doc = ComputerPool.GetInstance().AllComputerInfo;//重新组织数据源
            // With no data, the link is hidden and the chart keeps the points it already shows.
            if (doc == null)
            {
                SetPolicyVisible(false);
                return;
            }
            SetPolicyVisible(true);
            // Each child of the deptDtoes root is a department, and its computerDtos children are
            // computers. For example, one department with statuses 1 and 0 gives online 1 and
            // offline 1.
            XmlNodeList deptNodes = doc.SelectSingleNode("deptDtoes").ChildNodes;
            if (deptNodes.Count == 0)
            {
                SetPolicyVisible(false);
                return;
            }
            foreach (XmlNode deptNode in deptNodes)
            {
                if (deptNode.ChildNodes.Count == 0)
                { continue; }
                foreach (XmlNode node in deptNode.ChildNodes)
                {
                    if (node.Name.Equals("computerDtos"))
                    {
                        // A status of 1 counts as online and any other value as offline. Missing
                        // or non-numeric text throws, which ends the loop and reaches
                        // RunWorkerCompleted as e.Error.
                        int temAciveStatus = Convert.ToInt16(node.SelectSingleNode("pcActiveStatus").InnerText);
                        if (temAciveStatus == 1)
                        {
                            online++;
                        }
                        else
                        {
                            offline++;
                        }
                    }
                }
            }
            // InitChart runs on the worker thread, so the chart update is posted to the UI thread
            // while the XML counting stays off it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new changeView(CalcFinished));
            }
            else
            { CalcFinished(); }

        }
        /// <summary>
        /// Runs on a thread-pool thread and returns when the flag clears, when cancellation is
        /// requested, or when InitChart throws.
        /// </summary>
        private void bwDeployStatus_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker worker = sender as BackgroundWorker;

            //从构造一个无限循环
            while (isDeployStatus)
            {
                // Cancellation is checked only between passes, so it can take up to five seconds
                // to take effect.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                InitChart();
                System.Threading.Thread.Sleep(5000);
            }


        }

        /// <summary>
        /// WorkerSupportsCancellation is set true in InitializeComponent, so this branch runs.
        /// CancelAsync only sets CancellationPending and does not wait for DoWork to stop.
        /// </summary>
        private void DisposeBackgroundWorker()
        {
            //释放worker资源  
            if (bwDeployStatus.WorkerSupportsCancellation)
            {
                bwDeployStatus.CancelAsync();
                bwDeployStatus.Dispose();
            }
        }

        private void bwDeployStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Debugger.Log only reaches an attached debugger, so without one the error goes
                // unseen.
                System.Diagnostics.Debugger.Log(0, null, "DeployStatus backgroundWorker error=" + e.Error.Message);
            }
            DisposeBackgroundWorker();

        }

        private void hle_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // ShowDialog blocks the UI thread until the dialog closes, and the dialog is disposed
            // right after.
            form = new Others.DeployForm();
            form.ShowDialog();
            form.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Wired to this control's Invalidated event in InitializeComponent, so sender is the
        /// control itself.
        /// </summary>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control c = (Control)sender;
            // Without a top-level window the flag is cleared, and the loop ends after its current
            // pass.
            if (c.TopLevelControl == null)
            {
                isDeployStatus = false;
            }
            else
            {
                isDeployStatus = true;
                // Invalidated fires on every repaint, and RunWorkerAsync throws while the worker
                // is still running, so the worker is started only when idle.
                if (!this.bwDeployStatus.IsBusy)
                {
                    this.bwDeployStatus.RunWorkerAsync();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The chart's single pie series, "Series 1", is the Series[0] that CalcFinished refills.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            this.gcDeploy = new DevExpress.XtraEditors.GroupControl();
            this.hlePolicy = new SelfLink();
            this.ccDeployStatus = new DevExpress.XtraCharts.ChartControl();
            this.bwDeployStatus = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gcDeploy)).BeginInit();
            this.gcDeploy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlePolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccDeployStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gcDeploy
            // 
            this.gcDeploy.Controls.Add(this.hlePolicy);
            this.gcDeploy.Controls.Add(this.ccDeployStatus);
            this.gcDeploy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeploy.Location = new System.Drawing.Point(0, 0);
            this.gcDeploy.Name = "gcDeploy";
            this.gcDeploy.Size = new System.Drawing.Size(256, 287);
            this.gcDeploy.TabIndex = 0;
            this.gcDeploy.Text = "终端概览";
            // 
            // hlePolicy
            // 
            this.hlePolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hlePolicy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlePolicy.EditValue = "部署终端";
            this.hlePolicy.Location = new System.Drawing.Point(192, 261);
            this.hlePolicy.Name = "hlePolicy";
            this.hlePolicy.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlePolicy.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hlePolicy.Properties.Appearance.Options.UseFont = true;
            this.hlePolicy.Properties.Appearance.Options.UseForeColor = true;
            this.hlePolicy.Size = new System.Drawing.Size(57, 24);
            this.hlePolicy.TabIndex = 4;
            this.hlePolicy.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hle_OpenLink);
            // 
            // ccDeployStatus
            // 
            this.ccDeployStatus.AppearanceNameSerializable = "In A Fog";
            this.ccDeployStatus.BackColor = System.Drawing.Color.Transparent;
            this.ccDeployStatus.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            simpleDiagram1.EqualPieSize = false;
            this.ccDeployStatus.Diagram = simpleDiagram1;
            this.ccDeployStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccDeployStatus.Legend.Font = new System.Drawing.Font("微软雅黑", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ccDeployStatus.Legend.Margins.Bottom = 0;
            this.ccDeployStatus.Legend.Margins.Left = 0;
            this.ccDeployStatus.Legend.Margins.Right = 0;
            this.ccDeployStatus.Legend.Margins.Top = 0;
            this.ccDeployStatus.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.ccDeployStatus.Location = new System.Drawing.Point(2, 22);
            this.ccDeployStatus.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ccDeployStatus.Name = "ccDeployStatus";
            this.ccDeployStatus.Padding.Bottom = 30;
            this.ccDeployStatus.Padding.Left = 30;
            this.ccDeployStatus.Padding.Right = 30;
            this.ccDeployStatus.Padding.Top = 30;
            this.ccDeployStatus.PaletteName = "Origin";
            pieSeriesLabel1.Antialiasing = true;
            pieSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
            pieSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            pieSeriesLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pieSeriesLabel1.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.Radial;
            pieSeriesLabel1.TextColor = System.Drawing.Color.WhiteSmoke;
            pieSeriesLabel1.TextPattern = "{A:N2}: {V:N0}";
            series1.Label = pieSeriesLabel1;
            series1.LegendTextPattern = "{A}: {VP:P2}";
            series1.Name = "Series 1";
            pieSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            pieSeriesView1.RuntimeExploding = false;
            pieSeriesView1.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series1.View = pieSeriesView1;
            this.ccDeployStatus.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            pieSeriesLabel2.TextPattern = "{VP:G4}";
            this.ccDeployStatus.SeriesTemplate.Label = pieSeriesLabel2;
            pieSeriesView2.RuntimeExploding = false;
            pieSeriesView2.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            this.ccDeployStatus.SeriesTemplate.View = pieSeriesView2;
            this.ccDeployStatus.Size = new System.Drawing.Size(252, 263);
            this.ccDeployStatus.TabIndex = 2;
            this.ccDeployStatus.TabStop = false;
            // 
            // bwDeployStatus
            // 
            this.bwDeployStatus.WorkerReportsProgress = true;
            this.bwDeployStatus.WorkerSupportsCancellation = true;
            this.bwDeployStatus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDeployStatus_DoWork);
            this.bwDeployStatus.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDeployStatus_RunWorkerCompleted);
            // 
            // DeployStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcDeploy);
            this.Name = "DeployStatus";
            this.Size = new System.Drawing.Size(256, 287);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            ((System.ComponentModel.ISupportInitialize)(this.gcDeploy)).EndInit();
            this.gcDeploy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hlePolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccDeployStatus)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl gcDeploy;
        private DevExpress.XtraCharts.ChartControl ccDeployStatus;
        private SelfLink hlePolicy;
        private System.ComponentModel.BackgroundWorker bwDeployStatus;

    }
}
