/*
 * Shows the record cleanup setting page: a check box switches cleanup on or off, a spin editor
 * picks the day count, and a link opens the CleanTypeForm dialog. The constructor builds the
 * controls and then copies the server config into them. The check box handler writes the switch
 * back to the config and toggles the other two controls. Save later copies the day count into the
 * same config.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NSEC.Controls;
using DevExpress.XtraEditors;
using FenroVo.Models;
using System.Drawing;

namespace FenroVo.Views.Setting
{
    public class DataMgr : BaseModule
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection icImage;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.CheckEdit ceClean;
        private DevExpress.XtraEditors.LabelControl lcClean;
        private SelfLink slClean;
        private DevExpress.XtraEditors.SpinEdit seClean;

        public DataMgr()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls and hooks up
            // ceClean_CheckedChanged; setting Checked to true here fires that handler, which
            // writes 1 back to the config and enables both editors again.
            RefreshControl();
        }

        /// <summary>
        /// Loads the cleanup switch and day count from the server config into the page.
        /// </summary>
        private void RefreshControl()
        {
            // Any value other than 1 counts as off.
            if (GlobalConfig.GetInstance().server.cleanRecord == 1)
            {
                ceClean.Checked = true;
                seClean.Enabled = true;
                slClean.Enabled = true;
                // The spin editor accepts 10 to 500 whole days and starts at 30.
                seClean.Value = GlobalConfig.GetInstance().server.cleanDay;
            }
            else
            {
                // Enabled is set explicitly here because unchecking an already unchecked box
                // raises no CheckedChanged.
                seClean.Enabled = false;
                ceClean.Checked = false;
                slClean.Enabled = false;
                seClean.Value = GlobalConfig.GetInstance().server.cleanDay;
            }
        }

        private void slClean_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            CleanTypeForm fom = new CleanTypeForm();
            // Modal: the page waits until the dialog closes, and the dialog's result is not read.
            fom.ShowDialog();
        }

        private void ceClean_CheckedChanged(object sender, EventArgs e)
        {
            // The switch is written to the config at once, while the day count waits for Save.
            GlobalConfig.GetInstance().server.cleanRecord = ceClean.Checked ? 1 : 0;
            seClean.Enabled = GlobalConfig.GetInstance().server.cleanRecord == 1;
            slClean.Enabled = GlobalConfig.GetInstance().server.cleanRecord == 1;
        }

        public override void Save()
        {
            // The editor holds whole numbers, so 30m converts to 30 days.
            GlobalConfig.GetInstance().server.cleanDay = Convert.ToInt32(seClean.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // components owns icImage, so the image collection is released here as well.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMgr));
            this.icImage = new DevExpress.Utils.ImageCollection(this.components);
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.ceClean = new DevExpress.XtraEditors.CheckEdit();
            this.lcClean = new DevExpress.XtraEditors.LabelControl();
            this.seClean = new DevExpress.XtraEditors.SpinEdit();
            this.slClean = new SelfLink();
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceClean.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seClean.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slClean.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // icImage
            // 
            this.icImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icImage.ImageStream")));
            this.icImage.Images.SetKeyName(0, "Office2013.png");
            this.icImage.Images.SetKeyName(1, "Office2007Silver.png");
            this.icImage.Images.SetKeyName(2, "Office2010Black.png");
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.lcTitle.Location = new System.Drawing.Point(24, 24);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new System.Drawing.Size(64, 21);
            this.lcTitle.TabIndex = 19;
            this.lcTitle.Text = "数据维护";
            // 
            // ceClean
            // 
            this.ceClean.Location = new System.Drawing.Point(24, 71);
            this.ceClean.Name = "ceClean";
            this.ceClean.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceClean.Properties.Appearance.Options.UseFont = true;
            this.ceClean.Properties.Caption = "清理";
            this.ceClean.Size = new System.Drawing.Size(47, 21);
            this.ceClean.TabIndex = 20;
            this.ceClean.CheckedChanged += new System.EventHandler(this.ceClean_CheckedChanged);
            // 
            // lcClean
            // 
            this.lcClean.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcClean.Location = new System.Drawing.Point(146, 73);
            this.lcClean.Name = "lcClean";
            this.lcClean.Size = new System.Drawing.Size(72, 17);
            this.lcClean.TabIndex = 22;
            this.lcClean.Text = "天以前的记录";
            // 
            // seClean
            // 
            this.seClean.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.seClean.Location = new System.Drawing.Point(77, 70);
            this.seClean.Name = "seClean";
            this.seClean.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seClean.Properties.Appearance.Options.UseFont = true;
            this.seClean.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seClean.Properties.IsFloatValue = false;
            this.seClean.Properties.Mask.EditMask = "N00";
            this.seClean.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.seClean.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seClean.Size = new System.Drawing.Size(63, 24);
            this.seClean.TabIndex = 24;
            // 
            // slClean
            // 
            this.slClean.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slClean.EditValue = "高级";
            this.slClean.Location = new System.Drawing.Point(226, 71);
            this.slClean.Name = "slClean";
            this.slClean.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slClean.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slClean.Properties.Appearance.Options.UseFont = true;
            this.slClean.Properties.Appearance.Options.UseForeColor = true;
            this.slClean.Size = new System.Drawing.Size(43, 24);
            this.slClean.TabIndex = 23;
            this.slClean.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slClean_OpenLink);
            // 
            // DataMgr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.seClean);
            this.Controls.Add(this.slClean);
            this.Controls.Add(this.lcClean);
            this.Controls.Add(this.ceClean);
            this.Controls.Add(this.lcTitle);
            this.Name = "DataMgr";
            this.Size = new System.Drawing.Size(649, 476);
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceClean.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seClean.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slClean.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
