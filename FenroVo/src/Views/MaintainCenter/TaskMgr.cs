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
    /// 任务管理器：终端的进程列表，显示期间每 3 秒刷新（任务管理器页双击终端后显示）
    /// </summary>
    public class TaskMgr : BaseModule
    {
        private string uid = "";

        private IContainer components;
        private LabelControl lcUnreachable;
        private GridControl gcTaskMgr;
        private GridView gvTaskMgr;
        private Timer tmRefresh;

        public TaskMgr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示终端的进程并开始刷新
        /// </summary>
        public void ShowDetail(string uid)
        {
            this.uid = uid;
            ShowProcesses();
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
        private void ShowProcesses()
        {
            List<ProcessInfo> processes;
            bool reached = new ProcessList(uid).GetProcesses(out processes);
            lcUnreachable.Visible = !reached;
            tmRefresh.Enabled = reached;
            gcTaskMgr.DataSource = processes;
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            ShowProcesses();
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
            this.gcTaskMgr = new GridControl();
            this.gvTaskMgr = new GridView();
            this.tmRefresh = new Timer(this.components);
            ((ISupportInitialize)(this.gcTaskMgr)).BeginInit();
            ((ISupportInitialize)(this.gvTaskMgr)).BeginInit();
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
            // gcTaskMgr
            // 
            this.gcTaskMgr.Dock = DockStyle.Fill;
            this.gcTaskMgr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcTaskMgr.MainView = this.gvTaskMgr;
            this.gcTaskMgr.Name = "gcTaskMgr";
            this.gcTaskMgr.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvTaskMgr });
            // 
            // gvTaskMgr
            // 
            this.gvTaskMgr.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "进程名", FieldName = "procName", Visible = true, VisibleIndex = 0, Width = 140 },
                new GridColumn { Caption = "进程Id", FieldName = "pid", Visible = true, VisibleIndex = 1, Width = 70 },
                new GridColumn { Caption = "用户名", FieldName = "userName", Visible = true, VisibleIndex = 2, Width = 90 },
                new GridColumn { Caption = "CPU(%)", FieldName = "cpu", Visible = true, VisibleIndex = 3, Width = 60 },
                new GridColumn { Caption = "内存(K)", FieldName = "workingset", Visible = true, VisibleIndex = 4, Width = 90 },
                new GridColumn { Caption = "描述", FieldName = "des", Visible = true, VisibleIndex = 5, Width = 200 },
                new GridColumn { Caption = "进程路径", FieldName = "path", Visible = true, VisibleIndex = 6, Width = 200 }});
            this.gvTaskMgr.GridControl = this.gcTaskMgr;
            this.gvTaskMgr.Name = "gvTaskMgr";
            this.gvTaskMgr.OptionsBehavior.Editable = false;
            this.gvTaskMgr.OptionsView.ShowGroupPanel = false;
            this.gvTaskMgr.OptionsView.ShowIndicator = false;
            this.gvTaskMgr.RowHeight = 22;
            // 
            // tmRefresh
            // 
            this.tmRefresh.Interval = 3000;
            this.tmRefresh.Tick += new EventHandler(this.tmRefresh_Tick);
            // 
            // TaskMgr
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.gcTaskMgr);
            this.Controls.Add(this.lcUnreachable);
            this.Name = "TaskMgr";
            this.Size = new System.Drawing.Size(915, 600);
            ((ISupportInitialize)(this.gcTaskMgr)).EndInit();
            ((ISupportInitialize)(this.gvTaskMgr)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
