/*
 * Models a terminal and its Windows sessions: identity, department, address, ports, connection
 * type, and a pcMark bit field that the methods set, clear and test. SetPCMark and ResetPCMark
 * take a bit index, while the Is methods test fixed masks: 0x01 is bit 0 (deleting), 0x40 is bit 6
 * (locked), 0x80 is bit 7 (NIS) and 0x100 is bit 8 (another device).
 */
using System.Collections.Generic;
using NSEC.Common;

namespace NSEC.Core.PO
{
    public class WinSession
    {
        public string uid;       //用户ID
        public int session_id;  //session_id
        public int agent_pid;   //agent进程的pid
        public int agent_port;  //agent服务端口
        public string user_name;//用户名
    }

    /// <summary>
    /// 终端对象
    /// </summary>
    public class Terminal
    {
        public string userName;//显示的名称 PC名称
        public string uid;
        public string deptName;//部门名称
        public string deptID;//部门ID
        public string ip;
        public int status;//在线状态
        public int servPort;//本地端口
        public int userPort;//机器端口
        public int pcMark;//机器的状态标记
        public int version;
        public C_Type connection_type; //连接方式

        public List<WinSession> lstWinSessions = new List<WinSession>();//windows多会话
        /// <summary>
        /// Being readonly, this always refers to the same DetailInfo instance, but its fields can
        /// still be changed.
        /// </summary>
        public readonly DetailInfo detailInfo = new DetailInfo();

        /// <summary>
        /// 添加终端状态
        /// </summary>
        public void SetPCMark(int bit)
        {
            // Takes a bit index, not a mask: SetPCMark(7) ORs in 0x80, which makes IsNISAuth true.
            // Setting a bit that is already set changes nothing.
            pcMark |= (1 << bit);
        }
        /// <summary>
        /// 移除终端状态
        /// </summary>
        public void ResetPCMark(int bit)
        {
            // The check turns the XOR into a pure clear; without it, an unset bit would be
            // switched on. ResetPCMark(6) on 0x41 leaves 0x01.
            if ((pcMark & (1 << bit)) != 0)
            {
                pcMark ^= 1 << bit;
            }
        }
        /// <summary>
        /// 终端是否处于未认证状态
        /// </summary>
        public bool IsPCUnAuth()
        {
            // Either the 0x80 or the 0x100 bit alone counts as authenticated.
            return !IsNISAuth() && !IsDESAuth();
        }
        /// <summary>
        /// 终端是否处于删除状态
        /// </summary>
        public bool IsPCDeleting()
        {
            return (pcMark & 0x01) != 0;
        }

        /// <summary>
        /// 终端是否处于屏幕锁定状态
        /// </summary>
        public bool IsPCLocked()
        {
            return (pcMark & 0x40) != 0;
        }

        /// <summary>
        /// 终端是否通过NIS认定
        /// </summary>
        public bool IsNISAuth()
        {
            return (pcMark & 0x80) != 0;
        }

        /// <summary>
        /// 终端是否通过其他监管设备认定
        /// </summary>
        public bool IsDESAuth()
        {
            return (pcMark & 0x100) != 0;
        }
        public string additional;
    }
}
