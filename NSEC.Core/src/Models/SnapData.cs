namespace NSEC.Core.Models
{
    /// <summary>
    /// 服务器缓存中的抓拍数据
    /// </summary>
    public class SnapData
    {
    }
}
