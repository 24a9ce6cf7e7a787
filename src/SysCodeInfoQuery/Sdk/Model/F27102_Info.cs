/*
 * Holds one option contract's record as a flat set of bindable properties: prices, codes, unit
 * sizes, amount limits, dates, status flags, and two index properties grouped for an add screen.
 * Each property has a private backing field, a getter that returns it, and a setter that stores
 * the value and then calls the inherited RaisePropertyChanged with a lambda naming that property.
 * No accessor reads or writes another property's field, so paired values such as OptionCode and
 * OptionCodeStr change only when each is set on its own. No constructor is declared, so a new
 * instance starts with null strings, zero numbers and '\0' chars.
 */
using OBLELIN.Domain;
using HSUCF.WPF.Core;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Inherits RaisePropertyChanged from ObservableObject and declares no methods, constructors or
    /// validation of its own. All of its behaviour is in the property accessors below, which makes
    /// it a passive carrier of values that other code fills in and reads.
    /// </summary>
    public class F27102_Info : ObservableObject
    {
        /// <summary>
        /// Backing fields, one per public property. The declared type fixes what each property can
        /// hold: chars take one character, uint cannot go below zero, int and long take signed
        /// whole numbers, and double takes fractional values with binary rounding.
        /// </summary>
        private string _optionCodeStr;
        private string _stockCodeStr;
        private double _closePrice;
        private double _optLastPrice;
        private double _optClosePrice;
        private double _preSquarePrice;
        private double _optUpPrice;
        private double _optDownPrice;
        private double _exercisePrice;
        private double _optFairPrice;
        private double _squarePrice;
        private double _initperBalance;
        private double _businessBalance;
        /// <summary>
        /// Held as a string, while most other code-like values in this class are single chars, so a
        /// multi-character value fits here.
        /// </summary>
        private string _exchangeType;
        /// <summary>
        /// Kept apart from _optionCodeStr above; nothing in this class converts between the numeric
        /// and the text form.
        /// </summary>
        private uint _optionCode;
        /// <summary>
        /// A char field that is never set reads as '\0', which is also what the OptionType getter
        /// returns in that case.
        /// </summary>
        private char _optionType;
        private string _optcontractId;
        private int _stockCode;
        private string _stockType;
        private string _stockName;
        private string _optionName;
        private char _moneyType;
        private double _optPriceStep;
        private int _amountPerHand;
        private int _storeUnit;
        private int _reportUnit;
        private int _openUnit;
        private int _dropUnit;
        private char _optionMode;
        private double _marginRatio1;
        private double _marginRatio2;
        /// <summary>
        /// The amount fields use long, so values past int's limit of 2147483647 can be stored
        /// without overflow.
        /// </summary>
        private long _undropAmount;
        /// <summary>
        /// The date fields are uint rather than DateTime, so no calendar check is applied: any
        /// whole number from 0 to 4294967295 is accepted.
        /// </summary>
        private uint _beginDate;
        private uint _endDate;
        private uint _exeBeginDate;
        private uint _exeEndDate;
        private uint _deliverDate;
        private string _enEntrustWay;
        private uint _modifyDate;
        private int _optionVersion;
        private char _priceLimitKind;
        private long _limitHighAmount;
        private long _limitLowAmount;
        private long _mktHighAmount;
        private long _mktLowAmount;
        private char _optcodeStatus;
        private char _optOpenStatus;
        private string _optOpenRestriction;
        private char _optFinalStatus;
        private char _optUpdatedStatus;
        private char _optionFlag;
        private char _combLimitFlag;
        /// <summary>
        /// Unlike the other date fields this one is a signed int, so a negative value can be stored
        /// here.
        /// </summary>
        private int _verticalSplitDate;
        private long _businessAmount;
        private char _closeFlag;
        private string _tradeArgFlagDetail;
        private string _tradeAcctFlagDetail;
        private int _orderNo;
        /// <summary>
        /// The two index fields are set independently of _stockType and _optionType and are not
        /// derived from them.
        /// </summary>
        private int _stockTypeIndex;
        private int _optionTypeIndex;
        /// <summary>
        /// Fields for the properties declared after the index region; they follow the same
        /// store-then-notify pattern.
        /// </summary>
        private string _optcombCodeStr;
        private string _verticalSplitDateStr;
        private double _realTimeInitperBalanceCall;
        private int _nearFinalTradeDays;

        /// <summary>
        /// 期权合约代码 
        /// </summary>
        public string OptionCodeStr
        {
            // Returns the stored reference unchanged; it stays null until a setter call assigns a
            // string.
            get { return _optionCodeStr; }
            set
            {
                // The value is assigned without comparing it to the current one, so setting the
                // same value again still calls RaisePropertyChanged. Every setter in this class
                // follows this pattern.
                _optionCodeStr = value;
                // The lambda identifies the property by expression rather than by a string
                // literal, so renaming the property with a refactoring tool also renames the
                // argument. If the lambda named a different property, the notification would carry
                // that other property's name.
                RaisePropertyChanged(() => OptionCodeStr);
            }
        }
        /// <summary>
        /// 标的证券代码
        /// </summary>
        public string StockCodeStr
        {
            get { return _stockCodeStr; }
            set
            {
                // Independent of the integer StockCode property; setting this text does not update
                // StockCode, and setting StockCode does not update this.
                _stockCodeStr = value;
                RaisePropertyChanged(() => StockCodeStr);
            }
        }
        /// <summary>
        /// 标的前收价 
        /// </summary>
        public double ClosePrice
        {
            get { return _closePrice; }
            set
            {
                // Prices are doubles, so a value like 0.1 is stored as the nearest binary
                // fraction. Comparing two prices with == can therefore fail even when both were
                // written as the same decimal text.
                _closePrice = value;
                RaisePropertyChanged(() => ClosePrice);
            }
        }
        /// <summary>
        /// 合约前收价
        /// </summary>
        public double OptLastPrice
        {
            get { return _optLastPrice; }
            set
            {
                _optLastPrice = value;
                RaisePropertyChanged(() => OptLastPrice);
            }
        }
        /// <summary>
        /// 行情收盘价
        /// </summary>
        public double OptClosePrice
        {
            get { return _optClosePrice; }
            set
            {
                _optClosePrice = value;
                RaisePropertyChanged(() => OptClosePrice);
            }
        }
        /// <summary>
        /// 前日结算价 
        /// </summary>
        public double PreSquarePrice
        {
            get { return _preSquarePrice; }
            set
            {
                _preSquarePrice = value;
                RaisePropertyChanged(() => PreSquarePrice);
            }
        }
        /// <summary>
        /// 涨停板价 
        /// </summary>
        public double OptUpPrice
        {
            get { return _optUpPrice; }
            set
            {
                // No check ties this to OptDownPrice: an upper limit below the lower limit is
                // accepted, and setting one never touches the other.
                _optUpPrice = value;
                RaisePropertyChanged(() => OptUpPrice);
            }
        }
        /// <summary>
        /// 跌停板价 
        /// </summary>
        public double OptDownPrice
        {
            get { return _optDownPrice; }
            set
            {
                _optDownPrice = value;
                RaisePropertyChanged(() => OptDownPrice);
            }
        }
        /// <summary>
        /// 期权行权价 
        /// </summary>
        public double ExercisePrice
        {
            get { return _exercisePrice; }
            set
            {
                // Any double is accepted, including zero, negatives, NaN and infinity; nothing
                // here validates the range.
                _exercisePrice = value;
                RaisePropertyChanged(() => ExercisePrice);
            }
        }
        /// <summary>
        /// 理论价格 
        /// </summary>
        public double OptFairPrice
        {
            get { return _optFairPrice; }
            set
            {
                _optFairPrice = value;
                RaisePropertyChanged(() => OptFairPrice);
            }
        }
        /// <summary>
        /// 盘中结算价 
        /// </summary>
        public double SquarePrice
        {
            get { return _squarePrice; }
            set
            {
                _squarePrice = value;
                RaisePropertyChanged(() => SquarePrice);
            }
        }
        /// <summary>
        /// 期初权利仓 
        /// </summary>
        public double InitperBalance
        {
            get { return _initperBalance; }
            set
            {
                // Declared as double, so fractional values are kept exactly as given and are not
                // rounded to whole contracts.
                _initperBalance = value;
                RaisePropertyChanged(() => InitperBalance);
            }
        }
        /// <summary>
        /// 当日成交量 
        /// </summary>
        public double BusinessBalance
        {
            get { return _businessBalance; }
            set
            {
                // Stored as a double, while the similar BusinessAmount below is a long; the two
                // are separate fields and neither updates the other.
                _businessBalance = value;
                RaisePropertyChanged(() => BusinessBalance);
            }
        }
        /// <summary>
        /// 交易市场 
        /// </summary>
        public string ExchangeType
        {
            get { return _exchangeType; }
            set
            {
                _exchangeType = value;
                RaisePropertyChanged(() => ExchangeType);
            }
        }
        /// <summary>
        /// 交易市场代码
        /// </summary>
        public uint OptionCode
        {
            get { return _optionCode; }
            set
            {
                // As a uint this accepts 0 to 4294967295. A negative int can only reach it through
                // an explicit cast, which in unchecked code wraps, for example -1 becomes
                // 4294967295.
                _optionCode = value;
                RaisePropertyChanged(() => OptionCode);
            }
        }
        /// <summary>
        /// 期权合约类型 
        /// </summary>
        public char OptionType
        {
            get { return _optionType; }
            set
            {
                // Not linked to OptionTypeIndex; a caller that changes one has to set the other
                // itself to keep them consistent.
                _optionType = value;
                RaisePropertyChanged(() => OptionType);
            }
        }
        /// <summary>
        /// 期权合约标示 
        /// </summary>
        public string OptcontractId
        {
            get { return _optcontractId; }
            set
            {
                _optcontractId = value;
                RaisePropertyChanged(() => OptcontractId);
            }
        }
        /// <summary>
        /// 证券代码 
        /// </summary>
        public int StockCode
        {
            get { return _stockCode; }
            set
            {
                // An int cannot keep leading zeros. If this is filled by parsing a text code,
                // "000123" becomes 123, so StockCodeStr is the only place the original text form
                // survives.
                _stockCode = value;
                RaisePropertyChanged(() => StockCode);
            }
        }
        /// <summary>
        /// 标的证券类型 
        /// </summary>
        public string StockType
        {
            get { return _stockType; }
            set
            {
                // Plain string with no link to StockTypeIndex; setting this does not move the
                // index, and setting the index does not change this.
                _stockType = value;
                RaisePropertyChanged(() => StockType);
            }
        }
        /// <summary>
        /// 标的证券简称 
        /// </summary>
        public string StockName
        {
            get { return _stockName; }
            set
            {
                _stockName = value;
                RaisePropertyChanged(() => StockName);
            }
        }
        /// <summary>
        /// 期权合约简称 
        /// </summary>
        public string OptionName
        {
            get { return _optionName; }
            set
            {
                _optionName = value;
                RaisePropertyChanged(() => OptionName);
            }
        }
        /// <summary>
        /// 货币类别 
        /// </summary>
        public char MoneyType
        {
            get { return _moneyType; }
            set
            {
                _moneyType = value;
                RaisePropertyChanged(() => MoneyType);
            }
        }
        /// <summary>
        /// 行权价格最小变动 
        /// </summary>
        public double OptPriceStep
        {
            get { return _optPriceStep; }
            set
            {
                _optPriceStep = value;
                RaisePropertyChanged(() => OptPriceStep);
            }
        }
        /// <summary>
        /// 每手股数 
        /// </summary>
        public int AmountPerHand
        {
            get { return _amountPerHand; }
            set
            {
                // Zero and negative values are accepted. Nothing here guards a later division or
                // multiplication by this value.
                _amountPerHand = value;
                RaisePropertyChanged(() => AmountPerHand);
            }
        }
        /// <summary>
        /// 申报单位 
        /// </summary>
        public int StoreUnit
        {
            get { return _storeUnit; }
            set
            {
                // StoreUnit, ReportUnit, OpenUnit and DropUnit are each separate ints with no
                // cross-check, so any combination of values can be stored.
                _storeUnit = value;
                RaisePropertyChanged(() => StoreUnit);
            }
        }
        /// <summary>
        /// 买卖报价单位 
        /// </summary>
        public int ReportUnit
        {
            get { return _reportUnit; }
            set
            {
                _reportUnit = value;
                RaisePropertyChanged(() => ReportUnit);
            }
        }
        /// <summary>
        /// 买入价格单位 
        /// </summary>
        public int OpenUnit
        {
            get { return _openUnit; }
            set
            {
                _openUnit = value;
                RaisePropertyChanged(() => OpenUnit);
            }
        }
        /// <summary>
        /// 卖出价格单位 
        /// </summary>
        public int DropUnit
        {
            get { return _dropUnit; }
            set
            {
                _dropUnit = value;
                RaisePropertyChanged(() => DropUnit);
            }
        }
        /// <summary>
        /// 行权方式 
        /// </summary>
        public char OptionMode
        {
            get { return _optionMode; }
            set
            {
                _optionMode = value;
                RaisePropertyChanged(() => OptionMode);
            }
        }
        /// <summary>
        /// 组合保证金最低比例 
        /// </summary>
        public double MarginRatio1
        {
            get { return _marginRatio1; }
            set
            {
                // No range is enforced on either margin ratio, so values above 1, below 0, or NaN
                // are stored as given.
                _marginRatio1 = value;
                RaisePropertyChanged(() => MarginRatio1);
            }
        }
        /// <summary>
        /// 卖方市值线
        /// </summary>
        public double MarginRatio2
        {
            get { return _marginRatio2; }
            set
            {
                _marginRatio2 = value;
                RaisePropertyChanged(() => MarginRatio2);
            }
        }
        /// <summary>
        /// 备兑标的可用数量 
        /// </summary>
        public long UndropAmount
        {
            get { return _undropAmount; }
            set
            {
                // A long, so it can hold the large share counts that exceed int's upper limit.
                _undropAmount = value;
                RaisePropertyChanged(() => UndropAmount);
            }
        }
        /// <summary>
        /// 首个交易日 
        /// </summary>
        public uint BeginDate
        {
            get { return _beginDate; }
            set
            {
                // No ordering rule is enforced between BeginDate and EndDate; an end earlier than
                // the begin is stored without complaint.
                _beginDate = value;
                RaisePropertyChanged(() => BeginDate);
            }
        }
        /// <summary>
        /// 最后交易日 
        /// </summary>
        public uint EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                RaisePropertyChanged(() => EndDate);
            }
        }
        /// <summary>
        /// 自然行权开始日期
        /// </summary>
        public uint ExeBeginDate
        {
            get { return _exeBeginDate; }
            set
            {
                // ExeBeginDate and ExeEndDate, like the other date pairs, are set independently
                // and are not checked against each other or against DeliverDate.
                _exeBeginDate = value;
                RaisePropertyChanged(() => ExeBeginDate);
            }
        }
        /// <summary>
        /// 自然行权截止日期 
        /// </summary>
        public uint ExeEndDate
        {
            get { return _exeEndDate; }
            set
            {
                _exeEndDate = value;
                RaisePropertyChanged(() => ExeEndDate);
            }
        }
        /// <summary>
        /// 到期日 
        /// </summary>
        public uint DeliverDate
        {
            get { return _deliverDate; }
            set
            {
                _deliverDate = value;
                RaisePropertyChanged(() => DeliverDate);
            }
        }
        /// <summary>
        /// 申报方式 
        /// </summary>
        public string EnEntrustWay
        {
            get { return _enEntrustWay; }
            set
            {
                // Stored as a single string. Any splitting or parsing of its content has to happen
                // in code that reads it.
                _enEntrustWay = value;
                RaisePropertyChanged(() => EnEntrustWay);
            }
        }
        /// <summary>
        /// 调整日期 
        /// </summary>
        public uint ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                // Like the other date fields this is a bare uint, so zero is a valid stored value
                // and carries no special handling here.
                _modifyDate = value;
                RaisePropertyChanged(() => ModifyDate);
            }
        }
        /// <summary>
        /// 当前期权合约调整次数
        /// </summary>
        public int OptionVersion
        {
            get { return _optionVersion; }
            set
            {
                // A signed int with no increment logic in this class; it changes only when a
                // caller assigns a new value.
                _optionVersion = value;
                RaisePropertyChanged(() => OptionVersion);
            }
        }
        /// <summary>
        /// 涨跌幅限制类型 
        /// </summary>
        public char PriceLimitKind
        {
            get { return _priceLimitKind; }
            set
            {
                _priceLimitKind = value;
                RaisePropertyChanged(() => PriceLimitKind);
            }
        }
        /// <summary>
        /// 有效申报上限总量 
        /// </summary>
        public long LimitHighAmount
        {
            get { return _limitHighAmount; }
            set
            {
                // No rule keeps LimitHighAmount at or above LimitLowAmount; the same holds for the
                // MktHighAmount and MktLowAmount pair.
                _limitHighAmount = value;
                RaisePropertyChanged(() => LimitHighAmount);
            }
        }
        /// <summary>
        /// 有效申报下限总量 
        /// </summary>
        public long LimitLowAmount
        {
            get { return _limitLowAmount; }
            set
            {
                _limitLowAmount = value;
                RaisePropertyChanged(() => LimitLowAmount);
            }
        }
        /// <summary>
        /// 市价申报上限总量 
        /// </summary>
        public long MktHighAmount
        {
            get { return _mktHighAmount; }
            set
            {
                _mktHighAmount = value;
                RaisePropertyChanged(() => MktHighAmount);
            }
        }
        /// <summary>
        /// 市价申报下限总量 
        /// </summary>
        public long MktLowAmount
        {
            get { return _mktLowAmount; }
            set
            {
                _mktLowAmount = value;
                RaisePropertyChanged(() => MktLowAmount);
            }
        }
        /// <summary>
        /// 期权合约状态信息 
        /// </summary>
        public char OptcodeStatus
        {
            get { return _optcodeStatus; }
            set
            {
                // Status and flag properties are single chars, so a caller must map each character
                // to its meaning; this class has no such mapping.
                _optcodeStatus = value;
                RaisePropertyChanged(() => OptcodeStatus);
            }
        }
        /// <summary>
        /// 期权合约开仓状态
        /// </summary>
        public char OptOpenStatus
        {
            get { return _optOpenStatus; }
            set
            {
                _optOpenStatus = value;
                RaisePropertyChanged(() => OptOpenStatus);
            }
        }
        /// <summary>
        /// 开仓数量限制
        /// </summary>
        public string OptOpenRestriction
        {
            get { return _optOpenRestriction; }
            set
            {
                // A string, not a number, so a restriction value is not range-checked or parsed
                // when set.
                _optOpenRestriction = value;
                RaisePropertyChanged(() => OptOpenRestriction);
            }
        }
        /// <summary>
        /// 期权合约最后交易日状态
        /// </summary>
        public char OptFinalStatus
        {
            get { return _optFinalStatus; }
            set
            {
                _optFinalStatus = value;
                RaisePropertyChanged(() => OptFinalStatus);
            }
        }
        /// <summary>
        /// 期权更新调整状态
        /// </summary>
        public char OptUpdatedStatus
        {
            get { return _optUpdatedStatus; }
            set
            {
                _optUpdatedStatus = value;
                RaisePropertyChanged(() => OptUpdatedStatus);
            }
        }
        /// <summary>
        /// 期权关联标示 
        /// </summary>
        public char OptionFlag
        {
            get { return _optionFlag; }
            set
            {
                _optionFlag = value;
                RaisePropertyChanged(() => OptionFlag);
            }
        }
        /// <summary>
        /// 组合限制标志 
        /// </summary>
        public char CombLimitFlag
        {
            get { return _combLimitFlag; }
            set
            {
                _combLimitFlag = value;
                RaisePropertyChanged(() => CombLimitFlag);
            }
        }
        /// <summary>
        /// 期权试验调整日期 
        /// </summary>
        public int VerticalSplitDate
        {
            get { return _verticalSplitDate; }
            set
            {
                // Separate from VerticalSplitDateStr further down. Assigning the int form does not
                // rewrite the string form, so the two can disagree if only one is set.
                _verticalSplitDate = value;
                RaisePropertyChanged(() => VerticalSplitDate);
            }
        }
        /// <summary>
        /// 试验调整影响成交量 
        /// </summary>
        public long BusinessAmount
        {
            get { return _businessAmount; }
            set
            {
                // A long, unlike BusinessBalance which is a double; each is set by its own setter.
                _businessAmount = value;
                RaisePropertyChanged(() => BusinessAmount);
            }
        }
        /// <summary>
        /// 收市标志 
        /// </summary>
        public char CloseFlag
        {
            get { return _closeFlag; }
            set
            {
                // A single char; reads as '\0' until assigned.
                _closeFlag = value;
                RaisePropertyChanged(() => CloseFlag);
            }
        }
        /// <summary>
        ///交易参与明细标志 
        /// </summary>
        public string TradeArgFlagDetail
        {
            get { return _tradeArgFlagDetail; }
            set
            {
                // TradeArgFlagDetail and TradeAcctFlagDetail are free-form strings; this class
                // does not split or check their characters.
                _tradeArgFlagDetail = value;
                RaisePropertyChanged(() => TradeArgFlagDetail);
            }
        }
        /// <summary>
        /// 交易账户类别 
        /// </summary>
        public string TradeAcctFlagDetail
        {
            get { return _tradeAcctFlagDetail; }
            set
            {
                _tradeAcctFlagDetail = value;
                RaisePropertyChanged(() => TradeAcctFlagDetail);
            }
        }
        /// <summary>
        /// 序号 
        /// </summary>
        public int OrderNo
        {
            get { return _orderNo; }
            set
            {
                // Not assigned automatically; two instances can hold the same number unless the
                // code that fills them makes it unique.
                _orderNo = value;
                RaisePropertyChanged(() => OrderNo);
            }
        }

        #region 添加界面用
        /// <summary>
        /// Grouped in a region for an add screen. It is an int with no bounds check, so -1 or any
        /// value beyond a list's length can be stored, and it is not kept in sync with StockType.
        /// </summary>
        public int StockTypeIndex
        {
            get { return _stockTypeIndex; }
            set
            {
                _stockTypeIndex = value;
                RaisePropertyChanged(() => StockTypeIndex);
            }
        }
        /// <summary>
        /// Independent of OptionType in the same way StockTypeIndex is independent of StockType.
        /// </summary>
        public int OptionTypeIndex
        {
            get { return _optionTypeIndex; }
            set
            {
                _optionTypeIndex = value;
                RaisePropertyChanged(() => OptionTypeIndex);
            }
        }

        #endregion
        /// <summary>
        /// 组合策略代码
        /// </summary>
        public string OptcombCodeStr
        {
            get { return _optcombCodeStr; }
            set
            {
                // Stored as given, with no link to OptionCodeStr or StockCodeStr.
                _optcombCodeStr = value;
                RaisePropertyChanged(() => OptcombCodeStr);
            }
        }

        /// <summary>
        /// 期权试验调整日期
        /// </summary>
        public string VerticalSplitDateStr
        {
            get { return _verticalSplitDateStr; }
            set
            {
                // The text counterpart of VerticalSplitDate. No accessor converts between them, so
                // after setting the int the string keeps its old value until it is set too.
                _verticalSplitDateStr = value;
                RaisePropertyChanged(() => VerticalSplitDateStr);
            }
        }

        /// <summary>
        /// 上日实时权利仓
        /// </summary>
        public double RealTimeInitperBalanceCall
        {
            get { return _realTimeInitperBalanceCall; }
            set
            {
                // Separate from InitperBalance; setting either leaves the other unchanged.
                _realTimeInitperBalanceCall = value;
                RaisePropertyChanged(() => RealTimeInitperBalanceCall);
            }
        }

        /// <summary>
        /// 最后交易日剩余交易日天数
        /// </summary>
        public int NearFinalTradeDays
        {
            get { return _nearFinalTradeDays; }
            set
            {
                // Stored rather than computed from EndDate or any other date here, so it stays at
                // whatever was last assigned even as the dates change.
                _nearFinalTradeDays = value;
                RaisePropertyChanged(() => NearFinalTradeDays);
            }
        }
    }
}
