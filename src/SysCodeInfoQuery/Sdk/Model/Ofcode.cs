/*
 * Layouts for Ofcode replies. COfcodeData is a packed 13-byte record (5+7 string bytes plus a
 * one-byte status), and COfcodeDataBizHeaderAndData puts one such record right after the
 * BizRspHeader.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Utility;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Ofcode数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct COfcodeData
    {
        /// <summary>交易类型</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;
        /// <summary>证券代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;
        /// <summary>场内基金状态</summary>
        public char OfcodeStatus;
    }

    /// <summary>Ofcode返回对象</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct COfcodeDataBizHeaderAndData
    {
        /// <summary>应答头</summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// Because of Pack=1 this starts with no gap after the header, and only one record is
        /// described.
        /// </summary>
        public COfcodeData COfcodeData;
    }
}
