using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace NSEC.Util
{
    /*
     * NSTP（Tiny传输协议）数据包 = 包头 TS_HDR_SIZE(512) 字节 + 包体 dataLen 字节，小端序：
     *   0  short  version      固定 10          ┐
     *   2  short  command      命令号(Command)   ├ 即服务器的 Common.PO.COMMAND
     *   4  uint   dataLen      其后包体的字节数  ┘
     *   8  int    error        应答的处理结果(NSTPError/TSError)，请求为 0
     *  12  byte   encode       NSTP_PARA.encode
     *  13  byte   compType     其后包体的压缩方式(CompressionType)
     *  14  byte   resCompType  请求：要求应答包体的压缩方式
     *  16  char[64]  uid       终端/管理员 uid，ASCII，0 补齐
     *  80  char[260] path      文件传输：TSData 下的路径（如 \static\data\softinfo\{uid}.xml），UTF-8，0 补齐
     *  其余保留为 0。包体为 UTF-8 XML（或 XmlSerializer 输出、文件内容）；zlib = 2 字节头 + deflate + adler32。
     * 一个连接一问一答：客户端发请求包，服务器回一个应答包后关闭。
     */

    public enum NSTPError
    {
        /// <summary>
        /// Carried in the header's error field at offset 8. Requests send 0.
        /// </summary>
        TS_ERROR_SUCCESS = 0,
        TS_ERROR_FAILED = 1,
        TS_ERROR_EXCEPTION = 2,
        TS_ERROR_DATABASE = 3
    }

    public enum CompressionType
    {
        None = 0,
        CompressionZlib = 1
    }

    /// <summary>
    /// 命令号表（服务器 TCPServer/CommandTable 按此分发）。2、4、6、15、34、37、42 为控制台原有编号。
    /// </summary>
    public enum Command
    {
        MANAGER_LOGON = 1,
        MANAGER_SERVER_TIME = 2,
        MANAGER_TERMINAL_POLICY = 4,
        MANAGER_TERMINAL_MONITOR = 6,
        MANAGER_CLIENT_NOTIFY = 15,
        MANAGER_BASIC_REPORT = 34,
        MANAGER_SERVER_STATE = 37,
        MANAGER_LATEST_ALERT = 42,
        MANAGER_TERMINAL_DELETE = 43,
        DATABROAD_CMD_NOTICE = 100,
        NAC_DEVICE_INFO = 101,
        OM_PUSH_IM = 110,
        OM_POP_IM = 111,
        OM_GET_DISTRIBUTION_TASKS = 112,
        OM_REPORT_DISTRIBUTION_TASK_STATE = 113,
        OM_GET_DISTRIBUTION_TASK_STATE = 114,
        OM_DELETE_DISTRIBUTION_TASKS = 115,
        OM_REPORT_WINDOWS_UPDATE = 116,
        OM_REPORT_HARDINFO2 = 117,
        OM_GET_IDENTITY_ACCOUNTS = 118,
        OM_REPORT_TICKET = 119,
        OM_GET_ALL_TICKET_INFO = 120,
        ORG_GET_ORGANIZATION_AND_TERMINALS = 130,
        ORG_MODIFY_TERMINALS_ORGANIZATION = 131,
        ASSETS_CHANGED = 140,
        NET_REPORT_TRAFFIC = 150,
        FILE_UPLOAD = 200,
        FILE_DOWNLOAD = 201
    }

    /// <summary>
    /// Takes its value from Command, so casts between the two keep the number.
    /// </summary>
    public enum NSTP_CMD_CLASS_LIST
    {
        DATABROAD_CMD_NOTICE = Command.DATABROAD_CMD_NOTICE
    }

    public struct NSTP_PARA
    {
        public bool encode;
        public CompressionType resCompType;
    }

    /// <summary>
    /// 包头（两端共用）
    /// </summary>
    public class NSTPHeader
    {
        /// <summary>
        /// Fixed header length. Bytes after the path field stay 0.
        /// </summary>
        public const int SIZE = 512;
        public const short VERSION = 10;
        public short version = VERSION;
        public short command;
        public uint dataLen;
        public int error;
        public bool encode;
        public CompressionType compType;
        public CompressionType resCompType;
        public string uid = "";
        public string path = "";

        public byte[] ToBytes()
        {
            byte[] hdr = new byte[SIZE];
            // BitConverter writes in machine byte order, which is little-endian on x86 and x64 as
            // the layout requires.
            BitConverter.GetBytes(version).CopyTo(hdr, 0);
            BitConverter.GetBytes(command).CopyTo(hdr, 2);
            BitConverter.GetBytes(dataLen).CopyTo(hdr, 4);
            BitConverter.GetBytes(error).CopyTo(hdr, 8);
            hdr[12] = (byte)(encode ? 1 : 0);
            hdr[13] = (byte)compType;
            hdr[14] = (byte)resCompType;
            // The encoded uid must be under 64 bytes and the path under 260 bytes, or this throws.
            // Each CJK character takes 3 bytes in UTF-8, so 87 of them already overflow the path.
            PutString(Encoding.ASCII.GetBytes(uid ?? ""), hdr, 16, 64);
            PutString(Encoding.UTF8.GetBytes(path ?? ""), hdr, 80, 260);
            return hdr;
        }

        public static NSTPHeader Parse(byte[] hdr)
        {
            return new NSTPHeader
            {
                version = BitConverter.ToInt16(hdr, 0),
                command = BitConverter.ToInt16(hdr, 2),
                dataLen = BitConverter.ToUInt32(hdr, 4),
                error = BitConverter.ToInt32(hdr, 8),
                encode = hdr[12] != 0,
                compType = (CompressionType)hdr[13],
                resCompType = (CompressionType)hdr[14],
                uid = GetString(Encoding.ASCII, hdr, 16, 64),
                path = GetString(Encoding.UTF8, hdr, 80, 260)
            };
        }

        private static void PutString(byte[] src, byte[] hdr, int offset, int max)
        {
            // Equal to max is rejected too, so at least one 0 byte follows the text. Example: 63
            // bytes fit a 64-byte field.
            if (src.Length >= max)
            {
                throw new ArgumentException("NSTP header field too long");
            }
            src.CopyTo(hdr, offset);
        }

        private static string GetString(Encoding enc, byte[] hdr, int offset, int max)
        {
            int len = 0;
            // Stops at the first 0 or at the field end, so a field with no terminator still reads.
            while (len < max && hdr[offset + len] != 0)
            {
                len++;
            }
            return enc.GetString(hdr, offset, len);
        }

        /// <summary>
        /// 读满 count 字节；对端提前关闭时抛出 EndOfStreamException
        /// </summary>
        public static byte[] ReadFully(Stream s, int count)
        {
            byte[] buf = new byte[count];
            int read = 0;
            while (read < count)
            {
                // Stream.Read may return fewer bytes than asked. Zero means the peer closed.
                int n = s.Read(buf, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException("NSTP packet truncated");
                }
                read += n;
            }
            return buf;
        }

        /// <summary>
        /// 写一个数据包：包头 + 按 compType 压缩后的包体
        /// </summary>
        public void Write(Stream s, byte[] body)
        {
            // A null body is sent as empty. dataLen comes from the compressed length, so it always
            // matches the bytes that follow.
            body = compType == CompressionType.CompressionZlib ? Zlib.Compress(body ?? new byte[0]) : (body ?? new byte[0]);
            dataLen = (uint)body.Length;
            s.Write(ToBytes(), 0, SIZE);
            s.Write(body, 0, body.Length);
            s.Flush();
        }

        /// <summary>
        /// 读一个数据包，返回解压后的包体
        /// </summary>
        public static NSTPHeader Read(Stream s, out byte[] body)
        {
            NSTPHeader h = Parse(ReadFully(s, SIZE));
            // The version is checked before dataLen is used to size the body read.
            if (h.version != VERSION)
            {
                throw new InvalidDataException("NSTP version " + h.version);
            }
            // The whole body is held in memory before decompressing.
            body = ReadFully(s, (int)h.dataLen);
            if (h.compType == CompressionType.CompressionZlib)
            {
                body = Zlib.Decompress(body);
            }
            return h;
        }
    }

    /// <summary>
    /// zlib（RFC1950）压缩：2 字节头 + deflate + adler32
    /// </summary>
    public static class Zlib
    {
        public static byte[] Compress(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            // 0x78 0x9C is the standard zlib header for default compression, and the peer expects
            // it before the deflate data.
            ms.WriteByte(0x78);
            ms.WriteByte(0x9C);
            using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true))
            {
                ds.Write(data, 0, data.Length);
            }
            // Adler-32 over the uncompressed data, modulo 65521. An empty input gives 1.
            uint a = 1, b = 0;
            foreach (byte x in data)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            uint adler = (b << 16) | a;
            // zlib stores the checksum big-endian, unlike the header fields.
            ms.WriteByte((byte)(adler >> 24));
            ms.WriteByte((byte)(adler >> 16));
            ms.WriteByte((byte)(adler >> 8));
            ms.WriteByte((byte)adler);
            return ms.ToArray();
        }

        public static byte[] Decompress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            // Skips the 2-byte zlib header. DeflateStream stops at the end of the deflate data, so
            // the 4 trailing checksum bytes are not read. Input under 2 bytes throws.
            using (DeflateStream ds = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
            {
                ds.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
