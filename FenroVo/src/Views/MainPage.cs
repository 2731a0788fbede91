/*
 * Builds the home dashboard: the designer lays out six widgets in a three-by-two grid, and the
 * constructor then initializes four of them.
 */
using System.Windows.Forms; 
using NSEC.Controls;

namespace FenroVo.Views
{
    public partial class MainPage : BaseModule
    {
        public MainPage()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which creates the widgets; called earlier,
            // their fields would still be null.
            InitView();  
        } 

        private void InitView()
        { 
            gcMessage.InitView(); 
            gcNews.InitView();
            gcNetTraffic.InitView();
            gcAuth.InitView();  
        }  
    }
}
