using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.Controls
{
    /// <summary>
    /// 链接控件；LinkTick 闪烁链接，提示用户先点它
    /// </summary>
    public class SelfLink : HyperLinkEdit
    {
        private Timer tickTimer;
        private int ticks;

        public void LinkTick()
        {
            if (tickTimer == null)
            {
                // 150 ms per toggle; 6 toggles give three hide/show blinks, about 0.9 s.
                tickTimer = new Timer { Interval = 150 };
                tickTimer.Tick += (s, e) =>
                {
                    //闪烁三次后恢复显示
                    Visible = !Visible;
                    if (++ticks >= 6)
                    {
                        tickTimer.Stop();
                        Visible = true;
                    }
                };
            }
            // A repeat call reuses the timer and restarts the full blink cycle. The link is shown
            // at once.
            ticks = 0;
            Visible = true;
            Focus();
            tickTimer.Start();
        }
    }
}
