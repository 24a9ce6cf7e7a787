using HSUCF.WPF.Core;
using System.Runtime.CompilerServices;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    /// <summary>
    /// Bindable record for one security row of the code-information query. Every setter notifies,
    /// so a view bound to these properties updates on each assignment.
    /// </summary>
    public class F27118_Info : ObservableObject
    {
        /// <summary>
        /// Fields are written only through the property setters, which keeps each change paired
        /// with its notification.
        /// </summary>
        private string exchangeType;
        private string stockCode;
        private string stockType;
        /// <summary>
        /// A char rather than a string, so the default is '\0' until a value is assigned.
        /// </summary>
        private char underlyStatus;
        private int amountPerHand;
        private int orderNo;
        private double lastPrice;
        private double parValue;

        public string ExchangeType
        {
            // NoInlining stops the JIT from inlining this accessor, so it stays a separate call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.exchangeType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter has no equality check, so assigning the same value still raises
                // PropertyChanged.
                this.exchangeType = value;
                // The lambda names the property, so a rename carries into the notification instead
                // of leaving a stale string.
                base.RaisePropertyChanged<string>(() => this.ExchangeType);
            }
        }

        public string StockCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockCode = value;
                base.RaisePropertyChanged<string>(() => this.StockCode);
            }
        }

        public string StockType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockType = value;
                base.RaisePropertyChanged<string>(() => this.StockType);
            }
        }

        public char UnderlyStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.underlyStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.underlyStatus = value;
                base.RaisePropertyChanged<char>(() => this.UnderlyStatus);
            }
        }

        /// <summary>
        /// Starts at 0 until it is set, so any division by this lot size needs a zero check.
        /// </summary>
        public int AmountPerHand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amountPerHand;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amountPerHand = value;
                base.RaisePropertyChanged<int>(() => this.AmountPerHand);
            }
        }

        public int OrderNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.orderNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.orderNo = value;
                base.RaisePropertyChanged<int>(() => this.OrderNo);
            }
        }

        /// <summary>
        /// Doubles keep binary rounding, so a price such as 0.1 is stored only approximately.
        /// </summary>
        public double LastPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lastPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lastPrice = value;
                base.RaisePropertyChanged<double>(() => this.LastPrice);
            }
        }

        public double ParValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.parValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.parValue = value;
                base.RaisePropertyChanged<double>(() => this.ParValue);
            }
        }
    }
}
