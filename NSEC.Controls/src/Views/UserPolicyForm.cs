using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;

namespace NSEC.Controls.Views
{
    /// <summary>
    /// 选择终端：在终端树上勾选策略关联的终端。确定时把选择结果写回调用方传入的列表
    /// （旧名 UserSelectForm）
    /// </summary>
    public class UserPolicyForm : XtraForm
    {
        private List<UserConBasic> users;
        private UserTreelist utlUser;
        private PanelControl pcBottom;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public UserPolicyForm(ref List<UserConBasic> users)
            : this(ref users, null, UserType.Both)
        {
        }

        public UserPolicyForm(ref List<UserConBasic> users, UserType type)
            : this(ref users, null, type)
        {
        }

        public UserPolicyForm(ref List<UserConBasic> users, List<string> uids)
            : this(ref users, uids, UserType.Both)
        {
        }

        /// <param name="users">当前选择，确定后为新的选择</param>
        /// <param name="uids">已属于其他策略的终端（当前选择以外的不再显示）</param>
        /// <param name="type">可选终端的授权种类</param>
        public UserPolicyForm(ref List<UserConBasic> users, List<string> uids, UserType type)
        {
            // A null list is replaced here, and because the parameter is passed by ref the caller
            // receives this new list, so OK can write the selection into it.
            if (users == null)
            {
                users = new List<UserConBasic>();
            }
            this.users = users;
            InitializeComponent();
            List<string> selected = users.Select(u => u.Uid).ToList();
            utlUser.UserType = type;
            if (uids != null)
            {
                // Terminals already in the current selection are dropped from the exclusion list,
                // so they stay visible and can be shown checked.
                utlUser.ExceptUids = uids.Where(uid => !selected.Contains(uid)).ToList();
            }
            try
            {
                utlUser.DrawTreeList(true, false, true);
                utlUser.SetCheckedUids(selected);
            }
            catch
            {
                // If drawing or checking fails, only this message is shown and the form still
                // opens.
                XtraMessageBox.Show("连接超时,请确认服务器是否开启", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sbOk_Click(object sender, System.EventArgs e)
        {
            // The caller's list is cleared and refilled in place, so the caller sees the result
            // only through that same object. Cancel never runs this, so the list is left as it
            // was.
            users.Clear();
            foreach (Terminal t in utlUser.GetCheckedUsers())
            {
                users.Add(new UserConBasic(t.uid, t.userName, t.deptName, t.ip));
            }
        }

        private void InitializeComponent()
        {
            this.utlUser = new UserTreelist();
            this.pcBottom = new PanelControl();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.pcBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // utlUser
            // 
            this.utlUser.Dock = DockStyle.Fill;
            this.utlUser.Name = "utlUser";
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(130, 8);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(75, 25);
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(215, 8);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(75, 25);
            this.sbCancel.Text = "取消";
            // 
            // pcBottom
            // 
            this.pcBottom.Controls.Add(this.sbOk);
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Dock = DockStyle.Bottom;
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new System.Drawing.Size(300, 42);
            // 
            // UserPolicyForm
            // 
            this.AcceptButton = this.sbOk;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(300, 440);
            this.Controls.Add(this.utlUser);
            this.Controls.Add(this.pcBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPolicyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择终端";
            this.pcBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
