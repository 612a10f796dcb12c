
/*
 * Pairs an optional cash-group character with a text remark and shows both on one line.
 */
namespace OBLELIN.CrdtTrade.Models
{
	public class DebitType
	{
		/// <summary>
		/// 现金组
		/// </summary>
		private char? _cashgroup;
		/// <summary>
		/// 偿还类别
		/// </summary>
		private string _remark;

		/// <summary>
		/// 现金组
		/// </summary>
		public char? CashgroupProp
		{
			get { return _cashgroup; }
			set { _cashgroup = value; }
		}
		public string Remark
		{
			get { return _remark; }
			set { _remark = value; }
		}
		public override string ToString()
		{
			// A null character leaves just the four spaces and the remark.
			return CashgroupProp + "    " + Remark;
		}
	}
}
