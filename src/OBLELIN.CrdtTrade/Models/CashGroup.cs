/*
 * Holds a cash group number and makes two instances equal, with matching hash codes, whenever
 * their numbers match.
 */
using System;

namespace OBLELIN.CrdtTrade.Models
{
	public class CashGroup
	{
		/// <summary>
		/// 现金组
		/// </summary>
		private int _cashgroupNo;

		/// <summary>
		/// 现金组
		/// </summary>
		public int CashgroupNo
		{
			get { return _cashgroupNo; }
			set { _cashgroupNo = value; }
		}
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is CashGroup))
				return false;

			if ((obj as CashGroup).CashgroupNo.Equals(CashgroupNo))
				return true;
			return false; 
		}
		/// <summary>
		/// Hashing the number alone keeps equal groups in the same hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return CashgroupNo.GetHashCode();
		}
	}
}
