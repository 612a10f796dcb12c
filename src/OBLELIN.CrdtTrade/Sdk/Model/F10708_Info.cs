/*
 * Describes one contract row in bindable form: identifiers, status chars, rates, an end date,
 * several money amounts and a selection flag. The class declares no fields of its own. Every
 * getter calls ViewModelBase.GetValue and every setter calls SetValue, each passing a lambda that
 * names the same property, so the value is identified by that property. Most amounts are strings,
 * while RealCompactAmount is a double, so arithmetic over them needs parsing first.
 */
using HSUCF.WPF.Core;
using System.Linq.Expressions;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public class F10708_Info : ViewModelBase
    {
        /// <summary>
        /// 合约编号
        /// </summary>
    public string CompactID
        {
           // The getter and setter must name the same property in their lambdas; pointing one at a
           // different property would make reads and writes refer to different values.
           get => GetValue<string>(() => CompactID);

           set => SetValue(() => CompactID, value);
        }

        /// <summary>
        /// 交易市场
        /// </summary>
    public string ExchangeID
        {
           get => GetValue<string>(() => ExchangeID);

           set => SetValue(() => ExchangeID, value);
        }

        /// <summary>
        /// 证券代码
        /// </summary>
    public string StockCode
        {
           get => GetValue<string>(() => StockCode);

           set => SetValue(() => StockCode, value);
        }

        /// <summary>
        /// 证券名称
        /// </summary>
    public string StockName
        {
           get => GetValue<string>(() => StockName);

           set => SetValue(() => StockName, value);
        }

        /// <summary>
        /// 交易方向
        /// </summary>
    public char CompactType
        {
           get => GetValue<char>(() => CompactType);

           set => SetValue(() => CompactType, value);
        }

        /// <summary>
        /// 合约状态
        /// </summary>
    public char CompactStatus
        {
           get => GetValue<char>(() => CompactStatus);

           set => SetValue(() => CompactStatus, value);
        }

        /// <summary>
        /// 融资融券年利率
        /// </summary>
    public decimal YearRate
        {
           // YearRate and FineRate are decimal, so rate values keep exact decimal digits, unlike
           // RealCompactAmount, which is a binary double.
           get => GetValue<decimal>(() => YearRate);

           set => SetValue(() => YearRate, value);
        }

        /// <summary>
        /// 到期日期
        /// </summary>
    public uint RetEndDate
        {
           // RetEndDate holds the date as an unsigned integer, not a DateTime, and this class does
           // no conversion for display or comparison.
           get => GetValue<uint>(() => RetEndDate);

           set => SetValue(() => RetEndDate, value);
        }

        /// <summary>
        /// 是否选择
        /// </summary>
    public bool IsChecked
        {
           // IsChecked is settable like the data properties, so a bound checkbox can toggle it
           // separately on each row.
           get => GetValue<bool>(() => IsChecked);

           set => SetValue(() => IsChecked, value);
        }

        /// <summary>
        /// 合约正常负债金额
        /// </summary>
    public string CompactIntegral
        {
           // The debt and interest amounts are strings, so summing them needs parsing, and empty
           // or non-numeric text has to be handled by whoever does the arithmetic.
           get => GetValue<string>(() => CompactIntegral);

           set => SetValue(() => CompactIntegral, value);
        }

        /// <summary>
        /// 合约罚息负债金额
        /// </summary>
    public string FineIntegral
        {
           get => GetValue<string>(() => FineIntegral);

           set => SetValue(() => FineIntegral, value);
        }

        /// <summary>
        /// 合约到期应还息
        /// </summary>
    public string CompactInterest
        {
           get => GetValue<string>(() => CompactInterest);

           set => SetValue(() => CompactInterest, value);
        }

        /// <summary>
        /// 合约已还利息
        /// </summary>
    public string RepaidInterest
        {
           get => GetValue<string>(() => RepaidInterest);

           set => SetValue(() => RepaidInterest, value);
        }

        /// <summary>
        /// 实际利息计算
        /// </summary>
    public string RealCompactInterest
        {
           get => GetValue<string>(() => RealCompactInterest);

           set => SetValue(() => RealCompactInterest, value);
        }

        /// <summary>
        /// 合约实际归还金额
        /// </summary>
    public double RealCompactAmount
        {
           // RealCompactAmount is the only amount held as a double, so combining it with the
           // string amounts needs a conversion in one direction or the other.
           get => GetValue<double>(() => RealCompactAmount);

           set => SetValue(() => RealCompactAmount, value);
        }

        /// <summary>
        /// 实际还本
        /// </summary>
    public string RealCompactBalance
        {
           get => GetValue<string>(() => RealCompactBalance);

           set => SetValue(() => RealCompactBalance, value);
        }

        /// <summary>
        /// 实际还息
        /// </summary>
    public string RealCompactFare
        {
           get => GetValue<string>(() => RealCompactFare);

           set => SetValue(() => RealCompactFare, value);
        }

        /// <summary>
        /// 违约金利率
        /// </summary>
    public decimal FineRate
        {
           get => GetValue<decimal>(() => FineRate);

           set => SetValue(() => FineRate, value);
        }

        /// <summary>
        /// 展期标志
        /// </summary>
    public char CompactPostponeStatus
        {
           get => GetValue<char>(() => CompactPostponeStatus);

           set => SetValue(() => CompactPostponeStatus, value);
        }
    }
}
