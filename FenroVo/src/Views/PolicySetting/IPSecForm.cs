/*
 * Shows a dialog that creates or edits an IPSec policy from a name, an .ipsec file, a set of
 * target OS versions and, when creating, a set of endpoints. The constructor picks the mode: a
 * null item means create, and a non-null item means edit, in which case its endpoints and its XML
 * extras are loaded. On OK, sbOK_Click checks the fields and uploads a newly chosen file under a
 * fresh Guid. It then builds the XML with GetAdditonal and either updates the single record or
 * writes a batch with the other policies in _htItem. beFile_Click hands the file choice to the
 * save through isFileChange, and InitAdditional or the upload hands it through _guid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Controls;
using NSEC.Controls.Views;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Custom;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.Services;
using System.IO;
using NSEC.Util;

namespace FenroVo.Views.PolicySetting
{
    /// <summary>
    /// In create mode, closing with OK means the batch write was attempted, not that it wrote rows.
    /// The caller gets back only the DialogResult.
    /// </summary>
    public class IPSecForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Every policy created by this form is saved with this PolicyId.
        /// </summary>
        private const int PolicyId = 35;
        /// <summary>
        /// Holds the caller's other policies, whose values are expected to be Policy2Datas; any
        /// other value is skipped. In create mode, these objects are changed in place (Uid,
        /// UidList, UidModify) before the batch write, so the caller sees those changes even if the
        /// write fails.
        /// </summary>
        private readonly Hashtable _htItem;
        /// <summary>
        /// Null in create mode. In edit mode, its Additional is replaced on save, and its UidList
        /// is the target of the client notification.
        /// </summary>
        private readonly Policy2Datas _item;
        /// <summary>
        /// Passed by ref to UserPolicyForm, so the picker may change this list or replace it. The
        /// count is read after the dialog closes.
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();
        /// <summary>
        /// Set to true only by beFile_Click after a non-empty file is chosen. Nothing in this form
        /// sets it back to false.
        /// </summary>
        private bool isFileChange = false;
        /// <summary>
        /// Stays empty in create mode until an upload assigns a new Guid.
        /// </summary>
        private string _guid = string.Empty;
        
        /// <summary>
        /// InitializeComponent must run first, because SetValidationRule and the edit-mode setup
        /// use the controls it creates.
        /// </summary>
        public IPSecForm(Hashtable htitem,Policy2Datas item)
        {
            InitializeComponent();
            SetValidationRule();
            _htItem = htitem;
            _item = item;

            // A non-null item means edit mode: the endpoint picker is hidden and the name is
            // locked, so only the file, assigned policy and OS can change.
            if (_item != null)
            {
                pcUser.Visible = false;
                teName.ReadOnly = true;
                teName.Text = item.Name;
                
                InitUsers(item.Uid);
                InitAdditional();
            }
        }

        /// <summary>
        /// Registers one IsNotBlank rule, shown as information-level, on the name, file and OS
        /// fields. teName_Validated and sbOK_Click then trigger it through dxvpMsg.
        /// </summary>
        private void SetValidationRule()
        {
            var urvName = new ConditionValidationRule
            {
                ConditionOperator = ConditionOperator.IsNotBlank,
                ErrorType = ErrorType.Information,
                ErrorText = "请输入名称。"
            };
            dxvpMsg.SetValidationRule(teName, urvName);

            urvName.ErrorText = "请选择策略文件。";
            dxvpMsg.SetValidationRule(beFile, urvName);

            urvName.ErrorText = "请选择操作系统。";
            dxvpMsg.SetValidationRule(ccbeOS, urvName);
        }

        /// <summary>
        /// This handler is shared by teName, beFile and ccbeOS, so it works on the sender's text
        /// rather than on a fixed control.
        /// </summary>
        private void teName_Validated(object sender, EventArgs e)
        {
            var cl = sender as Control;
            if (cl == null) return;

            // An empty field shows its rule message; once the field has text, any earlier error
            // icon is cleared.
            if (string.IsNullOrEmpty(cl.Text))
            {
                dxvpMsg.Validate(cl);
            }
            else
            {
                dxvpMsg.RemoveControlError(cl);
            }
        }

        /// <summary>
        /// Reads back the XML that GetAdditonal wrote, filling the assigned-policy name, the file
        /// name only (not a local path), the OS value and the Guid.
        /// </summary>
        private void InitAdditional()
        {
            var additional = IPSecInfo.GetAdditional(_item.Additional);
            teName.Text = _item.Name;
            teIPSec.Text = additional.Name;
            beFile.Text = additional.File;
            ccbeOS.EditValue = additional.Os;
            ccbeOS.RefreshEditValue();
            // The existing Guid is kept so an edit without a new file still points at the file
            // already uploaded.
            _guid = additional.Guid;
        }

        /// <summary>
        /// If the string is null or empty, the list stays empty.
        /// </summary>
        private void InitUsers(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                // "*" expands to every computer from TerminalPool. Otherwise entries are
                // ';'-separated uids, and uids no longer found in the pool are dropped.
                if (user.Equals("*"))
                {
                    slSelectUser.Text = "所有终端";
                    foreach (var item in TerminalPool.GetInstance().GetNisComputers())
                    {
                        _userConBasic.Add(new UserConBasic(item.uid, item.userName, item.deptName, item.ip));
                    }
                }
                else
                {
                    // For example, "a;b;" splits into "a", "b" and "", and the empty last part is
                    // skipped by the check below.
                    var arrUser = user.Split(new[] { ';' });
                    foreach (var uid in arrUser)
                    {
                        if (!string.IsNullOrEmpty(uid))
                        {
                            var pt = TerminalPool.GetInstance().GetComputer(uid);
                            if (pt != null)
                            {
                                _userConBasic.Add(new UserConBasic(uid, pt.userName, pt.deptName,pt.ip));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each click rebuilds the exclusion list from _htItem, so a uid held by several policies
        /// appears more than once in it.
        /// </summary>
        private void slSelectUser_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Uids already assigned to any policy in _htItem are passed to the picker along with
            // the current selection, which is passed by ref and updated in place.
            var lst = new List<string>();
            foreach (DictionaryEntry obj1 in _htItem)
            {
                var item1 = obj1.Value as Policy2Datas;
                if (item1 == null)
                    continue;

                lst.AddRange(item1.UidList);
            }

            var frm = new UserPolicyForm( ref _userConBasic,lst,UserType.Computer);
            frm.ShowDialog();

            // The count is checked whatever result the picker returned. The widths 92 and 140 fit
            // the short and the counted link texts.
            if (_userConBasic.Count <= 0)
            {
                slSelectUser.Text = "请选择终端";
                slSelectUser.Width = 92;
            }
            else
            {
                // When the selection covers at least as many computers as the pool holds, it is
                // shown as "all endpoints", which the save then stores as "*".
                if (_userConBasic.Count >= TerminalPool.GetInstance().GetNisComputers().Count)
                {
                    slSelectUser.Text = "所有终端";
                    slSelectUser.Width = 92;
                }
                else
                {
                    // For example, 3 chosen out of a pool of 10 shows "已选择 3 个终端" at width 140.
                    slSelectUser.Text = string.Format("已选择 {0} 个终端", _userConBasic.Count);
                    slSelectUser.Width = 140;
                }
            }
        }
        
        /// <summary>
        /// beFile has its text editor disabled, so this dialog is the only way to fill it. In
        /// create mode, that means a non-empty beFile always comes with isFileChange set to true.
        /// </summary>
        private void beFile_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog
            {
                Title = "选择文件",
                Filter = "策略文件 (*.ipsec)|*.ipsec"
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                long size;
                // The file is opened only to read its length, and the stream is closed at once.
                using (var stream = fileDialog.OpenFile())
                {
                    size = stream.Length;
                }
                // Zero-length files are rejected and the field is cleared, so the empty-field
                // check at save time catches them.
                if (!(size > 0))
                {
                    beFile.Text = string.Empty;
                    XtraMessageBox.Show("请勿选择空文件。", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    try
                    {
                        // The full local path is kept here; the upload reads from it, while
                        // GetAdditonal stores only Path.GetFileName of it.
                        beFile.Text = fileDialog.FileName;
                        // isFileChange decides whether a new upload and a new Guid are made on
                        // save.
                        isFileChange = true;
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Builds the XML stored in Policy2Datas.Additional from the assigned-policy name, the file
        /// name, the OS list and _guid. InitAdditional parses it back.
        /// </summary>
        private string GetAdditonal()
        {
            string os = string.Empty;
            // EditValue holds the checked item values separated by commas, such as "5.1, 6.1".
            // Empty parts are removed, and the Trim below removes the spaces.
            var lstOs = ccbeOS.EditValue.ToString().Split(',').Where(s => !string.IsNullOrEmpty(s)).ToList();
            // All twelve OS items checked is stored as "*" instead of a list; fewer are joined
            // with a trailing ';', e.g. "5.1, 6.1" becomes "5.1;6.1;". The threshold 12 matches
            // the item count in ccbeOS, so adding or removing an OS item means changing it too.
            os = lstOs.Count < 12 ? lstOs.Aggregate(os, (current, s) => current + string.Format("{0};", s.Trim())) : "*";

            var data = new IPSecData()
            {
                Name = teIPSec.Text.Trim(),
                File = Path.GetFileName(beFile.Text),
                Os = os,
                Guid = _guid
            };

            return IPSecInfo.CreateXml(data);
        }

        /// <summary>
        /// The checks run in the order name, file, OS, endpoints. The first one that fails focuses
        /// its control and stops.
        /// </summary>
        private void sbOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teName.Text))
            {
                teName.Focus();
                dxvpMsg.Validate();
                // sbOK carries DialogResult.OK, so clearing it here is what keeps the form open
                // after a failed check.
                DialogResult = DialogResult.None;
                return;
            }

            if (string.IsNullOrEmpty(beFile.Text))
            {
                beFile.Focus();
                dxvpMsg.Validate();
                DialogResult = DialogResult.None;
                return;
            }

            if (string.IsNullOrEmpty(ccbeOS.Text))
            {
                ccbeOS.Focus();
                dxvpMsg.Validate();
                DialogResult = DialogResult.None;
                return;
            }

            // Only create mode requires endpoints, since edit mode hides the picker and keeps the
            // existing ones.
            if (_item == null && _userConBasic.Count <= 0)
            {
                // An empty endpoint list blocks saving; the link itself is flagged because it has
                // no validation rule.
                slSelectUser.LinkTick();
                DialogResult = DialogResult.None;
                return;
            }

            // If TSUploadFile throws, the exception is logged and upSuc stays false, which leads
            // to the failure message at the end.
            bool upSuc = false;
            if (isFileChange)
            {
                ssWait.ShowWaitForm();
                ssWait.SetWaitFormDescription("正在上传...");
                try
                {
                    // Every upload gets a fresh Guid as its server file name, so a replaced file
                    // never overwrites the previous one. _guid is assigned before GetAdditonal
                    // runs, which stores it in the policy XML, so this order must be kept.
                    _guid = Guid.NewGuid().ToString();
                    // The server path is the ipsec data folder plus the bare Guid, without the
                    // original file name or extension.
                    upSuc = NSTP.TSUploadFile(beFile.Text, "\\static\\data\\ipsec\\" + _guid);
                }
                catch (Exception ep)
                {
                    Logger.Log(LOG_LEVEL.FATAL, "IPSECFILE_UPLOAD_ERROR!!", ep.Message);
                }
                finally
                {
                    ssWait.CloseWaitForm();
                }
            }

            // The XML is built after the upload so that it carries the new Guid.
            var additional = GetAdditonal();

            // After a file change, the save runs only if the upload succeeded. Otherwise, it runs
            // only if the rebuilt XML differs from the stored one, so an unchanged edit writes
            // nothing. In create mode, isFileChange is always true here, as beFile_Click notes.
            if (isFileChange ? upSuc : !_item.Additional.Equals(additional))
            {
                int num = 0;
                if (_item != null)
                {
                    _item.Additional = additional;
                    // Only the edited record is written; other policies in _htItem are left alone
                    // in edit mode.
                    num = CommonMonitorPolicyData.Policy2_UpdateById(_item);
                    if (num > 0)
                    {
                        // Editing a policy notifies the endpoints already assigned to it, since
                        // the endpoint picker is hidden in edit mode.
                        ClientNotify.PushClientNotify(ClientModel.WindowsClient, _item.UidList);
                    }
                }
                else
                {

                    string uid = "";
                    // The uid list is taken from the selection before the loops below change the
                    // other policies.
                    var uidList = _userConBasic.Select(s => s.Uid).ToList();
                    var htable = new Hashtable();
                    // The "all endpoints" decision is read from the link text set in
                    // slSelectUser_OpenLink or InitUsers, so that text and this literal must stay
                    // identical.
                    if (slSelectUser.Text.Equals("所有终端"))
                    {
                        // "*" is the stored form of "every endpoint", the same value InitUsers
                        // expands back into the full computer list.
                        uid = "*";
                        foreach (DictionaryEntry obj in _htItem)
                        {
                            var item = obj.Value as Policy2Datas;
                            if (item == null)
                                continue;

                            // With "*" every other policy loses all its endpoints; only the
                            // policies whose Uid actually changes are put into htable and written.
                            item.UidModify = string.Empty;
                            // Since UidModify was just emptied, this holds for every policy whose
                            // Uid was non-empty. For example, "a;b;" becomes "" and is added to
                            // htable, while policies already empty are skipped.
                            if (!item.Uid.Equals(item.UidModify))
                            {
                                item.Uid = item.UidModify;
                                htable[obj.Key] = item;
                            }
                        }
                    }
                    else
                    {
                        // For example, ["a", "b"] becomes "a;b;".
                        uid = uidList.Aggregate(uid, (current,s) => current + string.Format("{0};", s));
                        var temp = uidList;

                        foreach (DictionaryEntry obj in _htItem)
                        {
                            var item = obj.Value as Policy2Datas;
                            if (item == null)
                                continue;

                            // Endpoints chosen here are removed from every other policy, so an
                            // endpoint ends up on at most one of the policies in _htItem. Only the
                            // policies that lost an endpoint are written back.
                            var num1 = item.UidList.Count;
                            // Except also removes duplicates within UidList. For example, ["a",
                            // "c"] minus ["a"] gives ["c"], the count drops from 2 to 1, and Uid
                            // becomes "c;".
                            item.UidList = item.UidList.Except(temp).ToList();
                            if (item.UidList.Count < num1)
                            {
                                item.UidModify = string.Empty;
                                // Uid is rebuilt in the same "uid;" form with a trailing separator
                                // that InitUsers splits on ';' and skips empty parts of.
                                foreach (var obj1 in item.UidList)
                                {
                                    item.UidModify += string.Format("{0};", obj1);
                                }
                                item.Uid = item.UidModify;
                                htable[obj.Key] = item;
                            }
                        }
                    }

                    // The new record uses the fixed PolicyId and is stored with Flg Plan and State
                    // 1.
                    var t2 = new Policy2Datas
                    {
                        PolicyId = PolicyId,
                        Flg = Policy2Flg.Plan,
                        Name = string.IsNullOrEmpty(teName.Text)
                            ? teName.Tag.ToString()
                            : teName.Text.Trim(),
                        State = 1,
                        Uid = uid,
                        Additional = additional
                    };
                    // Key 0 marks the new policy in the batch; the other keys are the ones taken
                    // from _htItem.
                    htable[0] = t2;

                    // A single call writes the new policy and every changed policy in htable.
                    num = CommonMonitorPolicyData.UpdatePolicy(htable, null, null);
                    if (num > 0)
                    {
                        // Only the endpoints of the new policy are notified, and only when the
                        // batch save reported rows written.
                        if (uidList.Count > 0)
                        {
                            ClientNotify.PushClientNotify(ClientModel.WindowsClient, uidList);
                        }
                    }

                }
            }

            // An upload failure skips the save path above; it is reported here, and resetting
            // DialogResult keeps the dialog open.
            if (isFileChange && !upSuc)
            {
                XtraMessageBox.Show("上传文件失败！", "提示", MessageBoxButtons.OK);
                DialogResult = DialogResult.None;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires teName, beFile and ccbeOS Validated to teName_Validated, beFile Click, sbOK Click
        /// and slSelectUser OpenLink. sbOK is the AcceptButton and sbCancel, carrying
        /// DialogResult.Cancel, is the CancelButton. ccbeOS starts with all twelve items checked,
        /// so by default GetAdditonal stores "*".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPSecForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pcUser = new DevExpress.XtraEditors.PanelControl();
            this.img = new DevExpress.XtraEditors.PictureEdit();
            this.slSelectUser = new NSEC.Controls.SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.pcDetails = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.teIPSec = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ccbeOS = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.beFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ssWait = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FenroVo.Views.Others.ProgressForm), true, true);
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).BeginInit();
            this.pcUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetails)).BeginInit();
            this.pcDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teIPSec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbeOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.sbCancel);
            this.panelControl1.Controls.Add(this.pcUser);
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 349);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(650, 53);
            this.panelControl1.TabIndex = 90;
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(555, 12);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbCancel.Size = new System.Drawing.Size(83, 28);
            this.sbCancel.TabIndex = 70;
            this.sbCancel.Text = "取消";
            // 
            // pcUser
            // 
            this.pcUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcUser.Controls.Add(this.img);
            this.pcUser.Controls.Add(this.slSelectUser);
            this.pcUser.Location = new System.Drawing.Point(0, 2);
            this.pcUser.Name = "pcUser";
            this.pcUser.Size = new System.Drawing.Size(238, 47);
            this.pcUser.TabIndex = 69;
            // 
            // img
            // 
            this.img.EditValue = resources.GetObject("img.EditValue");
            this.img.Location = new System.Drawing.Point(10, 11);
            this.img.Name = "img";
            this.img.Properties.AllowFocused = false;
            this.img.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.img.Properties.ShowMenu = false;
            this.img.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.img.Size = new System.Drawing.Size(24, 24);
            this.img.TabIndex = 67;
            // 
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSelectUser.EditValue = "请选择终端";
            this.slSelectUser.Location = new System.Drawing.Point(33, 13);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.Size = new System.Drawing.Size(72, 24);
            this.slSelectUser.TabIndex = 66;
            this.slSelectUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(194, 196, 203);
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(650, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOK
            // 
            this.sbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOK.Appearance.Options.UseFont = true;
            this.sbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOK.Location = new System.Drawing.Point(466, 12);
            this.sbOK.Name = "sbOK";
            this.sbOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOK.Size = new System.Drawing.Size(83, 28);
            this.sbOK.TabIndex = 2;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // pcDetails
            // 
            this.pcDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetails.Controls.Add(this.labelControl6);
            this.pcDetails.Controls.Add(this.teIPSec);
            this.pcDetails.Controls.Add(this.labelControl4);
            this.pcDetails.Controls.Add(this.labelControl3);
            this.pcDetails.Controls.Add(this.ccbeOS);
            this.pcDetails.Controls.Add(this.labelControl5);
            this.pcDetails.Controls.Add(this.teName);
            this.pcDetails.Controls.Add(this.labelControl1);
            this.pcDetails.Controls.Add(this.beFile);
            this.pcDetails.Controls.Add(this.labelControl2);
            this.pcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetails.Location = new System.Drawing.Point(0, 0);
            this.pcDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pcDetails.Name = "pcDetails";
            this.pcDetails.Size = new System.Drawing.Size(650, 349);
            this.pcDetails.TabIndex = 91;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(46, 205);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(561, 43);
            this.labelControl6.TabIndex = 121;
            this.labelControl6.Text = "* Windows系统同时最多只能指派一个策略，如果导入的策略文件包含多个策略，请设置需要指派的策略\r\n名称。设置策略时，强烈建议策略名称使用英文名称。";
            // 
            // teIPSec
            // 
            this.teIPSec.EditValue = "";
            this.dxvpMsg.SetIconAlignment(this.teIPSec, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teIPSec.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teIPSec.Location = new System.Drawing.Point(137, 175);
            this.teIPSec.Name = "teIPSec";
            this.teIPSec.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teIPSec.Properties.Appearance.Options.UseFont = true;
            this.teIPSec.Size = new System.Drawing.Size(482, 24);
            this.teIPSec.TabIndex = 120;
            this.teIPSec.Tag = "";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Location = new System.Drawing.Point(32, 178);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(99, 17);
            this.labelControl4.TabIndex = 119;
            this.labelControl4.Text = "指派策略（可选）:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl3.Location = new System.Drawing.Point(32, 29);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(369, 17);
            this.labelControl3.TabIndex = 118;
            this.labelControl3.Text = "设置需要导入的IPSec策略文件（*.ipsec）以及目标操作系统等参数。";
            // 
            // ccbeOS
            // 
            this.ccbeOS.EditValue = "5.1, 6.0, 6.1, 6.2, 6.3, 10.0, 5.2-Server, 6.0-Server, 6.1-Server, 6.2-Server, 6.3-Server, 10.0-Server";
            this.dxvpMsg.SetIconAlignment(this.ccbeOS, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.ccbeOS.Location = new System.Drawing.Point(137, 286);
            this.ccbeOS.Name = "ccbeOS";
            this.ccbeOS.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccbeOS.Properties.Appearance.Options.UseFont = true;
            this.ccbeOS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ccbeOS.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("5.1", "Windows XP", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.0", "Windows Vista", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.1", "Windows 7", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.2", "Windows 8", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.3", "Windows 8.1", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("10.0", "Windows 10", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("5.2-Server", "Windows Server 2003", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.0-Server", "Windows Server 2008", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.1-Server", "Windows Server 2008 R2", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.2-Server", "Windows Server 2012", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6.3-Server", "Windows Server 2012 R2", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("10.0-Server", "Windows Server 2016", System.Windows.Forms.CheckState.Checked)});
            this.ccbeOS.Size = new System.Drawing.Size(482, 24);
            this.ccbeOS.TabIndex = 117;
            this.ccbeOS.Validated += new System.EventHandler(this.teName_Validated);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Location = new System.Drawing.Point(32, 289);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(51, 17);
            this.labelControl5.TabIndex = 116;
            this.labelControl5.Text = "操作系统:";
            // 
            // teName
            // 
            this.teName.EditValue = "";
            this.dxvpMsg.SetIconAlignment(this.teName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teName.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teName.Location = new System.Drawing.Point(137, 76);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(482, 24);
            this.teName.TabIndex = 110;
            this.teName.Tag = "";
            this.teName.Validated += new System.EventHandler(this.teName_Validated);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Location = new System.Drawing.Point(32, 138);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 17);
            this.labelControl1.TabIndex = 107;
            this.labelControl1.Text = "策略文件:";
            // 
            // beFile
            // 
            this.dxvpMsg.SetIconAlignment(this.beFile, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.beFile.Location = new System.Drawing.Point(137, 135);
            this.beFile.Name = "beFile";
            this.beFile.Properties.AllowFocused = false;
            this.beFile.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.beFile.Properties.Appearance.Options.UseFont = true;
            this.beFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("beFile.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.beFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beFile.Size = new System.Drawing.Size(482, 24);
            this.beFile.TabIndex = 111;
            this.beFile.Tag = " ";
            this.beFile.Click += new System.EventHandler(this.beFile_Click);
            this.beFile.Validated += new System.EventHandler(this.teName_Validated);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Location = new System.Drawing.Point(32, 79);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(27, 17);
            this.labelControl2.TabIndex = 109;
            this.labelControl2.Text = "名称:";
            // 
            // ssWait
            // 
            this.ssWait.ClosingDelay = 500;
            // 
            // IPSecForm
            // 
            this.AcceptButton = this.sbOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(650, 402);
            this.Controls.Add(this.pcDetails);
            this.Controls.Add(this.panelControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPSecForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IPSec策略";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).EndInit();
            this.pcUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetails)).EndInit();
            this.pcDetails.ResumeLayout(false);
            this.pcDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teIPSec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbeOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.PanelControl pcDetails;
        /// <summary>
        /// Shows ProgressForm during the upload, and ClosingDelay keeps it up 500 ms after
        /// CloseWaitForm.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager ssWait;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ccbeOS;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit beFile;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Holds the blank-field rules set in SetValidationRule; teIPSec has no rule, so the
        /// assigned-policy name may stay empty.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl pcUser;
        private DevExpress.XtraEditors.PictureEdit img;
        /// <summary>
        /// Its text also drives the all-endpoints branch of the create-mode save.
        /// </summary>
        private NSEC.Controls.SelfLink slSelectUser;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.TextEdit teIPSec;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
