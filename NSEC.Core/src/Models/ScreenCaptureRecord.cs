namespace NSEC.Core.Models
{
    /// <summary>
    /// 抓拍类型
    /// </summary>
    public enum CAPTURE_TYPE
    {
        /// <summary>
        /// 严格快照
        /// </summary>
        SmartSnap,
        /// <summary>
        /// 摄像头抓拍
        /// </summary>
        CameraSnap
    }

    public class SnapImage
    {
        public SnapData data;  /* 指向当前服务器缓存始终有效的数据指针 */
        public string path;    /* 图片路径 */
        /// <summary>
        /// A new image counts as still loading until this is set to success or failed.
        /// </summary>
        public SNAP_ERROR error = SNAP_ERROR.loading;   /* 是否加载完成 */
    }

    public enum SNAP_ERROR
    {
        success,   /* 成功读取大小大于10k的图片 */
        failed,    /* 文件不存在或小于10k */
        loading    /* 模块正在加载 */
    }

}
