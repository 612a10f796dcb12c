/*
 * Describes one surplus-quantity row for a stock in an account. It holds the date, account,
 * market, code and name, then the begin, current, surplus and corrected amounts as 64-bit
 * integers, followed by a cash group number and a row count.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct CCrdtSurplusQryRsp
    {
        public int InitDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000013)]
        public string FundAccount;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000005)]
        public string ExchangeType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000007)]
        public string StockCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string StockName;

        public long BeginAmount;

        public long CurrentAmount;

        public long SurplusAmount;

        public long CorrectAmount;

        public int CashgroupNo;

        public int RowCount;
    }
}
