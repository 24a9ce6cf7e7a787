/*
 * Pairs a TcpMsgHeader with a SecuBizHeaderAndDat held in TcpBizHeaderAndDat; fields marshal in
 * declaration order, header first.
 */
#region using

using HSUF.TCP.Core.Business.Model;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public struct TcpSecuInfo
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader Header;

        /// <summary>
        /// 返回头部
        /// </summary>
        public SecuBizHeaderAndDat TcpBizHeaderAndDat;
    }
}
