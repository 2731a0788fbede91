namespace FenroVo.Models
{
    /// <summary>
    /// 客户端通知：即 NSEC.Core.Models.Operations.ClientNotify（010、014 等控制台库也调用它）
    /// </summary>
    class ClientNotify : NSEC.Core.Models.Operations.ClientNotify
    {
    }
}
