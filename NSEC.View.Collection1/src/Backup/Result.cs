namespace NSEC.View.Collection1.Backup
{
    /// <summary>
    /// 检查结果
    /// </summary>
    public enum Result
    {
        /// <summary>
        /// 错误
        /// </summary>
        error,
        /// <summary>
        /// 成功
        /// </summary>
        sucess,
        /// <summary>
        /// 无
        /// </summary>
        none,
        /// <summary>
        /// 错误（BackupForm 的写法）
        /// </summary>
        fail = error
    }
}
