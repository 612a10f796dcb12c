/*
 * Holds one row of per-security quantity figures (begin, current, surplus and corrected), a
 * cash-group number, a row count and a selection flag for binding. Like the contract row model,
 * every property reads through GetValue and writes through SetValue on ViewModelBase, passing a
 * lambda that names itself, so the class declares no fields.
 */
using HSUCF.WPF.Core;
using System.Linq.Expressions;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public class F11216_Info : ViewModelBase
    {
        /// <summary>
        /// 证券代码
        /// </summary>
    public string StockCode
        {
           get => GetValue<string>(() => StockCode);

           set => SetValue(() => StockCode, value);
        }

        /// <summary>
        /// 期初数量
        /// </summary>
    public long BeginAmount
        {
           // The quantities are long, so they can exceed int's 2,147,483,647 limit, while
           // CashgroupNo and RowCount remain int.
           get => GetValue<long>(() => BeginAmount);

           set => SetValue(() => BeginAmount, value);
        }

        /// <summary>
        /// 委托余量
        /// </summary>
    public long CurrentAmount
        {
           get => GetValue<long>(() => CurrentAmount);

           set => SetValue(() => CurrentAmount, value);
        }

        /// <summary>
        /// 未成交量
        /// </summary>
    public long SurplusAmount
        {
           get => GetValue<long>(() => SurplusAmount);

           set => SetValue(() => SurplusAmount, value);
        }

        /// <summary>
        /// 盘中更正数量
        /// </summary>
    public long CorrectAmount
        {
           get => GetValue<long>(() => CorrectAmount);

           set => SetValue(() => CorrectAmount, value);
        }

        /// <summary>
        /// 证券所属资金组
        /// </summary>
    public int CashgroupNo
        {
           get => GetValue<int>(() => CashgroupNo);

           set => SetValue(() => CashgroupNo, value);
        }

        /// <summary>
        /// 委托条数
        /// </summary>
    public int RowCount
        {
           get => GetValue<int>(() => RowCount);

           set => SetValue(() => RowCount, value);
        }

        /// <summary>
        /// 是否选择
        /// </summary>
    public bool IsChecked
        {
           // IsChecked is plain settable state next to the quantities, so selecting a row in a
           // bound list changes only this flag and leaves the figures as they were.
           get => GetValue<bool>(() => IsChecked);

           set => SetValue(() => IsChecked, value);
        }
    }
}
