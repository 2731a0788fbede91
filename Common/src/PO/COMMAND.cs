/*
 * Holds the header of a socket packet: version, command code and payload length.
 */
namespace Common.PO
{
    public struct COMMAND
    {
        public short version;//Socket发送的数据包版本，10
        public short command;//Socket数据包Command参数，短整型
        public uint dataLen;//Socket的数据包有效长度
    }
}
