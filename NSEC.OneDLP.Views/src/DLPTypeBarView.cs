/*
 * Builds a docked accordion bar with one item per row of the DLP type table, using each row's
 * "Name" column as the item text. The constructor must run first so that acBar exists before
 * InitView fills it.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using NSEC.Controls;
using System.Drawing;
using NSEC.OneDLP.Properties;
using NSEC.Core.Models.DLP;

namespace NSEC.OneDLP.Views
{
    public partial class DLPTypeBarView : BaseModule
    {
        public DLPTypeBarView()
        {
            InitializeComponent();
        }
        public void InitView()
        {
            // Clearing first lets InitView be called again to rebuild the list without duplicating
            // items.
            acBar.Elements.Clear();
            var dtType = DLPType.GetTypeInfo();
            int i = 0;
            foreach (System.Data.DataRow dr in dtType.Rows)
            {
                AccordionControlElement ace = new AccordionControlElement();
                ace.Appearance.Disabled.ForeColor = 
                    ace.Appearance.Normal.ForeColor = 
                    ace.Appearance.Hovered.ForeColor = 
                    ace.Appearance.Pressed.ForeColor = Color.FromArgb(32, 31, 53);
                ace.Appearance.Hovered.BackColor = Color.FromArgb(205, 230, 247);
                ace.Appearance.Pressed.BackColor = Color.FromArgb(240, 240, 240);
                ace.HeaderControlToContextButtonsDistance = 2;
                ace.Height = 50;
                ace.Image = Resources.Pinned;
                // Names follow row order, so the first row becomes aceItem0 and the second
                // aceItem1.
                ace.Name = "aceItem" + i;
                ace.Style = ElementStyle.Item;
                // The leading spaces are the only gap between text and image, because
                // TextToImageDistance is 0.
                ace.Text = "    " + dr["Name"];
                ace.TextToImageDistance = 0;
                acBar.Elements.Add(ace);
                i++;
            }
        }
    }
}
