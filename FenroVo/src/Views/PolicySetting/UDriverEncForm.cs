/*
 * Edits or creates one storage-encryption policy: the grid lists every storage key, the checked
 * rows with their "auth" values become the policy's Additional XML, and the terminal link picks
 * which terminals it targets. A non-null item passed to the constructor switches to edit mode,
 * where only the key selection can change. Load fills the grid and, when editing, re-checks the
 * keys stored in the policy. On OK, create mode also rewrites the terminal lists of the other
 * policies in _htItem so that no terminal stays in two of them, and every path that saves with a
 * positive result pushes a policy refresh to the chosen terminals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core2.ReportForm;
using NSEC.Controls.Views;


namespace FenroVo.Views.PolicySetting
{
    /// <summary>
    /// 移动存储加密策略
    /// </summary>
    public partial class UDriverEncForm : XtraForm
    {
        /// <summary>
        /// Stamped onto every policy this form creates; edit mode keeps the id already on _item.
        /// </summary>
        private const int PolicyId = 42;

        /// <summary>
        /// Existing policies; only values that are Policy2Datas are read, and in create mode some
        /// of them are changed in place and saved with the new policy.
        /// </summary>
        private readonly Hashtable _htItem;
        /// <summary>
        /// Null means create mode; otherwise the policy being edited, whose Additional is
        /// overwritten on save.
        /// </summary>
        private readonly Policy2Datas _item;

        /// <summary>
        /// Target terminals; passed by ref to UserPolicyForm, so the picker may fill or replace
        /// this list.
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();
        private readonly List<StorageKeyData> _keys = new List<StorageKeyData>();

        /// <summary>
        /// In edit mode the terminal picker is hidden and the name locked, so the terminals come
        /// only from the stored Uid string.
        /// </summary>
        public UDriverEncForm(Hashtable htitem, Policy2Datas item)
        {
            InitializeComponent();
            this._htItem = htitem;
            this._item = item;

            if (_item != null)
            {
                pcUser.Visible = false;
                teName.ReadOnly = true;
                teName.Text = item.Name;
                InitUsers(_item.Uid);
            }
        }

        private void UDriverEncForm_Load(object sender, EventArgs e)
        {
            List<StorageKeyData> keys;

            gcDetail.DataSource = keys = StorageKeyInfo.GetKeys();
            // With no keys the empty area turns transparent so the grid's no-key background image
            // shows, and the note moves to fit its longer text.
            gvDetail.Appearance.Empty.BackColor = keys.Count <= 0 ? Color.Transparent : Color.White;
            lcNote.Text = keys.Count > 0 ? "*密钥权限可手动更改。" : "*暂无可用密钥，请使用密钥管理功能添加密钥。";
            lcNote.Location = keys.Count > 0 ? new Point(605, 63) : new Point(473, 63);

            if (_item != null)
            {
                // Maps key id to stored auth; row i is read back through keys[i], so this relies
                // on grid rows still being in list order.
                Hashtable hs = StorageKeyInfo.GetDetails(_item.Additional);
                for (int i = 0; i < gvDetail.RowCount; i++)
                {
                    if (hs.ContainsKey(gvDetail.GetRowCellDisplayText(i, "id")))
                    {
                        gvDetail.SetRowCellValue(i, "auth", Convert.ToInt16(hs[keys[i].id]));
                        // Checking a row raises SelectionChanged, which is what enables OK in edit
                        // mode.
                        gvDetail.SelectRow(i);
                    }
                }
            }
        }

        /// <summary>
        /// "*" means every normal computer; otherwise a ';'-separated uid list, e.g. "a;b;" splits
        /// into "a", "b", "" and the empty part and any uid with no terminal in the pool are
        /// skipped.
        /// </summary>
        private void InitUsers(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                if (user.Equals("*"))
                {
                    slSelectUser.Text = "所有终端";

                    foreach (Terminal terminal in TerminalPool.GetInstance().GetNormalComputers())
                    {
                        _userConBasic.Add(new UserConBasic(terminal.uid, terminal.userName, terminal.deptName, terminal.ip));
                    }
                }
                else
                {
                    string[] uids = user.Split(';');
                    foreach (string uid in uids)
                    {
                        if (!string.IsNullOrEmpty(uid))
                        {
                            Terminal terminal = TerminalPool.GetInstance().GetComputer(uid);
                            if (terminal != null)
                            {
                                _userConBasic.Add(new UserConBasic(uid, terminal.userName, terminal.deptName, terminal.ip));
                            }
                        }
                    }
                }
            }
        }

        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            List<string> uids = new List<string>();

            // Uids already held by other policies are collected for the picker.
            foreach (DictionaryEntry hs in _htItem)
            {
                Policy2Datas policy = hs.Value as Policy2Datas;
                if (policy == null) continue;

                uids.AddRange(policy.UidList);
            }

            UserPolicyForm form = new UserPolicyForm(ref _userConBasic, uids);
            form.ShowDialog();

            if (_userConBasic.Count > 0)
            {
                // Selecting at least as many terminals as the pool's normal computers counts as
                // "all terminals", and sbOk_Click later saves that case as "*".
                if (_userConBasic.Count >= TerminalPool.GetInstance().GetNormalComputers().Count)
                {
                    slSelectUser.Text = "所有终端";
                    slSelectUser.Width = 92;
                }
                else
                {
                    slSelectUser.Text = string.Format("已选择 {0} 个终端", _userConBasic.Count);
                    slSelectUser.Width = 140;
                }
            }
            else
            {
                slSelectUser.Text = "请选择终端";
                slSelectUser.Width = 92;
            }
        }

        /// <summary>
        /// Copies only id and auth of each checked row; returns an empty string when nothing is
        /// checked, else the XML from CreateXml.
        /// </summary>
        private string GetAdditional()
        {
            string result = "";
            List<StorageKeyData> list = new List<StorageKeyData>();

            int[] handles = gvDetail.GetSelectedRows();
            foreach (int handle in handles)
            {
                StorageKeyData key = gvDetail.GetRow(handle) as StorageKeyData;
                if (key == null) continue;

                list.Add(new StorageKeyData
                {
                    id = key.id,
                    auth = key.auth
                });
            }

            if (list.Count > 0)
            {
                result = StorageKeyInfo.CreateXml(list);
            }

            return result;
        }

        private void gvDetail_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            sbOk.Enabled = gvDetail.SelectedRowsCount > 0;
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            List<string> uids = _userConBasic.Select(basic => basic.Uid).ToList();
            string additional = GetAdditional();
            int result = 0;    // 操作结果
            string op = string.Empty;

            if (_item != null)
            {
                // An unchanged key set saves nothing, leaves result at 0 and so sends no push.
                if (!_item.Additional.Equals(additional))
                {
                    _item.Additional = additional;
                    result = CommonMonitorPolicyData.Policy2_UpdateById(_item);
                    op = Singleton.NewEvent("修改 {0} 策略应用于 {1} 个终端", "移动存储加密", uids.Count.ToString());
                }
            }
            else
            {
                if (!(_userConBasic.Count > 0))
                {
                    // Create mode needs one or more terminals; DialogResult None keeps the dialog
                    // open despite sbOk's OK result.
                    slSelectUser.LinkTick();
                    DialogResult = DialogResult.None;
                    return;
                }

                Hashtable hsData = new Hashtable();
                string uid = string.Empty;

                // The choice rests on the link text set by slSelectUser_OpenLink.
                if (slSelectUser.Text.Equals("所有终端"))
                {
                    uid = "*";

                    foreach (DictionaryEntry v in _htItem)
                    {
                        Policy2Datas udrv3 = v.Value as Policy2Datas;
                        if (udrv3 == null) continue;

                        // Choosing all terminals empties every other policy's Uid; only those
                        // whose Uid was not already empty go into hsData.
                        udrv3.UidModify = string.Empty;
                        if (!udrv3.Uid.Equals(udrv3.UidModify))
                        {
                            udrv3.Uid = udrv3.UidModify;
                            hsData[v.Key] = udrv3;
                        }
                    }
                }
                else
                {
                    // Builds the uid string with a trailing ';', e.g. uids b, c give "b;c;".
                    uid = uids.Aggregate(uid, (current, s) => current + string.Format("{0};", s));

                    foreach (DictionaryEntry v in _htItem)
                    {
                        Policy2Datas udrv3 = v.Value as Policy2Datas;
                        if (udrv3 == null) continue;

                        int count = udrv3.UidList.Count;
                        // Chosen terminals leave other policies; e.g. UidList a, b, c with b
                        // chosen becomes a, c and Uid "a;c;", and only policies that shrank are
                        // saved.
                        udrv3.UidList = udrv3.UidList.Except(uids).ToList();
                        if (udrv3.UidList.Count < count)
                        {
                            udrv3.UidModify = string.Empty;

                            foreach (string uid1 in udrv3.UidList)
                            {
                                udrv3.UidModify += string.Format("{0};", uid1);
                            }

                            udrv3.Uid = udrv3.UidModify;
                            hsData[v.Key] = udrv3;
                        }
                    }
                }

                Policy2Datas data = new Policy2Datas
                {
                    PolicyId = PolicyId,
                    Flg = Policy2Flg.Setting,
                    Name = string.IsNullOrEmpty(teName.Text)
                        ? teName.Tag.ToString()
                        : teName.Text.Trim(),
                    State = 1,
                    Uid = uid,
                    Additional = additional
                };
                // Key 0 holds the new policy next to the changed existing ones, all sent in one
                // UpdatePolicy call.
                hsData[0] = data;

                result = CommonMonitorPolicyData.UpdatePolicy(hsData, null, null);
                op = Singleton.NewEvent("新建 {0} 策略应用于 {1} 个终端", "移动存储加密", uids.Count.ToString());
            }

            // Pushes only when the save reports success and there are terminals to notify.
            if (result > 0 && uids.Count > 0)
            {
                // 推送消息
                ClientNotify.PushClientNotify((int)PushMessageCode.RefreshPolicy, uids);

                // 记录日志
                AdminOperateLogInfo aoDemo = new AdminOperateLogInfo(AppProfile.Token.ID,
                    (int)EventOpType.EventOpTypeQuery, (int)EventLevel.EventLevelNotice, op, DateTime.Now);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            // Escape closes the form on key-down; false is returned for every key, so none is
            // reported as handled here.
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                }
            }
            return false;
        }
    }
}
