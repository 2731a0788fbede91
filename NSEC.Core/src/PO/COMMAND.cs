using System.Runtime.InteropServices;

namespace NSEC.Core.PO
{
    /// <summary>
    /// Sequential layout gives short, short, uint: 8 bytes with natural alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public partial struct COMMAND
    {
        public short version;
        public short command;
        public uint dataLen;
    }
}
