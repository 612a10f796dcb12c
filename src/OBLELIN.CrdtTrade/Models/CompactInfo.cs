
namespace OBLELIN.CrdtTrade.Models
{
	/// <summary>
	/// Plain holder without change notification, so a bound view does not refresh when a property
	/// changes after binding. Char fields read '\0' and numbers 0 until set.
	/// </summary>
	public class CompactInfo 
	{ 
		/// <summary>
		/// 客户交易码
		/// </summary>
		private string _compactId;
		/// <summary>
		/// 证券代码
		/// </summary>
		private string _stockCode;
		/// <summary>
		/// 证券名称
		/// </summary>
		private string _stockName;
		/// <summary>
		/// 折标率
		/// </summary>
		private double _crdtRatio;
		/// <summary>
		/// 委托价格
		/// </summary>
		private double _entrustPrice;
		/// <summary>
		/// 委托性数量
		/// </summary>
		private double _entrustAmount;
		/// <summary>
		/// 成交数量
		/// </summary>
		private double _businessAmount;
		/// <summary>
		/// 成交金额
		/// </summary>
		private double _businessBalance;
		/// <summary>
		/// 年化利率
		/// </summary>
		private decimal _yearRate;
		/// <summary>
		/// 实际负债数量
		/// </summary>
		private double _realCompactAmount;
		/// <summary>
		/// 实际负债利息
		/// </summary>
		private string _realCompactInterest;
		/// <summary>
		/// 到期日
		/// </summary>
		private uint _retEndDate;
		/// <summary>
		/// 负债状态
		/// </summary> 
		private char _compactStatus;
		/// <summary>
		/// 负债来源
		/// </summary>
		private char _compactSource;
		/// <summary>
		/// 最新价
		/// </summary>
		private double _closePrice;
        /// <summary>
        /// 场内场外
        /// </summary>
        private string _exchangeType;   

		/// <summary>
		/// 客户交易码
		/// </summary>
		public string CompactId
		{
			get { return _compactId; }
			set { _compactId = value; }
		}
		/// <summary>
		/// 证券代码
		/// </summary>
		public string StockCode
		{
			get { return _stockCode; }
			set { _stockCode = value; }
		}
		/// <summary>
		/// 证券名称
		/// </summary>
		public string StockName
		{
			get { return _stockName; }
			set { _stockName = value; }
		}
		/// <summary>
		/// 折标率
		/// </summary>
		public double CrdtRatio
		{
			get { return _crdtRatio; }
			set { _crdtRatio = value; }
		}
		/// <summary>
		/// 委托价格
		/// </summary>
		public double EntrustPrice
		{
			get { return _entrustPrice; }
			set { _entrustPrice = value; }
		}
		/// <summary>
		/// 委托性数量
		/// </summary>
		public double EntrustAmount
		{
			get { return _entrustAmount; }
			set { _entrustAmount = value; }
		}
		/// <summary>
		/// 成交数量
		/// </summary>
		public double BusinessAmount
		{
			get { return _businessAmount; }
			set { _businessAmount = value; }
		}
		/// <summary>
		/// 成交金额
		/// </summary>
		public double BusinessBalance
		{
			// Kept on its own and not derived from BusinessAmount and EntrustPrice here, so
			// setting one does not change the other.
			get { return _businessBalance; }
			set { _businessBalance = value; }
		}
		/// <summary>
		/// 年化利率
		/// </summary>
		public decimal YearRate
		{
			// Decimal, while prices and amounts are double, so arithmetic that mixes them needs an
			// explicit conversion.
			get { return _yearRate; }
			set { _yearRate = value; }
		}
		/// <summary>
		/// 实际负债数量
		/// </summary>
		public double RealCompactAmount
		{
			get { return _realCompactAmount; }
			set { _realCompactAmount = value; }
		}
		/// <summary>
		/// 实际负债利息
		/// </summary>
		public string RealCompactInterest
		{
			// Held as text, not as a number; parse it before any arithmetic.
			get { return _realCompactInterest; }
			set { _realCompactInterest = value; }
		}
		/// <summary>
		/// 到期日
		/// </summary>
		public uint RetEndDate
		{
			// Unsigned, so it never holds a negative value; 0 until set.
			get { return _retEndDate; }
			set { _retEndDate = value; }
		}
		/// <summary>
		/// 负债状态
		/// </summary> 
		public char CompactStatus
		{
			get { return _compactStatus; }
			set { _compactStatus = value; }
		}
		/// <summary>
		/// 负债来源
		/// </summary>
		public char CompactSource
		{
			get { return _compactSource; }
			set { _compactSource = value; }
		}
		/// <summary>
		/// 最新价
		/// </summary>
		public double ClosePrice
		{
			get { return _closePrice; }
			set { _closePrice = value; }
		}
		/// <summary>
		/// 场内场外
		/// </summary>
		public string ExchangeType
		{
			get { return _exchangeType; }
			set { _exchangeType = value; }
		}
	}
}
