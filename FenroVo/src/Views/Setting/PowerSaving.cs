/*
 * Shows two drop-downs for the display-off and sleep timeouts and keeps them in step with the
 * client power settings in the global config. The constructor builds the controls, then Init reads
 * pwrMonitor and pwrSleep and selects the item whose string value matches each number. SaveConfig
 * goes the other way: it reads each selected item's value, treats no selection as -1, converts it
 * to an int and writes it back into the same config object. Only SaveConfig changes the config, so
 * the caller decides when edits are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SystemClass = System.Convert;
using FenroVo.Models;
using EvleBex.NSec.Core.Util;

namespace FenroVo.Views.Setting
{
    public class PowerSaving : NSEC.Controls.BaseModule
    {
        /// <summary>
        /// Text form of the stored monitor minute count, used only for the item matching in Init;
        /// Sleep below does the same for the sleep timeout.
        /// </summary>
        private string Monitor;
        private string Sleep;
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeMonitor;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeSleep;
        public PowerSaving()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the item lists it searches are filled there.
            Init();
        }

        private void Init()
        {
            Monitor = GlobalConfig.GetInstance().client.pwrMonitor.ToString();
            Sleep = GlobalConfig.GetInstance().client.pwrSleep.ToString();
            // Item values are minute counts held as strings ("1 小时" carries "60"), so the stored
            // int is matched by its ToString text. A stored value with no matching item leaves the
            // designer EditValue of "-1".
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem a in icbeMonitor.Properties.Items)
            {
                if (a.Value.Equals(Monitor))
                {
                    icbeMonitor.SelectedItem = a;
                }
            }
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem a in icbeSleep.Properties.Items)
            {
                if (a.Value.Equals(Sleep))
                {
                    icbeSleep.SelectedItem = a;
                }
            }
        }

        public void SaveConfig()
        {
            // Any conversion or config exception is swallowed by the empty catch, so the caller
            // gets no sign that a value was not stored.
            try
            {
                // No selection is saved as -1, the same value the "从不" item carries.
                string monitor = icbeMonitor.SelectedItem == null ? "-1" : ((icbeMonitor.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Value).ToString();
                string sleep = icbeSleep.SelectedItem == null ? "-1" : ((icbeSleep.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Value).ToString();
                // Both values are parsed before either field is written, so a failed conversion
                // leaves both config fields unchanged.
                GlobalConfig.GetInstance().client.pwrMonitor = SystemClass.ToInt32(monitor);
                GlobalConfig.GetInstance().client.pwrSleep = SystemClass.ToInt32(sleep);
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lcTitle = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            icbeMonitor = new DevExpress.XtraEditors.ImageComboBoxEdit();
            icbeSleep = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((ISupportInitialize)icbeMonitor.Properties).BeginInit();
            ((ISupportInitialize)icbeSleep.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelControl1.Location = new Point(48, 115);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(67, 17);
            labelControl1.TabIndex = 8;
            labelControl1.Text = "关闭显示器 :";
            // 
            // lcTitle
            // 
            lcTitle.Appearance.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lcTitle.Appearance.ForeColor = Color.FromArgb(43, 87, 154);
            lcTitle.Location = new Point(12, 35);
            lcTitle.Name = "lcTitle";
            lcTitle.Size = new Size(224, 21);
            lcTitle.TabIndex = 19;
            lcTitle.Text = "选择所有用户使用的节能设置。";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelControl2.Location = new Point(48, 182);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(127, 17);
            labelControl2.TabIndex = 21;
            labelControl2.Text = "使计算机进入睡眠状态 :";
            // 
            // icbeMonitor
            // 
            icbeMonitor.EditValue = "-1";
            icbeMonitor.Location = new Point(182, 112);
            icbeMonitor.Name = "icbeMonitor";
            icbeMonitor.Properties.AllowFocused = false;
            icbeMonitor.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            icbeMonitor.Properties.Appearance.Options.UseFont = true;
            icbeMonitor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            icbeMonitor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("5 分钟", "5", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("10 分钟", "10", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("20 分钟", "20", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("30 分钟", "30", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1 小时", "60", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("从不", "-1", -1)});
            icbeMonitor.Size = new Size(231, 24);
            icbeMonitor.TabIndex = 23;
            // 
            // icbeSleep
            // 
            icbeSleep.EditValue = "-1";
            icbeSleep.Location = new Point(182, 179);
            icbeSleep.Name = "icbeSleep";
            icbeSleep.Properties.AllowFocused = false;
            icbeSleep.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            icbeSleep.Properties.Appearance.Options.UseFont = true;
            icbeSleep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            icbeSleep.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("5 分钟", "5", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("10 分钟", "10", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("20 分钟", "20", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("30 分钟", "30", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1 小时", "60", -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("从不", "-1", -1)});
            icbeSleep.Size = new Size(231, 24);
            icbeSleep.TabIndex = 24;
            // 
            // PowerSaving
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(icbeSleep);
            Controls.Add(icbeMonitor);
            Controls.Add(labelControl2);
            Controls.Add(lcTitle);
            Controls.Add(labelControl1);
            Name = "powerSaving";
            Size = new Size(581, 309);
            ((ISupportInitialize)icbeMonitor.Properties).EndInit();
            ((ISupportInitialize)icbeSleep.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
