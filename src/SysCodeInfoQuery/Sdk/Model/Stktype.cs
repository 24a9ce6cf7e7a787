/*
 * Layouts for Stktype replies. CStktypeData nests a StktypeData record ahead of the exchange type
 * and five double amounts, and CStktypeDataBizHeaderAndData places one record right after the
 * BizRspHeader, all packed with Pack=1.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Utility;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Stktype数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct CStktypeData
    {
        /// <summary>
        /// This is nested first, so its full size sets the offset of ExchangeType and of every
        /// double after it.
        /// </summary>
        public StktypeData Data;
        /// <summary>交易类型</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;
        /// <summary>票面价值</summary>
        public double ParValue;
        /// <summary>配股高交易余额</summary>
        public double HighBalance;
        /// <summary>配股低交易余额</summary>
        public double LowBalance;
        /// <summary>撤销买入高交易余额</summary>
        public double CancelHighBalance;
        /// <summary>撤销买入低交易余额</summary>
        public double CancelLowBalance;
    }
    /// <summary>Stktype返回对象</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CStktypeDataBizHeaderAndData
    {
        /// <summary>应答头</summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// Only one record follows the header in this layout.
        /// </summary>
        public CStktypeData CStktypeData;
    }
}
