using System;
using System.Net;

namespace HyperServer.PO
{
    /// <summary>
    /// 在线终端的会话
    /// </summary>
    public class ClientSession
    {
        public string uid;
        public DateTime updateTime;  //最后通信时间
        public int activeStatus;
        public int servPort;        //agent系统服务端口
        public int userPort;        //agent用户进程端口
        public int connectionType;
        public int mark;            //通知标记，每位为一个NotifyType

        public void SetMark(int bit)
        {
            // bit must be 0 to 31; C# masks the shift count to five bits, so bit 32 sets bit 0.
            mark |= (1 << bit);
        }

        public void ResetMark(int bit)
        {
            // Clears one bit, with the same 0 to 31 range as SetMark.
            mark &= ~(1 << bit);
        }
    }

    /// <summary>
    /// 控制台（管理员）会话
    /// </summary>
    public class ConsoleSession
    {
        public string id;
        public string uid;
        public EndPoint remotePoint;
        public int consoleMark;
    }
}
