/*
 * Pairs a TcpMsgHeader with a CAfofcodeDataBizHeaderAndData, header first; without a layout
 * attribute the fields marshal in declaration order.
 */
#region using

using HSUF.TCP.Core.Business.Model;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public struct TcpCAfofcodeDataInfo
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader Header;

        /// <summary>
        /// 返回头部
        /// </summary>
        public CAfofcodeDataBizHeaderAndData TcpBizHeaderAndData;
    }
 
}
