/*
 * Describes one record returned by a contract-application query. It carries account and client
 * identity, credit level, asset and debit totals, and the application status with risk and
 * audit-failure text, followed by the contract's stock, amounts, fees and dates. Each string is an
 * inline fixed-size character buffer, so the marshalled size does not depend on the text. The
 * field order is the byte order of the record.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct CCompactApplyQueryRsp
    {
        public uint InitDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0013)]
        public string FundAccount;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0000003D)]
        public string ClientName;

        public int BranchNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0000000B)]
        public string CrdtLevel;

        public double CashAsset;

        public double MarketValue;

        public double TotalDebit;

        public double PerAssurescaleValue;

        public char CompactApplyStatus;

        /// <summary>
        /// A 501-character inline buffer, the widest in this record, so it accounts for most of the
        /// record's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x000001F5)]
        public string RiskRemindInfo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000100)]
        public string AutoauditFailReason;

        public double RealCompactInterest;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string CompactId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000007)]
        public string StockCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string StockName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000015)]
        public string StockAccount;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000005)]
        public string ExchangeType;

        public uint RetEndDate;

        public char CompactType;

        public double RealCompactBalance;

        public double RealCompactAmount;

        public double RealCompactFare;

        public uint CreateDate;

        public uint ClearDate;

        public int SerialNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000100)]
        public string Remark;

        /// <summary>
        /// The last field, so its offset depends on every field above it. Adding or resizing any
        /// earlier field moves it.
        /// </summary>
        public int RowCount;
    }
}
