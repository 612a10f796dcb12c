using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;
using OBLELIN.CrdtTrade.Common.Sdk.Response;

namespace OBLELIN.CrdtTrade.Common.Sdk.Request
{
    /// <summary>
    /// 担保物申报
    /// </summary>
    public struct F11209_Request : ITcpRequest<F11209_Response>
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
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;
    }
}
