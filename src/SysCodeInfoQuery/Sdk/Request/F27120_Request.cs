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
    /// Paired with F27120_Response. It has no business header, so underlying data follows the TCP
    /// header directly. StockCode fits 6 characters. UnderlyStatus is a single character, '0'
    /// through '5', as its summary lists. ParValue is a double here, while StktypeData stores par
    /// value as a long.
    /// </summary>
    public struct F27120_Request : ITcpRequest<F27120_Response>
    {
        /// <summary>
        /// 头部
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 交易类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String ExchangeType;

        /// <summary>
        /// 证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public String StockCode;

        /// <summary>
        ///          证券状态    
        /// 0:合约允许创设且允许解除（正常状态）
        /// 1:未有成交的前提下,连续5个交易日该标的证券的期权交易均无成交;该期权合约的标的证券发生涨跌幅变动为15%的除权除息
        /// 2:合约允许从指定新老券的角度创设（未有成交则自动进入调整状态）
        /// 3:合约允许指定新券解除（未有成交则自动进入交割状态）
        /// 4:合约允许指定老券解除（未有成交则自动进入交割状态）
        /// 5:合约允许指定老券买入解除（未有成交则自动进入交割状态）
        /// </summary>
        public char UnderlyStatus;

        /// <summary>
        /// 组设最小单位
        /// </summary>
        public int AmountPerHand;

        /// <summary>
        /// 最新价
        /// </summary>
        public double LastPrice;

        /// <summary>
        /// 股票面值
        /// </summary>
        public double ParValue;

        /// <summary>
        /// 备忘录序号
        /// </summary>
        public int ActionIn;
    }
}
