namespace NSEC.OneDLP.Views
{
    partial class DLPTypeBarView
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
            this.acBar = new DevExpress.XtraBars.Navigation.AccordionControl();
            ((System.ComponentModel.ISupportInitialize)(this.acBar)).BeginInit();
            this.SuspendLayout();
            // 
            // acBar
            // 
            this.acBar.AllowItemSelection = true;
            this.acBar.DistanceBetweenRootGroups = 0;
            this.acBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acBar.Location = new System.Drawing.Point(0, 0);
            this.acBar.Name = "acBar";
            this.acBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.acBar.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.acBar.Size = new System.Drawing.Size(223, 462);
            this.acBar.TabIndex = 8;
            this.acBar.Text = "accordionControl1";
            // 
            // DLPTypeBarView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.acBar);
            this.Name = "DLPTypeBarView";
            this.Size = new System.Drawing.Size(223, 462);
            ((System.ComponentModel.ISupportInitialize)(this.acBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControl acBar;
    }
}
