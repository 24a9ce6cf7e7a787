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
    /// Paired with F27119_Response. Unlike the other requests, it has no BizReqHeader, so option
    /// data follows the TCP header directly. It mirrors a full contract record, and every field's
    /// order, type and size fixes the wire layout, so insert nothing in between. The string
    /// SizeConsts include the terminator: OptionCodeStr keeps 8 characters, StockCode keeps 6, and
    /// the 33-byte names keep 32. Prices and margin ratios are doubles. The five date fields are
    /// UInt32, while VerticalSplitDate is an int and VerticalSplitDateStr is a 129-byte string for
    /// the same value. Quantity limits are long. The Char fields are single-code flags whose values
    /// are not listed here. The record ends with the action number, the real-time call margin and
    /// the day count, and those three must remain last.
    /// </summary>
    public struct F27119_Request : ITcpRequest<F27119_Response>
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
        /// 期权合约
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String OptionCodeStr;

        /// <summary>
        /// 期权类别
        /// </summary>
        public char OptionType;

        /// <summary>
        /// 合约标识
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String OptcontractId;

        /// <summary>
        /// 标的证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public String StockCode;

        /// <summary>
        /// 证券类别
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String StockType;

        /// <summary>
        /// 标的证券名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String StockName;


        /// <summary>
        /// 合约名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String OptionName;

        /// <summary>
        /// 货币类型
        /// </summary>
        public char MoneyType;

        /// <summary>
        /// 最小报价单位
        /// </summary>
        public double OptPriceStep;

        /// <summary>
        /// 每手股数
        /// </summary>
        public int AmountPerHand;

        /// <summary>
        /// 存储单位
        /// </summary>
        public int StoreUnit;

        /// <summary>
        /// 申报单位
        /// </summary>
        public int ReportUnit;

        /// <summary>
        /// 买入申报数量单位
        /// </summary>
        public int OpenUnit;

        /// <summary>
        /// 卖出申报数量单位
        /// </summary>
        public int DropUnit;

        /// <summary>
        /// 行权方式
        /// </summary>
        public char OptionMode;

        /// <summary>
        /// 收盘价
        /// </summary>
        public double ClosePrice;

        /// <summary>
        /// 标的证券昨日收盘价
        /// </summary>
        public double OptLastPrice;

        /// <summary>
        /// 标的证券当日收盘价
        /// </summary>
        public double OptClosePrice;

        /// <summary>
        /// 结算价
        /// </summary>
        public double PreSquarePrice;

        /// <summary>
        /// 标的证券涨停价
        /// </summary>
        public double OptUpPrice;

        /// <summary>
        /// 标的证券跌停价
        /// </summary>
        public double OptDownPrice;

        /// <summary>
        /// 行权价
        /// </summary>
        public double ExercisePrice;

        /// <summary>
        /// 初始保证金
        /// </summary>
        public double InitperBalance;

        /// <summary>
        /// 维持保证金比例一
        /// </summary>
        public double MarginRatio1;

        /// <summary>
        /// 维持保证金比例二
        /// </summary>
        public double MarginRatio2;

        /// <summary>
        /// 风险限制手数
        /// </summary>       
        public long UndropAmount;

        /// <summary>
        /// 开始交易日
        /// </summary>
        public UInt32 BeginDate;

        /// <summary>
        /// 最后交易日
        /// </summary>
        public UInt32 EndDate;

        /// <summary>
        /// 期权行权起始日
        /// </summary>
        public UInt32 ExeBeginDate;

        /// <summary>
        /// 期权行权终止日
        /// </summary>
        public UInt32 ExeEndDate;

        /// <summary>
        /// 期权交割日期
        /// </summary>
        public UInt32 DeliverDate;

        /// <summary>
        /// 有效委托方式
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string EnEntrustWay;

        /// <summary>
        /// 期权信息修改标志
        /// </summary>
        public int OptionVersion;

        /// <summary>
        /// 涨跌幅限制类型
        /// </summary>
        public char PriceLimitKind;


        /// <summary>
        /// 期权公允价
        /// </summary>
        public double OptFairPrice;

        /// <summary>
        /// 限价申报委托买入数量
        /// </summary>
        public long LimitHighAmount;

        /// <summary>
        /// 限价申报委托买入数量下限
        /// </summary>
        public long LimitLowAmount;

        /// <summary>
        /// 市价申报委托买入数量上限
        /// </summary>
        public long MktHighAmount;

        /// <summary>
        /// 市价申报委托买入数量下限
        /// </summary>
        public long MktLowAmount;

        /// <summary>
        ///  合约状态
        /// </summary>
        public char OptcodeStatus;

        /// <summary>
        /// 开仓状态
        /// </summary>
        public char OptOpenStatus;

        /// <summary>
        /// 开仓限制信息
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string OptOpenRestriction;

        /// <summary>
        /// 最后交易日状态
        /// </summary>
        public char OptFinalStatus;

        /// <summary>
        /// 期权信息修改状态
        /// </summary>
        public char OptUpdatedStatus;

        /// <summary>
        /// 期权标识
        /// </summary>
        public char OptionFlag;

        /// <summary>
        /// 组合限制标识
        /// </summary>
        public char CombLimitFlag;

        /// <summary>
        /// 拆分合约日期
        /// </summary>
        public int VerticalSplitDate;

        /// <summary>
        /// 单笔委托报价上限
        /// </summary>
        public double BusinessBalance;

        /// <summary>
        /// 期权合约委托数量限制
        /// </summary>
        public long BusinessAmount;

        /// <summary>
        /// 平仓交易委托限制标志
        /// </summary>
        public char CloseFlag;

        /// <summary>
        /// 当日结算价
        /// </summary>
        public double SquarePrice;

        /// <summary>
        /// 策略合约代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string OptcombCodeStr;

        /// <summary>
        /// 拆分合约时间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string VerticalSplitDateStr;

        /// <summary>
        /// 合约信息最后修改日
        /// </summary>
        public UInt32 ModifyDate;

        /// <summary>
        /// 备忘录序号
        /// </summary>
        public int ActionIn;

        /// <summary>
        /// 未更正的认购期权义务仓开仓保证金
        /// </summary>
        public double RealTimeInitperBalanceCall;

        /// <summary>
        /// 距离期权合约最后交易日的交易日天数
        /// </summary>
        public int NearFinalTradeDays;
    }
}
