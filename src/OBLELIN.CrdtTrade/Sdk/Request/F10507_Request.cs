using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;

using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// 信用登陆请求
    /// </summary>
	public struct F10507_Request : ITcpRequest<F10507_Response>
    {
        /// <summary>
        /// 消息头
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 上下文ID
        /// </summary>
        /// <remarks>信用交易、融资融券增加（字符型）</remarks>
        public BizReqHeader BizReq;

        /// <summary>
        /// 资金账户
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0013)]
		public string FundAccount;
    }
}
