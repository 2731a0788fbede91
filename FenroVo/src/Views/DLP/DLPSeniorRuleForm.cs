/*
 * Edits one process encryption rule in a dialog, creating a new rule when the constructor gets a
 * null DataRow and updating that row's rule otherwise. The constructor clears the static
 * Sha256Form.Sha256S list, fills the type combo, attaches validation rules, switches labels and
 * layout by DlpTypeFlg, then loads the row or a default icon. The check-box handlers keep two
 * groups consistent: parent verification with explorer and svchost, and the trigger with global
 * path, process path and open file. sbSave_Click checks the fields, encodes the filter lists and
 * control attributes by mode, and passes an AppRuleData to DLPType.InsertAppRule or ModifyAppRule.
 */
using NSEC.Core.Models.DLP;
using FenroVo.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models;

namespace FenroVo.Views.DLP
{
    public partial class DLPSeniorRuleForm : XtraForm
    {
        private readonly DlpTypeFlg _flg;
        /// <summary>
        /// True when no DataRow was passed, so the save inserts a rule with a new Guid; false means
        /// it modifies the rule whose guid InitDetails stored in cbeType.Tag.
        /// </summary>
        private readonly bool _addOrModify;

        public DLPSeniorRuleForm(DlpTypeFlg flg, DataRow detail)
        {
            InitializeComponent();
            this._flg = flg;
            this._addOrModify = detail == null;
            // Sha256Form.Sha256S is static, so it is emptied here before InitDetails may refill
            // it; otherwise hashes left from an earlier dialog that was cancelled would be saved
            // with this rule.
            Sha256Form.Sha256S.Clear();
            InitTypes();
            SetValidationRule();
            switch (this._flg)
            {
                case DlpTypeFlg.Senior:
                    InitSenior();
                    break;
                case DlpTypeFlg.Normal:
                    InitNormal();
                    break;
            }
            if (!this._addOrModify)
            {
                InitDetails(detail);
            }
            else
            {
                // New rules start with the bundled project icon, shown on the button and kept in
                // sbIcon.Tag, which sbSave_Click later encodes as the rule's icon.
                sbIcon.Image = RemoteFile.FromByteToBitmap(RemoteFile.ToByte(Resources.Project_16x16));
                sbIcon.Tag = Resources.Project_16x16;
            }
        }

        private void InitSenior()
        {
            Text = @"加密规则 - 高级";
            lcKernel.Text = @"一级过滤 :";
            lcApp.Text = @"二级过滤 :";
        }

        private void InitNormal()
        {
            Text = @"加密规则";
            lcKernel.Text = @"过滤文件 :";
            lcApp.Text = @"加密文件 :";
            // Normal rules have no control attributes, so the whole group is hidden and the form
            // is shrunk to 650 by 575.
            gcControl.Visible = false;
            this.Size = new Size(650, 575);
        }

