/*
 * Wraps a DevExpress grid control around one read-only GridView that InitializeComponent builds
 * and styles from the constructor. BindCollection reads the view's focus, key and scroll state
 * before swapping the data source, then restores them.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace NSEC.Controls.CustomView
{
    /// <summary>
    /// 定制的GridControl基类，用于重写属性和扩展方法
    /// </summary>
    public class CusGridControl : DevExpress.XtraGrid.GridControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main view set up in InitializeComponent; BindCollection reads and restores focus and
        /// scroll state on it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;

        public CusGridControl()
        {
            this.InitializeComponent();
        }

        private delegate void UpdateGridHandler(object _details);

        /// <summary>
        /// Rebinds the grid while keeping the user's place. The focused row is found again by its
        /// "id" value, falling back to the old row handle when there is no key or no match. The top
        /// visible row is then restored.
        /// </summary>
        private void BindCollection(object collection)
        {
            // id stores the old row handle rather than a key value; positionTag stays true until a
            // matching key is found.
            int id = 0, position = 0;
            object key = null;
            bool positionTag = true;

            if (this.gvDetails != null)
            {
                // Captured before DataSource changes, because rebinding can move focus and scroll.
                id = this.gvDetails.FocusedRowHandle;
                position = this.gvDetails.TopRowIndex;
                key = this.gvDetails.GetFocusedRowCellValue(this.gvDetails.Columns["id"]);
            }

            // Batches the rebind and focus changes into one repaint.
            this.BeginUpdate();
            this.DataSource = collection;
            this.RefreshDataSource();

            if (this.gvDetails != null)
            {
                if (key != null)
                {
                    // Linear scan of row handles 0 to RowCount-1; if key 42 sits at row 3, focus
                    // moves to row 3.
                    for (int i = 0; i < this.gvDetails.RowCount; i++)
                    {
                        // Values are compared as strings, so a boxed 42 and 42L both match as
                        // "42".
                        if (Convert.ToString(this.gvDetails.GetRowCellValue(i, this.gvDetails.Columns["id"])).Equals(key.ToString()))
                        {
                            this.gvDetails.FocusedRowHandle = i;
                            positionTag = false;
                            break;
                        }
                    }
                }
                // If old handle 5 is reused, row 5 may now hold a different record.
                if (positionTag) this.gvDetails.FocusedRowHandle = id;
                // Set last so the saved top row wins over any scrolling caused by focusing.
                this.gvDetails.TopRowIndex = position;

            }
            // Paired with BeginUpdate above, so the grid repaints once after all changes.
            this.EndUpdate();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are left alone and only the base class
            // runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 变量初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // CusGridControl
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MainView = this.gvDetails;
            this.ShowOnlyPredefinedDetails = true;
            this.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetails});
            this.gvDetails.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gvDetails.Appearance.Empty.Options.UseBackColor = true;
            this.gvDetails.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gvDetails.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDetails.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvDetails.Appearance.GroupRow.Options.UseFont = true;
            this.gvDetails.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvDetails.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetails.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
            this.gvDetails.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvDetails.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetails.Appearance.Row.Options.UseFont = true;
            this.gvDetails.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvDetails.GridControl = this;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsBehavior.Editable = false;
            this.gvDetails.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDetails.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDetails.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvDetails.OptionsView.ShowIndicator = false;
            this.gvDetails.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.Name = "CusGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
