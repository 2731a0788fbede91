using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EvleBex.NSec.Core.Models.MaintainCenter;
using NSEC.Controls;

namespace FenroVo.Views.MaintainCenter
{
    /// <summary>
    /// 活动窗口：终端上打开的窗口，显示期间每 3 秒刷新（活动窗口页双击终端后显示）
    /// </summary>
    public class ActiveWin : BaseModule
    {
        private string uid = "";

        private IContainer components;
        private LabelControl lcUnreachable;
        private GridControl gcActiveWin;
        private GridView gvActiveWin;
        private Timer tmRefresh;

        public ActiveWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示终端的窗口并开始刷新
        /// </summary>
        public void ShowDetail(string uid)
        {
            this.uid = uid;
            ShowWindows();
        }

        public bool IsTimerEnabled()
        {
            return tmRefresh.Enabled;
        }

        /// <summary>
        /// 停止刷新（离开页面或换终端时）
        /// </summary>
        public void ModuleRelease()
        {
            tmRefresh.Stop();
        }

        /// <summary>
        /// 连不上终端时显示提示并停止刷新
        /// </summary>
        private void ShowWindows()
        {
            List<WindowInfo> windows;
            bool reached = new ActiveWindow(uid).GetWindows(out windows);
            lcUnreachable.Visible = !reached;
            tmRefresh.Enabled = reached;
            gcActiveWin.DataSource = windows;
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            ShowWindows();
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
            this.components = new Container();
            this.lcUnreachable = new LabelControl();
            this.gcActiveWin = new GridControl();
            this.gvActiveWin = new GridView();
            this.tmRefresh = new Timer(this.components);
            ((ISupportInitialize)(this.gcActiveWin)).BeginInit();
            ((ISupportInitialize)(this.gvActiveWin)).BeginInit();
            this.SuspendLayout();
            // 
            // lcUnreachable
            // 
            this.lcUnreachable.AutoSizeMode = LabelAutoSizeMode.None;
            this.lcUnreachable.Dock = DockStyle.Top;
            this.lcUnreachable.Name = "lcUnreachable";
            this.lcUnreachable.Padding = new Padding(8, 6, 0, 0);
            this.lcUnreachable.Size = new System.Drawing.Size(915, 28);
            this.lcUnreachable.Text = "无法连接该终端，请确认终端在线。";
            this.lcUnreachable.Visible = false;
            // 
            // gcActiveWin
            // 
            this.gcActiveWin.Dock = DockStyle.Fill;
            this.gcActiveWin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcActiveWin.MainView = this.gvActiveWin;
            this.gcActiveWin.Name = "gcActiveWin";
            this.gcActiveWin.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvActiveWin });
            // 
            // gvActiveWin
            // 
            this.gvActiveWin.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "窗口标题", FieldName = "title", Visible = true, VisibleIndex = 0, Width = 300 },
                new GridColumn { Caption = "进程名", FieldName = "procName", Visible = true, VisibleIndex = 1, Width = 140 },
                new GridColumn { Caption = "进程Id", FieldName = "pid", Visible = true, VisibleIndex = 2, Width = 70 },
                new GridColumn { Caption = "进程路径", FieldName = "path", Visible = true, VisibleIndex = 3, Width = 260 }});
            this.gvActiveWin.GridControl = this.gcActiveWin;
            this.gvActiveWin.Name = "gvActiveWin";
            this.gvActiveWin.OptionsBehavior.Editable = false;
            this.gvActiveWin.OptionsView.ShowGroupPanel = false;
            this.gvActiveWin.OptionsView.ShowIndicator = false;
            this.gvActiveWin.RowHeight = 22;
            // 
            // tmRefresh
            // 
            this.tmRefresh.Interval = 3000;
            this.tmRefresh.Tick += new EventHandler(this.tmRefresh_Tick);
            // 
            // ActiveWin
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.gcActiveWin);
            this.Controls.Add(this.lcUnreachable);
            this.Name = "ActiveWin";
            this.Size = new System.Drawing.Size(915, 600);
            ((ISupportInitialize)(this.gcActiveWin)).EndInit();
            ((ISupportInitialize)(this.gvActiveWin)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
