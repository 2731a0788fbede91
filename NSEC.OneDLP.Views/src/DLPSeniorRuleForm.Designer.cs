using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Controls;
using Splitter = System.Windows.Forms.Splitter;

namespace NSEC.OneDLP.Views
{
    partial class DLPSeniorRuleForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;
        private SimpleButton sbSave;
        private SimpleButton sbCancel;
        private LabelControl lcType;
        private LabelControl lcName;
        private TextEdit teName;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
        private LabelControl lcValidation_type;
        private RadioGroup rgType;
        private LabelControl lcKernel;
        private LabelControl lcApp;
        private GroupControl gcControl;
        private LabelControl labelControl3;
        private CheckEdit ceDirectoryQuery;
        private CheckEdit ceSvchost;
        private CheckEdit ceChildRemove;
        private CheckEdit ceChildClose;
        private CheckEdit ceOpenFile;
        private CheckEdit ceProcessDir;
        private CheckEdit ceGlobal;
        private CheckEdit ceExplorer;
        private CheckEdit ceTrigger;
        private CheckEdit ceParentVerify;
        private CheckEdit ceParentInherit;
        private CheckEdit ceChildInherit;
        private LabelControl labelControl4;
        private ComboBoxEdit cbeType;
        private LabelControl labelControl6;
        private TextEdit teProcess;
        private SelfLink hleType;
        private SimpleButton sbIcon;
        private MemoEdit meApplication;
        private MemoEdit meKernel;
        private PanelControl panelControl1;
        private Splitter splitter1;
        private LabelControl labelControl1;
        private TextEdit teDes;
        private LabelControl lcVersion;
        private TextEdit teVersion;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLPSeniorRuleForm));
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lcType = new DevExpress.XtraEditors.LabelControl();
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.cbeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teProcess = new DevExpress.XtraEditors.TextEdit();
            this.lcValidation_type = new DevExpress.XtraEditors.LabelControl();
            this.rgType = new DevExpress.XtraEditors.RadioGroup();
            this.lcKernel = new DevExpress.XtraEditors.LabelControl();
            this.lcApp = new DevExpress.XtraEditors.LabelControl();
            this.gcControl = new DevExpress.XtraEditors.GroupControl();
            this.ceDirectoryQuery = new DevExpress.XtraEditors.CheckEdit();
            this.ceSvchost = new DevExpress.XtraEditors.CheckEdit();
            this.ceChildRemove = new DevExpress.XtraEditors.CheckEdit();
            this.ceChildClose = new DevExpress.XtraEditors.CheckEdit();
            this.ceOpenFile = new DevExpress.XtraEditors.CheckEdit();
            this.ceProcessDir = new DevExpress.XtraEditors.CheckEdit();
            this.ceGlobal = new DevExpress.XtraEditors.CheckEdit();
            this.ceExplorer = new DevExpress.XtraEditors.CheckEdit();
            this.ceTrigger = new DevExpress.XtraEditors.CheckEdit();
            this.ceParentVerify = new DevExpress.XtraEditors.CheckEdit();
            this.ceParentInherit = new DevExpress.XtraEditors.CheckEdit();
            this.ceChildInherit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.meKernel = new DevExpress.XtraEditors.MemoEdit();
            this.meApplication = new DevExpress.XtraEditors.MemoEdit();
            this.sbIcon = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.hleType = new NSEC.Controls.SelfLink();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teDes = new DevExpress.XtraEditors.TextEdit();
            this.lcVersion = new DevExpress.XtraEditors.LabelControl();
            this.teVersion = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProcess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControl)).BeginInit();
            this.gcControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDirectoryQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSvchost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChildRemove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChildClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOpenFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProcessDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGlobal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExplorer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParentVerify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParentInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChildInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meKernel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meApplication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teVersion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbSave
            // 
            this.sbSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbSave.Appearance.Options.UseFont = true;
            this.sbSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbSave.Location = new System.Drawing.Point(441, 13);
            this.sbSave.Name = "sbSave";
            this.sbSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbSave.Size = new System.Drawing.Size(80, 25);
            this.sbSave.TabIndex = 50;
            this.sbSave.Text = "确定";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbCancel.Appearance.Options.UseFont = true;
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(527, 13);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbCancel.Size = new System.Drawing.Size(80, 25);
            this.sbCancel.TabIndex = 51;
            this.sbCancel.Text = "取消";
            // 
            // lcType
            // 
            this.lcType.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcType.Location = new System.Drawing.Point(340, 26);
            this.lcType.Name = "lcType";
            this.lcType.Size = new System.Drawing.Size(31, 17);
            this.lcType.TabIndex = 10;
            this.lcType.Text = "类型 :";
            // 
            // lcName
            // 
            this.lcName.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcName.Location = new System.Drawing.Point(21, 26);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(31, 17);
            this.lcName.TabIndex = 11;
            this.lcName.Text = "名称 :";
            // 
            // teName
            // 
            this.teName.EnterMoveNextControl = true;
            this.dxvpMsg.SetIconAlignment(this.teName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teName.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teName.Location = new System.Drawing.Point(68, 24);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(225, 20);
            this.teName.TabIndex = 1;
            this.teName.Validated += new System.EventHandler(this.Control_Validate);
            // 
            // cbeType
            // 
            this.cbeType.EnterMoveNextControl = true;
            this.dxvpMsg.SetIconAlignment(this.cbeType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.cbeType.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.cbeType.Location = new System.Drawing.Point(383, 24);
            this.cbeType.Name = "cbeType";
            this.cbeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeType.Size = new System.Drawing.Size(225, 20);
            this.cbeType.TabIndex = 2;
            this.cbeType.Validated += new System.EventHandler(this.Control_Validate);
            // 
            // teProcess
            // 
            this.dxvpMsg.SetIconAlignment(this.teProcess, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teProcess.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teProcess.Location = new System.Drawing.Point(68, 54);
            this.teProcess.Name = "teProcess";
            this.teProcess.Size = new System.Drawing.Size(225, 20);
            this.teProcess.TabIndex = 3;
            this.teProcess.Validated += new System.EventHandler(this.Control_Validate);
            // 
            // lcValidation_type
            // 
            this.lcValidation_type.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcValidation_type.Location = new System.Drawing.Point(21, 100);
            this.lcValidation_type.Name = "lcValidation_type";
            this.lcValidation_type.Size = new System.Drawing.Size(55, 17);
            this.lcValidation_type.TabIndex = 15;
            this.lcValidation_type.Text = "验证模式 :";
            // 
            // rgType
            // 
            this.rgType.EditValue = ((short)(0));
            this.rgType.Location = new System.Drawing.Point(82, 97);
            this.rgType.Name = "rgType";
            this.rgType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rgType.Properties.Appearance.Options.UseBackColor = true;
            this.rgType.Properties.Appearance.Options.UseFont = true;
            this.rgType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "不验证进程特征"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "验证进程特征 SHA256")});
            this.rgType.Size = new System.Drawing.Size(295, 23);
            this.rgType.TabIndex = 5;
            this.rgType.SelectedIndexChanged += new System.EventHandler(this.rgType_SelectedIndexChanged);
            // 
            // lcKernel
            // 
            this.lcKernel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcKernel.Location = new System.Drawing.Point(21, 137);
            this.lcKernel.Name = "lcKernel";
            this.lcKernel.Size = new System.Drawing.Size(55, 17);
            this.lcKernel.TabIndex = 13;
            this.lcKernel.Text = "一级过滤 :";
            // 
            // lcApp
            // 
            this.lcApp.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcApp.Location = new System.Drawing.Point(21, 276);
            this.lcApp.Name = "lcApp";
            this.lcApp.Size = new System.Drawing.Size(55, 17);
            this.lcApp.TabIndex = 13;
            this.lcApp.Text = "二级过滤 :";
            // 
            // gcControl
            // 
            this.gcControl.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcControl.Appearance.Options.UseFont = true;
            this.gcControl.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcControl.AppearanceCaption.Options.UseFont = true;
            this.gcControl.Controls.Add(this.ceDirectoryQuery);
            this.gcControl.Controls.Add(this.ceSvchost);
            this.gcControl.Controls.Add(this.ceChildRemove);
            this.gcControl.Controls.Add(this.ceChildClose);
            this.gcControl.Controls.Add(this.ceOpenFile);
            this.gcControl.Controls.Add(this.ceProcessDir);
            this.gcControl.Controls.Add(this.ceGlobal);
            this.gcControl.Controls.Add(this.ceExplorer);
            this.gcControl.Controls.Add(this.ceTrigger);
            this.gcControl.Controls.Add(this.ceParentVerify);
            this.gcControl.Controls.Add(this.ceParentInherit);
            this.gcControl.Controls.Add(this.ceChildInherit);
            this.gcControl.Controls.Add(this.labelControl4);
            this.gcControl.Controls.Add(this.labelControl3);
            this.gcControl.Location = new System.Drawing.Point(21, 432);
            this.gcControl.Name = "gcControl";
            this.gcControl.Size = new System.Drawing.Size(586, 155);
            this.gcControl.TabIndex = 20;
            this.gcControl.Text = "控制属性";
            // 
            // ceDirectoryQuery
            // 
            this.ceDirectoryQuery.EditValue = "0";
            this.ceDirectoryQuery.Location = new System.Drawing.Point(176, 25);
            this.ceDirectoryQuery.Name = "ceDirectoryQuery";
            this.ceDirectoryQuery.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceDirectoryQuery.Properties.Appearance.Options.UseFont = true;
            this.ceDirectoryQuery.Properties.Caption = "过滤目录查询请求";
            this.ceDirectoryQuery.Properties.ValueChecked = "1";
            this.ceDirectoryQuery.Properties.ValueUnchecked = "0";
            this.ceDirectoryQuery.Size = new System.Drawing.Size(125, 21);
            this.ceDirectoryQuery.TabIndex = 21;
            // 
            // ceSvchost
            // 
            this.ceSvchost.EditValue = "0";
            this.ceSvchost.Enabled = false;
            this.ceSvchost.Location = new System.Drawing.Point(380, 100);
            this.ceSvchost.Name = "ceSvchost";
            this.ceSvchost.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceSvchost.Properties.Appearance.Options.UseFont = true;
            this.ceSvchost.Properties.Caption = "允许Svchost(COM调用)";
            this.ceSvchost.Properties.ValueChecked = "1";
            this.ceSvchost.Properties.ValueUnchecked = "0";
            this.ceSvchost.Size = new System.Drawing.Size(153, 21);
            this.ceSvchost.TabIndex = 27;
            this.ceSvchost.CheckedChanged += new System.EventHandler(this.ceExplorer_CheckedChanged);
            // 
            // ceChildRemove
            // 
            this.ceChildRemove.EditValue = "0";
            this.ceChildRemove.Location = new System.Drawing.Point(380, 75);
            this.ceChildRemove.Name = "ceChildRemove";
            this.ceChildRemove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceChildRemove.Properties.Appearance.Options.UseFont = true;
            this.ceChildRemove.Properties.Caption = "退出时移除子进程授权";
            this.ceChildRemove.Properties.ValueChecked = "1";
            this.ceChildRemove.Properties.ValueUnchecked = "0";
            this.ceChildRemove.Size = new System.Drawing.Size(145, 21);
            this.ceChildRemove.TabIndex = 25;
            // 
            // ceChildClose
            // 
            this.ceChildClose.EditValue = "0";
            this.ceChildClose.Location = new System.Drawing.Point(380, 49);
            this.ceChildClose.Name = "ceChildClose";
            this.ceChildClose.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceChildClose.Properties.Appearance.Options.UseFont = true;
            this.ceChildClose.Properties.Caption = "退出时强制结束子进程";
            this.ceChildClose.Properties.ValueChecked = "1";
            this.ceChildClose.Properties.ValueUnchecked = "0";
            this.ceChildClose.Size = new System.Drawing.Size(145, 21);
            this.ceChildClose.TabIndex = 23;
            // 
            // ceOpenFile
            // 
            this.ceOpenFile.EditValue = "0";
            this.ceOpenFile.Enabled = false;
            this.ceOpenFile.Location = new System.Drawing.Point(380, 125);
            this.ceOpenFile.Name = "ceOpenFile";
            this.ceOpenFile.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceOpenFile.Properties.Appearance.Options.UseFont = true;
            this.ceOpenFile.Properties.Caption = "打开加密文件";
            this.ceOpenFile.Properties.ValueChecked = "1";
            this.ceOpenFile.Properties.ValueUnchecked = "0";
            this.ceOpenFile.Size = new System.Drawing.Size(97, 21);
            this.ceOpenFile.TabIndex = 31;
            this.ceOpenFile.CheckedChanged += new System.EventHandler(this.ceGlobal_CheckedChanged);
            // 
            // ceProcessDir
            // 
            this.ceProcessDir.EditValue = "0";
            this.ceProcessDir.Enabled = false;
            this.ceProcessDir.Location = new System.Drawing.Point(278, 125);
            this.ceProcessDir.Name = "ceProcessDir";
            this.ceProcessDir.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceProcessDir.Properties.Appearance.Options.UseFont = true;
            this.ceProcessDir.Properties.Caption = "进程路径";
            this.ceProcessDir.Properties.ValueChecked = "1";
            this.ceProcessDir.Properties.ValueUnchecked = "0";
            this.ceProcessDir.Size = new System.Drawing.Size(80, 21);
            this.ceProcessDir.TabIndex = 30;
            this.ceProcessDir.CheckedChanged += new System.EventHandler(this.ceGlobal_CheckedChanged);
            // 
            // ceGlobal
            // 
            this.ceGlobal.EditValue = "0";
            this.ceGlobal.Enabled = false;
            this.ceGlobal.Location = new System.Drawing.Point(176, 125);
            this.ceGlobal.Name = "ceGlobal";
            this.ceGlobal.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceGlobal.Properties.Appearance.Options.UseFont = true;
            this.ceGlobal.Properties.Caption = "全局路径";
            this.ceGlobal.Properties.ValueChecked = "1";
            this.ceGlobal.Properties.ValueUnchecked = "0";
            this.ceGlobal.Size = new System.Drawing.Size(80, 21);
            this.ceGlobal.TabIndex = 29;
            this.ceGlobal.CheckedChanged += new System.EventHandler(this.ceGlobal_CheckedChanged);
            // 
            // ceExplorer
            // 
            this.ceExplorer.EditValue = "0";
            this.ceExplorer.Enabled = false;
            this.ceExplorer.Location = new System.Drawing.Point(176, 100);
            this.ceExplorer.Name = "ceExplorer";
            this.ceExplorer.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceExplorer.Properties.Appearance.Options.UseFont = true;
            this.ceExplorer.Properties.Caption = "允许Explorer";
            this.ceExplorer.Properties.ValueChecked = "1";
            this.ceExplorer.Properties.ValueUnchecked = "0";
            this.ceExplorer.Size = new System.Drawing.Size(100, 21);
            this.ceExplorer.TabIndex = 26;
            this.ceExplorer.CheckedChanged += new System.EventHandler(this.ceExplorer_CheckedChanged);
            // 
            // ceTrigger
            // 
            this.ceTrigger.EditValue = "0";
            this.ceTrigger.Location = new System.Drawing.Point(19, 125);
            this.ceTrigger.Name = "ceTrigger";
            this.ceTrigger.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceTrigger.Properties.Appearance.Options.UseFont = true;
            this.ceTrigger.Properties.Caption = "条件触发强制加密";
            this.ceTrigger.Properties.ValueChecked = "1";
            this.ceTrigger.Properties.ValueUnchecked = "0";
            this.ceTrigger.Size = new System.Drawing.Size(122, 21);
            this.ceTrigger.TabIndex = 32;
            this.ceTrigger.CheckedChanged += new System.EventHandler(this.ceTrigger_CheckedChanged);
            // 
            // ceParentVerify
            // 
            this.ceParentVerify.EditValue = "0";
            this.ceParentVerify.Location = new System.Drawing.Point(19, 100);
            this.ceParentVerify.Name = "ceParentVerify";
            this.ceParentVerify.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceParentVerify.Properties.Appearance.Options.UseFont = true;
            this.ceParentVerify.Properties.Caption = "验证父进程";
            this.ceParentVerify.Properties.ValueChecked = "1";
            this.ceParentVerify.Properties.ValueUnchecked = "0";
            this.ceParentVerify.Size = new System.Drawing.Size(133, 21);
            this.ceParentVerify.TabIndex = 28;
            this.ceParentVerify.CheckedChanged += new System.EventHandler(this.ceParentVerify_CheckedChanged);
            // 
            // ceParentInherit
            // 
            this.ceParentInherit.EditValue = "0";
            this.ceParentInherit.Location = new System.Drawing.Point(176, 75);
            this.ceParentInherit.Name = "ceParentInherit";
            this.ceParentInherit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceParentInherit.Properties.Appearance.Options.UseFont = true;
            this.ceParentInherit.Properties.Caption = "允许继承父进程权限";
            this.ceParentInherit.Properties.ValueChecked = "1";
            this.ceParentInherit.Properties.ValueUnchecked = "0";
            this.ceParentInherit.Size = new System.Drawing.Size(133, 21);
            this.ceParentInherit.TabIndex = 24;
            // 
            // ceChildInherit
            // 
            this.ceChildInherit.EditValue = "0";
            this.ceChildInherit.Location = new System.Drawing.Point(176, 50);
            this.ceChildInherit.Name = "ceChildInherit";
            this.ceChildInherit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ceChildInherit.Properties.Appearance.Options.UseFont = true;
            this.ceChildInherit.Properties.Caption = "允许子进程继承权限";
            this.ceChildInherit.Properties.ValueChecked = "1";
            this.ceChildInherit.Properties.ValueUnchecked = "0";
            this.ceChildInherit.Size = new System.Drawing.Size(133, 21);
            this.ceChildInherit.TabIndex = 22;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl4.Location = new System.Drawing.Point(19, 51);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(75, 17);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "权限继承逻辑:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl3.Location = new System.Drawing.Point(19, 27);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 17);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "常规属性 :";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl6.Location = new System.Drawing.Point(21, 56);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 17);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "进程 :";
            // 
            // meKernel
            // 
            this.meKernel.EditValue = "";
            this.meKernel.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.meKernel.Location = new System.Drawing.Point(21, 160);
            this.meKernel.Name = "meKernel";
            this.meKernel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.meKernel.Properties.Appearance.Options.UseBackColor = true;
            this.meKernel.Size = new System.Drawing.Size(586, 110);
            this.meKernel.TabIndex = 6;
            // 
            // meApplication
            // 
            this.meApplication.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.meApplication.Location = new System.Drawing.Point(21, 299);
            this.meApplication.Name = "meApplication";
            this.meApplication.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.meApplication.Properties.Appearance.Options.UseBackColor = true;
            this.meApplication.Size = new System.Drawing.Size(586, 110);
            this.meApplication.TabIndex = 7;
            // 
            // sbIcon
            // 
            this.sbIcon.AllowFocus = false;
            this.sbIcon.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sbIcon.Appearance.Options.UseBackColor = true;
            this.sbIcon.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.sbIcon.Image = ((System.Drawing.Image)(resources.GetObject("sbIcon.Image")));
            this.sbIcon.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbIcon.Location = new System.Drawing.Point(299, 25);
            this.sbIcon.Name = "sbIcon";
            this.sbIcon.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbIcon.Size = new System.Drawing.Size(20, 20);
            this.sbIcon.TabIndex = 2;
            this.sbIcon.Click += new System.EventHandler(this.sbIcon_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbCancel);
            this.panelControl1.Controls.Add(this.sbSave);
            this.panelControl1.Controls.Add(this.lcVersion);
            this.panelControl1.Controls.Add(this.teVersion);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 613);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(628, 50);
            this.panelControl1.TabIndex = 52;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(628, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // hleType
            // 
            this.hleType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleType.EditValue = "特征值";
            this.hleType.Location = new System.Drawing.Point(383, 98);
            this.hleType.Name = "hleType";
            this.hleType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hleType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hleType.Properties.Appearance.Options.UseFont = true;
            this.hleType.Properties.Appearance.Options.UseForeColor = true;
            this.hleType.Size = new System.Drawing.Size(48, 24);
            this.hleType.TabIndex = 8;
            this.hleType.Visible = false;
            this.hleType.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleType_OpenLink);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl1.Location = new System.Drawing.Point(340, 56);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 17);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "描述 :";
            // 
            // teDes
            // 
            this.teDes.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teDes.Location = new System.Drawing.Point(383, 54);
            this.teDes.Name = "teDes";
            this.teDes.Size = new System.Drawing.Size(225, 20);
            this.teDes.TabIndex = 4;
            this.teDes.Validated += new System.EventHandler(this.Control_Validate);
            // 
            // lcVersion
            // 
            this.lcVersion.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcVersion.Location = new System.Drawing.Point(21, 18);
            this.lcVersion.Name = "lcVersion";
            this.lcVersion.Size = new System.Drawing.Size(43, 17);
            this.lcVersion.TabIndex = 13;
            this.lcVersion.Text = "版本号 :";
            // 
            // teVersion
            // 
            this.teVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.teVersion.Location = new System.Drawing.Point(70, 16);
            this.teVersion.Name = "teVersion";
            this.teVersion.Size = new System.Drawing.Size(57, 20);
            this.teVersion.TabIndex = 4;
            this.teVersion.Validated += new System.EventHandler(this.Control_Validate);
            // 
            // DLPSeniorRuleForm
            // 
            this.AcceptButton = this.sbSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(628, 663);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.meApplication);
            this.Controls.Add(this.meKernel);
            this.Controls.Add(this.hleType);
            this.Controls.Add(this.cbeType);
            this.Controls.Add(this.teDes);
            this.Controls.Add(this.teProcess);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.gcControl);
            this.Controls.Add(this.sbIcon);
            this.Controls.Add(this.lcValidation_type);
            this.Controls.Add(this.rgType);
            this.Controls.Add(this.lcApp);
            this.Controls.Add(this.lcKernel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lcName);
            this.Controls.Add(this.lcType);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLPSeniorRuleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加密规则 - 高级";
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProcess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControl)).EndInit();
            this.gcControl.ResumeLayout(false);
            this.gcControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDirectoryQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSvchost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChildRemove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChildClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOpenFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProcessDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGlobal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExplorer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParentVerify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParentInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChildInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meKernel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meApplication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teVersion.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
