/*
 * Request struct tied through ITcpRequest to F10005_Response, holding a message header, a
 * BizReqHeader and an exchange type in sequential layout.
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
    /// ExchangeType marshals into a fixed 5-character buffer, so at most 4 characters fit beside
    /// the terminating null.
    /// </summary>
    public struct F10005_Request : ITcpRequest<F10005_Response>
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
    }
}
