/*
 * Creates or edits one DLP policy: with a null `_item` it builds a new policy, otherwise it loads
 * the existing one. Load looks up the zone row by `_item.Additional`, parses its parameter XML
 * into `_policyInfos`, checks the matching tree nodes and fills the check boxes. The tree, the
 * outward-settings dialog and the user picker then modify `_policyInfos` and `_userConBasic`. On
 * OK, `GetNormalInfo` serializes everything and the code either updates the policy or inserts a
 * new one, first removing the chosen users from the other policies in `_htItem`. On success it
 * notifies the affected clients.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenroVo.Views.Operations;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DLP;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using DevExpress.XtraEditors.Controls;
using CommonEventHandler = NSEC.Core.Util.CommonEventHandler;

namespace FenroVo.Views.DLP
{
    public partial class DLPPolicyForm : BaseForm
    {
        /// <summary>
        /// Policy type id stamped on policies created in `sbOK_Click`; an edited policy keeps its
        /// own `_item.Id`.
        /// </summary>
        private const int PolicyId = 28;

        /// <summary>
        /// Other existing policies by key; read and changed only when creating, to take the newly
        /// chosen users away from them.
        /// </summary>
        private readonly Hashtable _htItem;
        /// <summary>
        /// Null means create mode, non-null means edit mode; most branches in this form test this
        /// field.
        /// </summary>
        private readonly Policy2Datas _item;

        /// <summary>
        /// Chosen users, filled by `InitUsers` or by the `UserPolicyForm` dialog, which gets it by
        /// ref; their `Uid`s are the ones notified after saving.
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();
        /// <summary>
        /// Working copy of the policy settings: replaced on load, changed by tree checks and the
        /// outward dialog, and written out by `GetNormalInfo`.
        /// </summary>
        private DlpPolicyInfo _policyInfos = new DlpPolicyInfo();
        
        public DLPPolicyForm(Hashtable htitem, Policy2Datas item)
        {
            InitializeComponent();

            _htItem = htitem;
            _item = item;

            // Runs before Load, which checks nodes in this tree for the saved app rules.
            typelist.DrawTreeList();

            if (_item != null)
            {
                // In edit mode the toggle and user link are hidden, so the policy's users can't be
                // changed here; its stored State decides whether the controls are editable.
                pcUsers.Visible = false;

                IsOpen(_item.State == 1);
            }
            else
            {
                // Create mode starts with every control disabled and the user link hidden until
                // the toggle is switched on.
                tsIsOpenMon.Properties.Appearance.ForeColor = System.Drawing.Color.Red;

                IsOpen(false);
                slSelectUser.Visible = false;
            }
        }

        private void DLPPolicyForm_Load(object sender, EventArgs e)
        {
            if (_item != null)
            {
                // If no zone row matches, the fields keep their designer defaults and
                // `_policyInfos` stays empty, but users are still loaded.
                var zonedt = DlpPolicyData.GetDesZone(_item.Additional);
                if (zonedt.Rows.Count > 0)
                {
                    // The zone id kept in the Tag becomes the Guid in `Policy_Update`; when no row
                    // was found, the Tag is null and `_item.Additional` is used instead.
                    lcName.Tag = zonedt.Rows[0]["id"].ToString();
                    teName.Text = zonedt.Rows[0]["name"].ToString();

                    _policyInfos = DlpPolicyData.GetPolicyXml(zonedt.Rows[0]["parameter"].ToString());
                    foreach (var rule in _policyInfos.Apps)
                    {
                        typelist.SetCheckNode(rule.ItemId);
                    }

                    InitNormal(_policyInfos);
                }
                InitUsers(_item.Uid);
            }
        }

        private void InitUsers(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                // "*" means every user, so it expands to every normal computer in the pool.
                if (user.Equals("*"))
                {
                    slSelectUser.Text = "所有用户";

                    foreach (var item in ComputerPool.GetInstance().GetNormalComputers())
                        _userConBasic.Add(new UserConBasic(item.uid, item.userName, item.deptName));
                }
                else
                {
                    // A stored list such as "a;b;" splits into "a", "b" and "", so the empty entry
                    // is skipped; uids with no computer in the pool are dropped.
                    foreach (var uid in user.Split(new[] { ';' }))
                    {
                        if (!string.IsNullOrEmpty(uid))
                        {
                            var computer = ComputerPool.GetInstance().GetComputer(uid);
                            if (computer != null)
                                _userConBasic.Add(new UserConBasic(uid, computer.userName, computer.deptName));
                        }
                    }
                }
            }
        }

        private void InitNormal(DlpPolicyInfo item)
        {
            // The stored strings go straight into check edits whose checked value is "1" and
            // unchecked value is "0".
            ceApplyDecrypt.EditValue = item.ApplyDecrypt;
            ceDirectDecrypt.EditValue = item.DirectDecrypt;
            ceBackupDecrypt.EditValue = item.BackupDecrypt;

            ceApplyOutward.EditValue = item.ApplyOutfile;
            ceDirectOutward.EditValue = item.DirectOutfile;
            ceBackupOutward.EditValue = item.BackupOutfile;

            ceDeleteBan.EditValue = item.Delete;
            ceFromNetwork.EditValue = item.FromNetwork;
            ceNetwork.EditValue = item.Network;
            ceRar.EditValue = item.Rar;
        }

        /// <summary>
        /// Enables or disables only the editing controls; the toggle, user link and app tree are
        /// left alone.
        /// </summary>
        private void IsOpen(bool flg)
        {
            teName.Enabled = flg;

            //授权策略
            ceApplyDecrypt.Enabled = flg;
            ceDirectDecrypt.Enabled = flg;
            ceBackupDecrypt.Enabled = flg;

            //外发策略
            ceApplyOutward.Enabled = flg;
            ceDirectOutward.Enabled = flg;
            ceBackupOutward.Enabled = flg;

            //外发参数
            hleOutwardPara.Enabled = flg;

            //安全选项
            ceDeleteBan.Enabled = flg;
            ceFromNetwork.Enabled = flg;
            ceNetwork.Enabled = flg;
            ceRar.Enabled = flg;
        }

        /// <summary>
        /// Only matters in create mode, because the toggle is hidden when editing.
        /// </summary>
        private void tsIsOpenMon_Toggled(object sender, EventArgs e)
        {
            if (tsIsOpenMon.IsOn)
            {
                IsOpen(true);

                slSelectUser.Visible = true;
                tsIsOpenMon.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                IsOpen(false);

                slSelectUser.Visible = false;
                tsIsOpenMon.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var userSelectForm = new NSEC.Controls.Views.UserPolicyForm(ref _userConBasic);
            // The dialog may change the shared list, so the count is read only after it closes.
            userSelectForm.ShowDialog();
            if (_userConBasic.Count > 0)
            {
                // Picking at least as many users as there are normal computers sets the text
                // "所有用户", which `sbOK_Click` compares against to store "*" instead of a uid list.
                if (_userConBasic.Count >= ComputerPool.GetInstance().GetNormalComputers().Count)
                {
                    slSelectUser.Text = "所有用户";
                    slSelectUser.Width = 72;
                }
                else
                {
                    slSelectUser.Text = $@"已选择 {_userConBasic.Count} 个用户";
                    slSelectUser.Width = 120;
                }
            }
            else
            {
                slSelectUser.Text = @"请选择用户";
                slSelectUser.Width = 72;
            }
        }

        private void hleOutwardPara_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var outfileForm = new OutFileSettingForm(_policyInfos.OutFile);
            // The dialog reports saves through this event rather than a return value; the new
            // settings only take effect when `GetNormalInfo` serializes `_policyInfos` on OK.
            outfileForm.AfterSaveEvent += OutFile_Event;
            outfileForm.ShowDialog();
            outfileForm.Dispose();
        }

        private void OutFile_Event(object sender, OutFileData item)
        {
            _policyInfos.OutFile = item;
        }

        /// <summary>
        /// 常规授权软件中的选项
        /// </summary>
        private void typelist_AfterCheckNodeEvent(object sender, DlpRuleTreeData e)
        {
            if (e.Flg == DlpRuleTreeData.OperationType.Check)
            {
                // Checking appends the node's rule, so checking the same item twice stores it
                // twice.
                _policyInfos.Apps.Add(e);
            }
            else
            {
                // Removes only the first rule with a matching `ItemId`; the break leaves the loop
                // right after removal, before enumeration resumes over the changed list.
                foreach (var rule in _policyInfos.Apps)
                {
                    if (rule.ItemId.Equals(e.ItemId))
                    {
                        _policyInfos.Apps.Remove(rule);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies every check box value into `_policyInfos`, then returns the XML for the whole
        /// policy, including apps and outward settings.
        /// </summary>
        private string GetNormalInfo()
        {
            _policyInfos.ApplyDecrypt = ceApplyDecrypt.EditValue.ToString();
            _policyInfos.DirectDecrypt = ceDirectDecrypt.EditValue.ToString();
            _policyInfos.BackupDecrypt = ceBackupDecrypt.EditValue.ToString();

            _policyInfos.ApplyOutfile = ceApplyOutward.EditValue.ToString();
            _policyInfos.DirectOutfile = ceDirectOutward.EditValue.ToString();
            _policyInfos.BackupOutfile = ceBackupOutward.EditValue.ToString();

            _policyInfos.Delete = ceDeleteBan.EditValue.ToString();
            _policyInfos.FromNetwork = ceFromNetwork.EditValue.ToString();
            _policyInfos.Network = ceNetwork.EditValue.ToString();
            _policyInfos.Rar = ceRar.EditValue.ToString();

            return DlpPolicyData.CreateXml(_policyInfos);
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            // In create mode with the toggle off nothing is saved, yet the OK button's
            // `DialogResult` still closes the form.
            if (_item != null || tsIsOpenMon.IsOn)
            {
                var uidList = new List<string>();
                uidList.AddRange(_userConBasic.Select(s => s.Uid));

                var iRes = 0;
                var uidall = "";

                if (_item != null)
                {
                    // Edit path: `uidList` comes from the users `InitUsers` loaded and is used
                    // only for the notification.
                    iRes = DlpPolicyData.Policy_Update(new ZoneData
                    {
                        PolicyId = _item.Id,
                        Guid = lcName.Tag?.ToString() ?? _item.Additional,
                        Name = teName.Text.Trim(),
                        Des = string.Empty,
                        Parameter = GetNormalInfo()
                    });
                }
                else
                {
                    if (_userConBasic.Count <= 0)
                    {
                        // With no users chosen, the link flashes and resetting `DialogResult`
                        // keeps the form open.
                        slSelectUser.LinkTick();
                        DialogResult = DialogResult.None;
                        return;
                    }

                    var htPolicys = new Hashtable();

                    // For all users each other policy's Uid is cleared, and only those whose Uid
                    // actually changed are queued for update.
                    if (slSelectUser.Text.Equals("所有用户"))
                    {
                        uidall = "*";

                        foreach (DictionaryEntry dt in _htItem)
                        {
                            var item = dt.Value as Policy2Datas;
                            if (item == null) continue;

                            item.UidModify = string.Empty;
                            if (!item.Uid.Equals(item.UidModify))
                            {
                                item.Uid = item.UidModify;

                                htPolicys[dt.Key] = item;
                            }
                        }
                    }
                    else
                    {
                        // Builds "a;b;" with a trailing ';', the same format `InitUsers` parses.
                        uidall = uidList.Aggregate(uidall, (current, uid) => current + $@"{uid};");

                        var uidListExcept = uidList;
                        foreach (DictionaryEntry dt in _htItem)
                        {
                            var item = dt.Value as Policy2Datas;
                            if (item == null) continue;

                            var num = item.UidList.Count;

                            // Takes the chosen users out of each other policy: [a,b,c] minus [b]
                            // gives [a,c] and Uid "a;c;"; policies that lost nobody are not
                            // queued.
                            item.UidList = item.UidList.Except(uidListExcept).ToList();
                            if (item.UidList.Count < num)
                            {
                                item.UidModify = string.Empty;
                                foreach (var uid in item.UidList)
                                {
                                    item.UidModify += $@"{uid};";
                                }
                                item.Uid = item.UidModify;
                                htPolicys[dt.Key] = item;
                            }
                        }
                    }

                    // This guid is both the new zone row id and the policy's Additional, which is
                    // how Load later finds the zone with `GetDesZone`.
                    var guid = Guid.NewGuid().ToString();
                    var pItem = new Policy2Datas
                    {
                        PolicyId = PolicyId,
                        Flg = Policy2Flg.Dlp,
                        Name = (string.IsNullOrEmpty(teName.Text)) ? teName.Tag.ToString() : teName.Text.Trim(),
                        State = 1,
                        Uid = uidall,
                        Additional = guid
                    };

                    // The new policy goes in under key 0, next to the changed policies under their
                    // own keys.
                    htPolicys[0] = pItem;

                    var lSql = new List<string>
                    {
                        @"INSERT INTO tbl_des_zone(
                            id,
                            name,
                            des,
                            init_time,
                            parameter) 
                         VALUES (
                            @id,
                            @name,
                            @des,
                            NOW(),
                            @parameter);"
                    };

                    var htsql = new Hashtable();
                    htsql["@id"] = guid;
                    htsql["@name"] = teName.Text.Trim();
                    htsql["@des"] = string.Empty; ;
                    htsql["@parameter"] = GetNormalInfo();

                    // Saves the changed policies together with the zone insert and its parameters;
                    // a result above zero counts as success.
                    iRes = CommonMonitorPolicyData.UpdatePolicy(htPolicys, lSql, htsql);
                }

                // Only the users chosen for this policy are notified, and only after a successful
                // save.
                if (iRes > 0 && uidList.Count > 0)
                {
                    ClientNotify.PushClientNotify((int)ClientNotify.NotifyType.Strategy, uidList);
                }
            }
        }
    }
}
