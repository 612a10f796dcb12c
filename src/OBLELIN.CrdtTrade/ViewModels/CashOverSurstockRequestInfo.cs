using HSUCF.WPF.Core;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBLELIN.CrdtTrade.Models;

namespace OBLELIN.CrdtTrade.ViewModels
{
	public class CashOverSurstockRequestInfo : ViewModelBase
	{
		public CashGroup CashgroupNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetValue(() => CashgroupNo);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(() => CashgroupNo, value);
			}
		}

		public StkInfo stkInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetValue(() => stkInfo);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(() => stkInfo, value);
			}
		}

		public PayoffType payoffType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetValue(() => payoffType);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(() => payoffType, value);
			}
		}

		public double? EntrustBlance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetValue(() => EntrustBlance);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(() => EntrustBlance, value);
			}
		}

		public long? EntrustAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetValue(() => EntrustAmount);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(() => EntrustAmount, value);
			}
		}

		public double? EntrustPrice
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetValue(() => EntrustPrice);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(() => EntrustPrice, value);
			}
		}

		public string ExchangeType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearData()
		{
			CashgroupNo = null;
			payoffType = null;
			stkInfo = null;
			EntrustAmount = null;
			EntrustBlance = null;
			EntrustPrice = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsDataReady()
		{
			if (CashgroupNo != null && stkInfo != null && payoffType != null)
			{
				if (EntrustPrice.HasValue)
				{
					int? actionIn = payoffType.ActionIn;
					if (actionIn.GetValueOrDefault() == 0 && actionIn.HasValue && EntrustBlance.HasValue)
					{
						return true;
					}
					actionIn = payoffType.ActionIn;
					if (actionIn.GetValueOrDefault() == 1 && actionIn.HasValue && EntrustAmount.HasValue)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
