using NSEC.Core.WinRegister;
using NSEC.Core.Util;

namespace NSEC.View.Collection1.NSFireWall
{
    /// <summary>
    /// 检测结果
    /// </summary>
    public enum CheckResult
    {
        /// <summary>
        /// 检测结果正确
        /// </summary>
        Pass,
        /// <summary>
        /// 未知错误
        /// </summary>
        UnknownError,
        /// <summary>
        /// 进程名错误
        /// </summary>
        ProcessNameError,
        /// <summary>
        /// 地址错误
        /// </summary>
        AddressError,
        /// <summary>
        /// 端口错误
        /// </summary>
        PortError,
        /// <summary>
        /// 表达式错误
        /// </summary>
        ExPresssionError
    }
    /// <summary>
    /// 检查类型
    /// </summary>
    public enum CheckType
    {
        /// <summary>
        /// 进程
        /// </summary>
        Process,
        /// <summary>
        /// 端口
        /// </summary>
        Port,
        /// <summary>
        /// IP
        /// </summary>
        IP,
        /// <summary>
        /// 表达式
        /// </summary>
        ExPresssion
    }
}
