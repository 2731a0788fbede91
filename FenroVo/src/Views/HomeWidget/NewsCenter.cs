/*
 * Builds a home widget that shows a titled group box filled by a borderless panel; after
 * construction the owner can call InitView to place the no-notice picture in that panel. Dispose
 * releases the designer container before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenroVo.Views.Others;

namespace FenroVo.Views.HomeWidget
{
    public class NewsCenter : NSEC.Controls.BaseModule
    {
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl gcNews;
        private DevExpress.XtraEditors.PanelControl pcNews;

        public NewsCenter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Not called by the constructor; the owner calls it once to show the no-notice picture on
        /// pcNews. Each call adds another BackImage control.
        /// </summary>
        public void InitView() 
        {
            BackImage bg = new BackImage(pcNews, BackImage.BackColorSetting.TransParent);
            pcNews.Controls.Add(bg);
            bg.SetPicture(BackImage.NONOTICE);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box fills the 257 by 281 widget and the panel fills the group box below its
        /// caption.
        /// </summary>
        private void InitializeComponent()
        {
            gcNews = new DevExpress.XtraEditors.GroupControl();
            pcNews = new DevExpress.XtraEditors.PanelControl();
            ((ISupportInitialize)gcNews).BeginInit();
            gcNews.SuspendLayout();
            ((ISupportInitialize)pcNews).BeginInit();
            SuspendLayout();
            // 
            // gcNews
            // 
            gcNews.Controls.Add(pcNews);
            gcNews.Dock = DockStyle.Fill;
            gcNews.Location = new Point(0, 0);
            gcNews.Name = "gcNews";
            gcNews.Size = new Size(257, 281);
            gcNews.TabIndex = 2;
            gcNews.Text = "消息中心";
            // 
            // pcNews
            // 
            pcNews.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pcNews.Dock = DockStyle.Fill;
            pcNews.Location = new Point(2, 22);
            pcNews.Name = "pcNews";
            pcNews.Size = new Size(253, 257);
            pcNews.TabIndex = 0;
            // 
            // NewsCenter
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(gcNews);
            Name = "NewsCenter";
            Size = new Size(257, 281);
            ((ISupportInitialize)gcNews).EndInit();
            gcNews.ResumeLayout(false);
            ((ISupportInitialize)pcNews).EndInit();
            ResumeLayout(false);
        }
    }
}
