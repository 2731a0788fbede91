namespace Firewalls
{
    partial class FirewallForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirewallForm));
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbDel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pcUser = new DevExpress.XtraEditors.PanelControl();
            this.img = new DevExpress.XtraEditors.PictureEdit();
            this.userLink = new NSEC.Controls.SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel1 = new DevExpress.XtraEditors.SimpleButton();
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gcRule = new DevExpress.XtraGrid.GridControl();
            this.gvRule = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInput = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProtocols = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcConnection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.pcHeader = new DevExpress.XtraEditors.PanelControl();
            this.splitter2 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).BeginInit();
            this.pcUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).BeginInit();
            this.pcHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbAdd
            // 
            this.sbAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbAdd.Appearance.Options.UseFont = true;
            this.sbAdd.Location = new System.Drawing.Point(10, 7);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbAdd.Size = new System.Drawing.Size(79, 26);
            this.sbAdd.TabIndex = 0;
            this.sbAdd.Text = "添加规则";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // sbDel
            // 
            this.sbDel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbDel.Appearance.Options.UseFont = true;
            this.sbDel.Enabled = false;
            this.sbDel.Location = new System.Drawing.Point(95, 7);
            this.sbDel.Name = "sbDel";
            this.sbDel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbDel.Size = new System.Drawing.Size(79, 26);
            this.sbDel.TabIndex = 1;
            this.sbDel.Text = "删除规则";
            this.sbDel.Click += new System.EventHandler(this.sbDel_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pcUser);
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Controls.Add(this.sbCancel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 428);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(837, 52);
            this.panelControl1.TabIndex = 12;
            // 
            // pcUser
            // 
            this.pcUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcUser.Controls.Add(this.img);
            this.pcUser.Controls.Add(this.userLink);
            this.pcUser.Location = new System.Drawing.Point(3, 3);
            this.pcUser.Name = "pcUser";
            this.pcUser.Size = new System.Drawing.Size(238, 47);
            this.pcUser.TabIndex = 68;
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
            // userLink
            // 
            this.userLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.userLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.userLink.EditValue = "请选择用户";
            this.userLink.Location = new System.Drawing.Point(33, 13);
            this.userLink.Name = "userLink";
            this.userLink.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.userLink.Properties.Appearance.Options.UseFont = true;
            this.userLink.Properties.Appearance.Options.UseForeColor = true;
            this.userLink.Size = new System.Drawing.Size(72, 24);
            this.userLink.TabIndex = 41;
            this.userLink.Tag = "";
            this.userLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(837, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(646, 14);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 4;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel1
            // 
            this.sbCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbCancel1.Appearance.Options.UseFont = true;
            this.sbCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.sbCancel1.Location = new System.Drawing.Point(734, 14);
            this.sbCancel1.Name = "sbCancel1";
            this.sbCancel1.Size = new System.Drawing.Size(79, 26);
            this.sbCancel1.TabIndex = 5;
            this.sbCancel1.Text = "取消";
            // 
            // lcName
            // 
            this.lcName.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcName.Location = new System.Drawing.Point(13, 26);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(51, 17);
            this.lcName.TabIndex = 13;
            this.lcName.Text = "策略名称:";
            // 
            // teName
            // 
            this.dxvpMsg.SetIconAlignment(this.teName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teName.Location = new System.Drawing.Point(70, 23);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(522, 24);
            this.teName.TabIndex = 14;
            this.teName.Validated += new System.EventHandler(this.teName_Validate);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.gcRule);
            this.panelControl2.Controls.Add(this.sbAdd);
            this.panelControl2.Controls.Add(this.sbDel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 69);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(837, 359);
            this.panelControl2.TabIndex = 15;
            // 
            // gcRule
            // 
            this.gcRule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gcRule.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcRule.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcRule.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcRule.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcRule.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcRule.Location = new System.Drawing.Point(10, 40);
            this.gcRule.MainView = this.gvRule;
            this.gcRule.Name = "gcRule";
            this.gcRule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcRule.ShowOnlyPredefinedDetails = true;
            this.gcRule.Size = new System.Drawing.Size(817, 310);
            this.gcRule.TabIndex = 6;
            this.gcRule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRule});
            // 
            // gvRule
            // 
            this.gvRule.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvRule.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvRule.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvRule.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvRule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcType,
            this.gcOptions,
            this.gcInput,
            this.gcProtocols,
            this.gcConnection});
            this.gvRule.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvRule.GridControl = this.gcRule;
            this.gvRule.Name = "gvRule";
            this.gvRule.OptionsBehavior.Editable = false;
            this.gvRule.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvRule.OptionsView.EnableAppearanceEvenRow = true;
            this.gvRule.OptionsView.ShowGroupPanel = false;
            this.gvRule.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvRule.OptionsView.ShowIndicator = false;
            this.gvRule.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRule.DoubleClick += new System.EventHandler(this.gvRule_DoubleClick);
            // 
            // gcName
            // 
            this.gcName.Caption = "规则名称";
            this.gcName.FieldName = "Name";
            this.gcName.MaxWidth = 98;
            this.gcName.MinWidth = 98;
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 0;
            this.gcName.Width = 98;
            // 
            // gcType
            // 
            this.gcType.Caption = "规则类型";
            this.gcType.FieldName = "FwRuletype";
            this.gcType.MaxWidth = 135;
            this.gcType.MinWidth = 135;
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowFocus = false;
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 1;
            this.gcType.Width = 135;
            // 
            // gcOptions
            // 
            this.gcOptions.Caption = "规则类型";
            this.gcOptions.FieldName = "FwFunction";
            this.gcOptions.Name = "gcOptions";
            this.gcOptions.OptionsColumn.AllowFocus = false;
            this.gcOptions.OptionsColumn.AllowShowHide = false;
            this.gcOptions.Visible = true;
            this.gcOptions.VisibleIndex = 2;
            this.gcOptions.Width = 166;
            // 
            // gcInput
            // 
            this.gcInput.Caption = "输入内容";
            this.gcInput.FieldName = "Expression";
            this.gcInput.Name = "gcInput";
            this.gcInput.OptionsColumn.AllowFocus = false;
            this.gcInput.OptionsColumn.AllowShowHide = false;
            this.gcInput.Visible = true;
            this.gcInput.VisibleIndex = 3;
            this.gcInput.Width = 200;
            // 
            // gcProtocols
            // 
            this.gcProtocols.Caption = "选择协议";
            this.gcProtocols.FieldName = "FwConnect";
            this.gcProtocols.Name = "gcProtocols";
            this.gcProtocols.OptionsColumn.AllowFocus = false;
            this.gcProtocols.OptionsColumn.AllowShowHide = false;
            this.gcProtocols.Visible = true;
            this.gcProtocols.VisibleIndex = 4;
            this.gcProtocols.Width = 94;
            // 
            // gcConnection
            // 
            this.gcConnection.Caption = "是否连接";
            this.gcConnection.FieldName = "FwAction";
            this.gcConnection.Name = "gcConnection";
            this.gcConnection.OptionsColumn.AllowFocus = false;
            this.gcConnection.Visible = true;
            this.gcConnection.VisibleIndex = 5;
            this.gcConnection.Width = 122;
            // 
            // pcHeader
            // 
            this.pcHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.splitter2);
            this.pcHeader.Controls.Add(this.lcName);
            this.pcHeader.Controls.Add(this.teName);
            this.pcHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcHeader.Location = new System.Drawing.Point(0, 0);
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new System.Drawing.Size(837, 69);
            this.pcHeader.TabIndex = 16;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 68);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(837, 1);
            this.splitter2.TabIndex = 67;
            this.splitter2.TabStop = false;
            // 
            // FirewallForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(837, 480);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.pcHeader);
            this.Controls.Add(this.panelControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirewallForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "防火墙策略";
            this.Load += new System.EventHandler(this.FirewallForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUser)).EndInit();
            this.pcUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).EndInit();
            this.pcHeader.ResumeLayout(false);
            this.pcHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.SimpleButton sbDel;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PictureEdit img;
        private NSEC.Controls.SelfLink userLink;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.SimpleButton sbCancel1;
        private DevExpress.XtraEditors.LabelControl lcName;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
        private DevExpress.XtraEditors.PanelControl pcUser;
        private DevExpress.XtraEditors.PanelControl pcHeader;
        private System.Windows.Forms.Splitter splitter2;
        private DevExpress.XtraGrid.GridControl gcRule;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRule;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraGrid.Columns.GridColumn gcOptions;
        private DevExpress.XtraGrid.Columns.GridColumn gcInput;
        private DevExpress.XtraGrid.Columns.GridColumn gcProtocols;
        private DevExpress.XtraGrid.Columns.GridColumn gcConnection;

    }
}