        /// <summary>
        /// Fills the controls from a stored rule row, reversing the encoding done in sbSave_Click.
        /// The icon16 column holds Base64, decoded once for display and again as the byte array
        /// kept in sbIcon.Tag.
        /// </summary>
        private void InitDetails(DataRow dr)
        {
            teName.Text = dr["name"].ToString();
            cbeType.Text = dr["type"].ToString();
            // The row's guid is kept in the combo's Tag and reused as the key when the rule is
            // modified.
            cbeType.Tag = dr["guid"].ToString();
            teProcess.Text = dr["process"].ToString();
            rgType.SelectedIndex = Convert.ToInt16(dr["validation_type"]);
            sbIcon.Image = RemoteFile.FromByteToBitmap(Convert.FromBase64String((dr["icon16"].ToString())));
            sbIcon.Tag = Convert.FromBase64String((dr["icon16"].ToString()));

            // Split keeps empty entries, so the trailing ';' of a stored list yields a final empty
            // line in the memo; sbSave_Click drops empty lines again.
            var l1Ctrls = dr["l1_ctrl"].ToString().Split(';').ToList();
            var l2Ctrls = dr["l2_ctrl"].ToString().Split(';').ToList();
            switch (this._flg)
            {
                case DlpTypeFlg.Senior:
                    {
                        // Senior rules keep their hashes in sha256_official, Normal ones in
                        // Sha256; RemoveEmptyEntries drops the empty piece after the last ';'.
                        Sha256Form.Sha256S = dr["sha256_official"].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        var c = DLPType.GetControlAttributes(dr["control_attributes"].ToString());
                        ceOpen.EditValue = c.Application;
                        ceDirectoryQuery.EditValue = c.DirQuery;
                        ceChildInherit.EditValue = c.ChildInherit;
                        ceChildClose.EditValue = c.ChildClose;
                        ceParentInherit.EditValue = c.ParentInherit;
                        ceChildRemove.EditValue = c.ChildRemove;
                        ceParentVerify.EditValue = c.ParentVerify;
                        ceExplorer.EditValue = c.Explorer;
                        ceSvchost.EditValue = c.Svchost;
                        ceTrigger.EditValue = c.Trigger;
                        ceGlobal.EditValue = c.Global;
                        ceProcessDir.EditValue = c.ProcessDir;
                        ceOpenFile.EditValue = c.OpenFile;
                        // The CheckedChanged handlers may have pre-checked these while loading; restore the stored values.
                        ceExplorer.EditValue = c.Explorer;
                        ceGlobal.EditValue = c.Global;
                    }
                    break;
                case DlpTypeFlg.Normal:
                    {
                        Sha256Form.Sha256S = dr["Sha256"].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        // Normal lists are stored with a prefix on each entry and a closing
                        // catch-all entry. For l1_ctrl "-*\doc;+*;" the split gives "-*\doc", "+*"
                        // and "", the loop strips the prefix to "doc", and Remove deletes the
                        // first "+*", leaving "doc" and an empty line.
                        for (int i = 0; i < l1Ctrls.Count; i++)
                        {
                            l1Ctrls[i] = l1Ctrls[i].Replace(@"-*\", "");
                        }
                        l1Ctrls.Remove("+*");
                        // The second list mirrors this with the !*\ prefix and the closing @*
                        // entry.
                        for (int i = 0; i < l2Ctrls.Count; i++)
                        {
                            l2Ctrls[i] = l2Ctrls[i].Replace(@"!*\", "");
                        }
                        l2Ctrls.Remove("@*");
                    }
                    break;
            }
            //ctrl
            meKernel.Lines = l1Ctrls.ToArray();
            meApplication.Lines = l2Ctrls.ToArray();
        }

        /// <summary>
        /// Each type column value from DLPType.GetTypes is added as a combo item, in table order.
        /// </summary>
        private void InitTypes()
        {
            var dt = DLPType.GetTypes();
            foreach (DataRow dr in dt.Rows)
            {
                cbeType.Properties.Items.Add(dr["type"]);
            }
        }

        private void SetValidationRule()
        {
            var conditionValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule
            {
                ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank,
                ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information,
                ErrorText = @"特征类型不能为空！"
            };

            dxvpMsg.SetValidationRule(cbeType, conditionValidationRule);

            conditionValidationRule.ErrorText = @"特征名称不能为空！";
            dxvpMsg.SetValidationRule(teName, conditionValidationRule);

            conditionValidationRule.ErrorText = @"进程名不能为空！";
            dxvpMsg.SetValidationRule(teProcess, conditionValidationRule);
        }

        /// <summary>
        /// Runs on Validated for the name, type and process boxes: empty text runs the provider's
        /// IsNotBlank rule for that control to show its message, while any text clears an error
        /// shown earlier.
        /// </summary>
        private void Control_Validate(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control == null)
                return;
            if (string.IsNullOrEmpty(control.Text))
            {
                dxvpMsg.Validate(control);
            }
            else
            {
                dxvpMsg.RemoveControlError(control);
            }
        }

        /// <summary>
        /// Index 1 is the SHA256 verification choice, so only then is the link to the hash dialog
        /// shown; sbSave_Click also demands at least one hash in that case.
        /// </summary>
        private void rgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            hleType.Visible = rgType.SelectedIndex == 1;
        }

        /// <summary>
        /// Checking parent verification checks explorer and enables explorer and svchost;
        /// unchecking clears and disables both. ceExplorer_CheckedChanged sets ceParentVerify in
        /// turn, so the two handlers drive each other.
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

