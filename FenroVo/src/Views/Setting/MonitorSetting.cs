/*
 * Shows the audit setting page, where a radio group chooses between auditing only listed file
 * extensions and auditing every type, and a memo box holds the extension list. The constructor
 * loads both values from the global config into fields and controls. The radio handler only
 * toggles the memo box, and nothing is written back until Save copies the radio value and the
 * trimmed text into the config.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvleBex.NSec.Core;
using NSEC.Controls;
using DevExpress.XtraEditors;
using FenroVo.Models;

namespace FenroVo.Views.Setting
{
    public class MonitorSetting : BaseModule
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection icImage;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.RadioGroup radioGroup;
        private DevExpress.XtraEditors.MemoEdit meType;

        /// <summary>
        /// These are copies of the config values loaded at start; only InitMonsetting reads them,
        /// and Save takes its values from the controls instead.
        /// </summary>
        private int tracesuffix = 1;
        private string suffix = "";

        public MonitorSetting()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since it writes into the controls created there.
            InitMonsetting();
        }

        /// <summary>
        /// 初始化审计设置
        /// </summary>
        private void InitMonsetting()
        {
            // traceSuffix 1 means audit only the listed extensions and 0 means audit all types;
            // these match the radio item values.
            tracesuffix = GlobalConfig.GetInstance().global.traceSuffix;
            suffix = GlobalConfig.GetInstance().global.suffix;
            meType.Text = this.suffix;
            radioGroup.EditValue = this.tracesuffix;

            // The extension box is editable only in list mode (value 1).
            meType.Enabled = (this.tracesuffix != 0);
        }

        /// <summary>
        /// 保存审计设置缓存数据
        /// </summary>
        public override void Save()
        {
            // EditValue is the item value (1 or 0), not the selected index.
            GlobalConfig.GetInstance().global.traceSuffix = Convert.ToInt32(radioGroup.EditValue);
            // Trim removes only outer spaces and line breaks; the list is stored as typed, with no
            // check of its separators.
            GlobalConfig.GetInstance().global.suffix = meType.Text.Trim();
        }

        private void radioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the item with value 1, so reordering the items breaks this check.
            meType.Enabled = radioGroup.SelectedIndex == 0;
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorSetting));
            this.icImage = new DevExpress.Utils.ImageCollection(this.components);
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.meType = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meType.Properties)).BeginInit();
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
            this.lcTitle.Text = "审计设置";
            // 
            // radioGroup
            // 
            this.radioGroup.EditValue = 1;
            this.radioGroup.Location = new System.Drawing.Point(24, 35);
            this.radioGroup.Name = "radioGroup";
            this.radioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup.Properties.Appearance.Options.UseFont = true;
            this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup.Properties.Columns = 1;
            this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "文件操作审计只审计以下类型文件(多种类型用 ; 分隔，如：*.doc;*.pdf)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "审计所有类型文件")});
            this.radioGroup.Size = new System.Drawing.Size(501, 177);
            this.radioGroup.TabIndex = 29;
            this.radioGroup.SelectedIndexChanged += new System.EventHandler(this.radioGroup_SelectedIndexChanged);
            // 
            // meType
            // 
            this.meType.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.meType.Location = new System.Drawing.Point(50, 97);
            this.meType.Name = "meType";
            this.meType.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meType.Size = new System.Drawing.Size(559, 51);
            this.meType.TabIndex = 30;
            // 
            // MonitorSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.meType);
            this.Controls.Add(this.lcTitle);
            this.Controls.Add(this.radioGroup);
            this.Name = "MonitorSetting";
            this.Size = new System.Drawing.Size(649, 476);
            ((System.ComponentModel.ISupportInitialize)(this.icImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
