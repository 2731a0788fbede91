/*
 * Lists the policies of one category in a grid and lets the user create, edit and delete them.
 * InitView picks a category number into bbiFlg from the tag of the currently pressed bar button.
 * Every load and delete call passes that number to CommonMonitorPolicyData, and the add and edit
 * handlers use it to choose which dialog to open. InitView runs from InvalidatedAgent whenever
 * this control is invalidated while it has a parent, so the grid reloads then. When it is
 * invalidated with no parent, the dialogs opened so far are disposed. A white background image on
 * the controller's panel is shown in place of the grid when a load or delete leaves no rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenroVo.Models;
using EvleBex.NSec.Controls;
using EvleBex.Util;

namespace FenroVo.Views
{
	/// <summary>
	/// Policy list view whose category is fixed by bbiFlg; all handlers read that field instead of
	/// taking the category as a parameter.
	/// </summary>
	public class CommonPolicy : BaseModule
	{
		/// <summary>
		/// Lives on the controller's panel rather than in this control; it is added in PostOnShow,
		/// and its Visible flag is switched by getMonitorPolicyData and sbDelete_Click.
		/// </summary>
		private BackImage backImageWhite = new BackImage(Controller.GetInstance().Panel, BackImage.BackColorSetting.White);
		/// <summary>
		/// Every wizard or settings dialog opened here is kept until InvalidatedAgent disposes the
		/// whole list once this control has lost its parent.
		/// </summary>
		private List<XtraForm> formList = new List<XtraForm>();

		/// <summary>
		/// Compared as strings against the blackorwhite column to build the display-only type
		/// column.
		/// </summary>
		private const String black = "0";  //黑名单 
		private const String white = "1";  //白名单
		/// <summary>
		/// Starts at 0, which no add or edit case handles. A button ID that InitView does not
		/// recognise leaves the previous value in place.
		/// </summary>
		private int bbiFlg = 0;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl pcBar;
		private DevExpress.XtraEditors.SimpleButton sbAdd;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraGrid.GridControl gcWebMonitorPolicy;
		private DevExpress.XtraGrid.Views.Grid.GridView gvWebMonitorPolicy;
		private DevExpress.XtraEditors.SimpleButton sbDelete;
		private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
		private DevExpress.XtraGrid.Columns.GridColumn gcUName;
		private DevExpress.XtraGrid.Columns.GridColumn gcUpdateTime;
		private DevExpress.XtraGrid.Columns.GridColumn gcState;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gcUid;
		private DevExpress.XtraGrid.Columns.GridColumn gcType;

		public CommonPolicy()
		{
			InitializeComponent();
		}

		private void InitView()
		{
			// If the pressed item's Tag is not a BarButtonItemTagObject, the as-cast gives null
			// and reading tag.ID throws.
			BarButtonItemTagObject tag = (((BarItem)Controller.GetInstance().GetDownedButton())).Tag as BarButtonItemTagObject;
			switch (tag.ID)
			{
				case "585D5078-DE1A-BBAA-7F56-954A3A8BE54A":   //网络访问监控策略
					bbiFlg = 1;
					break;
				case "BEBCF08A-E6D8-EA49-8C66-055A24407DBE":   //即时通信
					bbiFlg = 2;
					break;
				case "0BC7B7AB-0813-8768-7009-1829ED26B383":   //分组管理
					bbiFlg = 5;
					break;
				case "9BC2048F-8E9D-95C2-B444-9AE5AD68FEF8":   //应用程序运行管控策略
					bbiFlg = 6;
					break;
				case "BF38564D-437E-9CCD-9EDE-373759238AA8":   //外设控制
					bbiFlg = 7;
					break;
				// Only this category shows the type column. The indexes place it between the user
				// name and the update time.
				case "DBB1E389-7329-885A-0797-E73B43D924B2":   //网络访问管理策略
					bbiFlg = 4;
					gcType.Visible = true;
					gcDiv.VisibleIndex = 1;
					gcUName.VisibleIndex = 2;
					gcType.VisibleIndex = 3;
					gcUpdateTime.VisibleIndex = 4;
					break;
				case "3BC973E8-9AF4-82C4-5AD9-BFAE43A30B35":   //截屏记录控制
					bbiFlg = 8;
					break;
				case "5C76EDCB-C813-5680-7E49-30C7CF9C4316":   //U盘黑白名单
					bbiFlg = 9;
					break;
				case "C1647E87-9813-077A-D5A0-9B1618E66463":   //软件记录
					bbiFlg = 10;
					break;
				case "02344537-7B73-0640-40AC-36EAC6B1B6C1":   //文件操作记录
					bbiFlg = 11;
					break;
				case "6119DC87-629A-4FD7-FCF4-E216523E9A88":   //邮件监控
					bbiFlg = 3;
					break;
				case "54ED32B8-5766-75CA-BFE7-2FBE45E1EE90":    //打印记录
					bbiFlg = 12;
					break;
				case "4C094E71-2504-3862-DCD4-CF6C10DE7754":    //截图记录
					bbiFlg = 13;
					break;
				case "7ED394D5-E271-94B1-AD33-362914D3BF6D":    //客户端屏蔽
					bbiFlg = 14;
					break;
				case "107CD85C-8374-3747-C78D-0E37DB7A4A91":    //聊天控制
					bbiFlg = 15;
					break;
				case "B5236C0D-BE6E-C7CD-0C26-5C1CADFEC04D":    //邮件控制
					bbiFlg = 16;
					break;
				case "0195F5A7-AD17-8295-4519-41E2B7E58A84":    //泄密追踪
					bbiFlg = 17;
					break;

			}
			// Runs even when no case matched, so the list reloads with the earlier category.
			getMonitorPolicyData(bbiFlg);
		}

		/// <summary>
		/// Adds the background in front with the no-policy picture. It stays there until a load
		/// that returns rows hides it.
		/// </summary>
		public override void PostOnShow()
		{
			this.Controller.Panel.Controls.Add(this.backImageWhite);
			this.backImageWhite.SetPicture(BackImage.NOPOLICY);
			this.backImageWhite.BringToFront();
		}

		private void getMonitorPolicyData(int flg)
		{
			try
			{
				// Cleared first so the grid stays empty if the query throws or returns no rows.
				this.gcWebMonitorPolicy.DataSource = null;

				using (DataSet tableData = CommonMonitorPolicyData.GetMonitorPolicyData(flg))
				{

					// With no rows, the background is shown and the grid is left unbound.
					if (tableData.Tables[0].Rows.Count == 0)
					{
						this.backImageWhite.Visible = true;

					}
					else
					{
						this.backImageWhite.Visible = false;
						//白名单、黑名单的区别字段【type】
						tableData.Tables[0].Columns.Add("type");
						// For example, blackorwhite "1" gives 白名单 and "0" gives 黑名单. Any other
						// value leaves the type cell unset.
						foreach (DataRow dataRow in tableData.Tables[0].Rows)
						{
							if (dataRow["blackorwhite"] == null)
							{
								dataRow["type"] = "";
							}
							else if (dataRow["blackorwhite"].ToString().Equals(black))
							{
								dataRow["type"] = "黑名单";
							}
							else if (dataRow["blackorwhite"].ToString().Equals(white))
							{
								dataRow["type"] = "白名单";
							}
						}

						this.gcWebMonitorPolicy.DataSource = tableData.Tables[0];

					}
				}

			}
			catch (Exception ex)
			{
				// Any failure, including a result with no tables, ends with this one message and
				// an empty grid.
				XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void WebMonitorPolicy_DoubleClick(object sender, EventArgs e)
		{

			if (this.gvWebMonitorPolicy.RowCount == 0)
			{
				return;
			}

			// Stops when the focused row has no uid value.
			if (this.gvWebMonitorPolicy.GetRowCellValue(this.gvWebMonitorPolicy.FocusedRowHandle, "uid") == null)
			{
				return;
			}
			string id = string.Empty;

			// Only categories 5 and 7 open an edit dialog. Every other category skips straight to
			// the reload below.
			switch (bbiFlg)
			{
				case 5:

					id = this.gvWebMonitorPolicy.GetRowCellValue(this.gvWebMonitorPolicy.FocusedRowHandle, "uid").ToString();
					if (string.IsNullOrEmpty(id))
					{
						return;
					}

					GroupPolicySetting groupPolicySetting = new GroupPolicySetting(id);
					this.formList.Add(groupPolicySetting);
					// A cancelled dialog leaves the current grid as it is, with no reload.
					if (groupPolicySetting.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					break;

				case 7:

					id = this.gvWebMonitorPolicy.GetRowCellValue(this.gvWebMonitorPolicy.FocusedRowHandle, "uid").ToString();
					if (string.IsNullOrEmpty(id))
					{
						return;
					}

					DevBanSetting devBanSetting = new DevBanSetting(id);
					this.formList.Add(devBanSetting);
					if (devBanSetting.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					break;
			}

			getMonitorPolicyData(bbiFlg);
			// Rebinding the data resets the selection, so the delete button state is worked out
			// again; the arguments are unused.
			this.SelectionAgent(null, null);
		}

		/// <summary>
		/// Keeps the delete button enabled only while at least one row is checked.
		/// </summary>
		private void SelectionAgent(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			if (this.gvWebMonitorPolicy.SelectedRowsCount == 0)
			{
				this.sbDelete.Enabled = false;
				return;
			}
			this.sbDelete.Enabled = true;
		}

		//新建策略
		private void sbAdd_Click(object sender, EventArgs e)
		{
			// Stays None for categories 16 and 17 and for any unhandled number. None is not
			// Cancel, so the list reloads after those cases.
			DialogResult dialogResult = DialogResult.None;
			switch (bbiFlg)
			{
				case 1:
					FenroVo.Views.Wizards.WebMon webMon = new FenroVo.Views.Wizards.WebMon(bbiFlg); //网络访问监控策略
					this.formList.Add(webMon);
					dialogResult = webMon.ShowDialog();
					break;

				case 2:
					FenroVo.Views.Wizards.IMMon immon = new FenroVo.Views.Wizards.IMMon();  //即时通信监控策略
					this.formList.Add(immon);
					dialogResult = immon.ShowDialog();
					break;

				case 4:
					FenroVo.Views.Wizards.WebBan webBan = new FenroVo.Views.Wizards.WebBan();  //网络访问管理策略
					this.formList.Add(webBan);
					dialogResult = webBan.ShowDialog();
					break;

				case 5:
					FenroVo.Views.Wizards.GroupPolicy groupPolicy = new FenroVo.Views.Wizards.GroupPolicy();  //分组管理
					this.formList.Add(groupPolicy);
					dialogResult = groupPolicy.ShowDialog();
					break;

				case 6:
					FenroVo.Views.Wizards.AppBan appBan = new FenroVo.Views.Wizards.AppBan();  //应用程序运行管控策略
					this.formList.Add(appBan);
					dialogResult = appBan.ShowDialog();
					break;

				case 7:
					FenroVo.Views.Wizards.DevBan devBan = new FenroVo.Views.Wizards.DevBan();  //外设控制
					this.formList.Add(devBan);
					dialogResult = devBan.ShowDialog();
					break;

				case 8:
					FenroVo.Views.Wizards.SCRecord scRecord = new FenroVo.Views.Wizards.SCRecord();  //截屏记录控制
					this.formList.Add(scRecord);
					dialogResult = scRecord.ShowDialog();
					break;

				case 9:
					FenroVo.Views.Wizards.UDisk udisk = new FenroVo.Views.Wizards.UDisk();  //U盘黑白名单
					this.formList.Add(udisk);
					dialogResult = udisk.ShowDialog();
					break;

				case 10:
					FenroVo.Views.Wizards.SoftLog softLog = new FenroVo.Views.Wizards.SoftLog(bbiFlg);  //软件记录
					this.formList.Add(softLog);
					dialogResult = softLog.ShowDialog();
					break;

				case 11:
					FenroVo.Views.Wizards.FileOper fileOper = new FenroVo.Views.Wizards.FileOper(bbiFlg);  //文件操作记录
					this.formList.Add(fileOper);
					dialogResult = fileOper.ShowDialog();
					break;

				case 3:
					FenroVo.Views.Wizards.MailMon mailMon = new FenroVo.Views.Wizards.MailMon(bbiFlg);  //邮件监控
					this.formList.Add(mailMon);
					dialogResult = mailMon.ShowDialog();
					break;

				case 12:
					FenroVo.Views.Wizards.PrintLog printLog = new FenroVo.Views.Wizards.PrintLog(bbiFlg);  //打印记录
					this.formList.Add(printLog);
					dialogResult = printLog.ShowDialog();
					break;

				case 13:
					FenroVo.Views.Wizards.ScreenShots screenShots = new FenroVo.Views.Wizards.ScreenShots(bbiFlg);  //截图记录
					this.formList.Add(screenShots);
					dialogResult = screenShots.ShowDialog();
					break;
					
				case 14:
					FenroVo.Views.Wizards.BanAgent banAgent = new FenroVo.Views.Wizards.BanAgent(bbiFlg);  //客户端屏蔽
					this.formList.Add(banAgent);
					dialogResult = banAgent.ShowDialog();
					break;

				case 15:
					FenroVo.Views.Wizards.ChatBan chatBan = new FenroVo.Views.Wizards.ChatBan();  //聊天控制
					this.formList.Add(chatBan);
					dialogResult = chatBan.ShowDialog();
					break;

				case 16:
					FenroVo.Views.Wizards.MailBan mailBan = new FenroVo.Views.Wizards.MailBan();  //邮件控制
					this.formList.Add(mailBan);
					mailBan.ShowDialog();
					break;

				case 17:
					FenroVo.Views.Wizards.LeakTrack leakTrack = new FenroVo.Views.Wizards.LeakTrack();  //泄密追踪
					this.formList.Add(leakTrack);
					leakTrack.ShowDialog();
					break;
			}

			// Only an explicit Cancel skips the reload; any other result refreshes the grid to
			// show the new policy.
			if (dialogResult == DialogResult.Cancel)
			{
				return;
			}
			getMonitorPolicyData(bbiFlg);

		}

		private void sbDelete_Click(object sender, EventArgs e)
		{
			List<string> uids = new List<string>();

			if (XtraMessageBox.Show("选中的策略将被删除，您确定要继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
			{
				return;
			}

			// Walks from the last row to the first so that DeleteRow(i) does not shift rows not
			// yet visited. For example, with rows 1 and 3 of 4 checked, row 3 goes first and row 1
			// keeps its index.
			for (int i = this.gvWebMonitorPolicy.DataRowCount - 1; i >= 0; i--)
			{
				if (this.gvWebMonitorPolicy.IsRowSelected(i))
				{
					string uid = this.gvWebMonitorPolicy.GetRowCellValue(i, "uid").ToString();
					uids.Add(uid);
					// A return of 1 means the delete failed. The message is shown, and the loop
					// still removes the grid row and goes on.
					if (CommonMonitorPolicyData.tblPolicyDelete(bbiFlg, uid) == 1)
					{
						XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					this.gvWebMonitorPolicy.DeleteRow(i);
				}
			}

			// The background returns once the last row is gone.
			if (this.gvWebMonitorPolicy.RowCount == 0)
			{
				this.backImageWhite.Visible = true;
			}

			// Sends one notice with all collected uids after the loop. A return of 1 means the
			// push failed.
			if (ClientNotify.PushClientNotify(1, uids) == 1)
			{
				XtraMessageBox.Show("文件上传至服务器失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles the Invalidated event, and only when the sender is this control, matched by
		/// Name.
		/// </summary>
		private void InvalidatedAgent(object sender, InvalidateEventArgs e)
		{
			Control control = (Control)sender;
			if (control.Name != null && control.Name.Equals(this.Name))
			{
				// No parent means the view has been taken off the panel, so the dialogs it opened
				// are released and the list is emptied.
				if (control.Parent == null)
				{
					foreach (XtraForm f in formList)
					{
						f.Dispose();
					}

					GC.SuppressFinalize(this);

					formList.Clear();
				}
				else
				{
					// Each invalidation while the control is attached reads the pressed button
					// again and reloads the grid.
					this.InitView();
				}
			}
		}

		/// <summary>
		/// Disposes the designer container, then hands the rest to the base class.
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
		/// Builds the layout. The delete button starts disabled, the type column starts hidden, and
		/// the uid column is never shown but its field name is used for every lookup. Rows are
		/// checked through a checkbox column, and the double-click, selection-changed and
		/// invalidated handlers are connected here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonPolicy));
			this.pcBar = new DevExpress.XtraEditors.PanelControl();
			this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
			this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.gcWebMonitorPolicy = new DevExpress.XtraGrid.GridControl();
			this.gvWebMonitorPolicy = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcUpdateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcUid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
			this.pcBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcWebMonitorPolicy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvWebMonitorPolicy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// pcBar
			// 
			this.pcBar.Controls.Add(this.sbDelete);
			this.pcBar.Controls.Add(this.sbAdd);
			this.pcBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pcBar.Location = new System.Drawing.Point(0, 0);
			this.pcBar.Name = "pcBar";
			this.pcBar.Size = new System.Drawing.Size(935, 33);
			this.pcBar.TabIndex = 3;
			// 
			// sbDelete
			// 
			this.sbDelete.Enabled = false;
			this.sbDelete.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.Image")));
			this.sbDelete.Location = new System.Drawing.Point(109, 6);
			this.sbDelete.Name = "sbDelete";
			this.sbDelete.Size = new System.Drawing.Size(75, 21);
			this.sbDelete.TabIndex = 1;
			this.sbDelete.Text = "删除策略";
			this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
			// 
			// sbAdd
			// 
			this.sbAdd.Image = ((System.Drawing.Image)(resources.GetObject("sbAdd.Image")));
			this.sbAdd.Location = new System.Drawing.Point(18, 6);
			this.sbAdd.Name = "sbAdd";
			this.sbAdd.Size = new System.Drawing.Size(75, 21);
			this.sbAdd.TabIndex = 0;
			this.sbAdd.Text = "新建策略";
			this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(0, 33);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(935, 8);
			this.panelControl1.TabIndex = 4;
			// 
			// gcWebMonitorPolicy
			// 
			this.gcWebMonitorPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcWebMonitorPolicy.Location = new System.Drawing.Point(0, 41);
			this.gcWebMonitorPolicy.MainView = this.gvWebMonitorPolicy;
			this.gcWebMonitorPolicy.Name = "gcWebMonitorPolicy";
			this.gcWebMonitorPolicy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1});
			this.gcWebMonitorPolicy.Size = new System.Drawing.Size(935, 501);
			this.gcWebMonitorPolicy.TabIndex = 5;
			this.gcWebMonitorPolicy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvWebMonitorPolicy});
			this.gcWebMonitorPolicy.DoubleClick += new System.EventHandler(this.WebMonitorPolicy_DoubleClick);
			// 
			// gvWebMonitorPolicy
			// 
			this.gvWebMonitorPolicy.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.gvWebMonitorPolicy.Appearance.EvenRow.Options.UseBackColor = true;
			this.gvWebMonitorPolicy.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
			this.gvWebMonitorPolicy.Appearance.HorzLine.Options.UseBackColor = true;
			this.gvWebMonitorPolicy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcDiv,
			this.gcUName,
			this.gcType,
			this.gcUpdateTime,
			this.gcState,
			this.gcUid});
			this.gvWebMonitorPolicy.GridControl = this.gcWebMonitorPolicy;
			this.gvWebMonitorPolicy.Name = "gvWebMonitorPolicy";
			this.gvWebMonitorPolicy.OptionsBehavior.Editable = false;
			this.gvWebMonitorPolicy.OptionsBehavior.ReadOnly = true;
			this.gvWebMonitorPolicy.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvWebMonitorPolicy.OptionsSelection.MultiSelect = true;
			this.gvWebMonitorPolicy.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.gvWebMonitorPolicy.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
			this.gvWebMonitorPolicy.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
			this.gvWebMonitorPolicy.OptionsView.AllowHtmlDrawHeaders = true;
			this.gvWebMonitorPolicy.OptionsView.EnableAppearanceEvenRow = true;
			this.gvWebMonitorPolicy.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gvWebMonitorPolicy.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvWebMonitorPolicy.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
			// 
			// gcDiv
			// 
			this.gcDiv.Caption = "部门";
			this.gcDiv.FieldName = "dept_name";
			this.gcDiv.Name = "gcDiv";
			this.gcDiv.OptionsColumn.AllowShowHide = false;
			this.gcDiv.Visible = true;
			this.gcDiv.VisibleIndex = 1;
			this.gcDiv.Width = 238;
			// 
			// gcUName
			// 
			this.gcUName.Caption = "用户名";
			this.gcUName.FieldName = "user_name";
			this.gcUName.Name = "gcUName";
			this.gcUName.OptionsColumn.AllowShowHide = false;
			this.gcUName.Visible = true;
			this.gcUName.VisibleIndex = 2;
			this.gcUName.Width = 262;
			// 
			// gcType
			// 
			this.gcType.Caption = "类型";
			this.gcType.FieldName = "type";
			this.gcType.Name = "gcType";
			this.gcType.OptionsColumn.AllowShowHide = false;
			this.gcType.Width = 134;
			// 
			// gcUpdateTime
			// 
			this.gcUpdateTime.Caption = "更新时间";
			this.gcUpdateTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
			this.gcUpdateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gcUpdateTime.FieldName = "update_date";
			this.gcUpdateTime.Name = "gcUpdateTime";
			this.gcUpdateTime.OptionsColumn.AllowShowHide = false;
			this.gcUpdateTime.Visible = true;
			this.gcUpdateTime.VisibleIndex = 3;
			this.gcUpdateTime.Width = 208;
			// 
			// gcState
			// 
			this.gcState.Caption = "状态";
			this.gcState.Name = "gcState";
			this.gcState.OptionsColumn.AllowShowHide = false;
			this.gcState.Width = 239;
			// 
			// gcUid
			// 
			this.gcUid.Caption = "uid";
			this.gcUid.FieldName = "uid";
			this.gcUid.Name = "gcUid";
			this.gcUid.OptionsColumn.AllowShowHide = false;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Caption = "Check";
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// CommonPolicy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gcWebMonitorPolicy);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.pcBar);
			this.Name = "CommonPolicy";
			this.Size = new System.Drawing.Size(935, 542);
			this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
			((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
			this.pcBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcWebMonitorPolicy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvWebMonitorPolicy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
