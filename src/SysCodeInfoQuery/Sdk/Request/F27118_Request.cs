#region using

using System;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Request
{
    /// <summary>
    /// Options-by-underlying query paired with F27118_Response. StockCode fits 6 characters and
    /// ExchangeType fits 4.
    /// </summary>
    public struct F27118_Request : ITcpRequest<F27118_Response>
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 业务头部
        /// </summary>
        public BizReqHeader BizHeader;

        /// <summary>
        /// 交易类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String ExchangeType;

        /// <summary>
        /// 标的证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public String StockCode;

        /// <summary>
        /// 日期
        /// </summary>
        public Int32 TotalAction;
    }

    /// <summary>
    /// Same layout as F27118_Request, but the reply is decoded as TotalInfo_Response from another
    /// namespace. Keep the two field lists in step.
    /// </summary>
    public struct F27118_TotalRequest : ITcpRequest<OBLELIN.OptCodeInfoQuery.Models.TotalInfo_Response>
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 业务头部
        /// </summary>
        public BizReqHeader BizHeader;

        /// <summary>
        /// 交易类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String ExchangeType;

        /// <summary>
        /// 标的证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public String StockCode;

        /// <summary>
        /// 日期
        /// </summary>
        public Int32 TotalAction;
    }
}
