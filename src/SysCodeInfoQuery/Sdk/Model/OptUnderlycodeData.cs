using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Utility;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// OptUnderlycode数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct OptUnderlycodeData
    {
        /// <summary>交易类型</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;
        /// <summary>证券代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;
        /// <summary>证券类别</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string StockType;
        /// <summary>标的状态</summary>
        public char UnderlyStatus;
        /// <summary>每手数量</summary>
        public int AmountPerHand;
        /// <summary>排序号</summary>
        public int OrderNo;
        /// <summary>标的最新价</summary>
        public double LastPrice;
        /// <summary>票面价值</summary>
        public double ParValue;
    }
}
