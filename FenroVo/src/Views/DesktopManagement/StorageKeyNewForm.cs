/*
 * A dialog for adding or editing one storage key record. The constructor fills the editors from a
 * StorageKeyData, and two DevExpress validation providers check the key's length and that the
 * confirmation matches it. Clicking OK then inserts or modifies the record through StorageKeyInfo.
 * When that returns zero or more, it pushes a client notification to the uids of the non-null
 * computers in TerminalPool. Hidden state lives in lckey.Tag (the record id), teKey.Tag (the key
 * as first loaded) and keyvalide (the last key validation result), all of which sbOk_Click reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Operations;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace FenroVo.Views.DesktopManagement
{
    public class StorageKeyNewForm : XtraForm
    {
        private LabelControl lckey;
        private TextEdit teKey;
        private DXValidationProvider dxvpMsg;
        private PanelControl pcHeader;
        private Splitter splitter1;
        private SimpleButton sbOk;
        private LabelControl labelControl1;
        private RadioGroup rgType;
        private LabelControl labelControl2;
        private TextEdit teDes;
        private TextEdit teKeyConfirm;
        private LabelControl labelControl3;
        private PanelControl panelControl1;
        private LabelControl labelControl4;
        private LabelControl lcDes;
        private Splitter sHeader;
        private CheckEdit ceChar;
        private DXValidationProvider dxvpMsg1;
        /// <summary>
        /// Replaced by a new instance in setValidationRule, which is the instance registered on
        /// teKey.
        /// </summary>
        private CustomValidationRule selfRule = new CustomValidationRule();
        /// <summary>
        /// Starts true, so a key loaded into the form and never left by focus is not rejected by
        /// this flag; an empty key is still caught separately in sbOk_Click.
        /// </summary>
        private bool keyvalide = true;
        private System.ComponentModel.IContainer components = null;

        #region

        /// <summary>
        /// An empty data.id means a new record; type only controls whether the key type can be
        /// changed.
        /// </summary>
        public StorageKeyNewForm(StorageKeyData data, bool type)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the providers and teKey are created
            // there.
            setValidationRule();

            if (string.IsNullOrEmpty(data.id))
            {
                Text = @"添加密钥";
            }
            else
            {
                Text = @"修改密钥";
            }
            teKey.Text = data.secretkey;
            // Keeps the loaded key so that, when editing, sbOk_Click can tell whether it changed.
            teKey.Tag = data.secretkey;
            // Setting teKey.Text raises teKey_TextChanged, which clears the confirmation, so the
            // confirmation is filled only after it.
            teKeyConfirm.Text = teKey.Text;
            // Holds the record id; sbOk_Click inserts when it is empty and modifies otherwise.
            lckey.Tag = data.id;
            rgType.EditValue = data.type;
            rgType.Enabled = type;
            teDes.Text = data.des;
        }

        private void setValidationRule()
        {
            selfRule = new CustomValidationRule();
            selfRule.ErrorType = ErrorType.Information;
            // The message is computed once from teKey's current text, which the constructor has
            // not yet set at this point.
            selfRule.ErrorText = GetInformationByKey();
            dxvpMsg.SetValidationRule(teKey, selfRule);

            // The confirmation must equal teKey exactly, with letter case counted.
            var rule = new DevExpress.XtraEditors.DXErrorProvider.CompareAgainstControlValidationRule
            {
                Control = teKey,
                CompareControlOperator = DevExpress.XtraEditors.DXErrorProvider.CompareControlOperator.Equals,
                ErrorText = "密钥不匹配",
                ErrorType = ErrorType.Information,
                CaseSensitive = true
            };
            dxvpMsg1.SetValidationRule(teKeyConfirm, rule);
        }

        private string GetInformationByKey()
        {
            var result = "密钥指定长度是8位至30位。";
            // Example: " abcdefgh " trims to 8 characters and yields the second message.
            if (teKey.Text.Trim().Length >= 8 && teKey.Text.Trim().Length <= 30)
            {
                result = "密钥支持英文、数字及特殊字符。";
            }
            return result;
        }

        #endregion

        #region

        private void teKey_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the key discards the confirmation, so it must be typed again.
            teKeyConfirm.Text = "";
        }

        private void teKey_Validated(object sender, EventArgs e)
        {
            selfRule.ErrorType = ErrorType.Information;
            // Stored so the OK handler can refuse a bad key without validating again.
            keyvalide = dxvpMsg.Validate();
        }

        private void teKeyConfirm_Validated(object sender, EventArgs e)
        {
            dxvpMsg1.Validate();
        }

        #endregion

        #region

        private void ceChar_CheckedChanged(object sender, EventArgs e)
        {
            teKey.Properties.UseSystemPasswordChar = !ceChar.Checked;
            teKeyConfirm.Properties.UseSystemPasswordChar = !ceChar.Checked;
        }

        #endregion

        #region

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (!keyvalide || string.IsNullOrEmpty(teKey.Text))
            {
                teKey.Focus();
                dxvpMsg.Validate();

                // The button's DialogResult is OK, so resetting it to None keeps the dialog open.
                DialogResult = DialogResult.None;
            }
            else if (string.Compare(teKey.Text, teKeyConfirm.Text, StringComparison.Ordinal) != 0)
            {
                dxvpMsg1.Validate();

                DialogResult = DialogResult.None;
            }
            else
            {
                // The check uses the trimmed length; for example a 12-character key asks first,
                // and Cancel keeps the dialog open without saving.
                if (teKey.Text.Trim().Length < 20)
                {
                    DialogResult dr = XtraMessageBox.Show("简短密码容易被暴力破解技术破解！\n我们建议选择一个超过 20 个字符的密码。\n您确定要使用简短密码吗？",
                        @"警告",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning);

                    if (dr == DialogResult.Cancel)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                // Key and description are saved trimmed, and type comes from the radio value, 0 or
                // 1.
                var StorageKeys = new StorageKeyData
                {
                    id = lckey.Tag.ToString(),
                    secretkey = teKey.Text.Trim(),
                    type = Convert.ToInt16(rgType.EditValue),
                    des = teDes.Text.Trim()
                };

                if (string.IsNullOrEmpty(lckey.Tag.ToString()))
                {
                    // A new record gets a fresh GUID as its id before it is inserted.
                    StorageKeys.id = Guid.NewGuid().ToString();

                    if (StorageKeyInfo.InsertKeys(StorageKeys) >= 0)
                    {
                        // The notification is sent only when the insert returns zero or more.
                        List<string> list = TerminalPool.GetInstance().GetNisComputers()
                            .Where(computer => (computer != null))
                            .Select(computer => computer.uid)
                            .ToList();
                        ClientNotify.PushClientNotify(1024, list);
                    }
                }
                else
                {
                    bool flag = true;
                    // Compares the key as loaded with the trimmed new key, and asks for
                    // confirmation only when they differ.
                    if (!teKey.Tag.ToString().Equals(StorageKeys.secretkey))
                    {
                        DialogResult dr = XtraMessageBox.Show(@"修改密钥会导致您使用该密钥加密的移动设备无法解密，是否继续修改？",
                            @"警告",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning);

                        if (dr == DialogResult.Cancel)
                        {
                            flag = false;
                            // Declining closes the dialog with Cancel and saves nothing.
                            DialogResult = DialogResult.Cancel;
                        }
                    }

                    if (flag)
                    {
                        if (StorageKeyInfo.ModifyKeys(StorageKeys) >= 0)
                        {
                            List<string> list = TerminalPool.GetInstance().GetNisComputers()
                                .Where(computer => (computer != null))
                                .Select(computer => computer.uid)
                                .ToList();
                            ClientNotify.PushClientNotify(1024, list);
                        }
                    }
                }
            }
        }

        #endregion

        #region

        /// <summary>
        /// Escape closes the form; the method returns false, so every key still goes on to normal
        /// processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_SYSKEYDOWN = 0x104;
            const int WM_KEYDOWN = 0x100;
            if (msg.Msg == WM_KEYDOWN ||
                msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        Close();
                        break;
                }
            }
            return false;
        }

        #endregion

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
            components = new System.ComponentModel.Container();
            lckey = new LabelControl();
            teKey = new TextEdit();
            dxvpMsg = new DXValidationProvider(components);
            teDes = new TextEdit();
            teKeyConfirm = new TextEdit();
            pcHeader = new PanelControl();
            splitter1 = new Splitter();
            sbOk = new SimpleButton();
            labelControl1 = new LabelControl();
            rgType = new RadioGroup();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            panelControl1 = new PanelControl();
            labelControl4 = new LabelControl();
            lcDes = new LabelControl();
            sHeader = new Splitter();
            ceChar = new CheckEdit();
            dxvpMsg1 = new DXValidationProvider(components);
            ((System.ComponentModel.ISupportInitialize)teKey.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMsg).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teDes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teKeyConfirm.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcHeader).BeginInit();
            pcHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rgType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ceChar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMsg1).BeginInit();
            SuspendLayout();
            // 
            // lckey
            // 
            lckey.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lckey.Location = new Point(22, 225);
            lckey.Name = "lckey";
            lckey.Size = new Size(31, 17);
            lckey.TabIndex = 11;
            lckey.Tag = " ";
            lckey.Text = "密钥 :";
            // 
            // teKey
            // 
            teKey.EnterMoveNextControl = true;
            dxvpMsg1.SetIconAlignment(teKey, ErrorIconAlignment.MiddleRight);
            dxvpMsg.SetIconAlignment(teKey, ErrorIconAlignment.MiddleRight);
            teKey.ImeMode = ImeMode.Disable;
            teKey.Location = new Point(59, 222);
            teKey.Name = "teKey";
            teKey.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            teKey.Properties.Appearance.Options.UseFont = true;
            teKey.Properties.MaxLength = 30;
            teKey.Properties.NullValuePrompt = "支持英文、数字和特殊符号，长度是8到64位";
            teKey.Properties.NullValuePromptShowForEmptyValue = true;
            teKey.Properties.UseSystemPasswordChar = true;
            teKey.Size = new Size(457, 24);
            teKey.TabIndex = 2;
            teKey.Tag = " ";
            teKey.TextChanged += teKey_TextChanged;
            teKey.Validated += teKey_Validated;
            // 
            // teDes
            // 
            teDes.EnterMoveNextControl = true;
            dxvpMsg1.SetIconAlignment(teDes, ErrorIconAlignment.MiddleRight);
            dxvpMsg.SetIconAlignment(teDes, ErrorIconAlignment.MiddleRight);
            teDes.Location = new Point(59, 157);
            teDes.Name = "teDes";
            teDes.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            teDes.Properties.Appearance.Options.UseFont = true;
            teDes.Size = new Size(457, 24);
            teDes.TabIndex = 1;
            // 
            // teKeyConfirm
            // 
            teKeyConfirm.EnterMoveNextControl = true;
            dxvpMsg1.SetIconAlignment(teKeyConfirm, ErrorIconAlignment.MiddleRight);
            dxvpMsg.SetIconAlignment(teKeyConfirm, ErrorIconAlignment.MiddleRight);
            teKeyConfirm.ImeMode = ImeMode.Disable;
            teKeyConfirm.Location = new Point(59, 254);
            teKeyConfirm.Name = "teKeyConfirm";
            teKeyConfirm.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            teKeyConfirm.Properties.Appearance.Options.UseFont = true;
            teKeyConfirm.Properties.MaxLength = 64;
            teKeyConfirm.Properties.NullValuePrompt = "支持英文、数字和特殊符号，长度是8到64位";
            teKeyConfirm.Properties.NullValuePromptShowForEmptyValue = true;
            teKeyConfirm.Properties.UseSystemPasswordChar = true;
            teKeyConfirm.Size = new Size(457, 24);
            teKeyConfirm.TabIndex = 3;
            teKeyConfirm.Tag = " ";
            teKeyConfirm.Validated += teKeyConfirm_Validated;
            // 
            // pcHeader
            // 
            pcHeader.BorderStyle = BorderStyles.NoBorder;
            pcHeader.Controls.Add(splitter1);
            pcHeader.Controls.Add(sbOk);
            pcHeader.Dock = DockStyle.Bottom;
            pcHeader.Location = new Point(0, 351);
            pcHeader.Name = "pcHeader";
            pcHeader.Size = new Size(614, 50);
            pcHeader.TabIndex = 69;
            // 
            // splitter1
            // 
            splitter1.BackColor = Color.FromArgb(194, 196, 203);
            splitter1.BorderStyle = BorderStyle.Fixed3D;
            splitter1.Cursor = Cursors.Default;
            splitter1.Dock = DockStyle.Top;
            splitter1.Location = new Point(0, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(614, 1);
            splitter1.TabIndex = 0;
            splitter1.TabStop = false;
            // 
            // sbOk
            // 
            sbOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sbOk.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            sbOk.Appearance.Options.UseFont = true;
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(523, 12);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(79, 26);
            sbOk.TabIndex = 6;
            sbOk.Text = "确定";
            sbOk.Click += sbOk_Click;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl1.Location = new Point(364, 319);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(31, 17);
            labelControl1.TabIndex = 70;
            labelControl1.Text = "类型 :";
            labelControl1.Visible = false;
            // 
            // rgType
            // 
            rgType.EditValue = (short)0;
            rgType.Location = new Point(401, 313);
            rgType.Name = "rgType";
            rgType.Properties.Appearance.BackColor = Color.Transparent;
            rgType.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rgType.Properties.Appearance.Options.UseBackColor = true;
            rgType.Properties.Appearance.Options.UseFont = true;
            rgType.Properties.BorderStyle = BorderStyles.NoBorder;
            rgType.Properties.Items.AddRange(new[]
            {
                new RadioGroupItem((short)0, "全局密钥"),
                new RadioGroupItem((short)1, "部门密钥")
            });
            rgType.Size = new Size(209, 27);
            rgType.TabIndex = 5;
            rgType.Visible = false;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl2.Location = new Point(22, 160);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(31, 17);
            labelControl2.TabIndex = 82;
            labelControl2.Text = "描述 :";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl3.Location = new Point(22, 257);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(31, 17);
            labelControl3.TabIndex = 85;
            labelControl3.Tag = "0";
            labelControl3.Text = "确认 :";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(lcDes);
            panelControl1.Controls.Add(sHeader);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(614, 118);
            panelControl1.TabIndex = 92;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl4.Location = new Point(15, 15);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(48, 17);
            labelControl4.TabIndex = 2;
            labelControl4.Text = "指定密钥";
            // 
            // lcDes
            // 
            lcDes.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lcDes.Location = new Point(38, 37);
            lcDes.Name = "lcDes";
            lcDes.Size = new Size(529, 68);
            lcDes.TabIndex = 1;
            lcDes.Text = "避免选取能够在字典中查到的简单词汇（或是2、3、4 这类字符组合）作为密钥，同时也不应该容易\r\n被猜到。安全的密钥应当包含随机的大小写字母、数字、以及类似 @ ^ = $ * + 这样的特殊字符。\r\n我们推荐使用大于 20 个字符的密钥（越长越好）。密钥指定长度为8-64位。\r\n可以指定多个部门密钥，但是只能指定一个全局密钥。";
            // 
            // sHeader
            // 
            sHeader.BackColor = Color.FromArgb(194, 196, 203);
            sHeader.BorderStyle = BorderStyle.Fixed3D;
            sHeader.Cursor = Cursors.Default;
            sHeader.Dock = DockStyle.Bottom;
            sHeader.Location = new Point(0, 117);
            sHeader.Name = "sHeader";
            sHeader.Size = new Size(614, 1);
            sHeader.TabIndex = 0;
            sHeader.TabStop = false;
            // 
            // ceChar
            // 
            ceChar.Location = new Point(59, 282);
            ceChar.Name = "ceChar";
            ceChar.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ceChar.Properties.Appearance.Options.UseFont = true;
            ceChar.Properties.Caption = "显示密钥";
            ceChar.Size = new Size(75, 21);
            ceChar.TabIndex = 4;
            ceChar.CheckedChanged += ceChar_CheckedChanged;
            // 
            // StorageKeyNewForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(614, 401);
            Controls.Add(ceChar);
            Controls.Add(panelControl1);
            Controls.Add(teKeyConfirm);
            Controls.Add(labelControl3);
            Controls.Add(teDes);
            Controls.Add(labelControl2);
            Controls.Add(rgType);
            Controls.Add(labelControl1);
            Controls.Add(pcHeader);
            Controls.Add(teKey);
            Controls.Add(lckey);
            FormBorderEffect = FormBorderEffect.Shadow;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ImeMode = ImeMode.On;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StorageKeyNewForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加密钥";
            ((System.ComponentModel.ISupportInitialize)teKey.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMsg).EndInit();
            ((System.ComponentModel.ISupportInitialize)teDes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teKeyConfirm.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcHeader).EndInit();
            pcHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)rgType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ceChar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMsg1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Passes when the trimmed value is 8 to 30 characters long, inclusive: 7 fails and 30 passes.
    /// </summary>
    internal class CustomValidationRule : DevExpress.XtraEditors.DXErrorProvider.ValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            if (value.ToString().Trim().Length < 8 || value.ToString().Trim().Length > 30)
            {
                return false;
            }
            return true;
        }
    }
}
