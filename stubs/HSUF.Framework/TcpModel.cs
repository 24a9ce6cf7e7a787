// 替身（stand-in）：交易客户端框架 HSUF.TCP.Core 的报文头与结构体工具。报文头与结构体按 Pack = 1 顺序排列。
using System;
using System.Runtime.InteropServices;

namespace HSUF.TCP.Core.Business.Model
{
    /// <summary>
    /// 消息头。uMsgLen 为整个报文的长度；应答中 uErrorNo 非零表示出错，错误信息跟在消息头之后
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TcpMsgHeader
    {
        public uint uMsgLen;
        public uint uFuncNo;
        public byte uMsgType;
        public uint uToken;
        public int uErrorNo;
    }

    /// <summary>
    /// 业务请求头
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BizReqHeader
    {
        public long szPositionSequenceNumber;
        public ushort uRequestNumber;
    }

    /// <summary>
    /// 业务应答头。uFlags 为 -128 表示还有后续记录
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BizRspHeader
    {
        public ushort uResponseStructCount;
        public long szPositionSequenceNumber;
        public sbyte uFlags;
    }

    /// <summary>
    /// 已登录会话
    /// </summary>
    public static class TcpToken
    {
        /// <summary>
        /// 登录所得的消息头，请求带上它的 uToken
        /// </summary>
        public static TcpMsgHeader Head;
    }
}

namespace HSUF.TCP.Core.Utility
{
    /// <summary>
    /// 结构体与字节的转换
    /// </summary>
    public static class StructUtil
    {
        /// <summary>
        /// 从字节开头读出结构体；字节不足时其余按零处理
        /// </summary>
        public static T BytesToStruct<T>(byte[] bytes)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] buffer = new byte[size];
            Array.Copy(bytes, buffer, Math.Min(size, bytes.Length));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(buffer, 0, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// 结构体转字节
        /// </summary>
        public static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// 请求在报文中的长度
        /// </summary>
        public static uint EncryptionLength(object request)
        {
            return (uint)Marshal.SizeOf(request);
        }
    }
}
