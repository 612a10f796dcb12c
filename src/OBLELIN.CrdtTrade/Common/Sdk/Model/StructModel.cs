using System.Windows;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
	/// <summary>
	/// 线上确认上送
	/// </summary>
	public struct CrdtOfferConfirm
	{  
		/// <summary>
		/// Only the message header; each response's parser fills it from the start of the reply
		/// bytes.
		/// </summary>
		public TcpMsgHeader Head;  
	}

	/// <summary>
	/// 线上成交上送
	/// </summary>
	public struct CrdtOfferDeal
	{  
		public TcpMsgHeader Head;  
	}

	/// <summary>
	/// 线上回写信息上送
	/// </summary>
	public struct CrdtOfferWriteBack
	{  
		public TcpMsgHeader Head;  
	}
}
