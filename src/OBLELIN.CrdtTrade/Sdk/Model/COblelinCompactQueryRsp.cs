/*
 * Describes one contract row from a credit contract query: identifiers and stock, one-character
 * type, status and source codes, rates, integrals, interest, return date, real amounts and fees,
 * and the postponement status. With sequential layout the four string buffers and three chars end
 * at byte 81, so YearRate is padded to start at byte 88.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct COblelinCompactQueryRsp
    {
        //	合约代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string CompactID;

        //	交易市场类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeID;

        //	证券代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;

        //	证券名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string StockName;

        //	合约类型
        public char CompactType;

        //	合约状态
        public char CompactStatus;

        //	合约金额来源
        public char CompactSource;

        //	年利率
        public double YearRate;

        //	合约积数
        public double CompactIntegral;

        //罚息利率
        public double FineRate;

        //罚息积数
        public double FineIntegral;

        //合约利息
        public double CompactInterest;

        //已还利息
        public double RepaidInterest;

        //实际合约息费
        public double RealCompactInterest;

        //最迟归还日期
        public uint RetEndDate;

        //实际合约数量
        public double RealCompactAmount;

        //折算比例
        public double CrdtRatio;

        //实际合约资金额
        public double RealCompactBalance;

        //实际合约费用
        public double RealCompactFare;

        //展期状态
        public char CompactPostponeStatus;

        /// <summary>
        /// This field follows the final char at byte 184, so padding places it at 188 and the
        /// marshalled record totals 192 bytes.
        /// </summary>
        public int RowCount;
    }
}
