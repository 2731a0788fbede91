/*
 * Holds a numeric value with its unit text as two independently settable properties.
 */
using DevExpress.XtraEditors.Controls;

namespace FenroVo.Views.Main
{
    class FlowRate
    {
        public FlowRate()
        {
        }

        public double packet { set; get; }
        public string unit { set; get; }
    }
}
