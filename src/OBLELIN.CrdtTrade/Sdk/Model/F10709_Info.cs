/*
 * Holds one row of dates, codes, status characters and amounts, plus an IsChecked flag, as a
 * bindable object that declares no fields of its own. Each property reads through the base type's
 * GetValue and writes through its SetValue, passing a lambda that selects that same property. Any
 * notification on change is left to the base type, since this class adds no logic beyond these
 * calls.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.CrdtTrade.Sdk.Model
{

    /// <summary>
    /// Derives from ViewModelBase rather than ObservableObject as F10003_Info does, so properties
    /// use the GetValue/SetValue pattern instead of explicit backing fields and
    /// RaisePropertyChanged calls.
    /// </summary>
    public class F10709_Info : ViewModelBase
    {
        public int OpenDate
        {
            // The getter and setter lambdas both name the property they belong to; a new property
            // must follow the same pattern so that GetValue and SetValue refer to one member.
            get { return GetValue(() => this.OpenDate); }
            set { SetValue(() => this.OpenDate, value); }
        }

        /// <summary>
        /// Spelled CompactID with an upper-case D, while F10710_Info uses CompactId, so copying
        /// between the two classes by property name will not pair these.
        /// </summary>
        public string CompactID
        {
            get { return GetValue(() => this.CompactID); }
            set { SetValue(() => this.CompactID, value); }
        }

        /// <summary>
        /// CurrencyID, CompactType, CompactStatus and CompactSource are single char codes; this
        /// class gives no meaning to their values and accepts any char.
        /// </summary>
        public char CurrencyID
        {
            get { return GetValue(() => this.CurrencyID); }
            set { SetValue(() => this.CurrencyID, value); }
        }

        public string StockAccount
        {
            get { return GetValue(() => this.StockAccount); }
            set { SetValue(() => this.StockAccount, value); }
        }

        public string ExchangeID
        {
            get { return GetValue(() => this.ExchangeID); }
            set { SetValue(() => this.ExchangeID, value); }
        }

        public string StockCode
        {
            get { return GetValue(() => this.StockCode); }
            set { SetValue(() => this.StockCode, value); }
        }

        public string StockName
        {
            get { return GetValue(() => this.StockName); }
            set { SetValue(() => this.StockName, value); }
        }

        /// <summary>
        /// Amounts and rates are double, so sums over many rows can pick up binary rounding error;
        /// round or format them where exact decimal output is needed.
        /// </summary>
        public double CreditRate
        {
            get { return GetValue(() => this.CreditRate); }
            set { SetValue(() => this.CreditRate, value); }
        }

        public char CompactType
        {
            get { return GetValue(() => this.CompactType); }
            set { SetValue(() => this.CompactType, value); }
        }

        public char CompactStatus
        {
            get { return GetValue(() => this.CompactStatus); }
            set { SetValue(() => this.CompactStatus, value); }
        }

        public double LeaveCompactBalance
        {
            get { return GetValue(() => this.LeaveCompactBalance); }
            set { SetValue(() => this.LeaveCompactBalance, value); }
        }

        public double LeaveCompactVolume
        {
            get { return GetValue(() => this.LeaveCompactVolume); }
            set { SetValue(() => this.LeaveCompactVolume, value); }
        }

        public double LeaveCompactFare
        {
            get { return GetValue(() => this.LeaveCompactFare); }
            set { SetValue(() => this.LeaveCompactFare, value); }
        }

        public double LeaveCompactInterest
        {
            get { return GetValue(() => this.LeaveCompactInterest); }
            set { SetValue(() => this.LeaveCompactInterest, value); }
        }

        public double TotalDebit
        {
            get { return GetValue(() => this.TotalDebit); }
            set { SetValue(() => this.TotalDebit, value); }
        }
        public double YearRate
        {
            get { return GetValue(() => this.YearRate); }
            set { SetValue(() => this.YearRate, value); }
        }

        /// <summary>
        /// RetEndDate is int here but uint in F10710_Info, so moving a value between the two needs
        /// an explicit cast.
        /// </summary>
        public int RetEndDate
        {
            get { return GetValue(() => this.RetEndDate); }
            set { SetValue(() => this.RetEndDate, value); }
        }

        public char CompactSource
        {
            get { return GetValue(() => this.CompactSource); }
            set { SetValue(() => this.CompactSource, value); }
        }

        public double MarginBuyProfit
        {
            get { return GetValue(() => this.MarginBuyProfit); }
            set { SetValue(() => this.MarginBuyProfit, value); }
        }

        public double ShortSellProfit
        {
            get { return GetValue(() => this.ShortSellProfit); }
            set { SetValue(() => this.ShortSellProfit, value); }
        }
        /// <summary>
        /// Dates in this class are plain int values; nothing here parses them or checks their
        /// range.
        /// </summary>
        public int FineBeginDate
        {
            get { return GetValue(() => this.FineBeginDate); }
            set { SetValue(() => this.FineBeginDate, value); }
        }

        /// <summary>
        /// IsChecked is the only bool member and nothing in this class ties it to any of the data
        /// values.
        /// </summary>
        public bool IsChecked
        {
            get { return GetValue(() => this.IsChecked); }
            set { SetValue(() => this.IsChecked, value); }
        }
    }
}
