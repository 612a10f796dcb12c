/*
 * Holds one row of client, account, stock and amount values as a bindable object with no fields of
 * its own. Each property reads through GetValue and writes through SetValue of the ViewModelBase
 * base type, passing a lambda that selects the property itself. Several members share names with
 * F10709_Info and F10003_Info but differ in type or spelling, so values cannot be copied across by
 * name alone.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// Unlike F10709_Info it has no IsChecked member, so every property here is a data value.
    /// </summary>
    public class F10710_Info : ViewModelBase
    {

        /// <summary>
        /// InitDate, RetEndDate, CreateDate and ClearDate are uint, so they cannot hold negative
        /// values and need a cast when compared with the int dates of F10709_Info.
        /// </summary>
        public uint InitDate
        {
            get { return GetValue(() => this.InitDate); }
            set { SetValue(() => this.InitDate, value); }
        }

        public string FundAccount
        {
            get { return GetValue(() => this.FundAccount); }
            set { SetValue(() => this.FundAccount, value); }
        }

        public string ClientName
        {
            get { return GetValue(() => this.ClientName); }
            set { SetValue(() => this.ClientName, value); }
        }

        /// <summary>
        /// BranchNo matches the int BranchNo of F10003_Info in name and type, the only member here
        /// that lines up directly with that class.
        /// </summary>
        public int BranchNo
        {
            get { return GetValue(() => this.BranchNo); }
            set { SetValue(() => this.BranchNo, value); }
        }

        public string CrdtLevel
        {
            get { return GetValue(() => this.CrdtLevel); }
            set { SetValue(() => this.CrdtLevel, value); }
        }

        /// <summary>
        /// Monetary and ratio values are double; this class does no rounding or sign check on them.
        /// </summary>
        public double CashAsset
        {
            get { return GetValue(() => this.CashAsset); }
            set { SetValue(() => this.CashAsset, value); }
        }

        public double MarketValue
        {
            get { return GetValue(() => this.MarketValue); }
            set { SetValue(() => this.MarketValue, value); }
        }

        /// <summary>
        /// TotalDebit has the same name and double type as in F10709_Info, so it can be copied
        /// across without conversion.
        /// </summary>
        public double TotalDebit
        {
            get { return GetValue(() => this.TotalDebit); }
            set { SetValue(() => this.TotalDebit, value); }
        }

        public double PerAssurescaleValue
        {
            get { return GetValue(() => this.PerAssurescaleValue); }
            set { SetValue(() => this.PerAssurescaleValue, value); }
        }

        /// <summary>
        /// CompactApplyStatus and CompactType are single char codes with no validation here.
        /// </summary>
        public char CompactApplyStatus
        {
            get { return GetValue(() => this.CompactApplyStatus); }
            set { SetValue(() => this.CompactApplyStatus, value); }
        }

        /// <summary>
        /// RiskRemindInfo, AutoauditFailReason and Remark are free strings; nothing in this class
        /// trims them or guards against null.
        /// </summary>
        public string RiskRemindInfo
        {
            get { return GetValue(() => this.RiskRemindInfo); }
            set { SetValue(() => this.RiskRemindInfo, value); }
        }

        public string AutoauditFailReason
        {
            get { return GetValue(() => this.AutoauditFailReason); }
            set { SetValue(() => this.AutoauditFailReason, value); }
        }

        public string Remark
        {
            get { return GetValue(() => this.Remark); }
            set { SetValue(() => this.Remark, value); }
        }

        public double RealCompactInterest
        {
            get { return GetValue(() => this.RealCompactInterest); }
            set { SetValue(() => this.RealCompactInterest, value); }
        }

        /// <summary>
        /// Spelled CompactId here but CompactID in F10709_Info, so mapping code must pair the two
        /// names by hand.
        /// </summary>
        public string CompactId
        {
            get { return GetValue(() => this.CompactId); }
            set { SetValue(() => this.CompactId, value); }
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

        public string StockAccount
        {
            get { return GetValue(() => this.StockAccount); }
            set { SetValue(() => this.StockAccount, value); }
        }

        /// <summary>
        /// This class has ExchangeType where F10709_Info has ExchangeID; both are strings, and
        /// mapping between the classes has to pair them explicitly.
        /// </summary>
        public string ExchangeType
        {
            get { return GetValue(() => this.ExchangeType); }
            set { SetValue(() => this.ExchangeType, value); }
        }

        public uint RetEndDate
        {
            get { return GetValue(() => this.RetEndDate); }
            set { SetValue(() => this.RetEndDate, value); }
        }

        public char CompactType
        {
            get { return GetValue(() => this.CompactType); }
            set { SetValue(() => this.CompactType, value); }
        }

        public double RealCompactBalance
        {
            get { return GetValue(() => this.RealCompactBalance); }
            set { SetValue(() => this.RealCompactBalance, value); }
        }

        public double RealCompactAmount
        {
            get { return GetValue(() => this.RealCompactAmount); }
            set { SetValue(() => this.RealCompactAmount, value); }
        }

        public double RealCompactFare
        {
            get { return GetValue(() => this.RealCompactFare); }
            set { SetValue(() => this.RealCompactFare, value); }
        }

        public uint CreateDate
        {
            get { return GetValue(() => this.CreateDate); }
            set { SetValue(() => this.CreateDate, value); }
        }

        public uint ClearDate
        {
            get { return GetValue(() => this.ClearDate); }
            set { SetValue(() => this.ClearDate, value); }
        }

        /// <summary>
        /// SerialNo is int while the dates in this class are uint; nothing here generates or checks
        /// it, so its value comes only from whoever sets it.
        /// </summary>
        public int SerialNo
        {
            get { return GetValue(() => this.SerialNo); }
            set { SetValue(() => this.SerialNo, value); }
        }



    }
}
