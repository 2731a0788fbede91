using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenroVo;
using NSEC.Controls;
using Xunit;

namespace Console.Tests
{
    /// <summary>A module that counts how often it is created and shown.</summary>
    public class CountingModule : BaseModule
    {
        /// <summary>
        /// Static and never reset, so the test's count of 1 holds only while no other test creates
        /// this module in the same process.
        /// </summary>
        public static int Created;
        public int Shown;
        public PanelControl Host;

        public CountingModule() { Created++; }
        public override void Panel(PanelControl panel) { Host = panel; }
        public override void PostOnShow() { Shown++; }
    }

    public class ContentViewTests
    {
        [Fact]
        public void ButtonsOfOneView_ShareOneInstance_ShownInTheContentPanel()
        {
            WindowLayout.panel = new PanelControl();
            BarButtonItem first = new BarButtonItem { Tag = new BarButtonItemTagObject("ID-1") };
            BarButtonItem second = new BarButtonItem { Tag = new BarButtonItemTagObject("ID-2") };

            ControllerCH.GetInstance().ButtonDown(first, typeof(CountingModule));
            ControllerCH.GetInstance().ButtonDown(second, typeof(CountingModule));

            CountingModule view = (CountingModule)ControllerCH.GetInstance().GetContentView(typeof(CountingModule)).View;
            // Both buttons name one view type: it is created once and shown twice. The last button
            // pressed is the one held down and gives the selected link id.
            Assert.Equal(1, CountingModule.Created);
            Assert.Equal(2, view.Shown);
            Assert.Same(WindowLayout.panel, view.Host);
            Assert.Same(view, Assert.Single(WindowLayout.panel.Controls.Cast<object>()));
            Assert.Same(second, ControllerCH.GetInstance().GetDownedButton());
            Assert.Equal("ID-2", ControllerEN.GetInstance().GetSelectLinkID());
        }
    }
}
