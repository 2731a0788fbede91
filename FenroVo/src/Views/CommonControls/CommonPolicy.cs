/*
 * Shows the policy records for the currently selected monitoring or control category in a checkbox
 * grid, and lets the user create, edit and delete them. When the control is invalidated while it
 * has a parent, InitView turns the selected menu id into the category flag bbiFlg and loads that
 * category's rows through getMonitorPolicyData. The add, double-click and delete handlers all read
 * bbiFlg, so they act on whichever category was loaded last. Dialogs opened for adding or editing
 * are kept in formList and disposed together once the control is invalidated after losing its
 * parent. A white background image covers the panel whenever the loaded category has no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NSEC.Controls;

using FenroVo.Models;
using NSEC.Core.Models.Operations;
using FenroVo.Models.ViewModels;
using FenroVo.Views.Net;
using FenroVo.Views.Others;
using FenroVo.Views.SystemView;
using FenroVo.Views.Wizards;

namespace FenroVo.Views.CommonControls
{
    /// <summary>
    /// 一般页（策略配置）
    /// </summary>
    public partial class CommonPolicy: BaseModule
    {
        #region 成员变量
        /// <summary>
        /// 声明画面种类标识<br/>
        /// 1:网页监控 2:IM监控 3:收发邮件监控
        /// 4:网站访问 5:应用程序访问 6:应用程序策略 ...
        /// </summary>
        private int bbiFlg;

        #region 常量声明
        /// <summary>
        /// 黑名单代码
        /// </summary>
        private const string black = "0";

        /// <summary>
        /// "白名单代码"
        /// </summary>
        private const string white = "1";
        #endregion

        #region NSA #18692(嵌入新建Form生成空白操作)
        /// <summary>
        /// NSA #18692,新建的form保存，close的时候一并销毁
        /// </summary>
        private List<XtraForm> formList = new List<XtraForm>(); 
        #endregion

        #region NSA#17484 未做策略时的背景图
        /// <summary>
        /// 白色背景图片
        /// </summary>
        private BackImage backImageWhite;
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonPolicy()
        {
            // The designer setup must run first because the rest of the class assumes the grid,
            // columns, buttons and link already exist.
            InitializeComponent();

            #region NSA#17484 未做策略时的背景图
            // In either layout style the white background image is created over WindowLayout.panel
            // here. It is only attached to that panel and shown later, in PostOnShow, and
            // getMonitorPolicyData then toggles its visibility.
            if (UILayout.GetInstance().RibbonStyle)
            {
                backImageWhite = new BackImage(WindowLayout.panel, BackImage.BackColorSetting.White);
            }
            else
            {
                backImageWhite = new BackImage(WindowLayout.panel, BackImage.BackColorSetting.White);
            }
            #endregion
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitView()
        {
            // Reset on every load: only categories 4, 6 and 9 show the link again (and only 4 the type
            // column), so a link or column left from a previous category would otherwise stay visible.
            slSetting.Visible = false;
            gcType.Visible = false;
            string eventId;
            // The event id comes from the tag of the pressed bar button in ribbon layout, and from
            // the selected link of ControllerEN otherwise. slSetting_OpenLink resolves it the same
            // way.
            if (UILayout.GetInstance().RibbonStyle)
            {
                BarButtonItemTagObject bbiTag = ControllerCH.GetInstance().GetDownedButton().Tag as BarButtonItemTagObject;
                eventId = bbiTag.ID;
            }
            else
            {
                eventId = ControllerEN.GetInstance().GetSelectLinkID();
            }
            // Each known id sets bbiFlg. An id not listed leaves bbiFlg at its previous value,
            // which is 0 before the first match, and the load below still runs with that value.
            switch (eventId)
            {
                case "585D5078-DE1A-BBAA-7F56-954A3A8BE54A": // 网页监控
                    bbiFlg = 1;
                    break;
                case "BEBCF08A-E6D8-EA49-8C66-055A24407DBE": // IM监控
                    bbiFlg = 2;
                    break;
                case "0BC7B7AB-0813-8768-7009-1829ED26B383": // 应用程序访问监控
                    bbiFlg = 5;
                    break;
                case "9BC2048F-8E9D-95C2-B444-9AE5AD68FEF8": // 应用程序策略
                    bbiFlg = 6;
                    // The link caption depends on the category, but the link's OpenLink handler
                    // decides which dialog to open from the event id, not from this text or from
                    // bbiFlg.
                    slSetting.Visible = true;
                    slSetting.Text = "软件库设置";
                    break;
                case "BF38564D-437E-9CCD-9EDE-373759238AA8": // 设备控制
                    bbiFlg = 7;
                    break;
                case "DBB1E389-7329-885A-0797-E73B43D924B2": // 网站访问
                    bbiFlg = 4;
                    slSetting.Visible = true;
                    slSetting.Text = "网址库设置";
                    // Only the website access category shows the type column. The visible indices
                    // are reassigned so the column sits between user name and update time, which
                    // moves update time from index 3 to 4.
                    gcType.Visible = true;
                    gcDiv.VisibleIndex = 1;
                    gcUName.VisibleIndex = 2;
                    gcType.VisibleIndex = 3;
                    gcUpdateTime.VisibleIndex = 4;
                    break;
                case "3BC973E8-9AF4-82C4-5AD9-BFAE43A30B35": // 安全刻录
                    bbiFlg = 8;
                    break;
                case "5C76EDCB-C813-5680-7E49-30C7CF9C4316": // U盘管理
                    bbiFlg = 9;
                    slSetting.Visible = true;
                    slSetting.Text = "U盘授权";
                    break;
                case "C1647E87-9813-077A-D5A0-9B1618E66463": // 软件操作日志
                    bbiFlg = 10;
                    break;
                case "02344537-7B73-0640-40AC-36EAC6B1B6C1": // 文件操作日志
                    bbiFlg = 11;
                    break;
                case "6119DC87-629A-4FD7-FCF4-E216523E9A88": // 邮件收发监控
                    bbiFlg = 3;
                    break;
                case "54ED32B8-5766-75CA-BFE7-2FBE45E1EE90": // 打印日志
                    bbiFlg = 12;
                    break;
                case "4C094E71-2504-3862-DCD4-CF6C10DE7754": // 屏幕监控
                    bbiFlg = 13;
                    break;
                case "7ED394D5-E271-94B1-AD33-362914D3BF6D": // SMTP-POP3代理
                    bbiFlg = 14;
                    break;
                case "107CD85C-8374-3747-C78D-0E37DB7A4A91": // IM软件
                    bbiFlg = 15;
                    break;
                case "B5236C0D-BE6E-C7CD-0C26-5C1CADFEC04D": // 邮件收发
                    bbiFlg = 16;
                    break;
                case "0195F5A7-AD17-8295-4519-41E2B7E58A84": // 泄漏追踪
                    bbiFlg = 17;
                    break;
                case "4B4933A8-8706-290E-95F3-88E6D2F40800": // 智能抓拍策略
                    bbiFlg = 18;
                    break;
                case "3E574A36-7139-CA4A-4B9B-DB218AF61E4F": // 关键词屏蔽
                    bbiFlg = 19;
                    break;
                case "3E8A38C9-9BF9-7F8F-29AC-A1BCBF3AFF72": // 端口封堵
                    bbiFlg = 20;
                    break;
                case "E4E33D9D-234E-5B1C-9AD5-D71B70C72860": // 上网时间控制
                    bbiFlg = 21;
                    break;
                case "14D0C4BF-D28C-1948-C6FC-97E965C4159F": // 时间校正
                    bbiFlg = 22;
                    break;
            }

            // 数据库查找
            getMonitorPolicyData(bbiFlg);
        }

        /// <summary>
        /// 点开页面后事件
        /// </summary>
        public override void PostOnShow()
        {
            #region NSA#17484 未策略时的背景图
            // The background image is attached to the shared layout panel rather than to this
            // control, and it is brought to the front so it covers the grid when it is visible.
            WindowLayout.panel.Controls.Add(this.backImageWhite);
            this.backImageWhite.SetPicture(BackImage.NOPOLICY);
            this.backImageWhite.BringToFront();
            #endregion
        }

        /// <summary>
        /// 获取监控策略中的详细信息
        /// </summary>
        /// <param name="flg">监控级别</param>
        private void getMonitorPolicyData(int flg)
        {
            try
            {
                // The grid is cleared first, so rows from an earlier category never stay on
                // screen, even if the query below fails or returns nothing.
                gcWebMonitorPolicy.DataSource = null;

                // Only the first table of the returned DataSet is read or bound.
                using (DataSet policyDs = CommonMonitorPolicyData.GetMonitorPolicyData(flg))
                {
                    // With zero rows the background image is shown and the grid keeps the null
                    // data source set above.
                    if (policyDs.Tables[0].Rows.Count == 0)
                    {
                        #region NSA#17484 未做策略时的背景图
                        this.backImageWhite.Visible = true;
                        #endregion
                    }
                    else
                    {
                        #region NSA#17484 未做策略时的背景图
                        this.backImageWhite.Visible = false;
                        #endregion

                        // The added column is the one gcType binds to through its field name
                        // "type". It holds a display text derived from blackorwhite.
                        policyDs.Tables[0].Columns.Add("type");

                        foreach (DataRow dr1 in policyDs.Tables[0].Rows)
                        {
                            // The mapping works like this: blackorwhite "0" gives 黑名单 and "1"
                            // gives 白名单. Any other value leaves the new type cell unset, so it
                            // shows as empty.
                            if (dr1["blackorwhite"] == null)
                            {
                                dr1["type"] = "";
                            }
                            else if (dr1["blackorwhite"].ToString().Equals(black))
                            {
                                dr1["type"] = "黑名单";
                            }
                            else if (dr1["blackorwhite"].ToString().Equals(white))
                            {
                                dr1["type"] = "白名单";
                            }
                        }

                        // Binding happens after the type column is filled, so the grid never shows
                        // the column before it has text.
                        gcWebMonitorPolicy.DataSource = policyDs.Tables[0];

                        //数据较多时按部门分组，保证在初始化的时候，分组是收起的
                        if (policyDs.Tables[0].Rows.Count > 25)
                        {
                            // For more than 25 rows the grid is grouped by the department column.
                            // For example, 26 rows are grouped and 25 are not.
                            gcDiv.GroupIndex = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while loading ends here with a message box. The grid stays empty
                // because its data source was cleared before the query, and the background image's
                // visibility is not changed.
                XtraMessageBox.Show("读取数据库失败", "错误"
                                 , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 网页监控策略DoubleClick(编辑网页监控策略)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void WebMonitorPolicy_DoubleClick(object sender, EventArgs e)
        {
            // The method returns when the grid has no rows or the focused row has no uid value,
            // for example when a group row is focused.
            if (gvWebMonitorPolicy.RowCount == 0 || gvWebMonitorPolicy.GetRowCellValue(gvWebMonitorPolicy.FocusedRowHandle, "uid") == null) 
            {
                return;
            }
            // Only the application access (5) and device control (7) categories open an edit
            // dialog. For every other flag the switch does nothing, and the method goes straight
            // to the reload.
            switch (bbiFlg)
            {
                case 5://应用程序访问
                    // The focused row's uid is passed to the edit dialog as the group id. An empty
                    // uid returns before any dialog is created.
                    string groupId = gvWebMonitorPolicy.GetRowCellValue(gvWebMonitorPolicy.FocusedRowHandle, "uid").ToString();
                    if (string.IsNullOrEmpty(groupId))
                    {
                        return;
                    }
                    GroupPolicySetting groupPolicySetting = new GroupPolicySetting(groupId);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    // The dialog is tracked in formList instead of being disposed here.
                    // InvalidatedAgent disposes it once this control loses its parent.
                    this.formList.Add(groupPolicySetting); 
                    #endregion
                    // Cancelling the dialog returns without reloading, so the grid keeps its
                    // current rows and selection.
                    if (groupPolicySetting.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    break;
                case 7:
                    // For device control, the uid of the focused row is handed to DevBanSetting as
                    // the device code.
                    string deviceCode = gvWebMonitorPolicy.GetRowCellValue(gvWebMonitorPolicy.FocusedRowHandle, "uid").ToString();
                    if (string.IsNullOrEmpty(deviceCode))
                    {
                        return;
                    }
                    DevBanSetting devBanSetting = new DevBanSetting(deviceCode);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(devBanSetting); 
                    #endregion
                    if (devBanSetting.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    break;
            }

            // 数据库查找
            getMonitorPolicyData(bbiFlg);

            // Reloading replaces the data source, so the delete button's state is recomputed from
            // the new selection here. This handler is called directly with null arguments, which
            // it never reads.
            SelectionAgent(null, null);
        }

        /// <summary>
        /// 选择框状态变化是调用
        /// </summary>
        /// <param name="sender">事件发生源</param>
        /// <param name="e">EventArgs</param>
        private void SelectionAgent(object sender, SelectionChangedEventArgs e)
        {
            // The delete button is enabled while at least one row is checked. For example, 0
            // selected rows disable it and 2 enable it.
            this.sbDelete.Enabled = !(gvWebMonitorPolicy.SelectedRowsCount == 0);
        }

        /// <summary>
        /// 新建监控策略
        /// </summary>
        /// <param name="sender">事件发生源</param>
        /// <param name="e">EventArgs</param>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            // dr starts as None. A flag with no case, or a case that does not store the dialog
            // result, therefore never counts as a cancel.
            DialogResult dr = DialogResult.None;
            switch (bbiFlg)
            {
                case 1://网页监控范围
                    // The web monitoring dialog receives the current flag. Categories 10 to 14 and
                    // 18 to 22 below pass it the same way.
                    WebMon newForm1 = new WebMon(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(newForm1); 
                    #endregion
                    // Every case follows the same steps: create the dialog, track it in formList,
                    // show it modally and keep the result in dr.
                    dr = newForm1.ShowDialog();
                    break;
                case 2://IM监控范围
                    IMMon newForm2 = new IMMon();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(newForm2); 
                    #endregion
                    dr = newForm2.ShowDialog();
                    break;
                case 4://网站访问
                    WebBan webBan = new WebBan();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(webBan); 
                    #endregion
                    dr = webBan.ShowDialog();
                    break;
                case 5:
                    GroupPolicy groupPolicy = new GroupPolicy();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(groupPolicy); 
                    #endregion
                    dr = groupPolicy.ShowDialog();
                    break;
                case 6://软件策略
                    AppBan appBan = new AppBan();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(appBan); 
                    #endregion
                    dr = appBan.ShowDialog();
                    break;
                case 7://设备控制
                    DevBan devBan = new DevBan();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(devBan); 
                    #endregion
                    dr = devBan.ShowDialog();
                    break;
                case 8://安全刻录
                    SCRecord scRecord = new SCRecord();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(scRecord); 
                    #endregion
                    dr = scRecord.ShowDialog();
                    break;
                case 9://U盘管理
                    UDisk uDisk = new UDisk();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(uDisk); 
                    #endregion
                    dr = uDisk.ShowDialog();
                    break;
                case 10:
                    SoftLog softLog = new SoftLog(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(softLog); 
                    #endregion
                    dr = softLog.ShowDialog();
                    break;
                case 11:
                    FileOper fileOper = new FileOper(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(fileOper); 
                    #endregion
                    dr = fileOper.ShowDialog();
                    break;
                case 3://邮件收发监控
                    MailMon mailMon = new MailMon(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(mailMon); 
                    #endregion
                    dr = mailMon.ShowDialog();
                    break;
                case 12://打印日志
                    PrintLog printLog = new PrintLog(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(printLog); 
                    #endregion
                    dr = printLog.ShowDialog();
                    break;
                case 13://屏幕监控
                    ScreenShots screenShots = new ScreenShots(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(screenShots); 
                    #endregion
                    dr = screenShots.ShowDialog();
                    break;
                case 14://SMTP-POP3代理
                    BanAgent banAgent = new BanAgent(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(banAgent); 
                    #endregion
                    dr = banAgent.ShowDialog();
                    break;
                case 15://IM监控策略
                    ChatBan chatBan = new ChatBan();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(chatBan); 
                    #endregion
                    dr = chatBan.ShowDialog();
                    break;
                case 16://邮件收发监控策略
                    MailBan mailBan = new MailBan();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(mailBan); 
                    #endregion
                    // From flag 16 onward the dialog result is not stored. dr stays None, so the
                    // grid is reloaded however the dialog was closed.
                    mailBan.ShowDialog();
                    break;
                case 17://泄密追踪
                    LeakTrack leakTrack = new LeakTrack();
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(leakTrack); 
                    #endregion
                    leakTrack.ShowDialog();
                    break;
                case 18://智能抓拍策略
                    SmartSnap smartSnap = new SmartSnap(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(smartSnap); 
                    #endregion
                    smartSnap.ShowDialog();
                    break;
                case 19://关键词屏蔽
                    KeywordBan keywordBan = new KeywordBan(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(keywordBan); 
                    #endregion
                    keywordBan.ShowDialog();
                    break;
                case 20://端口封堵
                    PortBlocking portBlocking = new PortBlocking(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(portBlocking); 
                    #endregion
                    portBlocking.ShowDialog();
                    break;
                case 21://上网时间控制
                    NetTimeCtrl netTimeCtrl = new NetTimeCtrl(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(netTimeCtrl); 
                    #endregion
                    netTimeCtrl.ShowDialog();
                    break;
                case 22://时间校正
                    TimeCorrect timeCorrect = new TimeCorrect(bbiFlg);
                    #region NSA #18692(嵌入新建Form生成空白操作)
                    this.formList.Add(timeCorrect); 
                    #endregion
                    timeCorrect.ShowDialog();
                    break;
            }

            // A Cancel result from a stored dialog skips the reload. Any other result, including
            // None, reloads the current category.
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            // 数据库查找
            getMonitorPolicyData(bbiFlg);
        }

        /// <summary>
        /// 删除监控策略
        /// </summary>
        /// <param name="sender">事件发生源</param>
        /// <param name="e">EventArgs</param>
        private void sbDelete_Click(object sender, EventArgs e)
        {
            // sidlist collects the uid of every deleted row, so the client notification after the
            // loop can report them.
            List<string> sidlist = new List<string>();
            // Nothing is deleted unless the user confirms. Cancel returns before any row is
            // touched.
            if (XtraMessageBox.Show("选中的策略将被删除，您确定要继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // The loop walks data row handles from last to first. Deleting row i then never shifts
            // the handles of rows the loop has yet to visit; a forward walk would skip the row
            // after each deleted one.
            for (int i = gvWebMonitorPolicy.DataRowCount - 1; i >= 0; i--)
            {
                if (gvWebMonitorPolicy.IsRowSelected(i))
                {
                    // The uid of the row is both recorded for the notification and passed to
                    // tblPolicyDelete together with the current category flag.
                    string sid = gvWebMonitorPolicy.GetRowCellValue(i, "uid").ToString();
                    sidlist.Add(sid);
                    int result =  CommonMonitorPolicyData.tblPolicyDelete(bbiFlg,gvWebMonitorPolicy.GetRowCellValue(i, "uid").ToString());
                    // A result of 1 from the delete call shows an error box. The row is still
                    // removed from the grid below and its uid stays in sidlist.
                    if (result == 1)
                    {
                        XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    gvWebMonitorPolicy.DeleteRow(i);
                }
            }

            // Once the last row has been deleted, the background image is shown again, matching
            // the empty case in getMonitorPolicyData.
            if (this.gvWebMonitorPolicy.RowCount == 0) 
            {
                #region NSA#17484 未做策略时的背景图
                this.backImageWhite.Visible = true;
                #endregion
            }
            // The notification is sent once, after the loop, with all collected uids and the code
            // 1.
            ClientNotify.PushClientNotify(1, sidlist);
        }

        /// <summary>
        /// Invalidated事件发生时被调用 添加
        /// </summary>
        /// <param name="sender">事件发生源</param>
        /// <param name="e">EventArgs</param>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            #region NSA #18692(嵌入新建Form生成空白操作)
            // The handler only acts when the invalidated control has the same name as this
            // control. Invalidation of any other control is ignored.
            Control currentControl = (Control)sender;
            if (currentControl.Name != null
                && currentControl.Name.Equals(this.Name))
            {
                // A missing parent means the view was unloaded. Every dialog kept in formList is
                // disposed, and then the list is cleared so no form is disposed twice.
                if (currentControl.Parent == null)
                {
                    //本页在视图被卸载时，回收资源
                    foreach (XtraForm currentForm in this.formList)
                    {
                        currentForm.Dispose();
                    }
                    GC.SuppressFinalize(this);
                    this.formList.Clear();
                }
                else
                {
                    // While the control is parented, every invalidation runs InitView again. Each
                    // one re-resolves the category and queries the data again.
                    this.InitView();
                }
            }
            #endregion
        }

        /// <summary>
        /// 设置自定义设置点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slSetting_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The event id is resolved here exactly as in InitView, so the link always follows the
            // current menu selection.
            string eventId;
            if (UILayout.GetInstance().RibbonStyle)
            {
                BarButtonItemTagObject bbiTag = ControllerCH.GetInstance().GetDownedButton().Tag as BarButtonItemTagObject;
                eventId = bbiTag.ID;
            }
            else
            {
                eventId = ControllerEN.GetInstance().GetSelectLinkID();
            }
            // Only three event ids open a dialog: the application library, the web address library
            // and USB disk authorization. Any other id does nothing.
            if (eventId == "9BC2048F-8E9D-95C2-B444-9AE5AD68FEF8")
            {
                //应用程序库设置
                AppLibForm appLibForm = new AppLibForm();

                #region NSA #18692(嵌入新建Form生成空白操作)
                //先显示，再回收资源
                appLibForm.ShowDialog();
                // These dialogs are not added to formList. Each one is disposed as soon as
                // ShowDialog returns.
                appLibForm.Dispose();
                GC.SuppressFinalize(this);
                #endregion
            }
            else if (eventId == "DBB1E389-7329-885A-0797-E73B43D924B2")
            {
                //网页库设置
                WebLibForm webLibForm = new WebLibForm();

                #region NSA #18692(嵌入新建Form生成空白操作)
                //先显示，再回收资源
                webLibForm.ShowDialog();
                webLibForm.Dispose();
                GC.SuppressFinalize(this);
                #endregion
            }
            else if (eventId == "5C76EDCB-C813-5680-7E49-30C7CF9C4316")
            {
                //U盘授权
                UDiskRegForm udiskRegForm = new UDiskRegForm();

                #region NSA #18692(嵌入新建Form生成空白操作)
                //先显示，再回收资源
                udiskRegForm.ShowDialog();
                udiskRegForm.Dispose();
                GC.SuppressFinalize(this);
                #endregion
            }
        }
        #endregion
    }
}
