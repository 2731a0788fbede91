using NSEC.Controls;

namespace FenroVo.Views.DLP
{
    partial class DLPPolicyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pcBottom = new DevExpress.XtraEditors.PanelControl();
            this.pcUsers = new DevExpress.XtraEditors.PanelControl();
            this.tsIsOpenMon = new DevExpress.XtraEditors.ToggleSwitch();
            this.slSelectUser = new SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.xtcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpNormal = new DevExpress.XtraTab.XtraTabPage();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.hleOutwardPara = new SelfLink();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ceBackupOutward = new DevExpress.XtraEditors.CheckEdit();
            this.ceDirectOutward = new DevExpress.XtraEditors.CheckEdit();
            this.ceBackupDecrypt = new DevExpress.XtraEditors.CheckEdit();
            this.ceApplyOutward = new DevExpress.XtraEditors.CheckEdit();
            this.ceDirectDecrypt = new DevExpress.XtraEditors.CheckEdit();
            this.ceApplyDecrypt = new DevExpress.XtraEditors.CheckEdit();
            this.xtpSoftrule = new DevExpress.XtraTab.XtraTabPage();
            this.typelist = new DLPTypeListView();
            this.xtpPage = new DevExpress.XtraTab.XtraTabPage();
            this.ceRar = new DevExpress.XtraEditors.CheckEdit();
            this.ceNetwork = new DevExpress.XtraEditors.CheckEdit();
            this.ceFromNetwork = new DevExpress.XtraEditors.CheckEdit();
            this.ceDeleteBan = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).BeginInit();
            this.pcBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUsers)).BeginInit();
            this.pcUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).BeginInit();
            this.xtcMain.SuspendLayout();
            this.xtpNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleOutwardPara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBackupOutward.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDirectOutward.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBackupDecrypt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceApplyOutward.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDirectDecrypt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceApplyDecrypt.Properties)).BeginInit();
            this.xtpSoftrule.SuspendLayout();
            this.xtpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceRar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNetwork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFromNetwork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeleteBan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcBottom
            // 
            this.pcBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBottom.Controls.Add(this.pcUsers);
            this.pcBottom.Controls.Add(this.splitter1);
            this.pcBottom.Controls.Add(this.sbOK);
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcBottom.Location = new System.Drawing.Point(0, 461);
            this.pcBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new System.Drawing.Size(814, 50);
            this.pcBottom.TabIndex = 1;
            // 
            // pcUsers
            // 
            this.pcUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcUsers.Controls.Add(this.tsIsOpenMon);
            this.pcUsers.Controls.Add(this.slSelectUser);
            this.pcUsers.Location = new System.Drawing.Point(0, 9);
            this.pcUsers.Name = "pcUsers";
            this.pcUsers.Size = new System.Drawing.Size(310, 35);
            this.pcUsers.TabIndex = 68;
            // 
            // tsIsOpenMon
            // 
            this.tsIsOpenMon.Location = new System.Drawing.Point(12, 5);
            this.tsIsOpenMon.Name = "tsIsOpenMon";
            this.tsIsOpenMon.Properties.AllowFocused = false;
            this.tsIsOpenMon.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsIsOpenMon.Properties.Appearance.Options.UseFont = true;
            this.tsIsOpenMon.Properties.Appearance.Options.UseForeColor = true;
            this.tsIsOpenMon.Properties.OffText = "已关闭";
            this.tsIsOpenMon.Properties.OnText = "已开启";
            this.tsIsOpenMon.Size = new System.Drawing.Size(124, 26);
            this.tsIsOpenMon.TabIndex = 66;
            this.tsIsOpenMon.Toggled += new System.EventHandler(this.tsIsOpenMon_Toggled);
            // 
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSelectUser.EditValue = "请选择用户";
            this.slSelectUser.Location = new System.Drawing.Point(137, 7);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.Size = new System.Drawing.Size(72, 24);
            this.slSelectUser.TabIndex = 67;
            this.slSelectUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(814, 1);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // sbOK
            // 
            this.sbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOK.Location = new System.Drawing.Point(602, 11);
            this.sbOK.Name = "sbOK";
            this.sbOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOK.Size = new System.Drawing.Size(95, 30);
            this.sbOK.TabIndex = 2;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(710, 11);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbCancel.Size = new System.Drawing.Size(95, 30);
            this.sbCancel.TabIndex = 3;
            this.sbCancel.Text = "取消";
            // 
            // xtcMain
            // 
            this.xtcMain.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtcMain.AppearancePage.Header.Options.UseFont = true;
            this.xtcMain.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtcMain.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtcMain.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtcMain.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.xtcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcMain.Location = new System.Drawing.Point(5, 5);
            this.xtcMain.Name = "xtcMain";
            this.xtcMain.SelectedTabPage = this.xtpNormal;
            this.xtcMain.Size = new System.Drawing.Size(804, 451);
            this.xtcMain.TabIndex = 75;
            this.xtcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpNormal,
            this.xtpSoftrule,
            this.xtpPage});
            // 
            // xtpNormal
            // 
            this.xtpNormal.Controls.Add(this.teName);
            this.xtpNormal.Controls.Add(this.lcName);
            this.xtpNormal.Controls.Add(this.hleOutwardPara);
            this.xtpNormal.Controls.Add(this.labelControl2);
            this.xtpNormal.Controls.Add(this.labelControl1);
            this.xtpNormal.Controls.Add(this.ceBackupOutward);
            this.xtpNormal.Controls.Add(this.ceDirectOutward);
            this.xtpNormal.Controls.Add(this.ceBackupDecrypt);
            this.xtpNormal.Controls.Add(this.ceApplyOutward);
            this.xtpNormal.Controls.Add(this.ceDirectDecrypt);
            this.xtpNormal.Controls.Add(this.ceApplyDecrypt);
            this.xtpNormal.Name = "xtpNormal";
            this.xtpNormal.Size = new System.Drawing.Size(798, 419);
            this.xtpNormal.Text = "常规";
            // 
            // teName
            // 
            this.teName.EditValue = "加密授权策略";
            this.teName.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teName.Location = new System.Drawing.Point(74, 25);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(295, 24);
            this.teName.TabIndex = 79;
            this.teName.Tag = "加密授权策略";
            // 
            // lcName
            // 
            this.lcName.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcName.Location = new System.Drawing.Point(41, 28);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(27, 17);
            this.lcName.TabIndex = 78;
            this.lcName.Text = "名称:";
            // 
            // hleOutwardPara
            // 
            this.hleOutwardPara.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleOutwardPara.EditValue = "外发参数设置";
            this.hleOutwardPara.Location = new System.Drawing.Point(74, 236);
            this.hleOutwardPara.Name = "hleOutwardPara";
            this.hleOutwardPara.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleOutwardPara.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.hleOutwardPara.Properties.Appearance.Options.UseFont = true;
            this.hleOutwardPara.Properties.Appearance.Options.UseForeColor = true;
            this.hleOutwardPara.Size = new System.Drawing.Size(85, 24);
            this.hleOutwardPara.TabIndex = 76;
            this.hleOutwardPara.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleOutwardPara_OpenLink);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(41, 157);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(27, 17);
            this.labelControl2.TabIndex = 75;
            this.labelControl2.Text = "外发:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(41, 67);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(27, 17);
            this.labelControl1.TabIndex = 75;
            this.labelControl1.Text = "解密:";
            // 
            // ceBackupOutward
            // 
            this.ceBackupOutward.EditValue = "0";
            this.ceBackupOutward.Location = new System.Drawing.Point(74, 209);
            this.ceBackupOutward.Name = "ceBackupOutward";
            this.ceBackupOutward.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceBackupOutward.Properties.Appearance.Options.UseFont = true;
            this.ceBackupOutward.Properties.Caption = "备份外发文档";
            this.ceBackupOutward.Properties.ValueChecked = "1";
            this.ceBackupOutward.Properties.ValueUnchecked = "0";
            this.ceBackupOutward.Size = new System.Drawing.Size(104, 21);
            this.ceBackupOutward.TabIndex = 74;
            // 
            // ceDirectOutward
            // 
            this.ceDirectOutward.EditValue = "0";
            this.ceDirectOutward.Location = new System.Drawing.Point(74, 182);
            this.ceDirectOutward.Name = "ceDirectOutward";
            this.ceDirectOutward.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceDirectOutward.Properties.Appearance.Options.UseFont = true;
            this.ceDirectOutward.Properties.Caption = "允许直接外发文档";
            this.ceDirectOutward.Properties.ValueChecked = "1";
            this.ceDirectOutward.Properties.ValueUnchecked = "0";
            this.ceDirectOutward.Size = new System.Drawing.Size(127, 21);
            this.ceDirectOutward.TabIndex = 74;
            // 
            // ceBackupDecrypt
            // 
            this.ceBackupDecrypt.EditValue = "0";
            this.ceBackupDecrypt.Location = new System.Drawing.Point(74, 119);
            this.ceBackupDecrypt.Name = "ceBackupDecrypt";
            this.ceBackupDecrypt.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceBackupDecrypt.Properties.Appearance.Options.UseFont = true;
            this.ceBackupDecrypt.Properties.Caption = "备份解密文档";
            this.ceBackupDecrypt.Properties.ValueChecked = "1";
            this.ceBackupDecrypt.Properties.ValueUnchecked = "0";
            this.ceBackupDecrypt.Size = new System.Drawing.Size(104, 21);
            this.ceBackupDecrypt.TabIndex = 74;
            // 
            // ceApplyOutward
            // 
            this.ceApplyOutward.EditValue = "0";
            this.ceApplyOutward.Location = new System.Drawing.Point(74, 155);
            this.ceApplyOutward.Name = "ceApplyOutward";
            this.ceApplyOutward.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceApplyOutward.Properties.Appearance.Options.UseFont = true;
            this.ceApplyOutward.Properties.Caption = "允许申请外发文档";
            this.ceApplyOutward.Properties.ValueChecked = "1";
            this.ceApplyOutward.Properties.ValueUnchecked = "0";
            this.ceApplyOutward.Size = new System.Drawing.Size(127, 21);
            this.ceApplyOutward.TabIndex = 74;
            // 
            // ceDirectDecrypt
            // 
            this.ceDirectDecrypt.EditValue = "0";
            this.ceDirectDecrypt.Location = new System.Drawing.Point(74, 92);
            this.ceDirectDecrypt.Name = "ceDirectDecrypt";
            this.ceDirectDecrypt.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceDirectDecrypt.Properties.Appearance.Options.UseFont = true;
            this.ceDirectDecrypt.Properties.Caption = "允许直接解密文档";
            this.ceDirectDecrypt.Properties.ValueChecked = "1";
            this.ceDirectDecrypt.Properties.ValueUnchecked = "0";
            this.ceDirectDecrypt.Size = new System.Drawing.Size(127, 21);
            this.ceDirectDecrypt.TabIndex = 74;
            // 
            // ceApplyDecrypt
            // 
            this.ceApplyDecrypt.EditValue = "0";
            this.ceApplyDecrypt.Location = new System.Drawing.Point(74, 65);
            this.ceApplyDecrypt.Name = "ceApplyDecrypt";
            this.ceApplyDecrypt.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceApplyDecrypt.Properties.Appearance.Options.UseFont = true;
            this.ceApplyDecrypt.Properties.Caption = "允许申请解密文档";
            this.ceApplyDecrypt.Properties.ValueChecked = "1";
            this.ceApplyDecrypt.Properties.ValueUnchecked = "0";
            this.ceApplyDecrypt.Size = new System.Drawing.Size(127, 21);
            this.ceApplyDecrypt.TabIndex = 74;
            // 
            // xtpSoftrule
            // 
            this.xtpSoftrule.Controls.Add(this.typelist);
            this.xtpSoftrule.Name = "xtpSoftrule";
            this.xtpSoftrule.Size = new System.Drawing.Size(798, 419);
            this.xtpSoftrule.Text = "授权软件";
            // 
            // typelist
            // 
            this.typelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typelist.Location = new System.Drawing.Point(0, 0);
            this.typelist.Name = "typelist";
            this.typelist.Size = new System.Drawing.Size(798, 419);
            this.typelist.TabIndex = 0;
            this.typelist.ZoomFactor = 1F;
            this.typelist.AfterCheckNodeEvent += new NSEC.Core.Util.CommonEventHandler.AfterCheckNodeEventHandler(this.typelist_AfterCheckNodeEvent);
            // 
            // xtpPage
            // 
            this.xtpPage.Controls.Add(this.ceRar);
            this.xtpPage.Controls.Add(this.ceNetwork);
            this.xtpPage.Controls.Add(this.ceFromNetwork);
            this.xtpPage.Controls.Add(this.ceDeleteBan);
            this.xtpPage.Name = "xtpPage";
            this.xtpPage.Size = new System.Drawing.Size(798, 419);
            this.xtpPage.Text = "安全选项";
            // 
            // ceRar
            // 
            this.ceRar.EditValue = "0";
            this.ceRar.Location = new System.Drawing.Point(41, 109);
            this.ceRar.Name = "ceRar";
            this.ceRar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceRar.Properties.Appearance.Options.UseFont = true;
            this.ceRar.Properties.Caption = "允许创建压缩文件";
            this.ceRar.Properties.ValueChecked = "1";
            this.ceRar.Properties.ValueUnchecked = "0";
            this.ceRar.Size = new System.Drawing.Size(129, 21);
            this.ceRar.TabIndex = 75;
            // 
            // ceNetwork
            // 
            this.ceNetwork.EditValue = "0";
            this.ceNetwork.Location = new System.Drawing.Point(41, 82);
            this.ceNetwork.Name = "ceNetwork";
            this.ceNetwork.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceNetwork.Properties.Appearance.Options.UseFont = true;
            this.ceNetwork.Properties.Caption = "允许访问网上邻居";
            this.ceNetwork.Properties.ValueChecked = "1";
            this.ceNetwork.Properties.ValueUnchecked = "0";
            this.ceNetwork.Size = new System.Drawing.Size(129, 21);
            this.ceNetwork.TabIndex = 75;
            // 
            // ceFromNetwork
            // 
            this.ceFromNetwork.EditValue = "0";
            this.ceFromNetwork.Location = new System.Drawing.Point(41, 55);
            this.ceFromNetwork.Name = "ceFromNetwork";
            this.ceFromNetwork.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceFromNetwork.Properties.Appearance.Options.UseFont = true;
            this.ceFromNetwork.Properties.Caption = "允许从网上邻居访问";
            this.ceFromNetwork.Properties.ValueChecked = "1";
            this.ceFromNetwork.Properties.ValueUnchecked = "0";
            this.ceFromNetwork.Size = new System.Drawing.Size(129, 21);
            this.ceFromNetwork.TabIndex = 75;
            // 
            // ceDeleteBan
            // 
            this.ceDeleteBan.EditValue = "0";
            this.ceDeleteBan.Location = new System.Drawing.Point(41, 28);
            this.ceDeleteBan.Name = "ceDeleteBan";
            this.ceDeleteBan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceDeleteBan.Properties.Appearance.Options.UseFont = true;
            this.ceDeleteBan.Properties.Caption = "禁止删除加密文件";
            this.ceDeleteBan.Properties.ValueChecked = "1";
            this.ceDeleteBan.Properties.ValueUnchecked = "0";
            this.ceDeleteBan.Size = new System.Drawing.Size(127, 21);
            this.ceDeleteBan.TabIndex = 75;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtcMain);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.panelControl1.Size = new System.Drawing.Size(814, 461);
            this.panelControl1.TabIndex = 76;
            // 
            // DLPPolicyForm
            // 
            this.AcceptButton = this.sbOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(814, 511);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pcBottom);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLPPolicyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加密授权策略";
            this.Load += new System.EventHandler(this.DLPPolicyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcBottom)).EndInit();
            this.pcBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUsers)).EndInit();
            this.pcUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).EndInit();
            this.xtcMain.ResumeLayout(false);
            this.xtpNormal.ResumeLayout(false);
            this.xtpNormal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleOutwardPara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBackupOutward.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDirectOutward.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBackupDecrypt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceApplyOutward.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDirectDecrypt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceApplyDecrypt.Properties)).EndInit();
            this.xtpSoftrule.ResumeLayout(false);
            this.xtpPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceRar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNetwork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFromNetwork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeleteBan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pcBottom;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraTab.XtraTabControl xtcMain;
        private DevExpress.XtraTab.XtraTabPage xtpNormal;
        private DevExpress.XtraEditors.CheckEdit ceBackupDecrypt;
        private DevExpress.XtraEditors.CheckEdit ceDirectDecrypt;
        private DevExpress.XtraEditors.CheckEdit ceApplyDecrypt;
        private DevExpress.XtraTab.XtraTabPage xtpSoftrule;
        private DevExpress.XtraTab.XtraTabPage xtpPage;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit ceBackupOutward;
        private DevExpress.XtraEditors.CheckEdit ceDirectOutward;
        private DevExpress.XtraEditors.CheckEdit ceApplyOutward;
        private SelfLink hleOutwardPara;
        private SelfLink slSelectUser;
        private DevExpress.XtraEditors.ToggleSwitch tsIsOpenMon;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DLPTypeListView typelist;
        private DevExpress.XtraEditors.CheckEdit ceDeleteBan;
        private DevExpress.XtraEditors.CheckEdit ceRar;
        private DevExpress.XtraEditors.CheckEdit ceNetwork;
        private DevExpress.XtraEditors.CheckEdit ceFromNetwork;
        private DevExpress.XtraEditors.PanelControl pcUsers;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl lcName;
    }
}
