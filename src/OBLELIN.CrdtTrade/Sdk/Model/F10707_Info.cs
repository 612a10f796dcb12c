/*
 * Holds one row of position data for binding: an account, exchange type and stock code, four
 * 64-bit quantity figures, a cash group number, a row count and a selection flag. No property has
 * a backing field of its own. Each getter calls the base class's GetValue and each setter calls
 * SetValue, passing a lambda that names that same property. No property checks what it receives or
 * depends on another, so they can be set in any order.
 */
using System;
using HSUCF.WPF.Core;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// Takes all storage from ViewModelBase and adds only properties, with no constructor or
    /// methods.
    /// </summary>
    public class F10707_Info : ViewModelBase
    {
        /// <summary>
        /// 证券账号
        /// </summary>
        public string FundAccount
        {
            get
            {
                // The lambda here and the one in the setter below both name FundAccount, which
                // pairs this getter with its setter.
                return GetValue<string>(() => FundAccount);
            }
            set
            {
                SetValue(() => FundAccount, value);
            }
        }

        /// <summary>
        /// 交易所类型
        /// </summary>
        public string ExchangeType
        {
            get
            {
                return GetValue<string>(() => ExchangeType);
            }
            set
            {
                SetValue(() => ExchangeType, value);
            }
        }

        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockCode
        {
            get
            {
                return GetValue<string>(() => StockCode);
            }
            set
            {
                SetValue(() => StockCode, value);
            }
        }

        /// <summary>
        /// 期初余额
        /// </summary>
        public Int64 BeginAmount
        {
            get
            {
                // Quantities are Int64, so they hold whole numbers only.
                return GetValue<Int64>(() => BeginAmount);
            }
            set
            {
                SetValue(() => BeginAmount, value);
            }
        }

        /// <summary>
        /// 当前余额
        /// </summary>
        public Int64 CurrentAmount
        {
            get
            {
                return GetValue<Int64>(() => CurrentAmount);
            }
            set
            {
                SetValue(() => CurrentAmount, value);
            }
        }

        /// <summary>
        /// 可卖数量
        /// </summary>
        public Int64 SurplusAmount
        {
            get
            {
                return GetValue<Int64>(() => SurplusAmount);
            }
            set
            {
                SetValue(() => SurplusAmount, value);
            }
        }

        /// <summary>
        /// 当前余额校正
        /// </summary>
        public Int64 CorrectAmount
        {
            get
            {
                return GetValue<Int64>(() => CorrectAmount);
            }
            set
            {
                SetValue(() => CorrectAmount, value);
            }
        }

        /// <summary>
        /// CashgroupNo, RowCount and IsChecked have no description but follow the same
        /// GetValue/SetValue pattern as the documented properties.
        /// </summary>
        public Int32 CashgroupNo
        {
            get
            {
                return GetValue<Int32>(() => CashgroupNo);
            }
            set
            {
                SetValue(() => CashgroupNo, value);
            }
        }

        /// <summary>
        /// RowCount is stored like any other value, and nothing here derives it from the other
        /// fields.
        /// </summary>
        public Int32 RowCount
        {
            get
            {
                return GetValue<Int32>(() => RowCount);
            }
            set
            {
                SetValue(() => RowCount, value);
            }
        }

        /// <summary>
        /// IsChecked is a plain flag with no link to the quantities; setting it changes no other
        /// property.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return GetValue<bool>(() => IsChecked);
            }
            set
            {
                SetValue(() => IsChecked, value);
            }
        }
    }
}
