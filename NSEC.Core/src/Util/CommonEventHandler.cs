using System;
using System.Collections.Generic;
using NSEC.Core.Models.DLP;

namespace NSEC.Core.Util.CommonEventHandler
{
    /// <summary>
    /// 设置窗口确定后交回策略的附加信息（Additional）
    /// </summary>
    public delegate void AdditionalEventHandler(string additional);

    /// <summary>
    /// 选择窗口交回选择结果（如 选择的用户列表, 是否全部）
    /// </summary>
    public delegate void GetSelectUserEventHandler(object obj1, object obj2);

    /// <summary>
    /// 选择窗口交回选中项的几个值
    /// </summary>
    public delegate void TransmitEventHandler(object sender, CommonArgs e);

    /// <summary>
    /// 交回一个字符串列表
    /// </summary>
    public delegate void ListEventHandler(List<string> datas);

    /// <summary>
    /// 授权软件树勾选/取消一项
    /// </summary>
    public delegate void AfterCheckNodeEventHandler(object sender, DlpRuleTreeData e);

    /// <summary>
    /// TransmitEventHandler 的参数
    /// </summary>
    public class CommonArgs : EventArgs
    {
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
    }
}
