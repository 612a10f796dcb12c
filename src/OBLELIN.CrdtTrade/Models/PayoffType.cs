
/*
 * Pairs an optional action number with a remark, shown as one text line.
 */
namespace OBLELIN.CrdtTrade.Models
{
	public class PayoffType 
	{
		private int? _action_in;
		/// <summary>
		/// 偿还类别
		/// </summary>
		private string _remark;

		public int? ActionIn
		{
			get { return _action_in; }
			set { _action_in = value; }
		}
		public string Remark
		{
			get { return _remark; }
			set { _remark = value; }
		}
		public override string ToString()
		{
			// A null ActionIn yields only the spaces and the remark.
			return ActionIn + "    " + Remark;
		}
	}
}
