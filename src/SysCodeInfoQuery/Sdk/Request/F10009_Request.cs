/*
 * Request struct tied through ITcpRequest to F10009_Response, holding a message header, a
 * BizReqHeader, an exchange type and a stock code.
 */
#region using

using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Request
{
    /// <summary>
    /// ExchangeType gets a 5-character buffer and StockCode a 7-character one; with the terminating
    /// null, at most 4 and 6 characters fit, and longer values are cut.
    /// </summary>
    public struct F10009_Request : ITcpRequest<F10009_Response>
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 业务头部
        /// </summary>
        public BizReqHeader BizReq;
        /// <summary>
        /// 交易市场
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;

        /// <summary>
        /// 证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;
    }
}
