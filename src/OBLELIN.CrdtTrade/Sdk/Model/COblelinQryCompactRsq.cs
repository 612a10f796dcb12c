/*
 * Describes one full contract record from a credit contract query. It holds the market and
 * contract id, operator and entrust details, entrust and business prices and amounts, and the
 * occupied balance and quantity. It also holds the begin-of-period, real and current contract
 * balances, amounts and fees, the interest and fine-interest figures with their dates,
 * postponement data, cash group, status and lifecycle dates. Money and rates are doubles,
 * quantities are 64-bit integers, dated fields are uint and status codes are single characters.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// The field order is the marshalled byte order. Under sequential layout each double or long is
    /// aligned to 8 bytes, so reordering fields or widening a char shifts every later offset. For
    /// example, ExchangeID (5) and CompactId (33) fill 38 bytes, so CurrTime starts at 40.
    /// </summary>
    public struct COblelinQryCompactRsq
    {
        //交易市场类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeID;

        //	合约代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string CompactId;

        //当前日期
        public uint CurrTime;

        //*  交易平台操作员所属营业部
        public int OpBranchNo;

        //*  交易平台操作员代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string OperatorNo;

        //	交易平台操作方式
        public char OpEntrustWay;

        //	证券代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;

        //	委托价格
        public double EntrustPrice;

        //	委托数量
        public long EntrustAmount;

        //	实际占用资金额
        public double RealOccupedBalance;

        //	实际占用数量
        public long RealOccupedAmount;

        //	待融资/融券/合约了结占用资金额
        public double OccupedBalance;

        //	待融资/融券/合约了结占用数量
        public long OccupedAmount;

        //	成交价格
        public double BusinessPrice;

        //	成交数量
        public long BusinessAmount;

        //	成交发生资金额
        public double BusinessBalance;

        //	成交费用
        public double BusinessFare;

        //	期初合约余额
        public double BeginCompactBalance;

        //	期初合约数量
        public long BeginCompactAmount;

        //	期初合约费用
        public double BeginCompactFare;

        //	实际合约余额
        public double RealCompactBalance;

        //	实际合约数量
        public long RealCompactAmount;

        //	实际合约费用
        public double RealCompactFare;

        //	实际合约息费
        public double RealCompactInterest;

        //	合约余额
        public double CompactBalance;

        //	合约数量
        public long CompactAmount;

        //	合约费用
        public double CompactFare;

        //	已还利息
        public double RepaidInterest;

        //	计息起始日
        public uint InterestBeginDate;

        //	延期天数
        public int DeferedDays;

        //	约定利率(利率粒度)
        public double YearRate;

        //	折算系数(比例粒度)
        public double CrdtRatio;

        //	合约积数
        public double CompactIntegral;

        //	合约利息
        public double CompactInterest;

        //	合约展期次数
        public int CompactPostponeTimes;

        //	合约展期审批状态
        public char CompactPostponeStatus;

        //	累计展期期限
        public int CompactPostponeTerm;

        //	冻结利息
        public double FrozenInterest;

        //	冻结罚息
        public double FrozenFineInterest;

        //	罚息积数
        public double FineIntegral;

        //	罚息起始日
        public uint FineBeginDate;

        //	约定罚息率(利率粒度)
        public double FineRate;

        //	计息截止日
        public uint InterestDate;

        //	FIXCHAR	计息方式1－未到期计息60－计息终止
        public char CrdtintMode;

        //	最迟归还日
        public uint RetEndDate;

        //	延迟归还日
        public uint DelayRetDate;

        //	现金组编号
        public int CashgroupNo;

        //	合约状态
        public char CompactStatus;

        //	合约创建日期
        public uint CreateDate;

        //	合约了结日期
        public uint RepaidDate;

        //	前一交易日
        public uint PrevEndDate;

        //	有效期
        public uint DateClear;

        //	合约罚息结转金额
        public double CompactFineSettlement;

        //	已还罚息
        public double RepaidFineInterest;

        //	实际提前了结金额
        public double RealRepaycostBalance;

        ///*	提前了结发生金额*/
        public double RepaycostBalance;

        //	成本价标志
        public char PrimerateFlag;

        /// <summary>
        /// The trailing field comes after PrimerateFlag, and its offset follows from the sizes and
        /// padding of all the fields above it.
        /// </summary>
        public int RowCount;
    }
}
