/*
 * Holds the inputs of one entrust request as properties stored through the base class's GetValue
 * and SetValue. ClearData empties them, and IsDataReady reports whether enough of them are set to
 * use.
 */
using HSUCF.WPF.Core;
using System.Collections.Generic;
using OBLELIN.CrdtTrade.Models;

namespace OBLELIN.CrdtTrade.ViewModels
{
	public class CashOverSurstockRequestInfo : ViewModelBase
	{
		public CashGroup CashgroupNo
		{
			get
			{
				return GetValue(() => CashgroupNo);
			}
			set
			{
				SetValue(() => CashgroupNo, value);
			}
		}

		public StkInfo stkInfo
		{
			get
			{
				return GetValue(() => stkInfo);
			}
			set
			{
				SetValue(() => stkInfo, value);
			}
		}

		public PayoffType payoffType
		{
			get
			{
				return GetValue(() => payoffType);
			}
			set
			{
				SetValue(() => payoffType, value);
			}
		}

		public double? EntrustBlance
		{
			get
			{
				return GetValue(() => EntrustBlance);
			}
			set
			{
				SetValue(() => EntrustBlance, value);
			}
		}

		public long? EntrustAmount
		{
			get
			{
				return GetValue(() => EntrustAmount);
			}
			set
			{
				SetValue(() => EntrustAmount, value);
			}
		}

		public double? EntrustPrice
		{
			get
			{
				return GetValue(() => EntrustPrice);
			}
			set
			{
				SetValue(() => EntrustPrice, value);
			}
		}

		/// <summary>
		/// Unlike the other properties, this is a plain auto-property that is not stored through
		/// SetValue, and ClearData leaves it unchanged.
		/// </summary>
		public string ExchangeType
		{
			get;
			set;
		}

		public void ClearData()
		{
			CashgroupNo = null;
			payoffType = null;
			stkInfo = null;
			EntrustAmount = null;
			EntrustBlance = null;
			EntrustPrice = null;
		}

		/// <summary>
		/// Cash group, stock, payoff type and price must all be set. Which quantity must also be
		/// set depends on payoffType.ActionIn: 0 needs EntrustBlance and 1 needs EntrustAmount. Any
		/// other ActionIn value returns false. For example, ActionIn 1 with only EntrustBlance set
		/// returns false.
		/// </summary>
		public bool IsDataReady()
		{
			if (CashgroupNo != null && stkInfo != null && payoffType != null)
			{
				if (EntrustPrice.HasValue)
				{
					if (payoffType.ActionIn == 0 && EntrustBlance.HasValue)
					{
						return true;
					}
					if (payoffType.ActionIn == 1 && EntrustAmount.HasValue)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
