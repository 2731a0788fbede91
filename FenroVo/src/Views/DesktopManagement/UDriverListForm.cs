using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Util.CommonEventHandler;

namespace FenroVo.Views.DesktopManagement
{
    /// <summary>
    /// 选择设备：本机的移动磁盘及其分区（StorageKeyInfo.GetDriverDatas）；
    /// 确定后经 CmdEvent 交回所选分区（Value1 设备路径, Value2 容量, Value3 盘符）
    /// </summary>
    public class UDriverListForm : XtraForm
    {
        public event TransmitEventHandler CmdEvent;

        private TreeList tlDriver;
        private LabelControl lcEmpty;
        private PanelControl pcBottom;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public UDriverListForm()
        {
            InitializeComponent();
        }

        private void UDriverListForm_Load(object sender, EventArgs e)
        {
            // The list is flat; the tree nests partitions under disks through KeyFieldName and
            // ParentFieldName.
            List<UDriverList> drivers = StorageKeyInfo.GetDriverDatas();
            tlDriver.DataSource = drivers;
            foreach (TreeListNode node in tlDriver.Nodes)
            {
                node.Expanded = true;
            }
            // An empty list leaves the tree blank and shows the notice instead.
            lcEmpty.Visible = drivers.Count == 0;
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            TreeListNode node = tlDriver.FocusedNode;
            // 只能选分区（有父节点），不能选磁盘
            if (node == null || node.ParentNode == null)
            {
                XtraMessageBox.Show("请选择移动磁盘的一个分区", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The button has already set the result to OK; None keeps the dialog open for
                // another choice.
                DialogResult = DialogResult.None;
                return;
            }
            if (CmdEvent != null)
            {
                // Convert.ToString turns a null cell into an empty string.
                CmdEvent(this, new CommonArgs
                {
                    Value1 = Convert.ToString(node.GetValue("device")),
                    Value2 = Convert.ToString(node.GetValue("size")),
                    Value3 = Convert.ToString(node.GetValue("drive"))
                });
            }
        }

        private void InitializeComponent()
        {
            this.tlDriver = new TreeList();
            this.lcEmpty = new LabelControl();
            this.pcBottom = new PanelControl();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tlDriver)).BeginInit();
            this.pcBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlDriver
            // 
            this.tlDriver.Columns.AddRange(new[] {
                new TreeListColumn { Caption = "设备", FieldName = "device", Visible = true, VisibleIndex = 0 },
                new TreeListColumn { Caption = "盘符", FieldName = "drive", Visible = true, VisibleIndex = 1 },
                new TreeListColumn { Caption = "卷标", FieldName = "label", Visible = true, VisibleIndex = 2 },
                new TreeListColumn { Caption = "容量", FieldName = "size", Visible = true, VisibleIndex = 3 } });
            this.tlDriver.Dock = DockStyle.Fill;
            this.tlDriver.KeyFieldName = "KeyFieldName";
            this.tlDriver.ParentFieldName = "ParentFieldName";
            this.tlDriver.Name = "tlDriver";
            this.tlDriver.OptionsBehavior.Editable = false;
            // 
            // lcEmpty
            // 
            this.lcEmpty.Location = new Point(20, 20);
            this.lcEmpty.Name = "lcEmpty";
            this.lcEmpty.Text = "没有找到移动磁盘";
            this.lcEmpty.Visible = false;
            // 
            // pcBottom
            // 
            this.pcBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBottom.Controls.Add(this.sbOk);
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Dock = DockStyle.Bottom;
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new Size(480, 50);
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new Point(276, 11);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(90, 28);
            this.sbOk.Text = "确定";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(378, 11);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(90, 28);
            this.sbCancel.Text = "取消";
            // 
            // UDriverListForm
            // 
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.lcEmpty);
            this.Controls.Add(this.tlDriver);
            this.Controls.Add(this.pcBottom);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDriverListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择设备";
            this.Load += new EventHandler(this.UDriverListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tlDriver)).EndInit();
            this.pcBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
