/*
 * Edits one setting, the offline Windows update folder, kept in the HyperServer.Service.Config
 * singleton under section "server" and key "wu_offline_dir". The constructor builds the controls,
 * refreshes the config and fills a read-only text box, saving a default folder first when none is
 * stored. The "..." button puts a picked folder into the text box, OK writes the text back and
 * closes, and Cancel closes without writing. The service install and uninstall buttons and their
 * label are created hidden.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using Common.PO;
using HyperServer.Service;

namespace TSMgr
{
    public class Setting : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose relies on the null
        /// check.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Setting()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Refresh runs before the read, so the value shown follows whatever Refresh loads.
            HyperServer.Service.Config.GetInstance().Refresh();

            // Starts empty, so if the lookup leaves it empty or finds an empty value, the default
            // branch below runs.
            string offlineWUDir = "";
            // The read uses the combined name "server-wu_offline_dir", while the writes below pass
            // section "server" and key "wu_offline_dir" separately.
            HyperServer.Service.Config.GetInstance().GetConfigData("server-wu_offline_dir", ref offlineWUDir);

            // 设置默认值
            if (string.IsNullOrEmpty(offlineWUDir))
            {
                // The default is a windows_updates folder beside the executable; for
                // C:\Tools\TSMgr.exe this gives C:\Tools\windows_updates. It is saved at once, so
                // it gets written even if the dialog is later cancelled.
                offlineWUDir = string.Format("{0}\\windows_updates", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                HyperServer.Service.Config.GetInstance().UpdateConfigData("server", "wu_offline_dir", offlineWUDir);
            }

            // The text box is read-only, so the folder picker is the only way to change it.
            tbWUDir.Text = offlineWUDir;
        }

        bool IsAutorun()
        {
            return false;
        }
        
        void SetAutoRun(bool auto)
        {
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes true; the finalizer path skips managed members
            // and goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label_offlineWUFiles = new System.Windows.Forms.Label();
            this.tbWUDir = new System.Windows.Forms.TextBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.button_install = new System.Windows.Forms.Button();
            this.button_unistall = new System.Windows.Forms.Button();
            this.labelInstallService = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(336, 270);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(73, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(415, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(73, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label_offlineWUFiles
            // 
            this.label_offlineWUFiles.AutoSize = true;
            this.label_offlineWUFiles.Location = new System.Drawing.Point(12, 25);
            this.label_offlineWUFiles.Name = "label_offlineWUFiles";
            this.label_offlineWUFiles.Size = new System.Drawing.Size(104, 17);
            this.label_offlineWUFiles.TabIndex = 3;
            this.label_offlineWUFiles.Text = "离线补丁安装包：";
            // 
            // tbWUDir
            // 
            this.tbWUDir.Location = new System.Drawing.Point(113, 22);
            this.tbWUDir.Name = "tbWUDir";
            this.tbWUDir.ReadOnly = true;
            this.tbWUDir.Size = new System.Drawing.Size(319, 23);
            this.tbWUDir.TabIndex = 4;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(438, 22);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(50, 23);
            this.buttonSelect.TabIndex = 5;
            this.buttonSelect.Text = "...";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // button_install
            // 
            this.button_install.Location = new System.Drawing.Point(15, 98);
            this.button_install.Name = "button_install";
            this.button_install.Size = new System.Drawing.Size(73, 26);
            this.button_install.TabIndex = 6;
            this.button_install.Text = "安装服务";
            this.button_install.UseVisualStyleBackColor = true;
            this.button_install.Visible = false;
            // 
            // button_unistall
            // 
            this.button_unistall.Location = new System.Drawing.Point(94, 98);
            this.button_unistall.Name = "button_unistall";
            this.button_unistall.Size = new System.Drawing.Size(73, 26);
            this.button_unistall.TabIndex = 7;
            this.button_unistall.Text = "移除服务";
            this.button_unistall.UseVisualStyleBackColor = true;
            this.button_unistall.Visible = false;
            // 
            // labelInstallService
            // 
            this.labelInstallService.AutoSize = true;
            this.labelInstallService.ForeColor = System.Drawing.Color.DimGray;
            this.labelInstallService.Location = new System.Drawing.Point(13, 77);
            this.labelInstallService.Name = "labelInstallService";
            this.labelInstallService.Size = new System.Drawing.Size(380, 17);
            this.labelInstallService.TabIndex = 8;
            this.labelInstallService.Text = "将服务器安装为系统服务，可以让服务器在系统启动时即可自动运行。";
            this.labelInstallService.Visible = false;
            // 
            // Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 308);
            this.Controls.Add(this.labelInstallService);
            this.Controls.Add(this.button_unistall);
            this.Controls.Add(this.button_install);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.tbWUDir);
            this.Controls.Add(this.label_offlineWUFiles);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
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

        /// <summary>
        /// Saves whatever the text box holds; the folder is not checked for existence.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Uses the same section and key as the constructor's default, so this overwrites that
            // default or any earlier choice.
            HyperServer.Service.Config.GetInstance().UpdateConfigData("server", "wu_offline_dir", tbWUDir.Text);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written here, so a folder picked with "..." in this session is dropped.
            Close();
        }

        private void cbAutoRun_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbUKEY_CheckedChanged(object sender, EventArgs e)
        {
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label_offlineWUFiles;
        private System.Windows.Forms.TextBox tbWUDir;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button button_install;
        private System.Windows.Forms.Button button_unistall;
        private System.Windows.Forms.Label labelInstallService;

        /// <summary>
        /// Cancelling the picker keeps the previous path, and nothing is saved until OK.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // SelectedPath is not preset from tbWUDir, so the picker does not open at the current
            // folder.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择离线补丁安装包路径";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only the text box changes, and buttonOK_Click later saves whatever it holds.
                tbWUDir.Text = dialog.SelectedPath;
            }
        }
    }
}
