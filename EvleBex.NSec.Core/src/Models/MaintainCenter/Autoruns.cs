using EvleBex.NSec.Core.Util;
using NSEC.Core.PO;

namespace EvleBex.NSec.Core.Models.MaintainCenter
{
    /// <summary>
    /// 终端的开机启动项：向终端代理枚举、删除（解析见 FenroVo.Models.AutoRuns）
    /// </summary>
    public class Autoruns
    {
        private readonly string uid;

        public Autoruns(string uid)
        {
            this.uid = uid;
        }

        /// <summary>
        /// 枚举开机启动项：&lt;Autoruns&gt;&lt;item name des publisher path uri/&gt;…；连不上时 xml 为空
        /// </summary>
        public bool GetAutoruns(out string xml)
        {
            return ConnectEx.Request(uid, COMMAND.Command.AutorunsEnum, null, out xml);
        }

        /// <summary>
        /// 删除一个启动项（"uri:name"），代理删完才应答
        /// </summary>
        public bool DeleteAutorun(string autorunline)
        {
            string xml;
            return ConnectEx.Request(uid, COMMAND.Command.AutorunsDel, autorunline, out xml);
        }
    }
}
