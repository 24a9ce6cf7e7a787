/*
 * Holds one security record as eight bindable properties: exchange, code and type strings, a
 * single-character UnderlyStatus, the per-hand amount and order number as integers, and the last
 * price and par value as doubles. Each setter writes its backing field and then raises
 * PropertyChanged through the ObservableObject base, naming the property with a lambda. No setter
 * compares the old and new values, so every assignment notifies listeners, even when the value is
 * unchanged.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public class F27118_Info : ObservableObject
    {
        /// <summary>
        /// Until a setter runs, the backing fields hold their type defaults: null for the strings,
        /// '\0' for the char and zero for the numbers.
        /// </summary>
        private string exchangeType;
        private string stockCode;
        private string stockType;
        private char underlyStatus;
        private int amountPerHand;
        private int orderNo;
        private double lastPrice;
        private double parValue;

        public string ExchangeType
        {
            get
            {
                return this.exchangeType;
            }
            set
            {
                this.exchangeType = value;
                // The field is written before the notification, so a handler that reads
                // ExchangeType sees the new value; the lambda ties the raised name to the
                // property, so renaming the property keeps the two in step.
                base.RaisePropertyChanged<string>(() => this.ExchangeType);
            }
        }

        public string StockCode
        {
            get
            {
                return this.stockCode;
            }
            set
            {
                this.stockCode = value;
                base.RaisePropertyChanged<string>(() => this.StockCode);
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

        public char UnderlyStatus
        {
            get
            {
                return this.underlyStatus;
            }
            set
            {
                this.underlyStatus = value;
                base.RaisePropertyChanged<char>(() => this.UnderlyStatus);
            }
        }

        public int AmountPerHand
        {
            get
            {
                return this.amountPerHand;
            }
            set
            {
                this.amountPerHand = value;
                base.RaisePropertyChanged<int>(() => this.AmountPerHand);
            }
        }

        public int OrderNo
        {
            get
            {
                return this.orderNo;
            }
            set
            {
                this.orderNo = value;
                base.RaisePropertyChanged<int>(() => this.OrderNo);
            }
        }

        public double LastPrice
        {
            get
            {
                return this.lastPrice;
            }
            set
            {
                this.lastPrice = value;
                base.RaisePropertyChanged<double>(() => this.LastPrice);
            }
        }

        public double ParValue
        {
            get
            {
                return this.parValue;
            }
            set
            {
                this.parValue = value;
                base.RaisePropertyChanged<double>(() => this.ParValue);
            }
        }
    }
}
