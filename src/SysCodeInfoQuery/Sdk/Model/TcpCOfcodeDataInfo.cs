/*
 * Pairs a TcpMsgHeader with a COfcodeDataBizHeaderAndData, header first; fields marshal in
 * declaration order, so keep it.
 */
#region using

using HSUF.TCP.Core.Business.Model;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public struct TcpCOfcodeDataInfo
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader Header;

        /// <summary>
        /// 返回头部
        /// </summary>
        public COfcodeDataBizHeaderAndData TcpBizHeaderAndData;
    }
}
