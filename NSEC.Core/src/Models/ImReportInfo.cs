/*
 * Holds one report row: process name, description, run time as display text and as a raw number,
 * and its percentage share.
 */
namespace NSEC.Core.Models
{
    public class ImReportInfo
    {
        public string Uid { get; set; }
        public string ProcessNm { get; set; }
        public string Des { get; set; }
        public string Run { get; set; }
        public double WebTimes { get; set; }
        public double Rate { get; set; }
    }
}
