#region using

using System;
using System.Runtime.InteropServices;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Fixed-layout record of one security type's trading attributes. Field order and the SizeConst
    /// of each string set the byte layout, so reordering fields, resizing strings or changing a
    /// field's type breaks decoding of the binary record. No StructLayout attribute is given, so
    /// the default sequential layout for structs applies. ByValTStr sizes include the terminating
    /// character, so StockType holds at most 4 visible characters and TypeName at most 16. The Char
    /// fields are single-code flags, and each one's allowed values are listed in its summary. The
    /// limit fields treat a value of zero or below as "no limit".
    /// </summary>
    public struct StktypeData
    {
        /// <summary>
        ///     资产标志
        /// </summary>
        public Char StockTypeAss;

        /// <summary>
        ///     证券类别
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String StockType;

        #region 证券类别属性

        /// <summary>
        ///     证券子类
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String SubStockType;

        /// <summary>
        ///     证券类别名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String TypeName;

        /// <summary>
        ///     货币类型
        /// </summary>
        public Char MoneyType;

        /// <summary>
        ///     可冻结代码=' ','Y'
        /// </summary>
        public Char FrozenCode;

        /// <summary>
        ///     可交易标志   表示此证券是业当前新证券默认的可做托管证券标志(IFatherStockType中)。是否可做托管仍需判断对应的主板类别、创新层类别和创业板类别的表cstktypes(TtFundcompany中)
        /// </summary>
        public Char Trustee;

        /// <summary>
        ///     T+0卖出标志   表示此证券是业当前新证券默认的T+0证券标志(IFatherStockType中)。是否T+0卖出仍需判断主板类别的表cstktypes(TtFundcompany中)
        /// </summary>
        public Char Overdraw;

        /// <summary>
        ///     资金资产标志  1-资产类证券，0-证券
        /// </summary>
        public Char AssetFlag;

        /// <summary>
        ///     每手股数
        /// </summary>
        public int AmountPerHand;

        /// <summary>
        ///     存储单位   <0存储计量单位  >=0储存结算单位
        /// </summary>
        public int StoreUnit;

        /// <summary>
        ///     申报单位   报盘单位  <0＝－1 存储计量单位,该字段作废 >0＝存储单位 <0＝结算单位
        /// </summary>
        public int ReportUnit;

        /// <summary>
        ///     买入数量单位  <0，= -1存储计量单位，该字段作废 >0＝存储单位 < 0＝界面买入数量单位
        /// </summary>
        public int BuyUnit;

        /// <summary>
        ///     卖出数量单位  <0，＝-1存储计量单位，该字段作废 >0＝存储单位 < 0＝界面卖出数量单位
        /// </summary>
        public int SellUnit;

        /// <summary>
        ///     价格变动单位 相应有内部系数,表10
        /// </summary>
        public int PriceStep;

        /// <summary>
        ///     显示价位
        /// </summary>
        public int PriceGrad;

        /// <summary>
        ///     漏斗方式  0:轮流发送 1:分开发送 2:集中发送
        /// </summary>
        public Char ReportDirection;

        /// <summary>
        ///     资金是否允许透支  BUY=1, SELL=2, BUY_SELL=3
        /// </summary>
        public Char FundDirection;

        /// <summary>
        ///     证券是否允许透支  BUY=2, SELL=1, BUY_SELL=3
        /// </summary>
        public Char StockDirection;

        /// <summary>
        ///     资金是否冻结   已冻结的此类证券卖出资金按照资金解冻系数返回用户，卖出证券按照证券解冻系数返回用户
        /// </summary>
        public Char FundFrozen;

        /// <summary>
        ///     卖出是否开平仓资金  Y－是  N－否
        /// </summary>
        public Char FundRealBack;

        /// <summary>
        ///     卖出是否开平仓证券  Y－是  N－否
        /// </summary>
        public Char StockRealBack;

        /// <summary>
        ///     撮合模式 C固定价格 S即时撮合 A两者都有
        /// </summary>
        public Char MatchType;

        /// <summary>
        ///     二板标志   0:未二板证券 1:二板标志 3:临时二板证券 Z:对应主委托品种的二板证券
        /// </summary>
        public Char TnType;

        /// <summary>
        ///     本金解冻系数
        /// </summary>
        public int FundBackN;

        /// <summary>
        ///     证券解冻系数
        /// </summary>
        public int StockBackN;

        /// <summary>
        ///     面值
        /// </summary>
        public long ParValue;

        /// <summary>
        ///     证券的缺省价格类型
        /// </summary>
        public Char DefaultpriceType;

        /// <summary>
        ///     买卖方向价格限制  0: 买卖无限制 1: 买价高于卖价 2: 卖价低于买价
        /// </summary>
        public Char LimitpriceType;

        /// <summary>
        ///     基准价格类型   0-上次收盘价， 1-择时功能确认价
        /// </summary>
        public Char BasepriceType;
        #endregion

        #region 证券类别属性：委托、撤单属性
        /// <summary>
        ///     买入上报客户端
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public String BuyClient;

        /// <summary>
        ///     卖出上报客户端
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public String SellClient;

        /// <summary>
        ///     买入直接上报股东
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String BuyHolder;

        /// <summary>
        ///     卖出直接上报股东
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String SellHolder;

        /// <summary>
        ///     有效的委托方式
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public String EnEntrustWay;

        /// <summary>
        ///     适当性检查证券的风险级别
        /// </summary>
        public int EligRiskLevel;

        /// <summary>
        ///     高于申报价格上限(如果没有则不限制购买)
        /// </summary>
        public int LimitValueUp;

        /// <summary>
        ///     低于申报价格下限(如果没有则不限制购买)
        /// </summary>
        public int LimitValueLow;

        /// <summary>
        ///     委托买入数量上限(<=0表示不限制)
        /// </summary>
        public long HighAmount;

        /// <summary>
        ///     委托买入数量下限(<=0表示不限制)
        /// </summary>
        public long LowAmount;

        /// <summary>
        ///     委托资金上限(<=0表示不限制)
        /// </summary>
        public long HighBalance;

        /// <summary>
        ///     委托资金下限(<=0表示不限制)
        /// </summary>
        public long LowBalance;

        /// <summary>
        ///     撤单资金上限（<=0表示不限制）
        /// </summary>
        public long CancelHighBalance;

        /// <summary>
        ///     撤单资金下限（<=0表示不限制）
        /// </summary>
        public long CancelLowBalance;

        /// <summary>
        ///     债券比例申购类别   0默认 1默认且该品种只支持比例申购 9 非比例申购
        /// </summary>
        public Char BondinvFlag;

        /// <summary>
        ///     市价申报委托买入数量上限(<=0表示不限制)
        /// </summary>
        public long MarketHighAmount;

        /// <summary>
        ///     市价申报委托买入数量下限(<=0表示不限制)
        /// </summary>
        public long MarketLowAmount;
        #endregion
    }
}
