/*
 * Observable model of one record's fields. Every setter stores its value and then raises a change
 * notification naming that property, so bound views refresh.
 */
using HSUCF.WPF.Core;
namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public class F10010_Info : ObservableObject
    {
        private int main_stockcode;
        private char lof_Type;
        private char fund_status;
        private uint modify_date;
        private string exchange_type;
        private string stockcode;

        public int MainStockcode
        {
            get { return main_stockcode; }
            // The property name comes from the lambda, so the notification follows the property if
            // it is renamed.
            set { main_stockcode = value; RaisePropertyChanged(() => MainStockcode); }
        }
        public char LofType
        {
            get { return lof_Type; }
            // LofType and FundStatus each hold a single character.
            set { lof_Type = value; RaisePropertyChanged(() => LofType); }
        }
        public char FundStatus
        {
            get { return fund_status; }
            set { fund_status = value; RaisePropertyChanged(() => FundStatus); }
        }
        public uint ModifyDate
        {
            get { return modify_date; }
            // ModifyDate is stored as an unsigned integer, not as a DateTime.
            set { modify_date = value; RaisePropertyChanged(() => ModifyDate); }
        }
        public string ExchangeType
        {
            get { return exchange_type; }
            set { exchange_type = value; RaisePropertyChanged(() => ExchangeType); }
        }
        public string StockCode
        {
            get { return stockcode; }
            set { stockcode = value; RaisePropertyChanged(() => StockCode); }
        }
        /// <summary>
        /// This string is kept separately from the integer MainStockcode, so setting either one
        /// leaves the other unchanged.
        /// </summary>
        private string s_main_stockcode;
        public string SMainStockcode
        {
            get { return s_main_stockcode; }
            set { s_main_stockcode = value; RaisePropertyChanged(() => SMainStockcode); }
        }
    }
}
