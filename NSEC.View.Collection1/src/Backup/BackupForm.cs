/*
 * Shows a dialog that creates or edits a backup policy and saves it. A null policy means a new
 * one; otherwise the policy's settings fill the controls and its terminal list becomes the target
 * set. Terminals are picked through a link that opens a selection dialog. The link's text also
 * records whether all terminals were chosen. On OK the form checks the inputs, builds a BackupInfo
 * and serializes it with BackupData.CreatXML. It either updates the edited policy or inserts a new
 * one, taking the chosen terminals away from the other policies in _htItem, then notifies those
 * terminals and closes.
 */
namespace NSEC.View.Collection1.Backup
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using NSEC.Core.Models.Common;
    using NSEC.Core.Models.Organization;
    using NSEC.Core2.ReportForm;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using XtraForm = DevExpress.XtraEditors.XtraForm;

    public partial class BackupForm : XtraForm
    {
        /// <summary>
        /// Existing policies keyed by entry; values that are not Policy2Datas are skipped. When a
        /// new policy is saved, these objects are changed in place.
        /// </summary>
        private readonly Hashtable _htItem;
        /// <summary>
        /// Policy being edited, or null when a new policy is being created.
        /// </summary>
        private readonly Policy2Datas _item;
        private const int PolicyId = 40;
        /// <summary>
        /// Chosen terminals. It is passed by ref to the selection dialog, so that dialog may
        /// replace this list.
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();

        /// <summary>
        /// In edit mode the terminal picker is hidden and the name is locked, so the target
        /// terminals stay those already in the policy's UidList.
        /// </summary>
        public BackupForm(Hashtable htitem, Policy2Datas item)
        {
            this.InitializeComponent();
            // Set up before any input, so a blank name can be flagged as soon as the name box is
            // validated.
            this.SetValidationRule();
            this._htItem = htitem;
            this._item = item;
            if (item != null)
            {
                this.pcUser.Visible = false;
                this.teName.Properties.ReadOnly = true;
                //策略终端（修改后通知）
                this._userConBasic.AddRange(item.UidList.Select(uid => new UserConBasic(uid, null, null)));
            }
        }

        private void BackupForm_Load(object sender, EventArgs e)
        {
            if (this._item != null)
            {
                this.teName.Text = this._item.Name;
                this.InitView(this._item);
            }
        }

        /// <summary>
        /// Fills the controls from the serialized settings. If Additional holds several entries,
        /// each one overwrites the controls, so the last one wins. Sizes are stored in bytes and
        /// shown in MB: 5242880 becomes 5.
        /// </summary>
        private void InitView(Policy2Datas item)
        {
            if (!string.IsNullOrEmpty(item.Additional))
            {
                foreach (BackupInfo info in BackupData.GetData(item.Additional))
                {
                    this.seSize_start.Value = Convert.ToDecimal((info.size_start / (1024L * 1024L)));
                    this.seSize_end.Value = Convert.ToDecimal((info.size_end / (1024L * 1024L)));
                    this.seFlow.Value = info.flow;
                    this.seTime_span.Value = info.time_span;
                    this.teStart.Time = Convert.ToDateTime(info.time_start);
                    this.teEnd.Time = Convert.ToDateTime(info.time_end);
                    this.meContain.Lines = info.contain.ToArray();
                    this.meExcept.Lines = info.except.ToArray();
                    this.maxVersion.Value = info.MaxVersion;
                }
            }
        }

        private void SetValidationRule()
        {
            ConditionValidationRule rule = new ConditionValidationRule();
            rule.ErrorType = ErrorType.Information;
            rule.ConditionOperator = ConditionOperator.IsNotBlank;
            rule.ErrorText = "请输入策略名称。";
            this.dxvpMsg.SetValidationRule(this.teName, rule);
        }

        /// <summary>
        /// Collects every terminal already used by any policy and passes that list to the selection
        /// dialog, then sets the link text and width from the number chosen. If the count reaches
        /// the number of computers in TerminalPool, the all-terminals text is shown; sbOK_Click
        /// later tests for that exact text.
        /// </summary>
        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            List<string> uidList = new List<string>();
            foreach (DictionaryEntry entry in this._htItem)
            {
                Policy2Datas datas = entry.Value as Policy2Datas;
                if (datas != null)
                {
                    uidList.AddRange(datas.UidList);
                }
            }
            new NSEC.Controls.Views.UserPolicyForm(ref this._userConBasic, uidList, UserType.Computer).ShowDialog();
            if (this._userConBasic.Count > 0)
            {
                if (this._userConBasic.Count >= NSEC.Core.Services.TerminalPool.GetInstance().GetNisComputers().Count)
                {
                    this.slSelectUser.Text = "所有终端";
                    this.slSelectUser.Width = 92;
                }
                else
                {
                    this.slSelectUser.Text = string.Format("已选择 {0} 个终端", this._userConBasic.Count);
                    this.slSelectUser.Width = 140;
                }
            }
            else
            {
                this.slSelectUser.Text = "请选择终端";
                this.slSelectUser.Width = 92;
            }
        }

        /// <summary>
        /// Copies the control values into info and turns MB into bytes (MB × 1024 × 1024, so 5
        /// becomes 5242880), the reverse of InitView. The contain and except lists are filled by
        /// the caller.
        /// </summary>
        private void GetWrite(BackupInfo info)
        {
            info.name = this.teName.Text;
            info.size_start = ((this.seSize_start.Value * 0x400) * 1024M);
            info.size_end = ((this.seSize_end.Value * 0x400) * 1024M);
            info.flow = this.seFlow.Value;
            info.time_span = this.seTime_span.Value;
            info.time_start = this.teStart.Time.ToString("HH:mm");
            info.time_end = this.teEnd.Time.ToString("HH:mm");
            info.MaxVersion = this.maxVersion.Value;
        }

        /// <summary>
        /// Checks run in this order: the time window, then the size range, then the name, then that
        /// at least one file type is entered. Each failure sets DialogResult to None so this click
        /// does not close the dialog.
        /// </summary>
        private void sbOK_Click(object sender, EventArgs e)
        {
            if (this.teEnd.Time.CompareTo(this.teStart.Time) <= 0)
            {
                XtraMessageBox.Show("您设置的时间段不合理。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.DialogResult = DialogResult.None;
            }
            else if (this.seSize_end.Value.CompareTo(this.seSize_start.Value) <= 0)
            {
                XtraMessageBox.Show("您设置的备份范围不合理。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.DialogResult = DialogResult.None;
            }
            else if (string.IsNullOrEmpty(this.teName.Text))
            {
                this.dxvpMsg.Validate();
                base.DialogResult = DialogResult.None;
            }
            else
            {
                // A name of only spaces passes the check above; the new policy then takes its name
                // from teName.Tag.
                if (string.IsNullOrEmpty(this.meContain.Text))
                {
                    XtraMessageBox.Show("请至少输入一个文件类型。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.DialogResult = DialogResult.None;
                    return;
                }
                // In edit mode this list holds the uids loaded in the constructor, because the
                // picker is hidden.
                List<string> list = new List<string>();
                foreach (UserConBasic basic in this._userConBasic)
                {
                    list.Add(basic.Uid);
                }
                BackupInfo info = new BackupInfo();
                this.GetWrite(info);
                // Blank lines are skipped. A line that GetWildCard rejects stops the save and
                // selects the text for correcting. Only a sucess result is kept, so any other
                // result drops the line quietly.
                foreach (string containLine in this.meContain.Lines)
                {
                    if (!string.IsNullOrEmpty(containLine))
                    {
                        Result result = BackupData.GetWildCard(containLine);
                        if (result == Result.fail)
                        {
                            XtraMessageBox.Show("您输入的格式不合法。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            base.DialogResult = DialogResult.None;
                            this.meContain.Focus();
                            this.meContain.SelectAll();
                            return;
                        }
                        if (result == Result.sucess)
                        {
                            info.contain.Add(containLine);
                        }
                    }
                }
                // Exclusion lines follow the same rules, checked by GetExcept.
                foreach (string exceptLine in this.meExcept.Lines)
                {
                    if (!string.IsNullOrEmpty(exceptLine))
                    {
                        Result exceptResult = BackupData.GetExcept(exceptLine);
                        if (exceptResult == Result.fail)
                        {
                            XtraMessageBox.Show("您输入的格式不合法。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            base.DialogResult = DialogResult.None;
                            this.meExcept.Focus();
                            this.meExcept.SelectAll();
                            return;
                        }
                        if (exceptResult == Result.sucess)
                        {
                            info.except.Add(exceptLine);
                        }
                    }
                }
                string additional = BackupData.CreatXML(info);
                int written = 0;
                string keyWord = string.Empty;
                if (this._item != null)
                {
                    // Only a changed configuration is written; when it is unchanged written stays 0,
                    // so the notify and log step below is skipped.
                    if (!this._item.Additional.Equals(additional))
                    {
                        this._item.Additional = additional;
                        written = CommonMonitorPolicyData.Policy2_UpdateById(this._item);
                        keyWord = NSEC.Core2.ReportForm.Singleton.NewEvent("修改 {0} 策略应用于 {1} 个终端", "备份", list.Count.ToString(), "");
                    }
                }
                else
                {
                    // A new policy needs at least one terminal; LinkTick is called on the link and
                    // the dialog stays open.
                    if (this._userConBasic.Count <= 0)
                    {
                        this.slSelectUser.LinkTick();
                        base.DialogResult = DialogResult.None;
                        return;
                    }
                    string str7 = "";
                    Hashtable hashtable = new Hashtable();
                    // Choosing all terminals gives the new policy "*". Every other policy's Uid is
                    // then cleared, and each one that changes is queued for saving.
                    if (this.slSelectUser.Text.Equals("所有终端"))
                    {
                        str7 = "*";
                        foreach (DictionaryEntry entry in this._htItem)
                        {
                            Policy2Datas datas = entry.Value as Policy2Datas;
                            if (datas != null)
                            {
                                datas.UidModify = string.Empty;
                                if (!datas.Uid.Equals(datas.UidModify))
                                {
                                    datas.Uid = datas.UidModify;
                                    hashtable[entry.Key] = datas;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Builds a list ending in semicolons, e.g. ["A","B"] becomes "A;B;".
                        str7 = list.Aggregate<string, string>(str7, (current, uid) => (current + string.Format("{0};", uid)));
                        List<string> second = list;
                        // Removes the chosen terminals from each other policy. For example,
                        // ["A","C"] minus ["A","B"] leaves ["C"]. The count drops from 2 to 1, so
                        // Uid is rebuilt as "C;" and the policy is queued.
                        foreach (DictionaryEntry entry2 in this._htItem)
                        {
                            Policy2Datas datas2 = entry2.Value as Policy2Datas;
                            if (datas2 != null)
                            {
                                int count = datas2.UidList.Count;
                                datas2.UidList = datas2.UidList.Except(second).ToList<string>();
                                if (datas2.UidList.Count < count)
                                {
                                    datas2.UidModify = string.Empty;
                                    foreach (string str8 in datas2.UidList)
                                    {
                                        datas2.UidModify = datas2.UidModify + string.Format("{0};", str8);
                                    }
                                    datas2.Uid = datas2.UidModify;
                                    hashtable[entry2.Key] = datas2;
                                }
                            }
                        }
                    }
                    Policy2Datas datas3 = new Policy2Datas
                    {
                        PolicyId = PolicyId,
                        Flg = Policy2Flg.编辑,
                        Name = string.IsNullOrWhiteSpace(this.teName.Text) ? this.teName.Tag.ToString() : this.teName.Text.Trim(),
                        State = 1,
                        Uid = str7,
                        Additional = additional
                    };
                    // Key 0 holds the new policy in the same batch as the changed existing
                    // policies, which are saved together in a single UpdatePolicy call.
                    hashtable[0] = datas3;
                    written = CommonMonitorPolicyData.UpdatePolicy(hashtable, null, null);
                    keyWord = NSEC.Core2.ReportForm.Singleton.NewEvent("新建 {0} 策略应用于 {1} 个终端", "备份", list.Count.ToString(), "");
                }
                // Terminals are notified and a log record is created only if something was written
                // and terminals are targeted. The form then closes in either case.
                if ((written > 0) && (list.Count > 0))
                {
                    NSEC.Core.Models.Operations.ClientNotify.PushClientNotify(1, list);
                    new AdminOperateLogInfo(NSEC.Core.AppProfile.Token.ID, 7, 0x80, keyWord, DateTime.Now);
                }
                base.Close();
            }
        }

        /// <summary>
        /// Shows the name error when the box is empty and clears it when the box has text.
        /// </summary>
        private void teName_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.teName.Text))
            {
                this.dxvpMsg.Validate(this.teName);
            }
            else
            {
                this.dxvpMsg.RemoveControlError(this.teName);
            }
        }
    }
}
