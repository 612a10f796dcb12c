/*
 * Holds one contract record for display and editing. Each property is read and written through the
 * inherited ViewModelBase GetValue and SetValue helpers rather than a private field. Each getter
 * and setter passes the helpers a lambda that names its own property. Values are loosely typed:
 * some amounts are strings and others doubles, dates are uint, and the various flags are single
 * chars.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.CrdtTrade.Models
{
    /// <summary>
    /// Every property follows one pattern. When adding or renaming a property, keep both lambdas in
    /// its getter and setter pointing at that same property.
    /// </summary>
    public class InfoCompact : ViewModelBase
    {
        // 开仓日期
        public uint InitDate
        {
            // Held as an unsigned integer, so the date can never be negative, while the trade time
            // in CurrTime below is a signed int.
            get { return GetValue( () => InitDate ); }
            set { SetValue( () => InitDate, value ); }
        }

        // 最新交易日
        public uint CurrDate
        {
            get { return GetValue( () => CurrDate ); }
            set { SetValue( () => CurrDate, value ); }
        }

        // 最新交易时间
        public int CurrTime
        {
            get { return GetValue( () => CurrTime ); }
            set { SetValue( () => CurrTime, value ); }
        }

        // 合同编号
        public string CompactId
        {
            get { return GetValue( () => CompactId ); }
            set { SetValue( () => CompactId, value ); }
        }

        // 资金帐号
        public string FundAccount
        {
            get { return GetValue( () => FundAccount ); }
            set { SetValue( () => FundAccount, value ); }
        }

        // 股东帐号
        public string StockAccount
        {
            get { return GetValue( () => StockAccount ); }
            set { SetValue( () => StockAccount, value ); }
        }

        // 交易所类别
        public string ExchangeType
        {
            get { return GetValue( () => ExchangeType ); }
            set { SetValue( () => ExchangeType, value ); }
        }

        // 证券代码
        public string StockCode
        {
            get { return GetValue( () => StockCode ); }
            set { SetValue( () => StockCode, value ); }
        }

        // 证券名称
        public string StockName
        {
            get { return GetValue( () => StockName ); }
            set { SetValue( () => StockName, value ); }
        }

        // 现金资产
        public string CashAsset
        {
            // Stored as a string, unlike MarketValueBegin, which is a double. Arithmetic on it
            // needs parsing first, and a null or empty value has to be handled by the caller.
            get { return GetValue( () => CashAsset ); }
            set { SetValue( () => CashAsset, value ); }
        }

        // 开仓市值
        public double MarketValueBegin
        {
            // A double, so sums of market values can carry binary rounding error.
            get { return GetValue( () => MarketValueBegin ); }
            set { SetValue( () => MarketValueBegin, value ); }
        }

        // 总负债合计
        public string TotalDebit
        {
            get { return GetValue( () => TotalDebit ); }
            set { SetValue( () => TotalDebit, value ); }
        }

        // 履约保证金比例
        public double PerAssurescaleValue
        {
            // A double ratio, and nothing in this class limits its range.
            get { return GetValue( () => PerAssurescaleValue ); }
            set { SetValue( () => PerAssurescaleValue, value ); }
        }

        // 风险提示信息
        public string RiskRemindInfo
        {
            get { return GetValue( () => RiskRemindInfo ); }
            set { SetValue( () => RiskRemindInfo, value ); }
        }

        // 行权申请状态
        public char CompactApplyStatus
        {
            // A char code, so compare it with character literals such as '0', not with numbers.
            // The char '0' has the numeric value 48, so comparing against 0 would never match.
            get { return GetValue( () => CompactApplyStatus ); }
            set { SetValue( () => CompactApplyStatus, value ); }
        }

        // 仓位字符
        public string PositionStr
        {
            // PositionStr is a string and PositionInt below is an int. Both are set independently,
            // and this class does nothing to keep them consistent.
            get { return GetValue( () => PositionStr ); }
            set { SetValue( () => PositionStr, value ); }
        }


        // 未成功原因
        public string AutoauditFailReason
        {
            get { return GetValue( () => AutoauditFailReason ); }
            set { SetValue( () => AutoauditFailReason, value ); }
        }

        // 备注
        public string Remark
        {
            get { return GetValue( () => Remark ); }
            set { SetValue( () => Remark, value ); }
        }


        // 合约类型
        public char CompactType
        {
            // A char code like the other flags. TCompactType in this namespace defines the char
            // values '0', '1' and '2' under a similar contract-type heading, but nothing here
            // checks a value against them.
            get { return GetValue( () => CompactType ); }
            set { SetValue( () => CompactType, value ); }
        }

        // 实际划入金额
        public double RealCompactAmount
        {
            // RealCompactAmount is a double, while the balance, interest and fare below are
            // strings, so any total that mixes them needs conversion.
            get { return GetValue( () => RealCompactAmount ); }
            set { SetValue( () => RealCompactAmount, value ); }
        }

        // 交易费用余额
        public string RealCompactBalance
        {
            get { return GetValue( () => RealCompactBalance ); }
            set { SetValue( () => RealCompactBalance, value ); }
        }

        // 交易费用利息支出
        public string RealCompactInterest
        {
            get { return GetValue( () => RealCompactInterest ); }
            set { SetValue( () => RealCompactInterest, value ); }
        }

        // 交易费用支出合计
        public string RealCompactFare
        {
            get { return GetValue( () => RealCompactFare ); }
            set { SetValue( () => RealCompactFare, value ); }
        }

        // 平仓标志
        public char PayoffFlag
        {
            get { return GetValue( () => PayoffFlag ); }
            set { SetValue( () => PayoffFlag, value ); }
        }

        // 归还委托日期
        public uint RetEndDate
        {
            // RetEndDate and ClearDate are separate uint dates, and no ordering between them is
            // enforced here.
            get { return GetValue( () => RetEndDate ); }
            set { SetValue( () => RetEndDate, value ); }
        }


        // 开仓维持担保品
        public string CrdtLevel
        {
            get { return GetValue( () => CrdtLevel ); }
            set { SetValue( () => CrdtLevel, value ); }
        }

        // 风险提示状态
        public char RiskcrdtFlag
        {
            get { return GetValue( () => RiskcrdtFlag ); }
            set { SetValue( () => RiskcrdtFlag, value ); }
        }

        // 黑名单状态
        public char BlacklistFlag
        {
            get { return GetValue( () => BlacklistFlag ); }
            set { SetValue( () => BlacklistFlag, value ); }
        }

        // 创建日期
        public uint CreateDate
        {
            get { return GetValue( () => CreateDate ); }
            set { SetValue( () => CreateDate, value ); }
        }


        // 持仓数量
        public int PositionInt
        {
            get { return GetValue( () => PositionInt ); }
            set { SetValue( () => PositionInt, value ); }
        }

        // 是否勾选
        public bool IsChecked
        {
            // A selection flag kept in the same store as the data fields, so setting it goes
            // through SetValue like every other property.
            get { return GetValue( () => IsChecked ); }
            set { SetValue( () => IsChecked, value ); }
        }

        // 营业部代码
        public int BranchNo
        {
            // An int here, the same type as BranchNo in SurstockInfo, so records from the two
            // classes can be compared on it directly.
            get { return GetValue( () => BranchNo ); }
            set { SetValue( () => BranchNo, value ); }
        }

        // 客户姓名
        public string ClientName
        {
            get { return GetValue( () => ClientName ); }
            set { SetValue( () => ClientName, value ); }
        }

        // 客户代码
        public string ClientId
        {
            get { return GetValue( () => ClientId ); }
            set { SetValue( () => ClientId, value ); }
        }

        // 归还处理日期
        public uint ClearDate
        {
            get { return GetValue( () => ClearDate ); }
            set { SetValue( () => ClearDate, value ); }
        }

        // 合同序号
        public int SerialNo
        {
            // SerialNo is an int while CompactId is a string. The two identifiers are separate
            // fields with no link enforced between them.
            get { return GetValue( () => SerialNo ); }
            set { SetValue( () => SerialNo, value ); }
        }
    }
}
