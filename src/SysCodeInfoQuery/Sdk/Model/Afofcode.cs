/*
 * Packed, sequential layouts for Afofcode reply data. AfofcodeData holds a numeric code, two
 * one-byte status chars and a modify date. CAfofcodeData wraps it with string forms of the
 * exchange type and codes, and CAfofcodeDataBizHeaderAndData places one record right after the
 * BizRspHeader.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Utility;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Afofcode数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct AfofcodeData
    {
        /// <summary>证券代码</summary>
        public int MainStockcode;
        /// <summary>LOF分级基金类型</summary>
        public char LofType;
        /// <summary>基金状态</summary>
        public char FundStatus;
        /// <summary>修改日期</summary>
        public uint ModifyDate;
    }

    /// <summary>
    /// AfofcodeData is embedded first, so its 10 bytes (4+1+1+4 with Pack=1 and Ansi chars) come
    /// before the strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct CAfofcodeData
    {
        public AfofcodeData Data;
        /// <summary>交易类型</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;
        /// <summary>证券代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;
        /// <summary>LOF分级基金B类母份额代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string MainStockcode;
    }
    /// <summary>Afofcode返回对象</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CAfofcodeDataBizHeaderAndData
    {
        /// <summary>应答头</summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// Only one record follows the header in this layout.
        /// </summary>
        public CAfofcodeData CAfofcodeData;
    }
}