        /// <summary>
        /// Shared by ceExplorer and ceSvchost: parent verification stays checked while either is
        /// checked. Example: with only explorer checked, unchecking it makes ceParentVerify false,
        /// whose handler then clears and disables both boxes, and focus moves to ceParentVerify
        /// since the clicked box is now disabled.
        /// </summary>
        private void ceExplorer_CheckedChanged(object sender, EventArgs e)
        {
            ceParentVerify.Checked = ceExplorer.Checked || ceSvchost.Checked;
            ceExplorer.Enabled = ceSvchost.Enabled = ceParentVerify.Checked;
            if (!ceParentVerify.Checked)
            {
                ceParentVerify.Focus();
            }
        }

        /// <summary>
        /// Checking the trigger checks the global path and enables the three path and file options;
        /// unchecking clears and disables all three.
        /// </summary>
        private void ceTrigger_CheckedChanged(object sender, EventArgs e)
        {
            if (ceTrigger.Checked)
            {
                ceGlobal.Checked = true;
                ceGlobal.Enabled = ceProcessDir.Enabled = ceOpenFile.Enabled = true;
            }
            else
            {
                ceGlobal.Checked = ceProcessDir.Checked = ceOpenFile.Checked = false;
                ceGlobal.Enabled = ceProcessDir.Enabled = ceOpenFile.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by ceGlobal, ceProcessDir and ceOpenFile: the trigger stays checked while any of
        /// the three is; when the last one is unchecked the trigger turns off, its handler disables
        /// all three, and focus goes to the trigger.
        /// </summary>
        private void ceGlobal_CheckedChanged(object sender, EventArgs e)
        {
            ceTrigger.Checked = ceGlobal.Checked || ceProcessDir.Checked || ceOpenFile.Checked;
            ceGlobal.Enabled = ceProcessDir.Enabled = ceOpenFile.Enabled = ceTrigger.Checked;
            if (!ceTrigger.Checked)
            {
                ceTrigger.Focus();
            }
        }

        /// <summary>
        /// Takes the icon of the executable at ofd.FileName; if RemoteFile.GetIcon returns null the
        /// previous image and Tag are kept.
        /// </summary>
        private void sbIcon_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Multiselect = true,
                Title = @"请选择可执行文件",
                Filter = @"所有文件(*.exe)|*.exe"
            };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                var icon = RemoteFile.GetIcon(ofd.FileName, false);
                if (icon != null)
                {
                    sbIcon.Image = RemoteFile.FromByteToBitmap(RemoteFile.ToByte(icon));
                    sbIcon.Tag = icon;
                }
            }
        }

