#region using

using System;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Request
{
    /// <summary>
    /// Option contract query paired with F27102_Response. OptionCodeStr holds at most 8 characters
    /// and ExchangeType at most 4. TotalAction is an Int32 even though its summary describes it as
    /// a date.
    /// </summary>
    public struct F27102_Request : ITcpRequest<F27102_Response>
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
        /// 期权合约
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String OptionCodeStr;

        /// <summary>
        /// 日期
        /// </summary>
        public Int32 TotalAction;
    }

    /// <summary>
    /// Same byte layout as F27102_Request, but bound to F27102_ResponseCount, so the request type
    /// alone decides how the reply is parsed. Keep both structs field-for-field identical.
    /// </summary>
    public struct F27102_RequestCount : ITcpRequest<F27102_ResponseCount>   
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
        /// 期权合约
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String OptionCodeStr;

        /// <summary>
        /// 日期
        /// </summary>
        public Int32 TotalAction;
    }
}
