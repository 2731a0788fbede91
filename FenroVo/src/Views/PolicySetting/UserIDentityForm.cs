/*
 * Dialog that creates or edits an identity-authentication policy. It packs the offline flag, audit
 * mode, all-users flag and chosen account sids into an XML string through AccountsData.CreateXml,
 * and saves it with a list of target terminal uids. When an item is passed in, the constructor
 * loads its terminals and the Load handler restores its settings, so only the settings can change.
 * With no item, the OK handler removes the chosen terminals from the other policies in the shared
 * table and saves those policies with the new one in one batch. The terminal picks (_userConBasic)
 * and user picks (sids) are the state the handlers share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Controls;
using NSEC.Controls.Views;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core2.ReportForm;

namespace FenroVo.Views.PolicySetting
{
	public class UserIDentityForm : XtraForm
	{
		/// <summary>
		/// Written as the PolicyId of every policy this dialog creates.
		/// </summary>
		private const int PolicyId = 38;
	
		/// <summary>
		/// Table of existing policies keyed by id. Values that are not Policy2Datas are skipped,
		/// and on create the entries that remain are changed in place before saving.
		/// </summary>
		private readonly Hashtable _htItem;
		private readonly Policy2Datas _item;
		private PanelControl panelControl1;
		private SelfLink slSelectUser;
		private SimpleButton sbOk;
		private Splitter splitter1;
		/// <summary>
		/// Terminals the policy targets. InitUsers fills it when editing, and it is passed by ref
		/// to UserPolicyForm, which may replace or change it.
		/// </summary>
		private List<NSEC.Core.Models.Organization.UserConBasic> _userConBasic = new List<NSEC.Core.Models.Organization.UserConBasic>();
		private PanelControl pcUser;
		private TextEdit teName;
		private LabelControl labelControl2;
		private PictureEdit img;
		private RadioGroup rgAuditMode;
		private LabelControl labelControl1;
		private SelfLink sfUser;
		private CheckEdit ceOffline;
		/// <summary>
		/// Account sids chosen under "指定用户". Each new pick or load replaces the whole list rather
		/// than adding to it.
		/// </summary>
		private List<string> sids = new List<string>();
		private RadioGroup rgUser;
		private LabelControl labelControl3;
		private IContainer components = null;

		/// <summary>
		/// A null item means a new policy, so the terminal picker stays visible and the name stays
		/// editable.
		/// </summary>
		public UserIDentityForm(Hashtable htitem, Policy2Datas item)
		{
			InitializeComponent();
			_htItem = htitem;
			_item = item;
			if (_item == null) return;
			// When editing, the target terminals stay fixed, so the picker is hidden and only the
			// settings can change.
			pcUser.Visible = false;//修改的时候不应该修改指定终端
			teName.ReadOnly = true;
			teName.Text = item.Name;
			InitUsers(_item.Uid);
		}

		/// <summary>
		/// Restores the saved settings by parsing _item.Additional, the XML that GetAdditional
		/// produced.
		/// </summary>
		private void GPolicyMonForm_Load(object sender, System.EventArgs e)
		{
			if (_item != null)
			{
				AccountPolicy info = AccountsData.GetPolicyes(_item.Additional);
				rgAuditMode.EditValue = info.auditMode;
                ceOffline.EditValue = info.offline;
                //是否关联所有用户
			    rgUser.EditValue = info.allAccount;
                sids = new List<string>(info.sids);   
			    // The count shown comes from the stored sids, even when allAccount is 1.
			    InitSid(info.allAccount,info.sids.Count);
			}
			// This is called directly so the picker's visibility matches the loaded or default
			// rgUser value.
			rgUser_SelectedIndexChanged(null,null);
			
		}
		/// <summary>
		/// Sets the user link text from the all-users flag and a count. For example, flg 0 and
		/// count 3 give "已选择 3 个用户" at width 140, while count 0 gives the placeholder at width 92.
		/// </summary>
		private void InitSid(int flg,int count)
		{
			if (flg == 1)
			{
				sfUser.Text = "已选择所有用户";
				sfUser.Width = 140;
			}
			else
			{
				if (count > 0)
				{

					sfUser.Text = string.Format("已选择 {0} 个用户", count);
				    sfUser.Width = 140;

				}
				else
				{
					sfUser.Text = "请选择用户";
                    sfUser.Width = 92;
				}
			}

		}

		/// <summary>
		/// Turns a stored Uid into picker rows. "*" loads every normal terminal, and "a;b;" looks
		/// up a and b one by one.
		/// </summary>
		private void InitUsers(string user)
		{
			// A null or empty Uid leaves the terminal list empty.
			if (string.IsNullOrEmpty(user)) return;
			if(user.Equals("*"))
			{
				slSelectUser.Text = "所有终端";
				foreach(Terminal c in TerminalPool.GetInstance().GetNormalComputers())
				{
					_userConBasic.Add(new NSEC.Core.Models.Organization.UserConBasic(c.uid, c.userName, c.deptName, c.ip));
				}
			}
			else
			{				
				string[] spUids = user.Split(new[]{';'});
				foreach (string s in spUids)
				{
					if (string.IsNullOrEmpty(s)) continue;
					// Uids with no matching terminal in the pool are dropped silently.
					Terminal computer = TerminalPool.GetInstance().GetComputer(s);
					if (computer != null)
					{
						_userConBasic.Add(new NSEC.Core.Models.Organization.UserConBasic(s, computer.userName, computer.deptName, computer.ip));
					}
					

				}

			}

		}

		/// <summary>
		/// Opens the terminal picker and then relabels the link from the size of the updated
		/// selection.
		/// </summary>
		private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
		{
			List<string> uids = new List<string>();
			// Terminals already held by existing policies are passed to the picker alongside the
			// current selection.
			foreach (DictionaryEntry s in _htItem)
			{
				var policy = s.Value as Policy2Datas;
				if (policy == null)continue;
				uids.AddRange(policy.UidList);
			}
			var model = new UserPolicyForm(ref _userConBasic,uids);
			model.ShowDialog();
			// The count is compared with the number of normal terminals, so selecting all of them
			// switches the text to the "*" form used on save.
			if (_userConBasic.Count > 0)
			{
				if (_userConBasic.Count < TerminalPool.GetInstance().GetNormalComputers().Count)
				{
					slSelectUser.Text = string.Format("已选择 {0} 个终端", _userConBasic.Count);
				    slSelectUser.Width = 140;
				}
				else
				{
					slSelectUser.Text = "所有终端";
                    slSelectUser.Width = 92;
				}
			}
			else
			{
				slSelectUser.Text = "请选择终端";
                slSelectUser.Width = 92;
			}
		}


		/// <summary>
		/// Builds the settings XML from the controls. A control whose EditValue is null leaves that
		/// AccountPolicy field at its default.
		/// </summary>
		private string GetAdditional()
		{
			//根据界面控件生成额外参数
			var policyes = new AccountPolicy();
			if (ceOffline.EditValue != null)
				policyes.offline = Convert.ToInt16(ceOffline.EditValue);
			if (rgAuditMode.EditValue != null)
				policyes.auditMode = Convert.ToInt16(rgAuditMode.EditValue);
			if (rgUser.EditValue != null)
				policyes.allAccount = Convert.ToInt16(rgUser.EditValue);
            // "All users" stores every known account sid at save time rather than the picked list.
            if (policyes.allAccount == 1)
            {
                List<AccountsInfo> list = AccountsData.GetSelfUserList();
                policyes.sids = new List<string>(list.Select(s => s.sid));
            }
            else
            {
                policyes.sids = new List<string>(sids);
            }	
			return AccountsData.CreateXml(policyes);
		}

	    /// <summary>
	    /// The picker gets the current sids, and its result comes back through UserEvent into
	    /// GetSelectUser. The dialog is disposed once it closes.
	    /// </summary>
	    private void sfUser_OpenLink(object sender, OpenLinkEventArgs e)
		{
            var model = new Operations.AccountSelectForm(sids);
            model.UserEvent += GetSelectUser;
            model.ShowDialog();
            model.Dispose();
		}

        /// <summary>
        /// obj1 carries the chosen sid list and obj2 the all-users flag. If either is null, the
        /// current selection stays as it is.
        /// </summary>
        private void GetSelectUser(object obj1, object obj2)
        {
            if (obj1 == null || obj2 == null) return;
            var selectUsers = obj1 as List<string>;
            // A flag of 1 means all users, matching the allAccount value that InitSid expects.
            int flg = Convert.ToInt16(obj2);
            sids = new List<string>(selectUsers);
            InitSid(flg, sids.Count);
        }

		/// <summary>
		/// rgUser's items are value 1 then value 0, so index and value are reversed.
		/// </summary>
		private void rgUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 1 is "指定用户" (value 0), and only that choice shows the user picker.
			sfUser.Visible = rgUser.SelectedIndex == 1;
		}
		/// <summary>
		/// Saves the policy. Edit updates one record, create saves a batch of policies, and both
		/// then notify the targeted clients.
		/// </summary>
		private void sbOk_Click(object sender, System.EventArgs e)
		{
		    // This snapshot of terminal uids is used for the removal from other policies, for the
		    // log text and for the client notification.
		    var uids = _userConBasic.Select(basic => basic.Uid).ToList();

			string additional = GetAdditional();
			int rs = 0;
			string content = string.Empty;
			if (_item != null)
			{
				// An edit is saved only if the generated XML differs. Otherwise rs stays 0, and no
				// notification or log entry follows.
				if (!_item.Additional.Equals(additional))
				{
					_item.Additional = additional;
					//修改
					rs = CommonMonitorPolicyData.Policy2_UpdateById(_item);
					content = NSEC.Core2.ReportForm.Singleton.NewEvent("修改 {0} 策略应用于 {1} 个终端", "身份认证",
													 uids.Count.ToString(), "");
				}

			}
			else
			{
				if (_userConBasic.Count <= 0)
				{
					slSelectUser.LinkTick();
					// sbOk has DialogResult.OK, so clearing it keeps the dialog open until a
					// terminal is chosen.
					DialogResult = DialogResult.None;
					return;
				}
				var modify = new Hashtable();
				string u = string.Empty;
				// The new policy targets "*" only when the link text reads "所有终端", which the
				// picker sets once the selection covers every normal terminal. Every other policy
				// then loses all its terminals (Uid becomes empty) and is queued for saving.
				if (slSelectUser.Text.Equals("所有终端"))
				{
					u = "*";
					foreach (DictionaryEntry s in _htItem)
					{
						var policy = s.Value as Policy2Datas;
						if (policy == null) continue;
						policy.UidModify = string.Empty;
						if (!policy.Uid.Equals(policy.UidModify))
						{
							policy.Uid = policy.UidModify;
							modify[s.Key] = policy;
						}						
					}
						
				}
				else
				{

					// This builds "uid1;uid2;" with a trailing separator. InitUsers splits on ';'
					// and skips the empty last segment.
					u = uids.Aggregate(u, (current, uid) => current + string.Format("{0};", uid));
					foreach (DictionaryEntry s in _htItem)
					{
						var policy = s.Value as Policy2Datas;
						if (policy == null) continue;
						// This count before removal shows whether Except took anything out of this
						// policy.
						int lengh = policy.UidList.Count;
						// Terminals chosen here are removed from every other policy, so no
						// terminal stays in two policies. Only policies that actually lost a
						// terminal are queued.
						policy.UidList = policy.UidList.Except(uids).ToList();
						if (policy.UidList.Count < lengh)
						{
							// Rebuilds the Uid string from the remaining list. For example,
							// ["a","b","c"] minus ["b"] gives "a;c;".
							policy.UidModify = string.Empty;
							foreach (string uid in policy.UidList)
							{
								policy.UidModify += string.Format("{0};", uid);
							}
							policy.Uid = policy.UidModify;
							modify[s.Key] = policy;
						}
					}
					
				}


				// The name falls back to teName.Tag ("身份认证") when the text box is empty, and is
				// trimmed otherwise.
				var item = new Policy2Datas
        		{
					PolicyId = PolicyId,
					Flg = Policy2Flg.normal,
					Name = string.IsNullOrEmpty(teName.Text) ? teName.Tag.ToString() : teName.Text.Trim(),
        			State = 1,
					Uid = u,
					Additional = additional
        		};
				// Key 0 puts the new policy in the same table as the changed policies, so one
				// UpdatePolicy call saves all of them.
				modify[0] = item;

				// A result greater than 0 is treated as a successful save in the check below.
				rs = CommonMonitorPolicyData.UpdatePolicy(modify, null, null);
				content = NSEC.Core2.ReportForm.Singleton.NewEvent("新建 {0} 策略应用于 {1} 个终端", "身份认证",
												 uids.Count.ToString(), "");


			}
			// Clients are notified only after a successful save that targets at least one
			// terminal.
			if (rs > 0 && uids.Count > 0)
			{
                // Pushes a notification of type 1 to the targeted terminal uids.
                ClientNotify.PushClientNotify(1, uids);
			    var model = new AdminOperateLogInfo(AppProfile.Token.ID,
			                                        10,
			                                        147,
			                                        content,
			                                        System.DateTime.Now);

			}
		}

        /// <summary>
        /// Closes the dialog when Escape is pressed as a normal or system key. It returns false in
        /// every case, so the key is not reported as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int WM_KEYDOWN = 0x100;
            int WM_SYSKEYDOWN = 0x104;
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

		/// <summary>
		/// Releases the designer's component container along with the form.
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
		/// Designer layout. rgUser maps 1 to "所有用户" and 0 to "指定用户" and starts at 1. rgAuditMode
		/// starts at 0. ceOffline stores 1 or 0 and starts checked, so these are the values a new
		/// policy saves unless they are changed.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserIDentityForm));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pcUser = new DevExpress.XtraEditors.PanelControl();
            this.img = new DevExpress.XtraEditors.PictureEdit();
            this.slSelectUser = new NSEC.Controls.SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rgAuditMode = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ceOffline = new DevExpress.XtraEditors.CheckEdit();
            this.sfUser = new NSEC.Controls.SelfLink();
            this.rgUser = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).BeginInit();
            this.pcUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuditMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOffline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pcUser);
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 315);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(576, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // pcUser
            // 
            this.pcUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcUser.Controls.Add(this.img);
            this.pcUser.Controls.Add(this.slSelectUser);
            this.pcUser.Location = new System.Drawing.Point(0, 2);
            this.pcUser.Name = "pcUser";
            this.pcUser.Size = new System.Drawing.Size(238, 47);
            this.pcUser.TabIndex = 67;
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
            this.img.TabIndex = 68;
            // 
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSelectUser.EditValue = "请选择终端";
            this.slSelectUser.Location = new System.Drawing.Point(33, 13);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.Size = new System.Drawing.Size(72, 24);
            this.slSelectUser.TabIndex = 65;
            this.slSelectUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(576, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(485, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // teName
            // 
            this.teName.EditValue = "身份认证";
            this.teName.Location = new System.Drawing.Point(95, 23);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(437, 24);
            this.teName.TabIndex = 83;
            this.teName.Tag = "身份认证";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Location = new System.Drawing.Point(29, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 17);
            this.labelControl2.TabIndex = 82;
            this.labelControl2.Text = "策略名称：";
            // 
            // rgAuditMode
            // 
            this.rgAuditMode.EditValue = ((short)(0));
            this.rgAuditMode.Location = new System.Drawing.Point(138, 160);
            this.rgAuditMode.Name = "rgAuditMode";
            this.rgAuditMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgAuditMode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgAuditMode.Properties.Appearance.Options.UseBackColor = true;
            this.rgAuditMode.Properties.Appearance.Options.UseFont = true;
            this.rgAuditMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgAuditMode.Properties.Columns = 3;
            this.rgAuditMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem((short)(0), "Windows 用户"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem((short)(1), "自定义用户")});
            this.rgAuditMode.Size = new System.Drawing.Size(274, 22);
            this.rgAuditMode.TabIndex = 84;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Location = new System.Drawing.Point(29, 163);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 17);
            this.labelControl1.TabIndex = 85;
            this.labelControl1.Text = "审计记录关联身份：";
            // 
            // ceOffline
            // 
            this.ceOffline.EditValue = ((short)(1));
            this.ceOffline.Location = new System.Drawing.Point(29, 266);
            this.ceOffline.Name = "ceOffline";
            this.ceOffline.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceOffline.Properties.Appearance.Options.UseFont = true;
            this.ceOffline.Properties.Caption = "允许登录离线终端";
            this.ceOffline.Properties.ValueChecked = ((short)(1));
            this.ceOffline.Properties.ValueUnchecked = ((short)(0));
            this.ceOffline.Size = new System.Drawing.Size(149, 21);
            this.ceOffline.TabIndex = 89;
            // 
            // sfUser
            // 
            this.sfUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sfUser.EditValue = "请选择用户";
            this.sfUser.Location = new System.Drawing.Point(309, 105);
            this.sfUser.Name = "sfUser";
            this.sfUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sfUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.sfUser.Properties.Appearance.Options.UseFont = true;
            this.sfUser.Properties.Appearance.Options.UseForeColor = true;
            this.sfUser.Size = new System.Drawing.Size(72, 24);
            this.sfUser.TabIndex = 86;
            this.sfUser.Tag = "0";
            this.sfUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.sfUser_OpenLink);
            // 
            // rgUser
            // 
            this.rgUser.EditValue = ((short)(1));
            this.rgUser.Location = new System.Drawing.Point(138, 104);
            this.rgUser.Name = "rgUser";
            this.rgUser.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgUser.Properties.Appearance.Options.UseBackColor = true;
            this.rgUser.Properties.Appearance.Options.UseFont = true;
            this.rgUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUser.Properties.Columns = 3;
            this.rgUser.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem((short)(1), "所有用户"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem((short)(0), "指定用户")});
            this.rgUser.Size = new System.Drawing.Size(189, 22);
            this.rgUser.TabIndex = 90;
            this.rgUser.SelectedIndexChanged += new System.EventHandler(this.rgUser_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Location = new System.Drawing.Point(29, 107);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 17);
            this.labelControl3.TabIndex = 91;
            this.labelControl3.Text = "用户登录权限：";
            // 
            // UserIDentityForm
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(576, 365);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.sfUser);
            this.Controls.Add(this.rgUser);
            this.Controls.Add(this.ceOffline);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.rgAuditMode);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserIDentityForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "身份认证";
            this.Load += new System.EventHandler(this.GPolicyMonForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).EndInit();
            this.pcUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuditMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOffline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUser.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
