namespace FenroVo.Views.Stat
{
    partial class UserWorkStat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DoughnutSeriesLabel doughnutSeriesLabel1 = new DevExpress.XtraCharts.DoughnutSeriesLabel();
            DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
            DevExpress.XtraCharts.DoughnutSeriesLabel doughnutSeriesLabel2 = new DevExpress.XtraCharts.DoughnutSeriesLabel();
            DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView2 = new DevExpress.XtraCharts.DoughnutSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserWorkStat));
            this.pcWorkStat = new DevExpress.XtraEditors.PanelControl();
            this.tlpWorkStat = new System.Windows.Forms.TableLayoutPanel();
            this.tlpChart = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ccBrowse = new DevExpress.XtraCharts.ChartControl();
            this.lcBrowserSort = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ccApps = new DevExpress.XtraCharts.ChartControl();
            this.lcTopSoft = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sbMonthDay = new DevExpress.XtraEditors.SimpleButton();
            this.tlpDateSelect = new System.Windows.Forms.TableLayoutPanel();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnForward = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousDate = new DevExpress.XtraEditors.CheckButton();
            this.btnCurrentDate = new DevExpress.XtraEditors.CheckButton();
            this.pcTime = new DevExpress.XtraEditors.PanelControl();
            this.pcMessage = new DevExpress.XtraEditors.PanelControl();
            this.lcTime5 = new DevExpress.XtraEditors.LabelControl();
            this.lcTime4 = new DevExpress.XtraEditors.LabelControl();
            this.lcTime3 = new DevExpress.XtraEditors.LabelControl();
            this.lcTime2 = new DevExpress.XtraEditors.LabelControl();
            this.lcTime1 = new DevExpress.XtraEditors.LabelControl();
            this.lcDate = new DevExpress.XtraEditors.LabelControl();
            this.pcAssessment = new DevExpress.XtraEditors.PanelControl();
            this.lcAssessment = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ssmWait = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(Others.ProgressForm), false, true, DevExpress.XtraSplashScreen.ParentType.UserControl);
            ((System.ComponentModel.ISupportInitialize)(this.pcWorkStat)).BeginInit();
            this.pcWorkStat.SuspendLayout();
            this.tlpWorkStat.SuspendLayout();
            this.tlpChart.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccApps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView2)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpDateSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcTime)).BeginInit();
            this.pcTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcMessage)).BeginInit();
            this.pcMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcAssessment)).BeginInit();
            this.pcAssessment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcWorkStat
            // 
            this.pcWorkStat.Controls.Add(this.tlpWorkStat);
            this.pcWorkStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcWorkStat.Location = new System.Drawing.Point(0, 0);
            this.pcWorkStat.Name = "pcWorkStat";
            this.pcWorkStat.Size = new System.Drawing.Size(935, 542);
            this.pcWorkStat.TabIndex = 3;
            // 
            // tlpWorkStat
            // 
            this.tlpWorkStat.BackColor = System.Drawing.Color.White;
            this.tlpWorkStat.ColumnCount = 1;
            this.tlpWorkStat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWorkStat.Controls.Add(this.tlpChart, 0, 1);
            this.tlpWorkStat.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tlpWorkStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpWorkStat.Location = new System.Drawing.Point(2, 2);
            this.tlpWorkStat.Name = "tlpWorkStat";
            this.tlpWorkStat.RowCount = 2;
            this.tlpWorkStat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.18584F));
            this.tlpWorkStat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56.81416F));
            this.tlpWorkStat.Size = new System.Drawing.Size(931, 538);
            this.tlpWorkStat.TabIndex = 12;
            // 
            // tlpChart
            // 
            this.tlpChart.ColumnCount = 2;
            this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpChart.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tlpChart.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tlpChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpChart.Location = new System.Drawing.Point(3, 235);
            this.tlpChart.Name = "tlpChart";
            this.tlpChart.RowCount = 1;
            this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpChart.Size = new System.Drawing.Size(925, 300);
            this.tlpChart.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel4.Controls.Add(this.ccBrowse, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lcBrowserSort, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(465, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(457, 294);
            this.tableLayoutPanel4.TabIndex = 7;
            // 
            // ccBrowse
            // 
            this.ccBrowse.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.AxisX.CrosshairAxisLabelOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.AxisX.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.Label.Font = new System.Drawing.Font("微软雅黑", 8F);
            xyDiagram1.AxisX.Label.ResolveOverlappingOptions.AllowHide = false;
            xyDiagram1.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;
            xyDiagram1.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;
            xyDiagram1.AxisX.Label.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Tickmarks.Visible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.Label.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xyDiagram1.AxisY.Label.ResolveOverlappingOptions.AllowHide = false;
            xyDiagram1.AxisY.Label.ResolveOverlappingOptions.AllowRotate = false;
            xyDiagram1.AxisY.Label.ResolveOverlappingOptions.AllowStagger = false;
            xyDiagram1.AxisY.Label.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Tickmarks.Visible = false;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.Margins.Left = 10;
            xyDiagram1.Margins.Right = 2;
            xyDiagram1.Rotated = true;
            this.ccBrowse.Diagram = xyDiagram1;
            this.ccBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccBrowse.EmptyChartText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccBrowse.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            this.ccBrowse.Legend.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccBrowse.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.ccBrowse.Location = new System.Drawing.Point(0, 27);
            this.ccBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.ccBrowse.Name = "ccBrowse";
            this.ccBrowse.Padding.Bottom = 24;
            this.ccBrowse.Padding.Left = 0;
            this.ccBrowse.Padding.Right = 0;
            this.ccBrowse.Padding.Top = 24;
            series1.ArgumentDataMember = "GroupName";
            sideBySideBarSeriesLabel1.Antialiasing = true;
            sideBySideBarSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesLabel1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            sideBySideBarSeriesLabel1.Font = new System.Drawing.Font("微软雅黑", 8F);
            sideBySideBarSeriesLabel1.Indent = 4;
            sideBySideBarSeriesLabel1.Position = DevExpress.XtraCharts.BarSeriesLabelPosition.TopInside;
            sideBySideBarSeriesLabel1.TextColor = System.Drawing.Color.White;
            sideBySideBarSeriesLabel1.TextPattern = "{V:N0}";
            series1.Label = sideBySideBarSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.LegendTextPattern = "{V:N1}";
            series1.Name = "Series 1";
            series1.ValueDataMembersSerializable = "TotalCost";
            sideBySideBarSeriesView1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesView1.ColorEach = true;
            series1.View = sideBySideBarSeriesView1;
            this.ccBrowse.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.ccBrowse.Size = new System.Drawing.Size(457, 267);
            this.ccBrowse.SmallChartText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccBrowse.TabIndex = 7;
            this.ccBrowse.CustomDrawCrosshair += new DevExpress.XtraCharts.CustomDrawCrosshairEventHandler(this.ccBrowse_CustomDrawCrosshair);
            // 
            // lcBrowserSort
            // 
            this.lcBrowserSort.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcBrowserSort.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcBrowserSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcBrowserSort.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lcBrowserSort.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lcBrowserSort.LineVisible = true;
            this.lcBrowserSort.Location = new System.Drawing.Point(3, 3);
            this.lcBrowserSort.Name = "lcBrowserSort";
            this.lcBrowserSort.Padding = new System.Windows.Forms.Padding(3, 0, 23, 0);
            this.lcBrowserSort.ShowLineShadow = false;
            this.lcBrowserSort.Size = new System.Drawing.Size(451, 21);
            this.lcBrowserSort.TabIndex = 5;
            this.lcBrowserSort.Text = "浏览网站统计";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.Controls.Add(this.ccApps, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lcTopSoft, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(456, 294);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // ccApps
            // 
            this.ccApps.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            simpleDiagram1.EqualPieSize = false;
            this.ccApps.Diagram = simpleDiagram1;
            this.ccApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccApps.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.LeftOutside;
            this.ccApps.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Center;
            this.ccApps.Legend.Antialiasing = true;
            this.ccApps.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.ccApps.Legend.EquallySpacedItems = false;
            this.ccApps.Legend.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccApps.Legend.Margins.Right = 0;
            this.ccApps.Legend.MarkerSize = new System.Drawing.Size(18, 18);
            this.ccApps.Legend.TextOffset = 8;
            this.ccApps.Legend.VerticalIndent = 12;
            this.ccApps.Location = new System.Drawing.Point(3, 30);
            this.ccApps.Name = "ccApps";
            this.ccApps.Padding.Right = 0;
            series2.ArgumentDataMember = "GroupName";
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            doughnutSeriesLabel1.Antialiasing = true;
            doughnutSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            doughnutSeriesLabel1.TextPattern = "{V:F0}";
            series2.Label = doughnutSeriesLabel1;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.LegendTextPattern = "{A}";
            series2.Name = "Series 1";
            series2.ValueDataMembersSerializable = "TotalCost";
            doughnutSeriesView1.HoleRadiusPercent = 55;
            doughnutSeriesView1.RuntimeExploding = false;
            doughnutSeriesView1.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series2.View = doughnutSeriesView1;
            this.ccApps.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            doughnutSeriesLabel2.TextPattern = "{VP:G4}";
            this.ccApps.SeriesTemplate.Label = doughnutSeriesLabel2;
            doughnutSeriesView2.RuntimeExploding = false;
            doughnutSeriesView2.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            this.ccApps.SeriesTemplate.View = doughnutSeriesView2;
            this.ccApps.Size = new System.Drawing.Size(450, 261);
            this.ccApps.TabIndex = 6;
            this.ccApps.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.ccApps_CustomDrawSeriesPoint);
            // 
            // lcTopSoft
            // 
            this.lcTopSoft.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTopSoft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcTopSoft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcTopSoft.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lcTopSoft.LineVisible = true;
            this.lcTopSoft.Location = new System.Drawing.Point(3, 3);
            this.lcTopSoft.Name = "lcTopSoft";
            this.lcTopSoft.Padding = new System.Windows.Forms.Padding(3, 0, 23, 0);
            this.lcTopSoft.ShowLineShadow = false;
            this.lcTopSoft.Size = new System.Drawing.Size(450, 21);
            this.lcTopSoft.TabIndex = 5;
            this.lcTopSoft.Text = "使用软件统计";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tlpDateSelect, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.pcTime, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.pcAssessment, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.83186F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.16814F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(925, 226);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.sbMonthDay, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(462, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(463, 29);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // sbMonthDay
            // 
            this.sbMonthDay.AllowFocus = false;
            this.sbMonthDay.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sbMonthDay.Appearance.Options.UseBackColor = true;
            this.sbMonthDay.BackgroundImage = global::FenroVo.Properties.Resources.frame;
            this.sbMonthDay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sbMonthDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbMonthDay.Image = ((System.Drawing.Image)(resources.GetObject("sbMonthDay.Image")));
            this.sbMonthDay.Location = new System.Drawing.Point(3, 3);
            this.sbMonthDay.Name = "sbMonthDay";
            this.sbMonthDay.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbMonthDay.Size = new System.Drawing.Size(109, 23);
            this.sbMonthDay.TabIndex = 6;
            this.sbMonthDay.Text = "按月统计";
            this.sbMonthDay.Click += new System.EventHandler(this.btnStatistic_Click);
            // 
            // tlpDateSelect
            // 
            this.tlpDateSelect.ColumnCount = 4;
            this.tlpDateSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpDateSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDateSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDateSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpDateSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDateSelect.Controls.Add(this.btnBack, 0, 0);
            this.tlpDateSelect.Controls.Add(this.btnForward, 3, 0);
            this.tlpDateSelect.Controls.Add(this.btnPreviousDate, 1, 0);
            this.tlpDateSelect.Controls.Add(this.btnCurrentDate, 2, 0);
            this.tlpDateSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDateSelect.Location = new System.Drawing.Point(0, 0);
            this.tlpDateSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDateSelect.Name = "tlpDateSelect";
            this.tlpDateSelect.RowCount = 1;
            this.tlpDateSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDateSelect.Size = new System.Drawing.Size(462, 29);
            this.tlpDateSelect.TabIndex = 3;
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.Image = global::FenroVo.Properties.Resources.ArrowLeft;
            this.btnBack.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnBack.Size = new System.Drawing.Size(44, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Click += new System.EventHandler(this.btnBackClick);
            // 
            // btnForward
            // 
            this.btnForward.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnForward.Image = global::FenroVo.Properties.Resources.ArrowRight;
            this.btnForward.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnForward.Location = new System.Drawing.Point(415, 3);
            this.btnForward.Name = "btnForward";
            this.btnForward.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnForward.Size = new System.Drawing.Size(44, 23);
            this.btnForward.TabIndex = 1;
            this.btnForward.Click += new System.EventHandler(this.btnForwardClick);
            // 
            // btnPreviousDate
            // 
            this.btnPreviousDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreviousDate.Location = new System.Drawing.Point(53, 3);
            this.btnPreviousDate.Name = "btnPreviousDate";
            this.btnPreviousDate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPreviousDate.Size = new System.Drawing.Size(175, 23);
            this.btnPreviousDate.TabIndex = 2;
            this.btnPreviousDate.Text = "前天";
            this.btnPreviousDate.Click += new System.EventHandler(this.btnPreviousDateClick);
            // 
            // btnCurrentDate
            // 
            this.btnCurrentDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCurrentDate.Location = new System.Drawing.Point(234, 3);
            this.btnCurrentDate.Name = "btnCurrentDate";
            this.btnCurrentDate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCurrentDate.Size = new System.Drawing.Size(175, 23);
            this.btnCurrentDate.TabIndex = 3;
            this.btnCurrentDate.Text = "昨天";
            this.btnCurrentDate.Click += new System.EventHandler(this.btnCurrentDateClick);
            // 
            // pcTime
            // 
            this.pcTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcTime.Controls.Add(this.pcMessage);
            this.pcTime.Controls.Add(this.lcTime1);
            this.pcTime.Controls.Add(this.lcDate);
            this.pcTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcTime.Location = new System.Drawing.Point(3, 32);
            this.pcTime.Name = "pcTime";
            this.pcTime.Size = new System.Drawing.Size(456, 191);
            this.pcTime.TabIndex = 1;
            // 
            // pcMessage
            // 
            this.pcMessage.Appearance.BackColor = System.Drawing.Color.White;
            this.pcMessage.Appearance.Options.UseBackColor = true;
            this.pcMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcMessage.Controls.Add(this.lcTime5);
            this.pcMessage.Controls.Add(this.lcTime4);
            this.pcMessage.Controls.Add(this.lcTime3);
            this.pcMessage.Controls.Add(this.lcTime2);
            this.pcMessage.Location = new System.Drawing.Point(13, 55);
            this.pcMessage.Name = "pcMessage";
            this.pcMessage.Size = new System.Drawing.Size(442, 105);
            this.pcMessage.TabIndex = 38;
            // 
            // lcTime5
            // 
            this.lcTime5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTime5.Location = new System.Drawing.Point(0, 77);
            this.lcTime5.Name = "lcTime5";
            this.lcTime5.Size = new System.Drawing.Size(44, 17);
            this.lcTime5.TabIndex = 41;
            this.lcTime5.Text = "lcTime5";
            // 
            // lcTime4
            // 
            this.lcTime4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTime4.Location = new System.Drawing.Point(0, 52);
            this.lcTime4.Name = "lcTime4";
            this.lcTime4.Size = new System.Drawing.Size(44, 17);
            this.lcTime4.TabIndex = 40;
            this.lcTime4.Text = "lcTime4";
            // 
            // lcTime3
            // 
            this.lcTime3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTime3.Location = new System.Drawing.Point(0, 27);
            this.lcTime3.Name = "lcTime3";
            this.lcTime3.Size = new System.Drawing.Size(44, 17);
            this.lcTime3.TabIndex = 39;
            this.lcTime3.Text = "lcTime3";
            // 
            // lcTime2
            // 
            this.lcTime2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTime2.Location = new System.Drawing.Point(0, 0);
            this.lcTime2.Name = "lcTime2";
            this.lcTime2.Size = new System.Drawing.Size(44, 17);
            this.lcTime2.TabIndex = 38;
            this.lcTime2.Text = "lcTime2";
            // 
            // lcTime1
            // 
            this.lcTime1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTime1.Location = new System.Drawing.Point(12, 33);
            this.lcTime1.Name = "lcTime1";
            this.lcTime1.Size = new System.Drawing.Size(44, 17);
            this.lcTime1.TabIndex = 33;
            this.lcTime1.Text = "lcTime1";
            // 
            // lcDate
            // 
            this.lcDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.lcDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lcDate.Location = new System.Drawing.Point(11, 3);
            this.lcDate.Name = "lcDate";
            this.lcDate.Size = new System.Drawing.Size(76, 19);
            this.lcDate.TabIndex = 32;
            this.lcDate.Text = "0000-00-00";
            // 
            // pcAssessment
            // 
            this.pcAssessment.Appearance.BackColor = System.Drawing.Color.White;
            this.pcAssessment.Appearance.Options.UseBackColor = true;
            this.pcAssessment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcAssessment.Controls.Add(this.lcAssessment);
            this.pcAssessment.Controls.Add(this.labelControl1);
            this.pcAssessment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcAssessment.Location = new System.Drawing.Point(465, 32);
            this.pcAssessment.Name = "pcAssessment";
            this.pcAssessment.Size = new System.Drawing.Size(457, 191);
            this.pcAssessment.TabIndex = 5;
            this.pcAssessment.Visible = false;
            // 
            // lcAssessment
            // 
            this.lcAssessment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lcAssessment.Appearance.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcAssessment.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lcAssessment.Location = new System.Drawing.Point(277, 62);
            this.lcAssessment.Name = "lcAssessment";
            this.lcAssessment.Size = new System.Drawing.Size(35, 46);
            this.lcAssessment.TabIndex = 15;
            this.lcAssessment.Text = "高";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Location = new System.Drawing.Point(162, 82);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(112, 21);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "离职风险评估：";
            // 
            // UserWorkStat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcWorkStat);
            this.Name = "UserWorkStat";
            this.Size = new System.Drawing.Size(935, 542);
            ((System.ComponentModel.ISupportInitialize)(this.pcWorkStat)).EndInit();
            this.pcWorkStat.ResumeLayout(false);
            this.tlpWorkStat.ResumeLayout(false);
            this.tlpChart.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccBrowse)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccApps)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpDateSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcTime)).EndInit();
            this.pcTime.ResumeLayout(false);
            this.pcTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcMessage)).EndInit();
            this.pcMessage.ResumeLayout(false);
            this.pcMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcAssessment)).EndInit();
            this.pcAssessment.ResumeLayout(false);
            this.pcAssessment.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcWorkStat;
        private System.Windows.Forms.TableLayoutPanel tlpWorkStat;
        private System.Windows.Forms.TableLayoutPanel tlpChart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraCharts.ChartControl ccBrowse;
        private DevExpress.XtraEditors.LabelControl lcBrowserSort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraCharts.ChartControl ccApps;
        private DevExpress.XtraEditors.LabelControl lcTopSoft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tlpDateSelect;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnForward;
        private DevExpress.XtraEditors.CheckButton btnPreviousDate;
        private DevExpress.XtraEditors.CheckButton btnCurrentDate;
        private DevExpress.XtraEditors.PanelControl pcTime;
        private DevExpress.XtraEditors.LabelControl lcDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lcTime1;
        private DevExpress.XtraEditors.PanelControl pcMessage;
        private DevExpress.XtraEditors.LabelControl lcTime5;
        private DevExpress.XtraEditors.LabelControl lcTime4;
        private DevExpress.XtraEditors.LabelControl lcTime3;
        private DevExpress.XtraEditors.LabelControl lcTime2;
        private DevExpress.XtraEditors.PanelControl pcAssessment;
        private DevExpress.XtraEditors.LabelControl lcAssessment;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton sbMonthDay;
        private DevExpress.XtraSplashScreen.SplashScreenManager ssmWait;
    }
}
