/*
 * Carries only a TcpMsgHeader; no business header or body follows it.
 */
#region using

using HSUF.TCP.Core.Business.Model;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public struct TcpCModoptInfo
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader Header;
    }
}
