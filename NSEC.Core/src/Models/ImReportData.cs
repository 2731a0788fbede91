/*
 * Turns the per-process run statistics gathered for the given users and dates into report rows.
 * Each SoftTable entry becomes one ImReportInfo with the process name, description, run time as
 * text and as a number, and its percentage share of the total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NSEC.Core.PO;
using NSEC.Core.Util;

namespace NSEC.Core.Models
{
    public class ImReportData
    {
        /// <summary>
        /// 浏览站点信息
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="dates"></param>
        public static List<ImReportInfo> WebTimesData(List<string> uids, List<string> dates)
        {

            List<ImReportInfo> data = new List<ImReportInfo>();
            WorkStat workStat = UserWorkStatData.InitWsData(uids, dates);
            // A null stat gives back an empty list, not null.
            if (workStat != null)
            {
                foreach (DictionaryEntry dic in workStat.SoftTable)
                {
                    ImReportInfo inFoSoft = new ImReportInfo();
                    inFoSoft.ProcessNm = dic.Key as string;
                    Soft soft = dic.Value as Soft;
                    if (soft != null)
                    {
                        inFoSoft.Des = soft.Des;
                        inFoSoft.Run = CommonUtil.ConvertTime(soft.Run);
                        inFoSoft.WebTimes = soft.Run;
                        double radio = soft.Run / workStat.SoftTimes;
                        // Rounding to three places before multiplying leaves one decimal in the
                        // percentage: a Run of 37 against SoftTimes 120 gives 0.30833, rounded
                        // 0.308, so Rate is about 30.8.
                        inFoSoft.Rate = Math.Round(radio, 3) * 100d;
                    }
                    // Entries whose value is not a Soft are still added, with only ProcessNm set.
                    data.Add(inFoSoft);
                }
            }
            return data;

        }
    }
}
