/*
 * Pairs a BizRspHeader with an OptUnderlycodeData body, header first; without a layout attribute
 * the fields marshal in declaration order.
 */
#region using

using HSUF.TCP.Core.Business.Model;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public struct UnderlyBizHeaderAndDat
    {
        /// <summary>
        /// 头部
        /// </summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// 返回体
        /// </summary>
        public OptUnderlycodeData OptData;
    }
}
