namespace FenroVo.Views.HomeWidget
{
    partial class SafeNews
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
            this.gcNews = new DevExpress.XtraEditors.GroupControl();
            this.hleNews4 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hleNews3 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hleNews2 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hleNews1 = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNews)).BeginInit();
            this.gcNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcNews
            // 
            this.gcNews.Controls.Add(this.hleNews4);
            this.gcNews.Controls.Add(this.hleNews3);
            this.gcNews.Controls.Add(this.hleNews2);
            this.gcNews.Controls.Add(this.hleNews1);
            this.gcNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNews.Location = new System.Drawing.Point(0, 0);
            this.gcNews.Name = "gcNews";
            this.gcNews.Size = new System.Drawing.Size(257, 281);
            this.gcNews.TabIndex = 2;
            this.gcNews.Text = "安全播报";
            // 
            // hleNews4
            // 
            this.hleNews4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleNews4.Location = new System.Drawing.Point(9, 148);
            this.hleNews4.Name = "hleNews4";
            this.hleNews4.Properties.AllowFocused = false;
            this.hleNews4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleNews4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleNews4.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.hleNews4.Properties.Appearance.Options.UseBackColor = true;
            this.hleNews4.Properties.Appearance.Options.UseFont = true;
            this.hleNews4.Properties.Appearance.Options.UseForeColor = true;
            this.hleNews4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleNews4.Properties.LinkColor = System.Drawing.Color.Blue;
            this.hleNews4.Size = new System.Drawing.Size(243, 22);
            this.hleNews4.TabIndex = 3;
            this.hleNews4.TabStop = false;
            this.hleNews4.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleNews4_OpenLink);
            // 
            // hleNews3
            // 
            this.hleNews3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleNews3.Location = new System.Drawing.Point(9, 117);
            this.hleNews3.Name = "hleNews3";
            this.hleNews3.Properties.AllowFocused = false;
            this.hleNews3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleNews3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleNews3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.hleNews3.Properties.Appearance.Options.UseBackColor = true;
            this.hleNews3.Properties.Appearance.Options.UseFont = true;
            this.hleNews3.Properties.Appearance.Options.UseForeColor = true;
            this.hleNews3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleNews3.Properties.LinkColor = System.Drawing.Color.Blue;
            this.hleNews3.Size = new System.Drawing.Size(243, 22);
            this.hleNews3.TabIndex = 2;
            this.hleNews3.TabStop = false;
            this.hleNews3.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleNews3_OpenLink);
            // 
            // hleNews2
            // 
            this.hleNews2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleNews2.Location = new System.Drawing.Point(9, 86);
            this.hleNews2.Name = "hleNews2";
            this.hleNews2.Properties.AllowFocused = false;
            this.hleNews2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleNews2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleNews2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.hleNews2.Properties.Appearance.Options.UseBackColor = true;
            this.hleNews2.Properties.Appearance.Options.UseFont = true;
            this.hleNews2.Properties.Appearance.Options.UseForeColor = true;
            this.hleNews2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleNews2.Properties.LinkColor = System.Drawing.Color.Blue;
            this.hleNews2.Size = new System.Drawing.Size(243, 22);
            this.hleNews2.TabIndex = 1;
            this.hleNews2.TabStop = false;
            this.hleNews2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleNews2_OpenLink);
            // 
            // hleNews1
            // 
            this.hleNews1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hleNews1.Location = new System.Drawing.Point(9, 55);
            this.hleNews1.Name = "hleNews1";
            this.hleNews1.Properties.AllowFocused = false;
            this.hleNews1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleNews1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hleNews1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.hleNews1.Properties.Appearance.Options.UseBackColor = true;
            this.hleNews1.Properties.Appearance.Options.UseFont = true;
            this.hleNews1.Properties.Appearance.Options.UseForeColor = true;
            this.hleNews1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleNews1.Properties.LinkColor = System.Drawing.Color.Blue;
            this.hleNews1.Size = new System.Drawing.Size(243, 22);
            this.hleNews1.TabIndex = 0;
            this.hleNews1.TabStop = false;
            this.hleNews1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleNews1_OpenLink);
            // 
            // SafeNews
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcNews);
            this.Name = "SafeNews";
            this.Size = new System.Drawing.Size(257, 281);
            ((System.ComponentModel.ISupportInitialize)(this.gcNews)).EndInit();
            this.gcNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hleNews4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleNews1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcNews;
        private DevExpress.XtraEditors.HyperLinkEdit hleNews1;
        private DevExpress.XtraEditors.HyperLinkEdit hleNews4;
        private DevExpress.XtraEditors.HyperLinkEdit hleNews3;
        private DevExpress.XtraEditors.HyperLinkEdit hleNews2;
    }
}
