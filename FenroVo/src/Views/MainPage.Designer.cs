using FenroVo.Views.HomeWidget;

namespace FenroVo.Views
{
    partial class MainPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMainPage = new System.Windows.Forms.TableLayoutPanel();
            this.gcAuth = new FenroVo.Views.HomeWidget.NewsCenter();
            this.gcNetTraffic = new FenroVo.Views.HomeWidget.NetTraffic();
            this.gcDeploy = new FenroVo.Views.HomeWidget.DeployStatus();
            this.gcMessage = new FenroVo.Views.HomeWidget.MsgCenter();
            this.gcNews = new FenroVo.Views.HomeWidget.SafeNews();
            this.techServiceMain1 = new FenroVo.Views.HomeWidget.TechServiceMain();
            this.tlpMainPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMainPage
            // 
            this.tlpMainPage.ColumnCount = 3;
            this.tlpMainPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMainPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMainPage.Controls.Add(this.gcAuth, 0, 0);
            this.tlpMainPage.Controls.Add(this.gcNetTraffic, 1, 0);
            this.tlpMainPage.Controls.Add(this.gcDeploy, 0, 1);
            this.tlpMainPage.Controls.Add(this.gcMessage, 1, 1);
            this.tlpMainPage.Controls.Add(this.gcNews, 2, 1);
            this.tlpMainPage.Controls.Add(this.techServiceMain1, 2, 0);
            this.tlpMainPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainPage.Location = new System.Drawing.Point(0, 0);
            this.tlpMainPage.Name = "tlpMainPage";
            this.tlpMainPage.RowCount = 2;
            this.tlpMainPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainPage.Size = new System.Drawing.Size(1049, 574);
            this.tlpMainPage.TabIndex = 0;
            // 
            // gcAuth
            // 
            this.gcAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAuth.Location = new System.Drawing.Point(3, 3);
            this.gcAuth.Name = "gcAuth";
            this.gcAuth.Size = new System.Drawing.Size(256, 281);
            this.gcAuth.TabIndex = 3;
            // 
            // gcNetTraffic
            // 
            this.gcNetTraffic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNetTraffic.Location = new System.Drawing.Point(265, 3);
            this.gcNetTraffic.Name = "gcNetTraffic";
            this.gcNetTraffic.Size = new System.Drawing.Size(518, 281);
            this.gcNetTraffic.TabIndex = 4;
            // 
            // gcDeploy
            // 
            this.gcDeploy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeploy.Location = new System.Drawing.Point(3, 290);
            this.gcDeploy.Name = "gcDeploy";
            this.gcDeploy.Size = new System.Drawing.Size(256, 281);
            this.gcDeploy.TabIndex = 0;
            // 
            // gcMessage
            // 
            this.gcMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMessage.Location = new System.Drawing.Point(265, 290);
            this.gcMessage.Name = "gcMessage";
            this.gcMessage.Size = new System.Drawing.Size(518, 281);
            this.gcMessage.TabIndex = 1;
            // 
            // gcNews
            // 
            this.gcNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNews.Location = new System.Drawing.Point(789, 290);
            this.gcNews.Name = "gcNews";
            this.gcNews.Size = new System.Drawing.Size(257, 281);
            this.gcNews.TabIndex = 5;
            // 
            // techServiceMain1
            // 
            this.techServiceMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.techServiceMain1.Location = new System.Drawing.Point(789, 3);
            this.techServiceMain1.Name = "techServiceMain1";
            this.techServiceMain1.Size = new System.Drawing.Size(257, 281);
            this.techServiceMain1.TabIndex = 6;
            // 
            // MainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainPage);
            this.Name = "MainPage";
            this.Size = new System.Drawing.Size(1049, 574);
            this.tlpMainPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMainPage;
        private DeployStatus gcDeploy;
        private NewsCenter gcAuth;
        private NetTraffic gcNetTraffic;
        private SafeNews gcNews;
        private MsgCenter gcMessage;
        private TechServiceMain techServiceMain1;
    }
}
