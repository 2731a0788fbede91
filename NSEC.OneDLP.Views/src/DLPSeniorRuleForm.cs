/*
 * Edits one application encryption rule in a dialog: the constructor creates a new rule when given
 * null, or loads an existing AppRuleData. The activation DESLevel chooses between two modes.
 * Officially shows a plain form where users enter file patterns without prefixes, and the code
 * adds "-", "!" and the "+*"/"@*" tails itself. Every other level edits prefixed control chains
 * directly and also shows the control-attribute checkboxes, which are stored as XML through
 * DLPType. On OK, sbSave_Click validates the input, builds the model, then inserts or modifies it
 * and on success pushes a policy update to clients; any failure resets DialogResult so the dialog
 * stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DLP;
using NSEC.Core.Models.Operations;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using CommonEventHandler = NSEC.Core.Util.CommonEventHandler;

namespace NSEC.OneDLP.Views
{
    public partial class DLPSeniorRuleForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True when the constructor received null. Saving then creates a new Guid and inserts;
        /// otherwise it reuses the Guid kept in cbeType.Tag and modifies.
        /// </summary>
        private readonly bool _addOrModify;
        /// <summary>
        /// SHA256 feature values for validation type 1. They come from splitting a stored
        /// ";"-joined string, so the list can hold empty entries; every count and save filters them
        /// out. Sha256Form replaces the list through GetSha256.
        /// </summary>
        private List<string> _sha256 = new List<string>();
        /// <summary>
        /// Allowed first characters of first-level filter lines. Advanced mode requires each line
        /// to start with one of them; Officially mode forbids them because the save step adds "-"
        /// itself.
        /// </summary>
        private readonly List<string> _kernelList = new List<string>();
        /// <summary>
        /// Allowed first characters of second-level lines, used the same way: required in advanced
        /// mode, forbidden in Officially mode where "!" is prepended on save.
        /// </summary>
        private readonly List<string> _appList = new List<string>();

        public DLPSeniorRuleForm(AppRuleData detail)
        {
            InitializeComponent();
            // Both prefix lists must be filled before CheckValidationRule runs; they never change
            // afterwards.
            GetKernals();
            GetApplication();
            _addOrModify = detail == null;

            InitTypes();
            SetValidationRule();

            // Officially gets the simplified layout; every other level, including values not
            // listed, falls to the advanced layout.
            switch (AppProfile.ActivationState.DESLevel)
            {
                case DESLevelState.Officially:
                    InitNormal();
                    break;
                case DESLevelState.Alpha:
                case DESLevelState.Beta:
                case DESLevelState.Eval:
                case DESLevelState.Free:
                case DESLevelState.NA:
                default:
                    InitSenior();
                    break;
            }

            // A new rule starts with a default icon. sbIcon.Tag is what sbSave_Click reads back,
            // and it accepts only a byte[] or an Icon there.
            if (_addOrModify)
            {
                sbIcon.Image = RemoteFile.FromByteToBitmap(RemoteFile.ToByte(Properties.Resources.Project_16x16));
                sbIcon.Tag = Properties.Resources.Project_16x16;
            }
            else InitDetails(detail);
        }

        // 植入过滤文件类型
        private void GetKernals()
        {
            _kernelList.Add("-");
            _kernelList.Add("+");
            _kernelList.Add("~");
            _kernelList.Add(">");
        }

        // 植入加密文件类型
        private void GetApplication()
        {
            _appList.Add("!");
            _appList.Add("&");
            _appList.Add("@");
            _appList.Add("#");
            _appList.Add("$");
            _appList.Add("%");
            _appList.Add("^");
            _appList.Add("=");
        }

        // 高级版初始化
        private void InitSenior()
        {
            Text = "加密规则 - 高级";
            lcKernel.Text = "一级过滤：";
            lcApp.Text = "二级过滤：";
        }

        // 普通版初始化
        private void InitNormal()
        {
            // Hides the version field and the whole control-attribute group, then shrinks the form
            // so the now-empty area below the memos is cut off.
            lcVersion.Visible = teVersion.Visible = false;
            Text = "加密规则";
            lcKernel.Text = "过滤文件类型：";
            lcApp.Text = "加密文件类型：";
            gcControl.Visible = false;
            Size = new Size(650,500);
        }

        /// <summary>
        /// 有数据的情况下给界面赋值
        /// </summary>
        /// <param name="data"></param>
        private void InitDetails(AppRuleData data)
        {
            teName.Text = data.Name;
            cbeType.Text = data.Type;
            cbeType.Tag = data.Guid;
            teProcess.Text = data.Process;
            teDes.Text = data.Des;
            teVersion.Text = data.Version;
            rgType.SelectedIndex = data.ValidationType;
            // Icon16 is Base64. The decoded bytes also go into Tag, so saving an unchanged icon
            // reuses them directly.
            sbIcon.Image = RemoteFile.FromByteToBitmap(Convert.FromBase64String(data.Icon16));
            sbIcon.Tag = Convert.FromBase64String(data.Icon16);

            // 控制链
            var kernelstring = data.L1Ctrl.Split(';').ToList();
            var appstring = data.L2Ctrl.Split(';').ToList();
            switch (AppProfile.ActivationState.DESLevel)
            {
                case DESLevelState.Officially: // 普通版
                    // Officially reads Sha256 while the other levels read Sha256Official, matching
                    // the field each branch writes in sbSave_Click.
                    _sha256 = data.Sha256.Split(';').ToList();
                    // 处理普通版
                    for (var i = 0; i < kernelstring.Count; i++)
                        kernelstring[i] = kernelstring[i].StartsWith("-") ? kernelstring[i].Substring(1) : kernelstring[i];
                    // Continuing the example, stripping "-" gives ["*.doc", "+*", ""]. Remove
                    // drops only the first "+*", leaving ["*.doc", ""], so the auto-appended
                    // catch-all never shows in the memo.
                    kernelstring.Remove("+*");
                    for (var i = 0; i < appstring.Count; i++)
                        appstring[i] = appstring[i].StartsWith("!") ? appstring[i].Substring(1) : appstring[i];
                    // Same reversal for the second level: the "!" prefixes are stripped and the
                    // first "@*" tail entry is removed.
                    appstring.Remove("@*");
                    break;
                case DESLevelState.NA:
                case DESLevelState.Alpha: // 以下版本都为高级
                case DESLevelState.Beta:
                case DESLevelState.Eval:
                case DESLevelState.Free:
                default:
                    _sha256 = data.Sha256Official.Split(';').ToList();
                    var xmlModel = DLPType.GetControlAttributes(data.ControlAttributes);
                    // Each EditValue assignment can fire the group CheckedChanged handlers. For
                    // example, ParentVerify = "1" checks ceExplorer, so values assigned later
                    // overwrite those cascaded changes.
                    ceDirectoryQuery.EditValue = xmlModel.DirQuery;
                    ceChildInherit.EditValue = xmlModel.ChildInherit;
                    ceChildClose.EditValue = xmlModel.ChildClose;
                    ceParentInherit.EditValue = xmlModel.ParentInherit;
                    ceChildRemove.EditValue = xmlModel.ChildRemove;
                    ceParentVerify.EditValue = xmlModel.ParentVerify;
                    ceExplorer.EditValue = xmlModel.Explorer;
                    ceSvchost.EditValue = xmlModel.Svchost;
                    ceTrigger.EditValue = xmlModel.Trigger;
                    ceGlobal.EditValue = xmlModel.Global;
                    ceProcessDir.EditValue = xmlModel.ProcessDir;
                    ceOpenFile.EditValue = xmlModel.OpenFile;
                    // The CheckedChanged handlers may have pre-checked these while loading; restore the stored values.
                    ceExplorer.EditValue = xmlModel.Explorer;
                    ceGlobal.EditValue = xmlModel.Global;

                    break;
            }
            // The memos receive the split entries, including any trailing empty line; validation
            // and save skip empty lines.
            meKernel.Lines = kernelstring.ToArray();
            meApplication.Lines = appstring.ToArray();
        }

        /// <summary>
        /// 向cmbTypes中添加应用类型
        /// </summary>
        private void InitTypes()
        {
            // Each row's "type" column becomes one combo item. Existing rules set cbeType.Text
            // directly, so their type need not be in the list.
            var dataTab = DLPType.GetTypes();
            foreach (DataRow row in dataTab.Rows)
            {
                cbeType.Properties.Items.Add(row["type"]);
            }
        }

        private void SetValidationRule()
        {
            // Each control gets its own rule object so that each keeps its own ErrorText. All
            // three rules only test for blank input.
            var rule = new ConditionValidationRule
            {
                ConditionOperator = ConditionOperator.IsNotBlank,
                ErrorType = ErrorType.Information
            };
            //特征类型不能为空
            rule.ErrorText = "特征类型不能为空！";
            dxvpMsg.SetValidationRule(cbeType, rule);

            //特征名称不能为空
            rule = new ConditionValidationRule
            {
                ConditionOperator = ConditionOperator.IsNotBlank,
                ErrorType = ErrorType.Information
            };
            rule.ErrorText = "特征名称不能为空！";
            dxvpMsg.SetValidationRule(teName, rule);

            //进程名不能为空
            rule = new ConditionValidationRule
            {
                ConditionOperator = ConditionOperator.IsNotBlank,
                ErrorType = ErrorType.Information
            };
            rule.ErrorText = "进程名不能为空！";
            dxvpMsg.SetValidationRule(teProcess, rule);
        }
        /// <summary>
        /// Runs when a text field loses focus. An empty field shows its provider error, and
        /// non-empty input clears any error shown earlier.
        /// </summary>
        private void Control_Validate(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control == null) return;
            if (string.IsNullOrEmpty(control.Text))
            {
                dxvpMsg.Validate(control);
            }
            else
                dxvpMsg.RemoveControlError(control);
        }

        private void rgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is "verify SHA256"; only then does the link to edit the feature list appear.
            hleType.Visible = rgType.SelectedIndex == 1;
        }

        /// <summary>
        /// Checking parent verification checks Explorer and enables both the Explorer and Svchost
        /// boxes. Unchecking it clears and disables both, so neither child can stay set without the
        /// parent.
        /// </summary>
        private void ceParentVerify_CheckedChanged(object sender, EventArgs e)
        {
            if (ceParentVerify.Checked)
            {
                ceExplorer.Checked = true;
                ceExplorer.Enabled = ceSvchost.Enabled = true;
            }
            else
            {
                ceExplorer.Checked = ceSvchost.Checked = false;
                ceExplorer.Enabled = ceSvchost.Enabled = false;
            }
        }

        private void ceExplorer_CheckedChanged(object sender, EventArgs e)
        {
            // The parent follows its children: it stays checked while at least one of Explorer or
            // Svchost is checked. Clearing the last one unchecks the parent, disables both boxes
            // and moves focus to the parent.
            ceParentVerify.Checked = ceExplorer.Checked || ceSvchost.Checked;
            ceExplorer.Enabled = ceSvchost.Enabled = ceParentVerify.Checked;
            if (!ceParentVerify.Checked)
                ceParentVerify.Focus();
        }

        private void ceTrigger_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the trigger group. Checking the trigger checks the global path and
            // enables the global, process path and open-file boxes; unchecking clears and disables
            // all three.
            if (ceTrigger.Checked)
            {
                ceGlobal.Checked = true;
                ceProcessDir.Enabled = ceOpenFile.Enabled = ceGlobal.Enabled = true;
            }
            else
            {
                ceProcessDir.Checked = ceOpenFile.Checked = ceGlobal.Checked = false;
                ceProcessDir.Enabled = ceOpenFile.Enabled = ceGlobal.Enabled = false;
            }
        }

        private void ceGlobal_CheckedChanged(object sender, EventArgs e)
        {
            // The trigger stays checked while any of global, process path or open file is checked.
            // Clearing the last one disables the three boxes and focuses the trigger.
            ceTrigger.Checked = ceGlobal.Checked || ceProcessDir.Checked || ceOpenFile.Checked;
            ceProcessDir.Enabled = ceOpenFile.Enabled = ceGlobal.Enabled = ceTrigger.Checked;
            if (!ceTrigger.Checked)
                ceTrigger.Focus();
        }

        /// <summary>
        /// 选择进程相关的图标
        /// </summary>
        private void sbIcon_Click(object sender, EventArgs e)
        {
            // Multiple files can be selected, but only FileName, the first selection, is used.
            var dialog = new OpenFileDialog
            {
                Multiselect = true,
                Title = "请选择可执行文件",
                Filter = "所有文件(*.exe)|*.exe"
            };

            if (dialog.ShowDialog() != DialogResult.OK) return;
            var icon = RemoteFile.GetIcon(dialog.FileName, false);
            // If no icon can be read, the previous image and Tag stay unchanged.
            if (icon == null) return;
            sbIcon.Image = RemoteFile.FromByteToBitmap(RemoteFile.ToByte(icon));
            // Tag now holds an Icon object; sbSave_Click converts it to bytes with
            // RemoteFile.ToByte.
            sbIcon.Tag = icon;
        }

        private void hleType_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The form starts from the current list. Its Sha256Event replaces _sha256 through
            // GetSha256, and the form is disposed once the modal dialog closes.
            var frm =new Sha256Form(_sha256);
            frm.Sha256Event += new CommonEventHandler.ListEventHandler(GetSha256);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void GetSha256(List<string> datas)
        {
            _sha256 = datas;
        }

        /// <summary>
        /// Checks run in a fixed order: type, name, process, SHA256 list, first level, then second
        /// level. The first failure focuses or flags its control and returns false.
        /// </summary>
        private bool CheckValidationRule()
        {
            if (string.IsNullOrEmpty(cbeType.Text))
            {
                cbeType.Focus();
                dxvpMsg.Validate();
                return false;
            }
            if (string.IsNullOrEmpty(teName.Text))
            {
                teName.Focus();
                dxvpMsg.Validate();
                return false;
            }
            if (string.IsNullOrEmpty(teProcess.Text))
            {
                teProcess.Focus();
                dxvpMsg.Validate();
                return false;
            }
            // With validation type 1 at least one non-empty value is needed. A list of [""] from
            // splitting an empty string counts 0 and fails, and the link flashes.
            if (rgType.SelectedIndex == 1 && _sha256.Count(s => !string.IsNullOrEmpty(s)) <= 0)
            {
                hleType.LinkTick();
                return false;
            }
            // An empty first level is accepted only in Officially mode, because saving there
            // always appends "+*;".
            if (string.IsNullOrEmpty(meKernel.Text))
            {
                if (AppProfile.ActivationState.DESLevel != DESLevelState.Officially)
                {
                    XtraMessageBox.Show($"{lcKernel.Text}参数不能为空！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                // 验证文件过滤类型
                var dataArray = meKernel.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray();
                foreach (var data in dataArray)
                {
                    // Substring(0, 1) cannot fail here because empty lines were filtered out
                    // above. For example, "-*.tmp" passes in advanced mode but is rejected in
                    // Officially mode.
                    var symbol = data.Substring(0, 1);
                    // 普通版  高级版
                    if (AppProfile.ActivationState.DESLevel == DESLevelState.Officially)
                    {
                        if (_kernelList.Contains(symbol))
                        {
                            XtraMessageBox.Show("请填写有效的过滤文件类型", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else if (!_kernelList.Contains(symbol))
                    {
                        XtraMessageBox.Show("请填写有效的一级过滤", "提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }

            // The second level is required in every mode.
            if (string.IsNullOrEmpty(meApplication.Text))
            {
                XtraMessageBox.Show($"{lcApp.Text}参数不能为空！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                // 验证加密文件类型
                var dataArray = meApplication.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray();
                foreach (var data in dataArray)
                {
                    var symbol = data.Substring(0, 1);
                    // 普通版  高级版
                    if (AppProfile.ActivationState.DESLevel == DESLevelState.Officially)
                    {
                        if (_appList.Contains(symbol))
                        {
                            XtraMessageBox.Show("请填写有效的加密文件类型", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else if (!_appList.Contains(symbol))
                    {
                        XtraMessageBox.Show("请填写有效的二级过滤", "提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 增加/修改
        /// </summary>
        private void sbSave_Click(object sender, EventArgs e)
        {
            // 进行数据验证
            var flag = CheckValidationRule();

            if (!flag)
            {
                // sbSave has DialogResult OK, which would close the dialog. Resetting it to None
                // keeps the dialog open so the user can correct the input.
                DialogResult = DialogResult.None;
                return;
            }

            // Tag is a byte[] when loaded from a rule or set from bytes, and an Icon when picked
            // through sbIcon_Click. Any other type counts as no icon.
            var isIcon = sbIcon.Tag != null;
            byte[] sBarray = null;
            Icon icon = null;
            if (isIcon)
            {
                sBarray = sbIcon.Tag as byte[];
                icon = sbIcon.Tag as Icon;
                if (sBarray == null && icon == null) isIcon = false;
            }
            if (!isIcon)
            {
                XtraMessageBox.Show("请选择进程相关图标！", "提示",
                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.None;
                return;
            }
            // Stored bytes are preferred; otherwise the picked Icon is converted.
            var icon16 = sBarray??RemoteFile.ToByte(icon);
            // 封装为对象
            var model = new AppRuleData
            {
                Name = teName.Text.Trim(),
                Type = cbeType.Text.Trim(),
                Process = teProcess.Text.Trim(),
                Des = teDes.Text.Trim(),
                Version = teVersion.Text,
                ValidationType = rgType.SelectedIndex,
                Icon16 = Convert.ToBase64String(icon16),
                Official = (int) AppProfile.ActivationState.DESLevel
            };
            var sha256Str = string.Empty;
            // Only validation type 1 stores values. For example ["a", "", "b"] becomes "a;b;";
            // type 0 stores an empty string.
            if (rgType.SelectedIndex == 1)
            {
                _sha256 = _sha256.Where(s => !string.IsNullOrEmpty(s)).ToList();
                sha256Str = _sha256.Aggregate(sha256Str, (current, s) => current + $"{s};");// 特征值 sha256
            }
            var kernelstring = meKernel.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray(); // 一级控制链
            var appstring = meApplication.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray(); // 二级控制链
            switch (AppProfile.ActivationState.DESLevel)
            {
                // For example, kernel lines "*.doc" and "*" give L1Ctrl "-*.doc;+*;", and app line
                // "*.doc" gives L2Ctrl "!*.doc;@*;". InitDetails reverses this format.
                case DESLevelState.Officially: // 普通版
                    model.Sha256 = sha256Str;
                    foreach (var data in kernelstring)
                    {
                        // A bare "*" line is dropped because the catch-all "+*" entry is appended
                        // anyway; "@*" plays the same role for the second level.
                        if (!data.Trim().Equals("*"))
                            model.L1Ctrl += $"-{data};";
                    }
                    model.L1Ctrl += "+*;";
                    foreach (var data in appstring)
                    {
                        if (data.Trim().Equals("*"))
                            continue;
                        model.L2Ctrl += $"!{data};";
                    }
                    model.L2Ctrl += "@*;";
                    break;
                case DESLevelState.NA:
                case DESLevelState.Alpha: // 以下版本都为高级
                case DESLevelState.Beta:
                case DESLevelState.Eval:
                case DESLevelState.Free:
                default:
                    model.Sha256Official = sha256Str;
                    // Advanced lines already carry their prefixes and are stored as typed, each
                    // followed by ";".
                    foreach (var data in kernelstring)
                    {
                        model.L1Ctrl += $"{data};";
                    }
                    foreach (var data in appstring)
                    {
                        model.L2Ctrl += $"{data};";
                    }
                    // Each EditValue is the string "1" or "0", per the checkboxes' ValueChecked
                    // and ValueUnchecked settings.
                    var xmlModel = new ControlAttributes
                    {
                        DirQuery = ceDirectoryQuery.EditValue.ToString(),
                        ChildInherit = ceChildInherit.EditValue.ToString(),
                        ChildClose = ceChildClose.EditValue.ToString(),
                        ParentInherit = ceParentInherit.EditValue.ToString(),
                        ChildRemove = ceChildRemove.EditValue.ToString(),
                        ParentVerify = ceParentVerify.EditValue.ToString(),
                        Explorer = ceExplorer.EditValue.ToString(),
                        Svchost = ceSvchost.EditValue.ToString(),
                        Trigger = ceTrigger.EditValue.ToString(),
                        Global = ceGlobal.EditValue.ToString(),
                        ProcessDir = ceProcessDir.EditValue.ToString(),
                        OpenFile = ceOpenFile.EditValue.ToString()
                    };
                    model.ControlAttributes = DLPType.CreateXml(xmlModel);
                    break;
            }

            int result;
            if (_addOrModify)
            {
                model.Guid = Guid.NewGuid().ToString();
                result = DLPType.InsertAppRule(model);
            }
            else
            {
                // The existing Guid comes from cbeType.Tag, which InitDetails set from the loaded
                // rule.
                model.Guid = cbeType.Tag.ToString();
                result = DLPType.ModifyAppRule(model);
            }

            // On a positive result, policy 1004 is updated for "*", and every computer returned by
            // GetNormalComputers is notified by uid.
            if (result > 0)
            {
                // 更新所有电脑加密白名单规则
                CommonMonitorPolicyData.UpdatePolicy(1004, "*", "", 1);
                // 获取所有客户端（DES）
                var uidList = ComputerPool.GetInstance().GetNormalComputers().Select(computer => computer.uid).ToList();
                // 推送消息（Shell） 提示客户端消息已更改
                ClientNotify.PushClientNotify(1, uidList);
            }
        }
    }
}
