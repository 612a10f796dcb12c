using HSUCF.WPF.Core;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public class F10708_Info : ViewModelBase
    {
        /// <summary>
        /// 合约编号
        /// </summary>
    public string CompactID
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => CompactID);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CompactID, value);
        }

        /// <summary>
        /// 交易市场
        /// </summary>
    public string ExchangeID
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => ExchangeID);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => ExchangeID, value);
        }

        /// <summary>
        /// 证券代码
        /// </summary>
    public string StockCode
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => StockCode);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => StockCode, value);
        }

        /// <summary>
        /// 证券名称
        /// </summary>
    public string StockName
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => StockName);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => StockName, value);
        }

        /// <summary>
        /// 交易方向
        /// </summary>
    public char CompactType
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<char>(() => CompactType);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CompactType, value);
        }

        /// <summary>
        /// 合约状态
        /// </summary>
    public char CompactStatus
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<char>(() => CompactStatus);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CompactStatus, value);
        }

        /// <summary>
        /// 融资融券年利率
        /// </summary>
    public decimal YearRate
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<decimal>(() => YearRate);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => YearRate, value);
        }

        /// <summary>
        /// 到期日期
        /// </summary>
    public uint RetEndDate
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<uint>(() => RetEndDate);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RetEndDate, value);
        }

        /// <summary>
        /// 是否选择
        /// </summary>
    public bool IsChecked
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<bool>(() => IsChecked);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => IsChecked, value);
        }

        /// <summary>
        /// 合约正常负债金额
        /// </summary>
    public string CompactIntegral
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => CompactIntegral);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CompactIntegral, value);
        }

        /// <summary>
        /// 合约罚息负债金额
        /// </summary>
    public string FineIntegral
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => FineIntegral);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => FineIntegral, value);
        }

        /// <summary>
        /// 合约到期应还息
        /// </summary>
    public string CompactInterest
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => CompactInterest);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CompactInterest, value);
        }

        /// <summary>
        /// 合约已还利息
        /// </summary>
    public string RepaidInterest
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => RepaidInterest);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RepaidInterest, value);
        }

        /// <summary>
        /// 实际利息计算
        /// </summary>
    public string RealCompactInterest
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => RealCompactInterest);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RealCompactInterest, value);
        }

        /// <summary>
        /// 合约实际归还金额
        /// </summary>
    public double RealCompactAmount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<double>(() => RealCompactAmount);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RealCompactAmount, value);
        }

        /// <summary>
        /// 实际还本
        /// </summary>
    public string RealCompactBalance
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => RealCompactBalance);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RealCompactBalance, value);
        }

        /// <summary>
        /// 实际还息
        /// </summary>
    public string RealCompactFare
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<string>(() => RealCompactFare);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RealCompactFare, value);
        }

        /// <summary>
        /// 违约金利率
        /// </summary>
    public decimal FineRate
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<decimal>(() => FineRate);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => FineRate, value);
        }

        /// <summary>
        /// 展期标志
        /// </summary>
    public char CompactPostponeStatus
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<char>(() => CompactPostponeStatus);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CompactPostponeStatus, value);
        }
    }
}
