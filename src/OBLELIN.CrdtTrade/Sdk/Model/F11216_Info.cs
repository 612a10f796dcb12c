using HSUCF.WPF.Core;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public class F11216_Info : ViewModelBase
    {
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
        /// 期初数量
        /// </summary>
    public long BeginAmount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<long>(() => BeginAmount);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => BeginAmount, value);
        }

        /// <summary>
        /// 委托余量
        /// </summary>
    public long CurrentAmount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<long>(() => CurrentAmount);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CurrentAmount, value);
        }

        /// <summary>
        /// 未成交量
        /// </summary>
    public long SurplusAmount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<long>(() => SurplusAmount);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => SurplusAmount, value);
        }

        /// <summary>
        /// 盘中更正数量
        /// </summary>
    public long CorrectAmount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<long>(() => CorrectAmount);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CorrectAmount, value);
        }

        /// <summary>
        /// 证券所属资金组
        /// </summary>
    public int CashgroupNo
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<int>(() => CashgroupNo);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => CashgroupNo, value);
        }

        /// <summary>
        /// 委托条数
        /// </summary>
    public int RowCount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get => GetValue<int>(() => RowCount);

           [MethodImpl(MethodImplOptions.NoInlining)]
           set => SetValue(() => RowCount, value);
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
    }
}
