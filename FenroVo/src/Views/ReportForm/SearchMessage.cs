/*
 * Carries the time selection and the start and end date strings of a report search as event data.
 */
using System;

namespace FenroVo.Views.ReportForm
{
    public class SearchMessage : EventArgs
    {
        public SearchMessage(string selectTime, string start, string end)
        {
            SelectTime = selectTime;
            StartDate = start;
            EndDate = end;
        }

        public string SelectTime { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }
    }
}
