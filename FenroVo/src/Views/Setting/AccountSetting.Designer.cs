using NSEC.Controls;

namespace FenroVo.Views.Setting
{
    partial class AccountSetting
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountSetting));
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.hlePswModify = new SelfLink();
            this.hleDel = new SelfLink();
            this.hleAdd = new SelfLink();
            this.gcUser = new DevExpress.XtraGrid.GridControl();
            this.gvUser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icImage = new DevExpress.Utils.ImageCollection();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hleCompetence = new SelfLink();
            ((System.ComponentModel.ISupportInitialize)(this.hlePswModify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleDel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleCompetence.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lcTitle.Location = new System.Drawing.Point(24, 24);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new System.Drawing.Size(112, 21);
            this.lcTitle.TabIndex = 17;
            this.lcTitle.Text = "添加或修改帐户";
            // 
            // hlePswModify
            // 
            this.hlePswModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlePswModify.EditValue = "更改密码";
            this.hlePswModify.Location = new System.Drawing.Point(582, 358);
            this.hlePswModify.Name = "hlePswModify";
            this.hlePswModify.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlePswModify.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hlePswModify.Properties.Appearance.Options.UseFont = true;
            this.hlePswModify.Properties.Appearance.Options.UseForeColor = true;
            this.hlePswModify.Size = new System.Drawing.Size(56, 24);
            this.hlePswModify.TabIndex = 19;
            this.hlePswModify.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlePswModify_OpenLink);
            // 
            // hleDel
            // 
            this.hleDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleDel.EditValue = "删除帐户";
            this.hleDel.Location = new System.Drawing.Point(86, 358);
            this.hleDel.Name = "hleDel";
            this.hleDel.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleDel.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hleDel.Properties.Appearance.Options.UseFont = true;
            this.hleDel.Properties.Appearance.Options.UseForeColor = true;
            this.hleDel.Size = new System.Drawing.Size(56, 24);
            this.hleDel.TabIndex = 20;
            this.hleDel.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleDel_OpenLink);
            // 
            // hleAdd
            // 
            this.hleAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleAdd.EditValue = "添加帐户";
            this.hleAdd.Location = new System.Drawing.Point(24, 358);
            this.hleAdd.Name = "hleAdd";
            this.hleAdd.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleAdd.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hleAdd.Properties.Appearance.Options.UseFont = true;
            this.hleAdd.Properties.Appearance.Options.UseForeColor = true;
            this.hleAdd.Size = new System.Drawing.Size(56, 24);
            this.hleAdd.TabIndex = 21;
            this.hleAdd.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleAdd_OpenLink);
            // 
            // gcUser
            // 
            this.gcUser.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcUser.Location = new System.Drawing.Point(24, 71);
            this.gcUser.MainView = this.gvUser;
            this.gcUser.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.gcUser.Name = "gcUser";
            this.gcUser.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicbImage});
            this.gcUser.Size = new System.Drawing.Size(614, 261);
            this.gcUser.TabIndex = 22;
            this.gcUser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUser});
            // 
            // gvUser
            // 
            this.gvUser.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvUser.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvUser.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvUser.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvUser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcImage,
            this.gcName,
            this.gcType,
            this.gcID});
            this.gvUser.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvUser.GridControl = this.gcUser;
            this.gvUser.Name = "gvUser";
            this.gvUser.OptionsBehavior.Editable = false;
            this.gvUser.OptionsBehavior.ReadOnly = true;
            this.gvUser.OptionsCustomization.AllowColumnMoving = false;
            this.gvUser.OptionsCustomization.AllowFilter = false;
            this.gvUser.OptionsCustomization.AllowGroup = false;
            this.gvUser.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvUser.OptionsView.EnableAppearanceEvenRow = true;
            this.gvUser.OptionsView.ShowGroupPanel = false;
            this.gvUser.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvUser.OptionsView.ShowIndicator = false;
            this.gvUser.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvUser.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvUser_RowClick);
            // 
            // gcImage
            // 
            this.gcImage.Caption = "image";
            this.gcImage.ColumnEdit = this.riicbImage;
            this.gcImage.FieldName = "image";
            this.gcImage.Name = "gcImage";
            this.gcImage.OptionsColumn.AllowFocus = false;
            this.gcImage.OptionsColumn.AllowSize = false;
            this.gcImage.OptionsColumn.FixedWidth = true;
            this.gcImage.OptionsColumn.ShowCaption = false;
            this.gcImage.Visible = true;
            this.gcImage.VisibleIndex = 0;
            this.gcImage.Width = 25;
            // 
            // riicbImage
            // 
            this.riicbImage.AutoHeight = false;
            this.riicbImage.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbImage.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("其他账户", "0", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("当前登录账户", "1", 0)});
            this.riicbImage.Name = "riicbImage";
            this.riicbImage.SmallImages = this.icImage;
            // 
            // icImage
            // 
            this.icImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icImage.ImageStream")));
            this.icImage.InsertGalleryImage("employee_16x16.png", "images/people/employee_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/people/employee_16x16.png"), 0);
            this.icImage.Images.SetKeyName(0, "employee_16x16.png");
            // 
            // gcName
            // 
            this.gcName.Caption = "用户名";
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 248;
            // 
            // gcType
            // 
            this.gcType.Caption = "账户类型";
            this.gcType.FieldName = "type";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowFocus = false;
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 2;
            this.gcType.Width = 339;
            // 
            // gcID
            // 
            this.gcID.Caption = "gcID";
            this.gcID.FieldName = "id";
            this.gcID.Name = "gcID";
            // 
            // hleCompetence
            // 
            this.hleCompetence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleCompetence.EditValue = "更改权限";
            this.hleCompetence.Location = new System.Drawing.Point(517, 358);
            this.hleCompetence.Name = "hleCompetence";
            this.hleCompetence.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleCompetence.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hleCompetence.Properties.Appearance.Options.UseFont = true;
            this.hleCompetence.Properties.Appearance.Options.UseForeColor = true;
            this.hleCompetence.Size = new System.Drawing.Size(59, 24);
            this.hleCompetence.TabIndex = 18;
            this.hleCompetence.Visible = false;
            this.hleCompetence.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleCompetence_OpenLink);
            // 
            // AccountSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcUser);
            this.Controls.Add(this.hleAdd);
            this.Controls.Add(this.hleDel);
            this.Controls.Add(this.hlePswModify);
            this.Controls.Add(this.hleCompetence);
            this.Controls.Add(this.lcTitle);
            this.Name = "AccountSetting";
            this.Size = new System.Drawing.Size(663, 458);
            ((System.ComponentModel.ISupportInitialize)(this.hlePswModify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleDel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleCompetence.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lcTitle;
        private SelfLink hlePswModify;
        private SelfLink hleDel;
        private SelfLink hleAdd;
        private DevExpress.XtraGrid.GridControl gcUser;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUser;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private SelfLink hleCompetence;
        private DevExpress.XtraGrid.Columns.GridColumn gcImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbImage;
        private DevExpress.Utils.ImageCollection icImage;
        private DevExpress.XtraGrid.Columns.GridColumn gcID;
    }
}
