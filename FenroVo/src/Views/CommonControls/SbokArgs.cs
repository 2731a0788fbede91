using System;

namespace FenroVo.Views.CommonControls
{
    /// <summary>
    /// 查询条件栏（UserSelect）查询事件数据：终端、部门（"*" 为全部）和时间范围代码
    /// </summary>
    public class SbokArgs : EventArgs
    {
        public string Uid { get; private set; }
        public string UName { get; private set; }
        public string DivId { get; private set; }
        public string DivName { get; private set; }

        /// <summary>
        /// 0:不限 1:最近三天 2:最近一周 3:最近一个月 4:最近三个月 5:最近一年
        /// </summary>
        public int SelectDate { get; private set; }

        /// <summary>
        /// Values are stored unchanged; nothing checks that selectDate is 0–5 or that divId is "*"
        /// or a real department.
        /// </summary>
        public SbokArgs(string uid, string uName, string divId, string divName, int selectDate)
        {
            Uid = uid;
            UName = uName;
            DivId = divId;
            DivName = divName;
            SelectDate = selectDate;
        }
    }
}
