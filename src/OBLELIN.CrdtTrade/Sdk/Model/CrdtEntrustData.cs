/*
 * Describes one credit entrust record. It carries timing and flags, entrust and business amounts,
 * error text, record and entrust numbers, and one-character status, type and direction codes. It
 * also carries market, seat and order ids, contract id, stock codes, prices and balances, station
 * text, counters and units, and a trailing row count. Fields follow sequential layout, so each
 * member's offset comes from the sizes and alignment of the members before it.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct CrdtEntrustData
    {
        public uint CurrTime;

        public int Busiflag;

        public long BusinessAmount;

        /// <summary>
        /// A 256-character inline buffer between BusinessAmount and OpBranchNo, so its size fixes
        /// the offset of every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000100)]
        public string ErrMsg;

        public int OpBranchNo;

        public long RecordNo;

        public char EntrustStatus;

        public uint ReportTime;

        public long WithdrawAmount;

        public long EntrustAmount;

        public int EntrustNo;

        public uint EntrustReference;

        public ushort FareKind;

        public long RealAmount;

        public char OpEntrustWay;

        public int SessionNo;

        /// <summary>
        /// EntrustType through FundBs are five consecutive one-byte chars under the default ANSI
        /// marshalling. They pack together, with padding only before the int that follows.
        /// </summary>
        public char EntrustType;

        public char EntrustBs;

        public char ReportBs;

        public char StockBs;

        public char FundBs;

        public int OfferTypeIndex;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000005)]
        public string ExchangeType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000004)]
        public string EntrustProp;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000009)]
        public string SeatNo;

        public int OrderNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0000000B)]
        public string OrigOrderId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000013)]
        public string OperatorNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0000000B)]
        public string OrderId;

        public int BatchNo;

        public char CashgroupProp;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string CompactId;

        public int ExchIndex;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000005)]
        public string SubStockType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000005)]
        public string StockType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000007)]
        public string StockCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000007)]
        public string FrozenCode;

        public double EntrustPrice;

        public double BusinessPrice;

        public double BusinessBalance;

        public double ClearBalance;

        public double PrevBalance;

        public ushort RenewFlag;

        public int ReportNo;

        public double CrdtRatio;

        public double Ffare;

        /// <summary>
        /// The second 256-character buffer in this record. Changing its size moves ModifyTimes and
        /// every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000100)]
        public string OpStation;

        public int ModifyTimes;

        public int RealTimeCount;

        public int StoreUnit;

        public int ReportUnit;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string OwnerType;

        public int RowCount;
    }
}
