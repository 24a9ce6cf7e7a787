/*
 * Fixed byte layouts for a total-count query. TotalInfoModel is one packed 12-byte record (8-byte
 * position, then 4-byte count) read back from replies. TotalInfo_Request starts with the TCP
 * message header and the business request header, then the account, exchange, option code and
 * filter fields.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.OptCodeInfoQuery.Models;
using System.Runtime.InteropServices;

namespace OBLELIN.OptCodeInfoQuery.Models
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct TotalInfoModel
    {
        public long iQueryPosition;
        public int iSummCount;
    }
}
namespace OBLELIN.OptCodeInfoQuery.Models
{
    /// <summary>
    /// No Pack is given here, unlike TotalInfoModel, so default alignment may put padding between
    /// fields, for example after the one-byte EntrustStatus.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TotalInfo_Request : ITcpRequest<TotalInfo_Response>
    {
        public TcpMsgHeader header;
        public BizReqHeader BizReq;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)] public string FundAccount;
        /// <summary>
        /// 交易类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)] public string ExchangeType;
        /// <summary>查询期权合约代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)] public string OptionCode;
        /// <summary>委托状态</summary>
        public char EntrustStatus;
        public int EntrustNo;
        public int Busiflag;
        /// <summary>总数量</summary>
        public int TotalAction;
        public int ActionIn;
    }
}
