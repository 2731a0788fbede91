/*
 * Loads the general settings into the designer's controls and writes them back. The auto-run state
 * comes from the current user's Run registry key, close-on-exit and the skin name from
 * LocalConfig, and the password and recording-cleanup values from GlobalConfig. The constructor
 * must call InitializeComponent before Init and InitPassword, because both write into controls it
 * creates. A skin change is applied and saved at once. Auto-run, close-exit and the password wait
 * until Save is called.
 */
using System;
using System.Windows.Forms;
using FenroVo.Models;
using NSEC.Core.Models.Others;
using DevExpress.LookAndFeel;
using Microsoft.Win32;

namespace FenroVo.Views.Setting
{
	public partial class Normal : NSEC.Controls.BaseModule
	{
		/// <summary>
		/// Value name under the Run key, shared by IsAutorun and SetAutoRun; renaming it leaves
		/// existing entries unseen and undeleted.
		/// </summary>
		private const string strValueName = "FenroVo";
        private Experience ex;
        /// <summary>
        /// Kept as "1"/"0" text to match ceClearRec's ValueChecked/ValueUnchecked, so assigning it
        /// to EditValue ticks or clears the box.
        /// </summary>
        private string screcOn = "1";//1:开启  0:关闭
        private decimal screcClean = 20;//默认清理20天前录像文档

		public Normal()
		{
			InitializeComponent();
			Init();
            InitPassword();
		}

        private void Init()
        {
            ceAutoRun.Checked = IsAutorun();
            ceCloseExit.Checked = LocalConfig.GetInstance().CloseExit;
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in icbeSkin.Properties.Items)
            {
                // The item whose Value equals the stored skin name is selected; if none matches,
                // the selection stays empty.
                if (item.Value.Equals(LocalConfig.GetInstance().SkinName))
                {
                    icbeSkin.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// 初始化管理密码
        /// </summary>
        private void InitPassword()
        {
            string p = GlobalConfig.GetInstance().global.password;
            screcOn = GlobalConfig.GetInstance().server.cleanScreenRec.ToString();
            screcClean = (decimal)GlobalConfig.GetInstance().server.cleanDay;
            // An empty stored password skips decoding, so the box shows an empty string.
            if (!string.IsNullOrEmpty(p))
            {
                // The password is stored as Base64 applied twice, and Save reverses this. For
                // example, "ab" becomes "YWI=" and then "WVdJPQ==".
                p = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(p));
                p = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(p));
            }
            tePassword.Text = p;
            ceClearRec.EditValue = screcOn;
            seClearRec.Value = screcClean;
            // A null or "0" flag disables the day spinner and any other value enables it;
            // ceClearRec_CheckedChanged keeps them in step afterwards.
            if (screcOn == null || screcOn.Equals("0"))
            {
                seClearRec.Enabled = false;
            }
            else 
            {
                seClearRec.Enabled = true;
            }
        }

        private void Skin_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ImageComboBoxEdit edit = sender as DevExpress.XtraEditors.ImageComboBoxEdit;
            // EditValue is the item's value, such as "Office 2013", used directly as the skin
            // name.
            UserLookAndFeel.Default.SetSkinStyle(edit.EditValue.ToString());
            LocalConfig.GetInstance().SkinName = edit.EditValue.ToString();
            LocalConfig.GetInstance().Save();
        }

		/// <summary>
        /// 判断开机自启动是否开启
        /// </summary>
        private bool IsAutorun()
        {
            bool result = false;
            // CreateSubKey opens the Run key, or creates it if absent.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            try
            {
                string subValue = reg.GetValue(strValueName) as string;
                // A missing value gives null, so Equals throws; the catch leaves result false.
                // Only an exact match with the running executable's path counts as enabled.
                result = subValue.Equals(Application.ExecutablePath);
                reg.Close();
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// 设置开机自启动
        /// </summary>
        private void SetAutoRun(bool auto)
        {
            string selfFilePath = Application.ExecutablePath;
            if (auto)
            {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                try
                {
                    reg.SetValue(strValueName, @selfFilePath);
                    reg.Close();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                try
                {
                    // DeleteValue throws when the value is absent; the empty catch ignores this.
                    reg.DeleteValue(strValueName);
                    reg.Close();
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// 保存本地服务端配置
        /// </summary>
        public override void Save()
        {
            SetAutoRun(ceAutoRun.Checked);
            LocalConfig.GetInstance().CloseExit = ceCloseExit.Checked;

            //密码编码存储
            string pEnd = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(tePassword.Text));
            pEnd = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(pEnd));
            GlobalConfig.GetInstance().global.password = pEnd;
        }

        private void hleUserExperience_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Shown modally, then disposed once the dialog closes.
            ex = new Experience();
            ex.ShowDialog();
            ex.Dispose();
            GC.SuppressFinalize(this);
        }

        private void ceShowChar_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box shows the password as plain text.
            tePassword.Properties.UseSystemPasswordChar = !ceShowChar.Checked;
        }

        private void ceClearRec_CheckedChanged(object sender, EventArgs e)
        {
            seClearRec.Enabled = ceClearRec.Checked;
        }
    }
}
