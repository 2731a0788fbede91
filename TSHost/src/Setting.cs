/*
 * A small fixed-size dialog turns start-at-logon on or off for the running executable through the
 * current user's Windows Run registry key. The constructor reads that key to set the check box.
 * Only the OK button writes the box's state back; Cancel closes without touching the registry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace TSHost
{
    /// <summary>
    /// 设置用Form
    /// </summary>
    public class Setting : Form
    {
        #region Designer Code
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.CheckBox cbAutoRun;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private void InitializeComponent()
        {
            this.cbAutoRun = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbAutoRun
            // 
            this.cbAutoRun.AutoSize = true;
            this.cbAutoRun.Location = new System.Drawing.Point(32, 31);
            this.cbAutoRun.Name = "cbAutoRun";
            this.cbAutoRun.Size = new System.Drawing.Size(135, 21);
            this.cbAutoRun.TabIndex = 0;
            this.cbAutoRun.Text = "开机自动运行服务器";
            this.cbAutoRun.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(201, 118);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(81, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(288, 118);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(381, 156);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.cbAutoRun);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public Setting()
        {
            this.InitializeComponent();

            // The box reflects what is stored in the registry now, not any earlier choice that was
            // left unsaved.
            this.cbAutoRun.Checked = IsAutorun();
        }

        /// <summary>
        /// 检查当前程序是否已经设置为开机自启动
        /// </summary>
        private bool IsAutorun()
        {
            bool res = false;

            // CreateSubKey opens the key, or creates it if absent, so reading never starts from a
            // missing key.
            RegistryKey reg =
                Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");

            try
            {
                // Autorun counts as on only if the stored value equals this executable's full
                // path. If the value is missing, the as cast gives null and Equals throws. The
                // empty catch then leaves the result false, as it does for any other read error.
                string path = reg.GetValue("TSHost") as string;
                res = path.Equals(Application.ExecutablePath);
                reg.Close();
            }
            catch (Exception)
            {
            }

            return res;
        }

        /// <summary>
        /// 设置是否开启自启动
        /// </summary>
        private void SetAutoRun(bool auto)
        {
            string path = Application.ExecutablePath;

            if (auto)
            {
                RegistryKey reg =
                    Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");

                try
                {
                    reg.SetValue("TSHost", path);
                    reg.Close();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                RegistryKey reg =
                    Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");

                try
                {
                    // DeleteValue throws when no value by that name exists. The catch swallows
                    // that, so unchecking an already-off setting has no effect.
                    reg.DeleteValue("TSHost");
                    reg.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The registry is written only here, from the check box state at the moment OK is clicked.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //设置自启动
            SetAutoRun(this.cbAutoRun.Checked);

            this.Close();
        }
    }
}
