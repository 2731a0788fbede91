/*
 * Shows one DevExpress alert popup at a time for the entry returned by
 * Popups.GetInstance().GetPopups(). PopAlertMessage picks an icon and a sound from that entry. It
 * then sets the shared control's delay and hot-track by type and shows the form on the given
 * owner. BeforeFormShow fixes every form's size and opacity. A click closes the open form and
 * raises AlertClickEvent. Settings on alertCtrl persist between calls, so each call sets them
 * again.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraBars.Alerter;
using AlertInfo = DevExpress.XtraBars.Alerter.AlertInfo;
using NSEC.Controls.Views;
using NSEC.Controls.Properties;
using System.Media;
using NSEC.Core;
using NSEC.Core.PO;
using NSEC.Core.Models.Others;

namespace NSEC.Controls.Views
{
    public class AlertPopForm
    {
        private AlertControl alertCtrl = new AlertControl();

        public event AlertClickEventHandler AlertClickEvent;
        public delegate void AlertClickEventHandler();

        public AlertPopForm()
        {
            alertCtrl.AllowHotTrack = false;
            alertCtrl.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            alertCtrl.AppearanceCaption.Options.UseFont = true;
            alertCtrl.AppearanceHotTrackedText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            alertCtrl.AppearanceHotTrackedText.Options.UseFont = true;
            alertCtrl.AppearanceText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            alertCtrl.AppearanceText.Options.UseFont = true;
            alertCtrl.AutoFormDelay = 10000;

            alertCtrl.ShowPinButton = false;
            alertCtrl.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(alertCtrl_AlertClick);
            alertCtrl.BeforeFormShow += new AlertFormEventHandler(acNote_BeforeFormShow);

        }
        public void PopAlertMessage(Form owner)
        {
            // A null result means no popup is pending, and nothing is shown or played.
            PopupsInfo popups= Popups.GetInstance().GetPopups();
            if (popups != null)
            {
                // Entries whose image is 情报弹窗 get the critical_icon resource, and every other
                // entry gets info_icon.
                object image = Resources.ResourceManager.GetObject(
                  (popups.image == PopupsImage.情报弹窗 ? "critical_icon" : "info_icon"),
                  Resources.Culture);

                // Sound is best effort: the empty catch ignores any failure to find, load or play
                // the file, so the popup still appears.
                try
                {
                    string soundFile;
                    // 推送 entries use one sound file and every other type uses the other, both
                    // taken from AppProfile.SoundDir.
                    if (popups.type == PopusType.推送)
                    {
                        soundFile = AppProfile.SoundDir + "\\download-complete.wav";
                    }
                    else
                    {
                        soundFile = AppProfile.SoundDir + "\\FavSound.wav";
                    }
                    SoundPlayer sd = new SoundPlayer { SoundLocation = soundFile };
                    sd.Load();
                    sd.Play();
                }
                catch { }
                // Tag keeps the popup type with the form so that handlers can tell popups apart.
                AlertInfo info = new AlertInfo(popups.title, popups.content)
                {
                    Image = (Image)image,
                    Tag = popups.type,
                };
                // With FormMaxCount at 1, only one alert form is kept on screen.
                alertCtrl.FormMaxCount = 1;

                if (popups.type == PopusType.推送)
                {
                    // 推送 popups close themselves after 5000 ms.
                    alertCtrl.AutoFormDelay = 5000;
                    alertCtrl.AllowHotTrack = true;
                    // A form that is already open is closed so the new push replaces it.
                    if (alertCtrl.AlertFormList.Count > 0)
                    {
                        alertCtrl.AlertFormList[0].Close();
                    }
                }

                else if (popups.type == PopusType.标签预警)
                {
                    // With a delay of int.MaxValue milliseconds, the form in effect stays until
                    // the user closes it.
                    alertCtrl.AutoFormDelay = int.MaxValue;
                    alertCtrl.AllowHotTrack = true;
                }
                else
                {
                    alertCtrl.AutoFormDelay = int.MaxValue;
                    alertCtrl.AllowHotTrack = false;
                }

                alertCtrl.Show(owner, info);
            }
        }

        private void alertCtrl_AlertClick(object sender, AlertClickEventArgs e)
        {
            // The click path closes the first form in the list, the only one since FormMaxCount is
            // 1, before notifying subscribers.
            alertCtrl.AlertFormList[0].Close();

            if (AlertClickEvent != null)
                AlertClickEvent();
        }

        private void acNote_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            // Every form is forced to 360 by 100 pixels, and OpacityLevel 1 makes it fully opaque.
            e.AlertForm.Size = new Size(360, 100);
            e.AlertForm.OpacityLevel = 1;

        }
    }
}
