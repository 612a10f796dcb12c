
namespace OBLELIN.CrdtTrade.Models
{
	public class ClientInfo
	{
		/// <summary>
		/// 客户ID
		/// </summary>
		private string _clientName;
		/// <summary>
		/// 现金账户
		/// </summary>
		private int? _clientGroup;    //现金账户
		/// <summary>
		/// 客户标识
		/// </summary>
		private char _asset;        //客户标识
		/// <summary>
		/// 标识类别
		/// </summary>
		private char _idKind;       //标识类别
		/// <summary>
		/// 标识号码
		/// </summary>
		private string _idNo;       //标识号

		public string ClientName
		{
			get { return _clientName; }
			set { _clientName = value; }
		}
		/// <summary>
		/// Nullable, so an unset group stays distinct from group 0.
		/// </summary>
		public int? ClientGroup
		{
			get { return _clientGroup; }
			set { _clientGroup = value; }
		}
		/// <summary>
		/// Backed by _asset; the char fields read '\0' until set.
		/// </summary>
		public char AssetProp
		{
			get { return _asset; }
			set { _asset = value; }
		}
		public char IdKind
		{
			get { return _idKind; }
			set { _idKind = value; }
		}
		public string IdNo
		{
			get { return _idNo; }
			set { _idNo = value; }
		}
	}
}
