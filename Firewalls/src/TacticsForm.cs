/*
 * Edits one firewall rule held in taticsData through a modal dialog. The constructor stores the
 * rule, and Load copies its fields into the controls. While the dialog is open, htRule keeps a
 * separate rule text for each connection type, so switching rgFunction swaps teRule's contents and
 * the hint line. OK checks that both text boxes are filled and that FwRuleCheck passes before it
 * writes the selections back and closes with DialogResult.OK.
 */
using System;
using System.Collections;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.DXErrorProvider;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using NSEC.Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Firewalls
{
    public partial class TacticsForm : XtraForm
    {
        /// <summary>
        /// Maps each rgFunction item value (PROCESS, PORT, IP, Expression) to the rule text last
        /// entered for that type.
        /// </summary>
        private Hashtable htRule = new Hashtable();
        /// <summary>
        /// The constructor replaces this initial instance with the one the caller passes.
        /// </summary>
        private Firewalls.TactisInfo taticsData = new Firewalls.TactisInfo();
        public TacticsForm(ref Firewalls.TactisInfo taticsData)
        {
            InitializeComponent();
            SetValidationRule();
            this.taticsData = taticsData;
        }

        void tactics_Load(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem item in this.rgFunction.Properties.Items)
            {
                // Clears the cache on every load, so text typed earlier for other types is not
                // carried into this session.
                htRule[item.Value.ToString()] = string.Empty;
            }
            this.teName.Text = taticsData.Name;
            this.rgRule.EditValue = taticsData.Direction;
            this.rgFunction.EditValue = taticsData.Type;
            // Setting the text raises EditValueChanged, which stores Expression under the type
            // selected just before.
            this.teRule.Text = taticsData.Expression;
            this.rgConnect.EditValue = taticsData.Protocol;
            this.rgAction.EditValue = taticsData.Action;
            // Re-reads the cached text and refreshes the hint, even if setting EditValue above
            // raised no selection event; the handler ignores both null arguments.
            rgFunction_SelectedIndexChanged(null,null);
        }

        //设置验证规则
        void SetValidationRule()
        {
            // Both rules use IsNotBlank with Information severity, and each control gets its own
            // rule instance.
            ConditionValidationRule rule =
                        new ConditionValidationRule();

            rule.ErrorType = ErrorType.Information;
            rule.ConditionOperator = ConditionOperator.IsNotBlank;
            rule.ErrorText = "请输入名称。";
            dxvpMsg.SetValidationRule(teName, rule);

            rule = new ConditionValidationRule();
            rule.ErrorType = ErrorType.Information;
            rule.ConditionOperator = ConditionOperator.IsNotBlank;
            rule.ErrorText = "请输入规则信息。";
            dxvpMsg.SetValidationRule(teRule, rule);
        }

        private void teRule_EditValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when EditValue matches no item, and then nothing is cached.
            if (this.rgFunction.SelectedIndex < 0)
            {
                return;
            }
            var type=this.rgFunction.Properties.Items[this.rgFunction.SelectedIndex].Value.ToString();
            htRule[type] =  this.teRule.Text;
        }

        private void rgFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rgFunction.SelectedIndex < 0)
            {
                return;
            }
            var type = this.rgFunction.Properties.Items[this.rgFunction.SelectedIndex].Value.ToString();
            // For example, the user types browser.exe under PROCESS and then picks PORT:
            // "browser.exe" stays under PROCESS, and teRule shows whatever was cached for PORT, or
            // empty.
            var val = htRule.Contains(type) ? htRule[type].ToString():string.Empty;
            teRule.Text = val;
            // The cases follow the item order PROCESS, PORT, IP, Expression, so reordering the
            // items changes which hint is shown.
            switch (this.rgFunction.SelectedIndex)
            {
                case 0:
                    this.lcsize_note.Text = "控制程序连接的规则,规则信息填写例如：browser.exe。"; break;
                case 1:
                    this.lcsize_note.Text = "控制TCP或UDP端口连接的规则,规则信息填写例如：8080。"; break;
                case 2:
                    this.lcsize_note.Text = "控制IP地址连接的规则,规则信息填写例如：192.168.0.2"; break;
                case 3:
                    this.lcsize_note.Text = "自定义规则,指定控制程序、端口及IP规则，规则信息填写例如：browser.exe:192.168.0.2:8080。"; break;
            }
        }

        //名称验证
        private void teName_Validate(object sender, EventArgs e)
        {
            // Runs on the Validated event. It shows the provider's message when the name is empty
            // and clears it otherwise.
            if (string.IsNullOrEmpty(teName.Text))
            {
                dxvpMsg.Validate(teName);
            }
            else
            {
                dxvpMsg.RemoveControlError(teName);
            }
        }

        private void teRule_Validate(object sender, EventArgs e)
        {
            // Does the same for teRule.
            if (string.IsNullOrEmpty(teRule.Text))
            {
                dxvpMsg.Validate(teRule);
            }
            else
            {
                dxvpMsg.RemoveControlError(teRule);
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teName.Text))
            {
                dxvpMsg.Validate();
                return;
            }
            if (string.IsNullOrEmpty(teRule.Text))
            {
                dxvpMsg.Validate();
                return;
            }
            // Casts the selected index straight to CheckType, so the check relies on CheckType
            // following the rgFunction item order, and any result other than Pass rejects the
            // input.
            if (FwRuleCheck.Check((CheckType)this.rgFunction.SelectedIndex, this.teRule.Text) != CheckResult.Pass)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("您输入的格式不正确，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            taticsData.Name = this.teName.Text;
            // Direction, Type, Protocol and Action come from each group's Text, while the Fw*
            // fields take the selected item's Description caption. Each group therefore needs a
            // selection here.
            taticsData.Direction = this.rgRule.Text;
            taticsData.FwRuletype = this.rgRule.Properties.Items[this.rgRule.SelectedIndex].Description;
            taticsData.Type = this.rgFunction.Text;
            taticsData.FwFunction = this.rgFunction.Properties.Items[this.rgFunction.SelectedIndex].Description;
            taticsData.Expression = this.teRule.Text;
            taticsData.Protocol = this.rgConnect.Text;
            taticsData.FwConnect = this.rgConnect.Properties.Items[this.rgConnect.SelectedIndex].Description;
            taticsData.Action = this.rgAction.Text;
            taticsData.FwAction = this.rgAction.Properties.Items[this.rgAction.SelectedIndex].Description;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            // Handles both plain and system key-down messages, closing the dialog on Escape
            // without setting DialogResult to OK.
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                if ((Keys)keyData == Keys.Escape)
                {
                    Close();
                }
            }

            // Always returns false, so the key still goes through normal processing.
            return false;
        }
    }
}
