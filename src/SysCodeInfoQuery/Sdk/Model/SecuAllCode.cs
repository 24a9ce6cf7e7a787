/*
 * Marshalling layouts for option contract code replies. OptData is the raw packed record: codes as
 * ints, prices and margins as longs, dates as uints, permission details as ulongs, plus fixed-size
 * Ansi strings. OptcodeData embeds one OptData first, then adds string forms of the option and
 * stock codes, double-typed fields that share names with OptData's price and margin fields, and
 * string forms of the two permission details. SecuBizHeaderAndDat places one OptcodeData right
 * after the BizRspHeader. All three use Pack=1 with sequential layout, so field order and sizes
 * alone fix every byte offset.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Optcode数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct OptData
    {
        /// <summary>合约代码</summary>
        public int OptionCode;
        /// <summary>期权类别</summary>
        public char OptionType;
        /// <summary>合约标识</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string OptcontractId;
        /// <summary>证券代码</summary>
        public int StockCode;
        /// <summary>证券类别</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string StockType;
        /// <summary>证券名称</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string StockName;
        /// <summary>合约名称</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string OptionName;
        /// <summary>金额类型</summary>
        public char MoneyType;
        /// <summary>价格档位</summary>
        public long OptPriceStep;
        /// <summary>每手数量</summary>
        public int AmountPerHand;
        /// <summary>买入单位</summary>
        public int StoreUnit;
        /// <summary>卖出单位</summary>
        public int ReportUnit;
        /// <summary>开仓单位</summary>
        public int OpenUnit;
        /// <summary>平仓单位</summary>
        public int DropUnit;
        /// <summary>昨日收盘价</summary>
        public long ClosePrice;
        /// <summary>合约最新价</summary>
        public long OptLastPrice;
        /// <summary>合约昨收价</summary>
        public long OptClosePrice;
        /// <summary>昨日结算价</summary>
        public long PreSquarePrice;
        /// <summary>合约涨停价</summary>
        public long OptUpPrice;
        /// <summary>合约跌停价</summary>
        public long OptDownPrice;
        /// <summary>行权价</summary>
        public long ExercisePrice;
        /// <summary>每百分之一保证金</summary>
        public long InitperBalance;
        /// <summary>保证金系数1</summary>
        public long MarginRatio1;
        /// <summary>保证金系数2</summary>
        public long MarginRatio2;
        /// <summary>开始日期</summary>
        public uint BeginDate;
        /// <summary>结束日期</summary>
        public uint EndDate;
        /// <summary>行权开始日期</summary>
        public uint ExeBeginDate;
        /// <summary>行权截止日期</summary>
        public uint ExeEndDate;
        /// <summary>交割日期</summary>
        public uint DeliverDate;
        /// <summary>修改日期</summary>
        public uint ModifyDate;
        /// <summary>合约买入数量上限</summary>
        public long LimitHighAmount;
        /// <summary>合约买入数量下限</summary>
        public long LimitLowAmount;
        /// <summary>单笔市价委托买入数量上限</summary>
        public long MktHighAmount;
        /// <summary>单笔市价委托买入数量下限</summary>
        public long MktLowAmount;
        /// <summary>合约状态</summary>
        public char OptcodeStatus;
        /// <summary>合约开仓状态</summary>
        public char OptOpenStatus;
        /// <summary>开仓限制</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string OptOpenRestriction;
        /// <summary>组合持仓特权标识</summary>
        public char CombLimitFlag;
        /// <summary>合约分限分档日期</summary>
        public int VerticalSplitDate;
        /// <summary>合约交易金额</summary>
        public long BusinessBalance;
        /// <summary>合约成交数量</summary>
        public long BusinessAmount;
        /// <summary>平仓标志</summary>
        public char CloseFlag;
        /// <summary>结算价</summary>
        public long SquarePrice;
        /// <summary>期权组合策略代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string OptcombCodeStr;
        /// <summary>合约分限分档时间串</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public string VerticalSplitDateStr;
        /// <summary>交易权限标识明细</summary>
        public ulong TradeArgFlagDetail;
        /// <summary>账户权限标识明细</summary>
        public ulong TradeAcctFlagDetail;
        /// <summary>证券类别索引</summary>
        public int StockTypeIndex;
        /// <summary>期权类别索引</summary>
        public int OptionTypeIndex;
        /// <summary>排序号</summary>
        public int OrderNo;
        /// <summary>
        /// With Pack=1 each field begins exactly where the previous one ends. Adding, removing or
        /// reordering any field in OptData, these trailing ones included, shifts every later
        /// offset. It also moves where OptcodeData's own fields start, since OptData sits at the
        /// front of OptcodeData.
        /// </summary>
        public long RealTimeInitperBalanceCall;
        /// <summary>
        /// Under CharSet.Ansi a char field marshals as one byte, like every other char in these
        /// records. Each ByValTStr field reserves SizeConst bytes and holds at most SizeConst minus
        /// one characters before the terminator, for example at most 32 characters in 33 bytes.
        /// </summary>
        public char IsTransCode;
    }
    /// <summary>
    /// Seccode数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct OptcodeData
    {
        /// <summary>套餐数据</summary>
        public OBLELIN.SysCodeInfoQuery.Sdk.Model.OptData data;

        /// <summary>合约代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string OptionCodeStr;
        /// <summary>证券代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCodeStr;
        /// <summary>昨日收盘价</summary>
        public double ClosePrice;
        /// <summary>合约最新价</summary>
        public double OptLastPrice;
        /// <summary>合约昨收价</summary>
        public double OptClosePrice;
        /// <summary>昨日结算价</summary>
        public double PreSquarePrice;
        /// <summary>合约涨停价</summary>
        public double OptUpPrice;
        /// <summary>合约跌停价</summary>
        public double OptDownPrice;
        /// <summary>行权价</summary>
        public double ExercisePrice;
        /// <summary>结算价</summary>
        public double SquarePrice;
        /// <summary>每百分之一保证金</summary>
        public double InitperBalance;
        /// <summary>合约交易金额</summary>
        public double BusinessBalance;
        /// <summary>保证金系数1</summary>
        public double MarginRatio1;
        /// <summary>保证金系数2</summary>
        public double MarginRatio2;
        /// <summary>交易权限标识明细</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string TradeArgFlagDetail;
        /// <summary>账户权限标识明细</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string TradeAcctFlagDetail;
        /// <summary>价格档位</summary>
        public double OptPriceStep;
        /// <summary>交易类型</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchageType;
        /// <summary>
        /// This is the double counterpart of OptData's long RealTimeInitperBalanceCall. Each is
        /// read from its own offset, and nothing in these structs converts one into the other.
        /// </summary>
        public double RealTimeInitperBalanceCall;
        /// <summary>
        /// Last field of OptcodeData, with no OptData counterpart; its 4 bytes end the record.
        /// </summary>
        public int NearFinalTradeDays;
    }

    /// <summary>SecuAllCode返回对象</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SecuBizHeaderAndDat
    {
        /// <summary>应答头</summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// Mapping SecuBizHeaderAndDat onto a reply covers only the header and the first
        /// OptcodeData; nothing here describes further records.
        /// </summary>
        public OptcodeData OptData;
    }

}
