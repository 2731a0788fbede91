/*
 * A modal dialog that formats a chosen removable drive as an encrypted volume by running an
 * external formatting tool. The user picks a device through a device-list dialog, which reports
 * back into GetDevice. The user then picks a key from a combo that AddKeys fills from
 * StorageKeyInfo, and chooses an algorithm, hash and file system whose short item values go onto
 * the command line. sbOk_Click checks both required fields, asks for confirmation, runs the tool
 * under a wait form, then asks StorageKeyInfo.IsDiskEncryption whether the device is now encrypted
 * to decide which result to show. The _secretkey field carries the chosen key across the
 * key-manager dialog and the list reload that follows it.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Util.CommonEventHandler;
using NSEC.Core.Util;
using CommonEventHandler = NSEC.Core.Util.CommonEventHandler;
using FenroVo.Views.Others;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;

namespace FenroVo.Views.DesktopManagement
{
    /// <summary>
    /// 创建加密U盘
    /// </summary>
    public class UDriverEncCreateForm : XtraForm
    {
        private PanelControl panelControl1;
        private SimpleButton sbOk;
        private Splitter splitter1;
        private LabelControl labelControl1;
        private ImageComboBoxEdit icbeAlgorithm;
        private LabelControl labelControl3;
        private ImageComboBoxEdit icbeMode;
        private LabelControl labelControl4;
        private ImageComboBoxEdit icbeFileSystem;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit teDevice;
        private PanelControl panelControl2;
        private LabelControl labelControl7;
        private LabelControl lcDes;
        private Splitter sHeader;
        private LabelControl lcAlgorithm;
        private LabelControl lcSize;
        private LabelControl lcFileSystem;
        /// <summary>
        /// Holds the two not-blank rules from SetValidationRule; calling Validate() with no
        /// argument checks both teDevice and icbeKeys at once.
        /// </summary>
        private DXValidationProvider dxvpMsg;
        private SplashScreenManager ssWait;
        private ImageComboBoxEdit icbeKeys;
        private PanelControl panelControl3;
        private StandaloneBarDockControl sbdcBar;
        private BarManager bmMenu;
        private Bar bar1;
        private BarButtonItem bbiUDriver;
        private Bar bar2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private StandaloneBarDockControl sbdcBar2;
        private PanelControl panelControl4;
        private BarButtonItem bbiKeys;
        /// <summary>
        /// Remembered key value: copied from the combo before the key manager opens, replaced by
        /// Storage_CmdEvent when that dialog reports a key, and set to null by AddKeys when no
        /// stored key matches it.
        /// </summary>
        private string _secretkey = string.Empty;

        private System.ComponentModel.IContainer components = null;

        #region 初始化
        public UDriverEncCreateForm()
        {
            InitializeComponent();

            // The rules must be attached after InitializeComponent, because dxvpMsg, teDevice and
            // icbeKeys only exist once it has run.
            SetValidationRule();
        }

        /// <summary>
        /// 设备和密钥非空验证
        /// </summary>
        private void SetValidationRule()
        {
            ConditionValidationRule conditionValidationRule = new ConditionValidationRule();
            conditionValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
            conditionValidationRule.ErrorText = "设备不能为空！";
            conditionValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;

            dxvpMsg.SetValidationRule(this.teDevice, conditionValidationRule);

            conditionValidationRule = new ConditionValidationRule();
            conditionValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
            conditionValidationRule.ErrorText = "密钥不能为空！";
            conditionValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;

            dxvpMsg.SetValidationRule(this.icbeKeys, conditionValidationRule);
        }

        private void UDriverEncCreateForm_Load(object sender, EventArgs e)
        {
            // Loading here fills the combo with every stored key and sets the matching empty
            // prompt before the dialog is first shown.
            AddKeys();
        }
        #endregion

        #region 验证
        /// <summary>
        /// The device box is read-only and filled only from the device list, so this mainly clears
        /// the error icon once a device has been chosen.
        /// </summary>
        private void teDevice_Validated(object sender, EventArgs e)
        {
            // The rule is only evaluated when the box is empty, so the icon appears then; any text
            // simply drops an earlier error without evaluating the rule again.
            if (string.IsNullOrEmpty(this.teDevice.Text))
            {
                dxvpMsg.Validate(this.teDevice);
            }
            else
            {
                dxvpMsg.RemoveControlError(this.teDevice);
            }
        }

        /// <summary>
        /// Same pattern as teDevice_Validated, applied to the key combo.
        /// </summary>
        private void icbeKeys_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.icbeKeys.Text))
            {
                dxvpMsg.Validate(this.icbeKeys);
            }
            else
            {
                dxvpMsg.RemoveControlError(this.icbeKeys);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 选择设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiUDriver_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new UDriverListForm();
            // GetDevice is subscribed before ShowDialog, so a pick is written into this form while
            // the modal list is still open; the list is disposed once it closes.
            frm.CmdEvent += new CommonEventHandler.TransmitEventHandler(this.GetDevice);
            frm.ShowDialog();
            frm.Dispose();
            // This suppresses finalization of this form, not of the dialog just disposed.
            GC.SuppressFinalize(this);
        }

        private void GetDevice(object sender, CommonArgs e)
        {
            // The size label starts hidden showing "0M" and only becomes visible after the first
            // device pick.
            this.lcSize.Visible = true;
            this.teDevice.Text = e.Value1;
            // Tag holds the identifier later passed to IsDiskEncryption, while Text holds the path
            // given to the formatting tool. Both come from the same device pick.
            this.teDevice.Tag = e.Value3;
            this.lcSize.Text = e.Value2;
        }

        /// <summary>
        /// 添加密钥
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiKeys_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The current choice is saved first, because the key manager may delete it or report a
            // newly picked key through Storage_CmdEvent.
            this._secretkey = this.icbeKeys.EditValue != null ? this.icbeKeys.EditValue.ToString() : null;
            StorageKeyForm frm = new StorageKeyForm();
            frm.CmdEvent += new CommonEventHandler.GetSelectUserEventHandler(this.Storage_CmdEvent);
            frm.ShowDialog();
            // The list is reloaded before the saved key is restored. AddKeys clears _secretkey
            // when that key no longer exists, so a deleted key leaves the box empty instead of
            // holding a stale value.
            AddKeys();
            this.icbeKeys.EditValue = _secretkey;

            frm.Dispose();
            GC.SuppressFinalize(this);
        }

        void Storage_CmdEvent(object obj1, object obj2)
        {
            // Anything other than a StorageKeyData, including null, clears the remembered key, so
            // after the reload the combo is left empty.
            StorageKeyData data = obj1 as StorageKeyData;
            this._secretkey = data != null ? data.secretkey : null;
        }

        /// <summary>
        /// 设置密钥
        /// </summary>
        /// <param name="data"></param>
        private void SetKeys(StorageKeyData data)
        {
            // The caption is the key's description and the value is the secret key itself, so
            // icbeKeys.EditValue is what sbOk_Click puts on the command line.
            this.icbeKeys.Properties.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem(data.des,data.secretkey,-1)
            });
        }

        /// <summary>
        /// 添加密钥
        /// </summary>
        private void AddKeys()
        {
            bool result = false;
            // Clearing first stops a reload after the key manager from adding duplicate items.
            this.icbeKeys.Properties.Items.Clear();
            List<StorageKeyData> datas = StorageKeyInfo.GetKeys();
            foreach (StorageKeyData data in datas)
            {
                // Example: the store holds keys "a" and "b" and _secretkey is "b"; result becomes
                // true and "b" stays remembered. If "b" was deleted, result stays false and
                // _secretkey becomes null.
                this.SetKeys(data);
                // Only keys still in the store are kept as the remembered selection.
                if (data.secretkey.Equals(this._secretkey))
                {
                    result = true;
                }
            }

            // The empty prompt tells the user whether keys exist or must first be added through
            // key management.
            this.icbeKeys.Properties.NullValuePrompt = datas.Count > 0 ? "请选择密钥" : "暂无可用密钥，请使用密钥管理功能添加密钥";
            if (!result)
            {
                this._secretkey = null;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Only these three captions have a description; any other caption leaves the previous text
        /// in lcAlgorithm.
        /// </summary>
        private void icbeAlgorithm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cases match the captions set in InitializeComponent, so renaming an item leaves
            // the description unchanged.
            switch (this.icbeAlgorithm.Text)
            {
                case "AES":
                    this.lcAlgorithm.Text = "*FIPS-认可的加密算法（Rijndael，发表于 1998）可能被美国联邦部门和机构用来对特定信息进行顶级保护。256 位密钥、\n128-位块、14 次离散循环（AES-256，发表于 2001 年）。操作模式为 XTS。";
                    break;
                case "Serpent":
                    this.lcAlgorithm.Text = "*Serpent 为与 AES 竞争算法中的一种。设计者为 Ross Anderson、Eli Biham、和 Lars Knudsen。发表于 1998 年。\n256 位密钥，128 位数据块，操作模式为 XTS。";
                    break;
                case "Twofish":
                    this.lcAlgorithm.Text = "*设计者：Bruce Schneie、John Kelsey、Doug Whiting、David Wagner、Chris Hall、Niels Ferguson。发表于 1998 \n年。256 位密钥，128 位块，操作模式为 XTS。Twofish 为 AES 竞争算法中的一种。";
                    break;
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            // Validate is called after focusing so the error icon appears on the empty field
            // before the method returns. Nothing is formatted while either field is empty.
            if (this.teDevice.Text.Trim().Length == 0)
            {
                this.teDevice.Focus();
                this.dxvpMsg.Validate();
                return;
            }

            // EditValue is checked as well as Text because the command line uses EditValue.
            if (string.IsNullOrEmpty(this.icbeKeys.Text) || this.icbeKeys.EditValue == null)
            {
                this.icbeKeys.Focus();
                this.dxvpMsg.Validate();
                return;
            }

            // Cancel stops here, before any command is built or run.
            DialogResult dr = XtraMessageBox.Show("创建加密U盘会将您的U盘格式化，确定继续创建？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            // Each option value is the short the combo item carries (1, 2 or 3), not its caption.
            // For example, choosing Serpent, SHA-512 and NTFS passes -hash=2 -encryption=2 -fs=2.
            // The key is passed in plain text on the command line, in quotes, so that spaces and
            // special characters such as ^ or & stay part of it.
            string command = string.Format(" -type=1 -path={0} -password=\"{1}\" -hash={2} " +
                "-encryption={3} -fs={4} ", this.teDevice.Text,
                this.icbeKeys.EditValue.ToString(),
                this.icbeMode.EditValue,
                this.icbeAlgorithm.EditValue,
                this.icbeFileSystem.EditValue);

            // This initial value is never read: the try block assigns state from IsDiskEncryption,
            // or the catch block sets it to false, before finally uses it.
            bool state = true;
            try
            {
                // The guard avoids opening a second wait form when one is already showing.
                if (!ssWait.IsSplashFormVisible)
                {
                    ssWait.ShowWaitForm();
                }

                this.ssWait.SetWaitFormDescription("正在创建，请稍候...");
                // The tool is looked up beside this assembly, not the working directory, and its
                // path is quoted so folder names with spaces reach it as one argument.
                command = string.Format("\"{0}\\DcFormat.exe\" {1}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), command);

                // Success is not taken from RunCmd. It is decided afterwards by checking the
                // device identifier held in teDevice.Tag, which GetDevice filled from the same
                // pick as the path.
                CommonUtil.RunCmd(command);
                //如果是返回true,否则为false
                state = StorageKeyInfo.IsDiskEncryption(this.teDevice.Tag.ToString());
            }
            catch
            {
                state = false;
            }
            finally
            {
                // The wait form is closed first, so the result box only appears once it is gone.
                if (ssWait.IsSplashFormVisible)
                {
                    ssWait.CloseWaitForm();
                }

                // Because this runs in finally, exactly one of the two messages appears whether or
                // not an exception occurred.
                if (state)
                {
                    XtraMessageBox.Show("创建成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("创建失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        /// <summary>
        /// 使Escape键能起到关闭窗口的作用
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            //定义Windows消息
            var WM_KEYDOWN = 0x100;
            var WM_SYSKEYDOWN = 0x104;
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                // keyData carries modifier flags, so only a bare Escape matches this case;
                // Shift+Escape or Alt+Escape does not close the form.
                switch (keyData)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                }
            }
            // False is always returned, so Escape and every other key still go through normal
            // processing after Close.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is the container passed to dxvpMsg and bmMenu, so disposing it releases
            // both of them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDriverEncCreateForm));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.icbeAlgorithm = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.icbeMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.icbeFileSystem = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.teDevice = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lcDes = new DevExpress.XtraEditors.LabelControl();
            this.sHeader = new System.Windows.Forms.Splitter();
            this.lcAlgorithm = new DevExpress.XtraEditors.LabelControl();
            this.lcSize = new DevExpress.XtraEditors.LabelControl();
            this.lcFileSystem = new DevExpress.XtraEditors.LabelControl();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.icbeKeys = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ssWait = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FenroVo.Views.Others.ProgressForm), false, true);
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.sbdcBar = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bmMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiUDriver = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiKeys = new DevExpress.XtraBars.BarButtonItem();
            this.sbdcBar2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeAlgorithm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeFileSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 461);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(814, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(814, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.Location = new System.Drawing.Point(723, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "创 建";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl1.Location = new System.Drawing.Point(27, 263);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 17);
            this.labelControl1.TabIndex = 84;
            this.labelControl1.Text = "加密算法:";
            // 
            // icbeAlgorithm
            // 
            this.icbeAlgorithm.EditValue = ((short)(1));
            this.icbeAlgorithm.Location = new System.Drawing.Point(84, 260);
            this.icbeAlgorithm.Name = "icbeAlgorithm";
            this.icbeAlgorithm.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.icbeAlgorithm.Properties.Appearance.Options.UseFont = true;
            this.icbeAlgorithm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeAlgorithm.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("AES", ((short)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Serpent", ((short)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Twofish", ((short)(3)), -1)});
            this.icbeAlgorithm.Size = new System.Drawing.Size(118, 24);
            this.icbeAlgorithm.TabIndex = 85;
            this.icbeAlgorithm.SelectedIndexChanged += new System.EventHandler(this.icbeAlgorithm_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl3.Location = new System.Drawing.Point(24, 406);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(51, 17);
            this.labelControl3.TabIndex = 86;
            this.labelControl3.Text = "哈希算法:";
            // 
            // icbeMode
            // 
            this.icbeMode.EditValue = ((short)(1));
            this.icbeMode.Location = new System.Drawing.Point(81, 403);
            this.icbeMode.Name = "icbeMode";
            this.icbeMode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.icbeMode.Properties.Appearance.Options.UseFont = true;
            this.icbeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("RIPEMD160", ((short)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("SHA-512", ((short)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("WHIRLPOOL", ((short)(3)), -1)});
            this.icbeMode.Size = new System.Drawing.Size(118, 24);
            this.icbeMode.TabIndex = 87;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl4.Location = new System.Drawing.Point(27, 342);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(51, 17);
            this.labelControl4.TabIndex = 88;
            this.labelControl4.Text = "文件系统:";
            // 
            // icbeFileSystem
            // 
            this.icbeFileSystem.EditValue = ((short)(1));
            this.icbeFileSystem.Location = new System.Drawing.Point(84, 339);
            this.icbeFileSystem.Name = "icbeFileSystem";
            this.icbeFileSystem.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.icbeFileSystem.Properties.Appearance.Options.UseFont = true;
            this.icbeFileSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeFileSystem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FAT", ((short)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("NTFS", ((short)(2)), -1)});
            this.icbeFileSystem.Size = new System.Drawing.Size(118, 24);
            this.icbeFileSystem.TabIndex = 89;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl5.Location = new System.Drawing.Point(27, 202);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(27, 17);
            this.labelControl5.TabIndex = 90;
            this.labelControl5.Text = "密钥:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl6.Location = new System.Drawing.Point(27, 126);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(27, 17);
            this.labelControl6.TabIndex = 92;
            this.labelControl6.Text = "设备:";
            // 
            // teDevice
            // 
            this.dxvpMsg.SetIconAlignment(this.teDevice, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teDevice.Location = new System.Drawing.Point(84, 123);
            this.teDevice.Name = "teDevice";
            this.teDevice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.teDevice.Properties.Appearance.Options.UseFont = true;
            this.teDevice.Properties.ReadOnly = true;
            this.teDevice.Size = new System.Drawing.Size(542, 24);
            this.teDevice.TabIndex = 93;
            this.teDevice.Tag = " ";
            this.teDevice.Validated += new System.EventHandler(this.teDevice_Validated);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Controls.Add(this.lcDes);
            this.panelControl2.Controls.Add(this.sHeader);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(814, 90);
            this.panelControl2.TabIndex = 106;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Location = new System.Drawing.Point(15, 15);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 17);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "创建加密盘";
            // 
            // lcDes
            // 
            this.lcDes.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcDes.Location = new System.Drawing.Point(38, 37);
            this.lcDes.Name = "lcDes";
            this.lcDes.Size = new System.Drawing.Size(684, 17);
            this.lcDes.TabIndex = 1;
            this.lcDes.Text = "创建加密盘会将当前存储于这个设备上的数据全部擦除，任何当前存储在该设备上的数据都会丢失。请先备份磁盘中重要的数据。";
            // 
            // sHeader
            // 
            this.sHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.sHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.sHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sHeader.Location = new System.Drawing.Point(0, 89);
            this.sHeader.Name = "sHeader";
            this.sHeader.Size = new System.Drawing.Size(814, 1);
            this.sHeader.TabIndex = 0;
            this.sHeader.TabStop = false;
            // 
            // lcAlgorithm
            // 
            this.lcAlgorithm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcAlgorithm.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lcAlgorithm.Location = new System.Drawing.Point(84, 290);
            this.lcAlgorithm.Name = "lcAlgorithm";
            this.lcAlgorithm.Size = new System.Drawing.Size(653, 34);
            this.lcAlgorithm.TabIndex = 107;
            this.lcAlgorithm.Text = "*FIPS-认可的加密算法（Rijndael，发表于 1998）可能被美国联邦部门和机构用来对特定信息进行顶级保护。256 位密钥、\r\n128-位块、14" +
                " 次离散循环（AES-256，发表于 2001 年）。操作模式为 XTS。";
            // 
            // lcSize
            // 
            this.lcSize.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcSize.Location = new System.Drawing.Point(84, 153);
            this.lcSize.Name = "lcSize";
            this.lcSize.Size = new System.Drawing.Size(19, 17);
            this.lcSize.TabIndex = 108;
            this.lcSize.Text = "0M";
            this.lcSize.Visible = false;
            // 
            // lcFileSystem
            // 
            this.lcFileSystem.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcFileSystem.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lcFileSystem.Location = new System.Drawing.Point(84, 369);
            this.lcFileSystem.Name = "lcFileSystem";
            this.lcFileSystem.Size = new System.Drawing.Size(520, 17);
            this.lcFileSystem.TabIndex = 109;
            this.lcFileSystem.Text = "*大于 4 GB 的文件不能存储于 FAT 文件系统， 如果使用大于 4GB 的文件请使用NTFS文件系统。";
            // 
            // icbeKeys
            // 
            this.dxvpMsg.SetIconAlignment(this.icbeKeys, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.icbeKeys.Location = new System.Drawing.Point(84, 199);
            this.icbeKeys.Name = "icbeKeys";
            this.icbeKeys.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.icbeKeys.Properties.Appearance.Options.UseFont = true;
            this.icbeKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeKeys.Properties.NullValuePrompt = "请选择密钥";
            this.icbeKeys.Properties.NullValuePromptShowForEmptyValue = true;
            this.icbeKeys.Size = new System.Drawing.Size(542, 24);
            this.icbeKeys.TabIndex = 110;
            this.icbeKeys.Validated += new System.EventHandler(this.icbeKeys_Validated);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.sbdcBar);
            this.panelControl3.Location = new System.Drawing.Point(629, 121);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(85, 33);
            this.panelControl3.TabIndex = 111;
            // 
            // sbdcBar
            // 
            this.sbdcBar.CausesValidation = false;
            this.sbdcBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbdcBar.Location = new System.Drawing.Point(0, 0);
            this.sbdcBar.Name = "sbdcBar";
            this.sbdcBar.Size = new System.Drawing.Size(85, 33);
            this.sbdcBar.Text = "standaloneBarDockControl1";
            // 
            // bmMenu
            // 
            this.bmMenu.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.bmMenu.DockControls.Add(this.barDockControlTop);
            this.bmMenu.DockControls.Add(this.barDockControlBottom);
            this.bmMenu.DockControls.Add(this.barDockControlLeft);
            this.bmMenu.DockControls.Add(this.barDockControlRight);
            this.bmMenu.DockControls.Add(this.sbdcBar);
            this.bmMenu.DockControls.Add(this.sbdcBar2);
            this.bmMenu.Form = this;
            this.bmMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiUDriver,
            this.bbiKeys});
            this.bmMenu.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUDriver)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.StandaloneBarDockControl = this.sbdcBar;
            this.bar1.Text = "Custom 1";
            // 
            // bbiUDriver
            // 
            this.bbiUDriver.Caption = "选择设备";
            this.bbiUDriver.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiUDriver.Glyph")));
            this.bbiUDriver.Id = 0;
            this.bbiUDriver.Name = "bbiUDriver";
            this.bbiUDriver.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiUDriver.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUDriver_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiKeys)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.sbdcBar2;
            this.bar2.Text = "Custom 2";
            // 
            // bbiKeys
            // 
            this.bbiKeys.Caption = "密钥管理";
            this.bbiKeys.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiKeys.Glyph")));
            this.bbiKeys.Id = 1;
            this.bbiKeys.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbiKeys.LargeGlyph")));
            this.bbiKeys.Name = "bbiKeys";
            this.bbiKeys.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiKeys.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiKeys_ItemClick);
            // 
            // sbdcBar2
            // 
            this.sbdcBar2.CausesValidation = false;
            this.sbdcBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbdcBar2.Location = new System.Drawing.Point(0, 0);
            this.sbdcBar2.Name = "sbdcBar2";
            this.sbdcBar2.Size = new System.Drawing.Size(85, 33);
            this.sbdcBar2.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(814, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 511);
            this.barDockControlBottom.Size = new System.Drawing.Size(814, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 511);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(814, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 511);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.sbdcBar2);
            this.panelControl4.Location = new System.Drawing.Point(629, 197);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(85, 33);
            this.panelControl4.TabIndex = 116;
            // 
            // UDriverEncCreateForm
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(814, 511);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.icbeKeys);
            this.Controls.Add(this.lcFileSystem);
            this.Controls.Add(this.lcSize);
            this.Controls.Add(this.lcAlgorithm);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.teDevice);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.icbeFileSystem);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.icbeMode);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.icbeAlgorithm);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDriverEncCreateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建加密盘";
            this.Load += new System.EventHandler(this.UDriverEncCreateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbeAlgorithm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeFileSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
