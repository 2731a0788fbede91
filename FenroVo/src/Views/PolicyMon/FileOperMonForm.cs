/*
 * A dialog edits the file-operation audit setting, starting from defaults or from the string
 * passed to the constructor, which FileMainData parses on load. The radio group picks auditing all
 * file types (0) or only listed types (1), and the memo holding the list is enabled only for
 * choice 1. On OK the choice and list are serialized by FileMainData.CreateXml, passed to
 * FileOperEvent subscribers, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Monitor;

namespace FenroVo.Views.PolicyMon
{
    /// <summary>
    /// 添加/修改文件操作监控
    /// </summary>
    public class FileOperMonForm : XtraForm
    {
        /// <summary>
        /// Serialized setting; null or empty means a new setting, and OK replaces it with the new
        /// string.
        /// </summary>
        private string _additional;
        private IContainer components;
        private SimpleButton sbOk;
        private PanelControl pcHeader;
        private Splitter splitter1;
        private LabelControl lcNote;
        private MemoEdit meType;
        private RadioGroup radioGroup;
        public event NSEC.Core.Util.CommonEventHandler.AdditionalEventHandler FileOperEvent;

        public FileOperMonForm(string additional)
        {
            InitializeComponent();
            _additional = additional;
        }

        private void FileOperMonForm_Load(object sender, System.EventArgs e)
        {
            var model = new FileOperDatas();
            if (!string.IsNullOrEmpty(_additional))
            {
                model = FileMainData.GetFileOperMonData(_additional);
            }
            radioGroup.EditValue = model.FileChoice;
            meType.Text = model.FileType;
            // Mirrors the SelectedIndexChanged rule so the memo's state matches the loaded choice.
            meType.Enabled = Convert.ToBoolean(model.FileChoice);
        }

        private void radioGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            meType.Enabled = radioGroup.SelectedIndex == 1;
        }

        private void sbOk_Click(object sender, System.EventArgs e)
        {
            // Only choice 1 needs a type list; whitespace-only text still passes this check.
            if (radioGroup.SelectedIndex == 1 && string.IsNullOrEmpty(meType.Text))
            {
                XtraMessageBox.Show("请填写文件操作审计类型。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Memo text is stored even under choice 0.
            var model = new FileOperDatas(Convert.ToInt32(radioGroup.EditValue), meType.Text);
            _additional = FileMainData.CreateXml(model);

            // With no subscriber the result is not passed on and the form simply closes.
            if (FileOperEvent != null)
            {
                FileOperEvent(_additional);
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sbOk = new SimpleButton();
            this.pcHeader = new PanelControl();
            this.splitter1 = new Splitter();
            this.lcNote = new LabelControl();
            this.meType = new MemoEdit();
            this.radioGroup = new RadioGroup();
            ((ISupportInitialize)(this.pcHeader)).BeginInit();
            this.pcHeader.SuspendLayout();
            ((ISupportInitialize)(this.meType.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbOk
            // 
            this.sbOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sbOk.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.Location = new Point(523, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(79, 26);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // pcHeader
            // 
            this.pcHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.splitter1);
            this.pcHeader.Controls.Add(this.sbOk);
            this.pcHeader.Dock = DockStyle.Bottom;
            this.pcHeader.Location = new Point(0, 351);
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new Size(614, 50);
            this.pcHeader.TabIndex = 68;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = Color.FromArgb(194, 196, 203);
            this.splitter1.BorderStyle = BorderStyle.Fixed3D;
            this.splitter1.Cursor = Cursors.Default;
            this.splitter1.Dock = DockStyle.Top;
            this.splitter1.Location = new Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(614, 1);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // lcNote
            // 
            this.lcNote.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lcNote.Appearance.ForeColor = Color.DimGray;
            this.lcNote.Location = new Point(36, 38);
            this.lcNote.Name = "lcNote";
            this.lcNote.Size = new Size(264, 17);
            this.lcNote.TabIndex = 72;
            this.lcNote.Text = "开启后，系统将会保存用户操作文件的活动记录。";
            // 
            // meType
            // 
            this.meType.ImeMode = ImeMode.Disable;
            this.meType.Location = new Point(62, 139);
            this.meType.Name = "meType";
            this.meType.Properties.ScrollBars = ScrollBars.None;
            this.meType.Size = new Size(540, 51);
            this.meType.TabIndex = 74;
            // 
            // radioGroup
            // 
            this.radioGroup.EditValue = 0;
            this.radioGroup.Location = new Point(36, 61);
            this.radioGroup.Name = "radioGroup";
            this.radioGroup.Properties.Appearance.BackColor = Color.Transparent;
            this.radioGroup.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup.Properties.Appearance.Options.UseFont = true;
            this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup.Properties.Columns = 1;
            this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "审计所有类型文件"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "文件操作审计只审计以下类型文件(多种类型用 ; 分隔，如：*.doc;*.pdf)")});
            this.radioGroup.Size = new Size(501, 87);
            this.radioGroup.TabIndex = 73;
            this.radioGroup.SelectedIndexChanged += new EventHandler(this.radioGroup_SelectedIndexChanged);
            // 
            // FileOperMonForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(614, 401);
            this.Controls.Add(this.meType);
            this.Controls.Add(this.radioGroup);
            this.Controls.Add(this.lcNote);
            this.Controls.Add(this.pcHeader);
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileOperMonForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件操作审计设置";
            this.Load += new EventHandler(this.FileOperMonForm_Load);
            ((ISupportInitialize)(this.pcHeader)).EndInit();
            this.pcHeader.ResumeLayout(false);
            ((ISupportInitialize)(this.meType.Properties)).EndInit();
            ((ISupportInitialize)(this.radioGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
