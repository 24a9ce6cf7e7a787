/*
 * Pairs a TcpMsgHeader with a CStktypeDataBizHeaderAndData, header first; fields marshal in
 * declaration order, so keep it.
 */
#region using

using HSUF.TCP.Core.Business.Model;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public struct TcpCStktypeDataInfo
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader Header;

        /// <summary>
        /// 返回头部
        /// </summary>
        public CStktypeDataBizHeaderAndData TcpBizHeaderAndData;
    }
}
