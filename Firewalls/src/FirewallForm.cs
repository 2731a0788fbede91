/*
 * Edits one firewall policy in a modal dialog: its name, a list of rules shown in the grid, and
 * the users it applies to. Load either fills the form from an existing policy passed to the
 * constructor or leaves it empty for a new one. The add, edit and delete handlers all change the
 * shared tactisDatas list, which is the grid's data source, and then refresh the grid. On OK the
 * rules are serialized to Base64 XML by GetAdditional and saved. For a new policy, the chosen
 * users are first removed from the other policies held in the shared hashtable, and clients are
 * then notified.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Controls.Views;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace Firewalls
{
    public partial class FirewallForm : XtraForm
    {
        /// <summary>
        /// Firewall内置策略ID
        /// </summary>
        private const int PolicyId = 36;
        /// <summary>
        /// 全部缓存
        /// </summary>
        private readonly Hashtable _htItem;
        /// <summary>
        /// 当前缓存
        /// </summary>
        private readonly Policy2Datas _item;
        /// <summary>
        /// 用户列表
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();
        /// <summary>
        /// 保存临时Uids，发布通知
        /// </summary>
        private readonly List<string> _newUids = new List<string>();

        /// <summary>
        /// A null item means a new policy is being created. A non-null item is edited in place, and
        /// the hashtable holds the other policies whose user lists may be changed on save.
        /// </summary>
        public FirewallForm(Hashtable htitem, Policy2Datas item)
        {
            InitializeComponent();
            _htItem = htitem;
            _item = item;

            //设置验证条件
            SetValidationRule();
        }

        /// <summary>
        /// Rules shown in the grid. Load points the grid at this list, so any handler that changes
        /// it must call RefreshDataSource afterwards.
        /// </summary>
        private List<TactisInfo> tactisDatas = new List<TactisInfo>();
        private void FirewallForm_Load(object sender, EventArgs e)
        {
            if (_item != null)
            {
                // In edit mode the user picker is hidden and the name is fixed, so only the rules
                // can change.
                pcUser.Visible = false;
                teName.ReadOnly = true;
                teName.Text = _item.Name;
                // Parses the stored Additional value into rule objects; this list replaces the
                // empty one before it becomes the grid's data source below.
                tactisDatas = TacticsData.GeTactisData(_item.Additional);
                sbDel.Enabled = tactisDatas.Count > 0;

                //策略用户
                InitUsers(_item.Uid);
            }
            sbOk.Enabled = true;
            gcRule.DataSource = tactisDatas;
        }
        /// <summary>
        /// 策略关联用户
        /// </summary>
        private void InitUsers(string user)
        {
            // A null or empty uid string leaves the user list empty. A "*" loads every computer
            // from the terminal pool; otherwise the string is read as semicolon-ended uids, e.g.
            // "a;b;" gives a and b, and the empty tail is skipped.
            if (!string.IsNullOrEmpty(user))
            {
                if (user.Equals("*"))
                {
                    userLink.Text = "所有用户";
                    foreach (var obj in TerminalPool.GetInstance().GetNisComputers())
                    {
                        _userConBasic.Add(new UserConBasic(obj.uid, obj.userName, obj.deptName));
                        _newUids.Add(obj.uid);
                    }
                }
                else
                {
                    foreach (var uid in user.Split(';'))
                    {
                        if (!string.IsNullOrEmpty(uid))
                        {
                            //判断是否nis_computer在线用户
                            var obj = TerminalPool.GetInstance().GetComputer(uid);
                            // Uids for which the pool returns no computer are left out of the
                            // selection.
                            if (obj != null)
                            {
                                _userConBasic.Add(new UserConBasic(uid, obj.userName, obj.deptName));
                                _newUids.Add(uid);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 选择用户控制方法
        /// </summary>
        private void slSelectUser_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Collects the uids already held by every policy in the hashtable and passes them to
            // the selection form along with the current selection.
            var usersList = new List<string>();
            foreach (DictionaryEntry de in _htItem)
            {
                var item = de.Value as Policy2Datas;
                if (item != null)
                {
                    usersList.AddRange(item.UidList);
                }
            }

            // The form receives _userConBasic by ref, so the selection made there is read back
            // from the field afterwards.
            var frm = new UserPolicyForm(ref _userConBasic, usersList, UserType.Pc);
            frm.ShowDialog();

            if (_userConBasic.Count > 0)
            {
                // When the selection covers at least as many users as the pool has computers, the
                // link shows the all-users text. sbOk_Click tests for this exact text to store
                // "*", so the text must match in both places.
                if (_userConBasic.Count >= TerminalPool.GetInstance().GetNisComputers().Count)
                {
                    userLink.Text = "所有用户";
                    userLink.Width = 92;
                }
                else
                {
                    userLink.Text = string.Format("已选择 {0} 个用户", _userConBasic.Count);
                    userLink.Width = 140;
                }
            }
            else
            {
                userLink.Text = "请选择用户";
                userLink.Width = 92;
            }
        }
        private void teName_Validate(object sender, EventArgs e)
        {
            // Shows the not-blank rule's message when the name is empty and clears it otherwise.
            if (string.IsNullOrEmpty(teName.Text))
            {
                dxvpMsg.Validate(teName);
                return;
            }
            dxvpMsg.RemoveControlError(teName);
        }
        private void SetValidationRule()
        {
            // Registers the not-blank rule for the name box; the Validate calls in teName_Validate
            // and sbOk_Click use it to show the message.
            var rule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
            rule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            rule.ErrorText = "请输入策略名称。";
            dxvpMsg.SetValidationRule(teName, rule);
        }
        /// <summary>
        /// 获取策略的Additional
        /// </summary>
        /// <returns></returns>
        public string GetAdditional()
        {
            // Builds a Rules root with one FwRule element per rule, in list order, and returns the
            // XML text as UTF-8 bytes encoded in Base64.
            var xmlDoc = new XmlDocument();

            var xmlElementRules = xmlDoc.CreateElement("Rules");
            xmlDoc.AppendChild(xmlElementRules);
            foreach (var item in tactisDatas)
            {
                var xmlElementRule = xmlDoc.CreateElement("FwRule");
                xmlElementRules.AppendChild(xmlElementRule);
                xmlElementRule.SetAttribute("Name", item.Name);
                xmlElementRule.SetAttribute("Direction", item.Direction);
                xmlElementRule.SetAttribute("Type", item.Type);

                #region 特殊规则类型，编辑后拼接特殊字符“：”用于区分

                // Process, IP and port rules are written as three colon-separated fields with * in
                // the unused ones; e.g. a PORT rule with expression 8080 becomes *:*:8080. Other
                // types keep the expression unchanged.
                string str = null;
                switch (item.Type)
                {
                    case "PROCESS":
                        str = string.Format("{0}:*:*", item.Expression);
                        break;
                    case "IP":
                        str = string.Format("*:{0}:*", item.Expression);
                        break;
                    case "PORT":
                        str = string.Format("*:*:{0}", item.Expression);
                        break;
                    default:
                        str = item.Expression;
                        break;
                }

                xmlElementRule.SetAttribute("Expression", str);

                #endregion

                xmlElementRule.SetAttribute("Protocol", item.Protocol);
                xmlElementRule.SetAttribute("Action", item.Action);
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            var tactisInfo = new TactisInfo();
            // TacticsForm fills the new rule object, and the object is added to the list only if
            // the dialog returns OK.
            var tactisForm = new TacticsForm(ref tactisInfo);
            if (tactisForm.ShowDialog() == DialogResult.OK)
            {
                tactisDatas.Add(tactisInfo);
                gcRule.RefreshDataSource();
                sbDel.Enabled = tactisDatas.Count > 0;
            }
            tactisForm.Dispose();
        }

        private void gvRule_DoubleClick(object sender, EventArgs e)
        {
            // The focused row is the same object held in tactisDatas, so changes made by the form
            // appear after the refresh.
            var eTactisInfo = gvRule.GetFocusedRow() as TactisInfo;
            if (eTactisInfo == null) return;

            var tactisForm = new TacticsForm(ref eTactisInfo);
            if (tactisForm.ShowDialog() == DialogResult.OK)
            {
                gcRule.RefreshDataSource();
                sbDel.Enabled = tactisDatas.Count > 0;
            }
            tactisForm.Dispose();
        }

        private void sbDel_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; cancelling leaves the list unchanged.
            if (XtraMessageBox.Show("您确定要删除这条规则吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.Cancel) return;

            var eTactisInfo = gvRule.GetFocusedRow() as TactisInfo;
            if (eTactisInfo == null) return;

            // Removes that object from the data source and disables delete once the list is empty.
            tactisDatas.Remove(eTactisInfo);
            gcRule.RefreshDataSource();
            sbDel.Enabled = tactisDatas.Count > 0;
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None keeps the dialog open, because sbOk's DialogResult of
            // OK would otherwise close it after the click.
            if (string.IsNullOrEmpty(teName.Text))
            {
                dxvpMsg.Validate();
                DialogResult = DialogResult.None;
                return;
            }

            // A policy needs at least one rule before it can be saved.
            if (tactisDatas.Count <= 0)
            {
                XtraMessageBox.Show("请添加有效规则.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.None;
                return;
            }

            // Uids of the current selection, used both to build the new policy's uid string and
            // for the client notification.
            var uids = new List<string>();
            foreach (var item in _userConBasic)
            {
                uids.Add(item.Uid);
            }

            var additional = GetAdditional();
            var intFlg = 0;
            if (_item != null)
            {
                // An edited policy is saved only when the serialized rules differ from the stored
                // value. If nothing changed, intFlg stays 0 and no notification is sent.
                if (!_item.Additional.Equals(additional))
                {
                    _item.Additional = additional;
                    intFlg = CommonMonitorPolicyData.Policy2_UpdateById(_item);
                }
            }
            else
            {
                // A new policy needs users. Without any, LinkTick is called on the link and the
                // dialog stays open.
                if (_userConBasic.Count <= 0)
                {
                    userLink.LinkTick();
                    DialogResult = DialogResult.None;
                    return;
                }
                //内置策略与新添加策略如果用户有重叠，变更内置策略用户
                var htPolicy = new Hashtable();
                var uidTemp = string.Empty;
                // This branch runs when the selection covered all computers. The new policy gets
                // uid "*", and every other policy whose uid string is not already empty is cleared
                // and queued in htPolicy for update.
                if (userLink.Text.Equals("所有用户"))
                {
                    uidTemp = "*";
                    //去除内置策略用户
                    foreach (DictionaryEntry de in _htItem)
                    {
                        var item = de.Value as Policy2Datas;
                        if (item != null)
                        {
                            item.UidModify = string.Empty;
                            if (!item.Uid.Equals(item.UidModify))
                            {
                                item.Uid = item.UidModify;
                                htPolicy[de.Key] = item;
                            }
                        }
                    }
                }
                else
                {
                    // Appends each uid followed by a semicolon, e.g. a and b give "a;b;".
                    uidTemp = uids.Aggregate(uidTemp, (current, uid) => current + string.Format("{0};", uid));
                    //去除内置策略用户
                    foreach (DictionaryEntry de in _htItem)
                    {
                        var item = de.Value as Policy2Datas;
                        if (item != null)
                        {
                            var count = item.UidList.Count;
                            // Removes the chosen uids from each other policy, and only policies
                            // that lost at least one uid are rebuilt and queued. For example, a
                            // list of a and c with a chosen becomes c, the count drops from 2 to
                            // 1, and Uid becomes "c;".
                            item.UidList = item.UidList.Except(uids).ToList();
                            if (item.UidList.Count < count)
                            {
                                item.UidModify = string.Empty;
                                foreach (var uid in item.UidList)
                                {
                                    item.UidModify += string.Format("{0};", uid);
                                }
                                item.Uid = item.UidModify;
                                htPolicy[de.Key] = item;
                            }
                        }
                    }
                }

                //更新内置策略
                var policyInfo = new Policy2Datas
                {
                    PolicyId = PolicyId,
                    Flg = Policy2Flg.FilterModify,
                    Name = string.IsNullOrWhiteSpace(teName.Text) ? teName.Tag.ToString() : teName.Text.Trim(),
                    State = 1,
                    Uid = uidTemp,
                    Additional = additional,
                };
                // The new policy goes into the same table as the changed policies under key 0, and
                // UpdatePolicy saves them together; intFlg holds its result.
                htPolicy[0] = policyInfo;
                intFlg = CommonMonitorPolicyData.UpdatePolicy(htPolicy, null, null);
            }

            //策略发布通知
            if (intFlg > 0 && uids.Count > 0)
            {
                // Clients are notified only when a save reported a positive result and at least
                // one user is selected.
                ClientNotify.PushClientNotify(1, uids);
            }

            // The dialog closes with the OK result set by the button, even when nothing needed
            // saving.
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form on a key-down or system key-down message. Returning false in
            // every case lets the key continue through normal processing.
            var WM_KEYDOWN = 256;
            var WM_SYSKEYDOWN = 260;
            if (
                (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
                && (keyData == (Keys.Escape)))
            {
                Close();
            }
            return false;
        }
    }
}
