/*
 * Holds a char status and two strings in private fields, each exposed by a property whose setter
 * stores the value and then raises the base class's change notification for that property.
 */
namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    using HSUCF.WPF.Core;

    public class F10009_Info : ObservableObject
    {
        private char ofcodeStatus;
        private string stockCode;
        private string exchangeType;

        public char OfcodeStatus
        {
            get
            {
                return this.ofcodeStatus;
            }
            set
            {
                this.ofcodeStatus = value;
                base.RaisePropertyChanged<char>(() => this.OfcodeStatus);
            }
        }

        public string StockCode
        {
            get
            {
                return this.stockCode;
            }
            // Nothing links StockCode to ExchangeType. Either may be null or empty, and every
            // assignment raises a notification, even when the value is unchanged.
            set
            {
                this.stockCode = value;
                base.RaisePropertyChanged<string>(() => this.StockCode);
            }
        }

        public string ExchangeType
        {
            get
            {
                return this.exchangeType;
            }
            set
            {
                this.exchangeType = value;
                base.RaisePropertyChanged<string>(() => this.ExchangeType);
            }
        }
    }
}
