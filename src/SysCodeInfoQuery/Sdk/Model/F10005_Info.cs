/*
 * Holds one record of values as plain properties on an ObservableObject base, with each private
 * field exposed by one public property of the same type (char, string, int or long). Every getter
 * returns its field unchanged. Every setter first stores the value and then calls the base
 * RaisePropertyChanged with an expression naming that same property. There is no constructor, no
 * validation and no value derived from another, so properties can be set in any order and each
 * assignment affects only its own field and its own notification.
 */
namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    using HSUCF.WPF.Core;

    /// <summary>
    /// With no constructor, a new instance starts with every field at its language default: '\0'
    /// for char, 0 for int and long, null for string. Only the setters raise notifications, so
    /// these starting values are never announced, and a reader cannot tell an unset field from one
    /// explicitly set to its default.
    /// </summary>
    public class F10005_Info : ObservableObject
    {
        /// <summary>
        /// Each char field holds exactly one UTF-16 code unit. String fields such as stockType and
        /// frozenCode can hold text of any length, including empty.
        /// </summary>
        private char stockTypeAss;
        private string stockType;
        private string subStockType;
        private string typeName;
        private char moneyType;
        private string frozenCode;
        private char trustee;
        private char overdraw;
        private char assetFlag;
        /// <summary>
        /// The int fields take the full signed 32-bit range; zero and negative values are stored
        /// like any other, so any range rule on them has to be kept by whoever assigns them.
        /// </summary>
        private int amountPerHand;
        private int storeUnit;
        private int reportUnit;
        private int buyUnit;
        private int sellUnit;
        private int priceStep;
        private int priceGrad;
        private char reportDirection;
        private char fundDirection;
        private char stockDirection;
        private char fundFrozen;
        private char fundRealBack;
        private char stockRealBack;
        private char matchType;
        private char tnType;
        private int fundBackN;
        private int stockBackN;
        /// <summary>
        /// parValue and the amount and balance fields are long, so they hold 64-bit values. Copying
        /// one into an int property needs an explicit cast, which can lose the high bits.
        /// </summary>
        private long parValue;
        private char defaultpriceType;
        private char limitpriceType;
        private char basepriceType;
        /// <summary>
        /// String setters store the reference they are given; null and empty strings are both
        /// accepted and stay distinct values.
        /// </summary>
        private string buyClient;
        private string sellClient;
        private string buyHolder;
        private string sellHolder;
        private string enEntrustWay;
        private int eligRiskLevel;
        private int limitValueUp;
        private int limitValueLow;
        private long highAmount;
        private long lowAmount;
        private long highBalance;
        private long lowBalance;
        private long cancelHighBalance;
        private long cancelLowBalance;
        private char bondinvFlag;
        private long marketHighAmount;
        private long marketLowAmount;
        private string exch;

        public char AssetFlag
        {
            get
            {
                return this.assetFlag;
            }
            set
            {
                // The field is written before the notification is raised, so any code run from
                // RaisePropertyChanged that reads AssetFlag gets the new value; raising first
                // would expose the old one.
                this.assetFlag = value;
                // The property is named by a lambda expression rather than a string literal, so
                // renaming the property through the compiler keeps the notified name in step. C#
                // builds a new expression tree object on every call.
                base.RaisePropertyChanged<char>(() => this.AssetFlag);
            }
        }

        public int AmountPerHand
        {
            get
            {
                return this.amountPerHand;
            }
            // There is no comparison with the old value, so assigning the current value again
            // still raises a notification.
            set
            {
                this.amountPerHand = value;
                // The generic argument is kept equal to the property's type (int here); when a
                // property's type changes, change the argument in its RaisePropertyChanged call as
                // well.
                base.RaisePropertyChanged<int>(() => this.AmountPerHand);
            }
        }

        public char BasepriceType
        {
            get
            {
                return this.basepriceType;
            }
            set
            {
                this.basepriceType = value;
                base.RaisePropertyChanged<char>(() => this.BasepriceType);
            }
        }

        /// <summary>
        /// BuyClient and SellClient, like BuyHolder and SellHolder, are separate fields; setting
        /// one never changes or notifies the other.
        /// </summary>
        public string BuyClient
        {
            get
            {
                return this.buyClient;
            }
            set
            {
                this.buyClient = value;
                base.RaisePropertyChanged<string>(() => this.BuyClient);
            }
        }

        public string BuyHolder
        {
            get
            {
                return this.buyHolder;
            }
            set
            {
                this.buyHolder = value;
                base.RaisePropertyChanged<string>(() => this.BuyHolder);
            }
        }

        /// <summary>
        /// No relation to SellUnit, ReportUnit or StoreUnit is enforced, and a zero or negative
        /// unit is kept as given.
        /// </summary>
        public int BuyUnit
        {
            get
            {
                return this.buyUnit;
            }
            set
            {
                this.buyUnit = value;
                base.RaisePropertyChanged<int>(() => this.BuyUnit);
            }
        }

        /// <summary>
        /// CancelHighBalance and CancelLowBalance are stored independently, so nothing keeps the
        /// high value at or above the low one. For example, setting CancelLowBalance to 500 and
        /// then CancelHighBalance to 100 leaves both exactly as assigned; any ordering must be kept
        /// by the code that fills them.
        /// </summary>
        public long CancelHighBalance
        {
            get
            {
                return this.cancelHighBalance;
            }
            set
            {
                this.cancelHighBalance = value;
                base.RaisePropertyChanged<long>(() => this.CancelHighBalance);
            }
        }

        public long CancelLowBalance
        {
            get
            {
                return this.cancelLowBalance;
            }
            set
            {
                this.cancelLowBalance = value;
                base.RaisePropertyChanged<long>(() => this.CancelLowBalance);
            }
        }

        /// <summary>
        /// DefaultpriceType, LimitpriceType and BasepriceType are single chars with no set of
        /// allowed characters checked, so any char, including '\0', is stored.
        /// </summary>
        public char DefaultpriceType
        {
            get
            {
                return this.defaultpriceType;
            }
            set
            {
                this.defaultpriceType = value;
                base.RaisePropertyChanged<char>(() => this.DefaultpriceType);
            }
        }

        /// <summary>
        /// StockTypeAss is a char, while StockType and SubStockType are strings; this class does
        /// not keep the three consistent with one another.
        /// </summary>
        public char StockTypeAss
        {
            get
            {
                return this.stockTypeAss;
            }
            set
            {
                this.stockTypeAss = value;
                base.RaisePropertyChanged<char>(() => this.StockTypeAss);
            }
        }

        /// <summary>
        /// EligRiskLevel is a plain int with no bounds, so for example 0, -1 and 99 are all kept
        /// exactly as assigned.
        /// </summary>
        public int EligRiskLevel
        {
            get
            {
                return this.eligRiskLevel;
            }
            set
            {
                this.eligRiskLevel = value;
                base.RaisePropertyChanged<int>(() => this.EligRiskLevel);
            }
        }

        /// <summary>
        /// The string is stored whole; nothing here splits or parses it.
        /// </summary>
        public string EnEntrustWay
        {
            get
            {
                return this.enEntrustWay;
            }
            set
            {
                this.enEntrustWay = value;
                base.RaisePropertyChanged<string>(() => this.EnEntrustWay);
            }
        }

        public string Exch
        {
            get
            {
                return this.exch;
            }
            set
            {
                this.exch = value;
                base.RaisePropertyChanged<string>(() => this.Exch);
            }
        }

        public string FrozenCode
        {
            get
            {
                return this.frozenCode;
            }
            set
            {
                this.frozenCode = value;
                base.RaisePropertyChanged<string>(() => this.FrozenCode);
            }
        }

        public char FundDirection
        {
            get
            {
                return this.fundDirection;
            }
            set
            {
                this.fundDirection = value;
                base.RaisePropertyChanged<char>(() => this.FundDirection);
            }
        }

        public char FundFrozen
        {
            get
            {
                return this.fundFrozen;
            }
            set
            {
                this.fundFrozen = value;
                base.RaisePropertyChanged<char>(() => this.FundFrozen);
            }
        }

        /// <summary>
        /// FundRealBack (char) and FundBackN (int) are set through separate properties with
        /// separate notifications, so a listener watching only one is not told when the other
        /// changes. The same holds for StockRealBack and StockBackN.
        /// </summary>
        public char FundRealBack
        {
            get
            {
                return this.fundRealBack;
            }
            set
            {
                this.fundRealBack = value;
                base.RaisePropertyChanged<char>(() => this.FundRealBack);
            }
        }

        public int FundBackN
        {
            get
            {
                return this.fundBackN;
            }
            set
            {
                this.fundBackN = value;
                base.RaisePropertyChanged<int>(() => this.FundBackN);
            }
        }

        /// <summary>
        /// HighAmount/LowAmount and HighBalance/LowBalance follow the same rule as the cancel pair:
        /// each bound is written alone, and nothing compares it with its partner.
        /// </summary>
        public long HighAmount
        {
            get
            {
                return this.highAmount;
            }
            set
            {
                this.highAmount = value;
                base.RaisePropertyChanged<long>(() => this.HighAmount);
            }
        }

        public long HighBalance
        {
            get
            {
                return this.highBalance;
            }
            set
            {
                this.highBalance = value;
                base.RaisePropertyChanged<long>(() => this.HighBalance);
            }
        }

        public char LimitpriceType
        {
            get
            {
                return this.limitpriceType;
            }
            set
            {
                this.limitpriceType = value;
                base.RaisePropertyChanged<char>(() => this.LimitpriceType);
            }
        }

        /// <summary>
        /// The limit values are int, while the amount and balance bounds are long. A value above
        /// 2,147,483,647 therefore fits the latter but not the former.
        /// </summary>
        public int LimitValueLow
        {
            get
            {
                return this.limitValueLow;
            }
            set
            {
                this.limitValueLow = value;
                base.RaisePropertyChanged<int>(() => this.LimitValueLow);
            }
        }

        public int LimitValueUp
        {
            get
            {
                return this.limitValueUp;
            }
            set
            {
                this.limitValueUp = value;
                base.RaisePropertyChanged<int>(() => this.LimitValueUp);
            }
        }

        public long LowAmount
        {
            get
            {
                return this.lowAmount;
            }
            set
            {
                this.lowAmount = value;
                base.RaisePropertyChanged<long>(() => this.LowAmount);
            }
        }

        public long LowBalance
        {
            get
            {
                return this.lowBalance;
            }
            set
            {
                this.lowBalance = value;
                base.RaisePropertyChanged<long>(() => this.LowBalance);
            }
        }

        public char MatchType
        {
            get
            {
                return this.matchType;
            }
            set
            {
                this.matchType = value;
                base.RaisePropertyChanged<char>(() => this.MatchType);
            }
        }

        public char MoneyType
        {
            get
            {
                return this.moneyType;
            }
            set
            {
                this.moneyType = value;
                base.RaisePropertyChanged<char>(() => this.MoneyType);
            }
        }

        /// <summary>
        /// ParValue is a long like the balances, but this class attaches no scale or unit to it;
        /// the number is kept exactly as assigned.
        /// </summary>
        public long ParValue
        {
            get
            {
                return this.parValue;
            }
            set
            {
                this.parValue = value;
                base.RaisePropertyChanged<long>(() => this.ParValue);
            }
        }

        /// <summary>
        /// A PriceGrad or PriceStep of 0 is stored like any other value; this class gives no
        /// guarantee that either is positive.
        /// </summary>
        public int PriceGrad
        {
            get
            {
                return this.priceGrad;
            }
            set
            {
                this.priceGrad = value;
                base.RaisePropertyChanged<int>(() => this.PriceGrad);
            }
        }

        public int PriceStep
        {
            get
            {
                return this.priceStep;
            }
            set
            {
                this.priceStep = value;
                base.RaisePropertyChanged<int>(() => this.PriceStep);
            }
        }

        public int ReportUnit
        {
            get
            {
                return this.reportUnit;
            }
            set
            {
                this.reportUnit = value;
                base.RaisePropertyChanged<int>(() => this.ReportUnit);
            }
        }

        public char ReportDirection
        {
            get
            {
                return this.reportDirection;
            }
            set
            {
                this.reportDirection = value;
                base.RaisePropertyChanged<char>(() => this.ReportDirection);
            }
        }

        public int SellUnit
        {
            get
            {
                return this.sellUnit;
            }
            set
            {
                this.sellUnit = value;
                base.RaisePropertyChanged<int>(() => this.SellUnit);
            }
        }

        public string SubStockType
        {
            get
            {
                return this.subStockType;
            }
            set
            {
                this.subStockType = value;
                base.RaisePropertyChanged<string>(() => this.SubStockType);
            }
        }

        public string StockType
        {
            get
            {
                return this.stockType;
            }
            set
            {
                this.stockType = value;
                base.RaisePropertyChanged<string>(() => this.StockType);
            }
        }

        public char StockDirection
        {
            get
            {
                return this.stockDirection;
            }
            set
            {
                this.stockDirection = value;
                base.RaisePropertyChanged<char>(() => this.StockDirection);
            }
        }

        public char StockRealBack
        {
            get
            {
                return this.stockRealBack;
            }
            set
            {
                this.stockRealBack = value;
                base.RaisePropertyChanged<char>(() => this.StockRealBack);
            }
        }

        public int StockBackN
        {
            get
            {
                return this.stockBackN;
            }
            set
            {
                this.stockBackN = value;
                base.RaisePropertyChanged<int>(() => this.StockBackN);
            }
        }

        public int StoreUnit
        {
            get
            {
                return this.storeUnit;
            }
            set
            {
                this.storeUnit = value;
                base.RaisePropertyChanged<int>(() => this.StoreUnit);
            }
        }

        public string SellClient
        {
            get
            {
                return this.sellClient;
            }
            set
            {
                this.sellClient = value;
                base.RaisePropertyChanged<string>(() => this.SellClient);
            }
        }

        public string SellHolder
        {
            get
            {
                return this.sellHolder;
            }
            set
            {
                this.sellHolder = value;
                base.RaisePropertyChanged<string>(() => this.SellHolder);
            }
        }

        public char TnType
        {
            get
            {
                return this.tnType;
            }
            set
            {
                this.tnType = value;
                base.RaisePropertyChanged<char>(() => this.TnType);
            }
        }

        /// <summary>
        /// Trustee, Overdraw and BondinvFlag are char rather than bool, so they can hold any
        /// character and are not limited to two states.
        /// </summary>
        public char Trustee
        {
            get
            {
                return this.trustee;
            }
            set
            {
                this.trustee = value;
                base.RaisePropertyChanged<char>(() => this.Trustee);
            }
        }

        public char Overdraw
        {
            get
            {
                return this.overdraw;
            }
            set
            {
                this.overdraw = value;
                base.RaisePropertyChanged<char>(() => this.Overdraw);
            }
        }

        public string TypeName
        {
            get
            {
                return this.typeName;
            }
            set
            {
                this.typeName = value;
                base.RaisePropertyChanged<string>(() => this.TypeName);
            }
        }

        public char BondinvFlag
        {
            get
            {
                return this.bondinvFlag;
            }
            set
            {
                this.bondinvFlag = value;
                base.RaisePropertyChanged<char>(() => this.BondinvFlag);
            }
        }

        /// <summary>
        /// MarketHighAmount and MarketLowAmount are separate from HighAmount and LowAmount;
        /// changing one pair neither copies into nor notifies for the other.
        /// </summary>
        public long MarketHighAmount
        {
            get
            {
                return this.marketHighAmount;
            }
            set
            {
                this.marketHighAmount = value;
                base.RaisePropertyChanged<long>(() => this.MarketHighAmount);
            }
        }

        /// <summary>
        /// An assignment here raises a notification only for MarketLowAmount, so a listener that
        /// needs both market bounds handles two notifications when both change.
        /// </summary>
        public long MarketLowAmount
        {
            get
            {
                return this.marketLowAmount;
            }
            set
            {
                this.marketLowAmount = value;
                base.RaisePropertyChanged<long>(() => this.MarketLowAmount);
            }
        }
    }
}
