/*
 * Fills a news panel of four fixed hyperlink slots from a NewsData source and opens a slot's
 * address in the default browser when it is clicked. The constructor only builds the controls, so
 * InitView must be called before any slot shows text. Each slot keeps its address in Tag, which
 * the click handlers pass to one shared opener. Slots left without a title are hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NSEC.Controls;
using FenroVo.Models;
using FenroVo.Tools;

namespace FenroVo.Views.HomeWidget
{
    public partial class SafeNews : BaseModule
    {
        /// <summary>
        /// Holds the most recently loaded news set; InitLink replaces this initial empty instance.
        /// </summary>
        NewsInfo newsinfo = new NewsInfo();

        public SafeNews()
        {
            InitializeComponent();
        }

        public void InitView()
        {
            InitLink();

        }

        /// <summary>
        /// 初始化链接
        /// </summary>
        private void InitLink()
        {

            try
            {
                // Any exception here, such as a key that Convert.ToInt16 cannot parse, ends the
                // loop early and skips the remaining entries, but the hiding checks below still
                // run.
                newsinfo = new NewsData().Newsinfo;
                foreach (System.Collections.DictionaryEntry de in newsinfo.ItemInfo)
                {
                    // Only keys 1 to 4 map to a slot; other numeric keys are ignored, and the
                    // dictionary's order does not matter because each key picks its own control.
                    switch (Convert.ToInt16(de.Key))
                    {
                        case 1:
                            hleNews1.Text = newsinfo.GetItem(1).Title;
                            hleNews1.Tag = newsinfo.GetItem(1).Url;

                            // Only an Imp value of exactly "1" changes the text colour; null,
                            // empty or any other value keeps the designer colour.
                            if (!string.IsNullOrEmpty(newsinfo.GetItem(1).Imp) && newsinfo.GetItem(1).Imp.Equals("1"))
                            {
                                hleNews1.ForeColor = System.Drawing.Color.FromArgb(192, 63, 5);
                            }

                            this.hleNews1.Properties.Image = FenroVo.Properties.Resources.ball;
                            break;
                        case 2:
                            hleNews2.Text = newsinfo.GetItem(2).Title;
                            hleNews2.Tag = newsinfo.GetItem(2).Url;

                            if (!string.IsNullOrEmpty(newsinfo.GetItem(2).Imp) && newsinfo.GetItem(2).Imp.Equals("1"))
                            {
                                hleNews2.ForeColor = System.Drawing.Color.FromArgb(192, 63, 5);
                            }

                            this.hleNews2.Properties.Image = FenroVo.Properties.Resources.ball;
                            break;
                        case 3:
                            hleNews3.Text = newsinfo.GetItem(3).Title;
                            hleNews3.Tag = newsinfo.GetItem(3).Url;

                            if (!string.IsNullOrEmpty(newsinfo.GetItem(3).Imp) && newsinfo.GetItem(3).Imp.Equals("1"))
                            {
                                hleNews3.ForeColor = System.Drawing.Color.FromArgb(192, 63, 5);
                            }
                            this.hleNews3.Properties.Image = FenroVo.Properties.Resources.ball;
                            break;
                        case 4:
                            hleNews4.Text = newsinfo.GetItem(4).Title;
                            hleNews4.Tag = newsinfo.GetItem(4).Url;

                            if (!string.IsNullOrEmpty(newsinfo.GetItem(4).Imp) && newsinfo.GetItem(4).Imp.Equals("1"))
                            {
                                hleNews4.ForeColor = System.Drawing.Color.FromArgb(192, 63, 5);
                            }

                            this.hleNews4.Properties.Image = FenroVo.Properties.Resources.ball;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Runs after the try block, so a slot whose key was missing or whose load failed
            // before reaching it keeps its empty text and is hidden.
            if (string.IsNullOrEmpty(hleNews1.Text))
            {
                hleNews1.Visible = false;
            }

            if (string.IsNullOrEmpty(hleNews2.Text))
            {
                hleNews2.Visible = false;
            }

            if (string.IsNullOrEmpty(hleNews3.Text))
            {
                hleNews3.Visible = false;
            }
            if (string.IsNullOrEmpty(hleNews4.Text))
            {
                hleNews4.Visible = false;
            }
        }

        /// <summary>
        /// Launches the address only if it parses as an absolute http or https URI; a value without
        /// a scheme, or with any other scheme, does nothing.
        /// </summary>
        private static void OpenNewsLink(object tag)
        {
            Uri uri;
            if (Uri.TryCreate(tag.ToString(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Each of the four handlers reads the Tag of its own slot rather than the sender, so the
        /// address always comes from the slot InitLink filled.
        /// </summary>
        private void hleNews1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            OpenNewsLink(hleNews1.Tag);
        }

        private void hleNews2_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            OpenNewsLink(hleNews2.Tag);
        }

        private void hleNews3_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            OpenNewsLink(hleNews3.Tag);
        }

        private void hleNews4_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            OpenNewsLink(hleNews4.Tag);
        }


    }
}