        /// <summary>
        /// Opens the hash dialog modally and disposes it on return; the save reads the static
        /// Sha256Form.Sha256S list, not a result of this form.
        /// </summary>
        private void hleType_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            var frm = new Sha256Form();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// sbSave has DialogResult OK, so the click closes the dialog unless a check sets
        /// DialogResult to None, which keeps it open. Checks run in order: type, name, process, a
        /// hash when SHA256 is chosen, the first filter list for Senior only, the second list, then
        /// the icon; the first failure ends the save.
        /// </summary>
        private void sbSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbeType.Text))
            {
                cbeType.Focus();
                dxvpMsg.Validate();
                DialogResult = DialogResult.None;
                return;
            }
            if (string.IsNullOrEmpty(teName.Text))
            {
                teName.Focus();
                dxvpMsg.Validate();
                DialogResult = DialogResult.None;
                return;
            }
            if (string.IsNullOrEmpty(teProcess.Text))
            {
                teProcess.Focus();
                dxvpMsg.Validate();
                DialogResult = DialogResult.None;
                return;
            }
            if (rgType.SelectedIndex == 1 && Sha256Form.Sha256S.Count <= 0)
            {
                hleType.LinkTick();
                DialogResult = DialogResult.None;
                return;
            }
            // Only Senior rules need a first-level list; an empty Normal list still gets the
            // closing +* entry. The label minus trailing spaces and colons names the field, so
            // "一级过滤 :" becomes "一级过滤".
            if (string.IsNullOrEmpty(meKernel.Text) && this._flg == DlpTypeFlg.Senior)
            {
                XtraMessageBox.Show(string.Format("{0}参数不能为空！", lcKernel.Text.TrimEnd(' ', ':')), @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.None;
                return;
            }
            if (string.IsNullOrEmpty(meApplication.Text))
            {
                XtraMessageBox.Show(string.Format("{0}参数不能为空！", lcApp.Text.TrimEnd(' ', ':')), @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.None;
                return;
            }
            //icon
            bool flg = sbIcon.Tag != null;
            byte[] icon = null;
            Icon icon1 = null;
            // InitDetails leaves a byte array in the Tag; an Icon is also accepted and converted
            // with RemoteFile.ToByte below. A null Tag or one of any other type stops the save
            // with a prompt.
            if (flg)
            {
                icon = sbIcon.Tag as byte[];
                icon1 = sbIcon.Tag as Icon;
                if (icon1 == null && icon == null)
                {
                    flg = false;
                }
            }
            if (!flg)
            {
                XtraMessageBox.Show(@"请选择进程相关图标！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.None;
                return;
            }
            var iconB = icon ?? RemoteFile.ToByte(icon1);

            // Icon16 is Base64, the form InitDetails decodes; ValidationType is the radio index, 0
            // or 1.
            var appRule = new AppRuleData
            {
                Name = teName.Text.Trim(),
                Type = cbeType.Text.Trim(),
                Process = teProcess.Text.Trim(),
                ValidationType = rgType.SelectedIndex,
                Icon16 = Convert.ToBase64String(iconB)
            };
            //ctrl
            var l1Ctrls = meKernel.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray();
            var l2Ctrls = meApplication.Lines.Where(s => !string.IsNullOrEmpty(s)).ToArray();
            // Senior lists are saved as typed with ';' after each entry, so lines a and b become
            // "a;b;"; Official is 0 for Senior and 1 otherwise.
            switch (this._flg)
            {
                case DlpTypeFlg.Senior:
                    {
                        appRule.Official = 0;
                        foreach (var sha256 in Sha256Form.Sha256S)
                        {
                            appRule.Sha256Official += $"{sha256};";
                        }
                        foreach (var s in l1Ctrls)
                        {
                            appRule.L1Ctrl += $"{s};";
                        }
                        foreach (var s in l2Ctrls)
                        {
                            appRule.L2Ctrl += $"{s};";
                        }
                        // The check edits map checked to "1" and unchecked to "0";
                        // DLPType.CreateXml serializes these strings and InitDetails reads them
                        // back through GetControlAttributes.
                        var c = new ControlAttributes
                        {
                            Application = ceOpen.EditValue.ToString(),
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

                        appRule.ControlAttributes = DLPType.CreateXml(c);
                    }
                    break;
                default:
                    {
                        appRule.Official = 1;
                        foreach (var sha256 in Sha256Form.Sha256S)
                        {
                            appRule.Sha256 += $"{sha256};";
                        }
                        // Each Normal entry gets its prefix unless it is just *, and the catch-all
                        // closes the list. Example: lines doc and * give L1Ctrl "-*\doc;+*;",
                        // which InitDetails turns back into doc.
                        foreach (var s in l1Ctrls)
                        {
                            if (!s.Trim().Equals("*"))
                                appRule.L1Ctrl += $@"-*\{s};";
                        }
                        appRule.L1Ctrl += "+*;";
                        foreach (var s in l2Ctrls)
                        {
                            if (!s.Trim().Equals("*"))
                                appRule.L2Ctrl += $@"!*\{s};";
                        }
                        appRule.L2Ctrl += "@*;";
                    }
                    break;
            }
            // The shared hash list is emptied once copied into appRule, so the next dialog starts
            // without hashes.
            Sha256Form.Sha256S.Clear();
            // A new rule gets a fresh Guid; an edited rule keeps the guid read from its row into
            // cbeType.Tag.
            if (this._addOrModify)
            {
                appRule.Guid = Guid.NewGuid().ToString();
                DLPType.InsertAppRule(appRule);
            }
            else
            {
                appRule.Guid = cbeType.Tag.ToString();
                DLPType.ModifyAppRule(appRule);
            }
        }
    }
}
