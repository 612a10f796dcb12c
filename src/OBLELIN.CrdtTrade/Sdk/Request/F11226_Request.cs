/*
 * Carries the header pair, the fund account and the query start position, answered by
 * F11226_Response.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// 历史信用合约查询
    /// </summary>
    public struct F11226_Request : ITcpRequest<F11226_Response>
    {
        /// <summary>
        /// Field order matches F11216_Request, so both queries share one layout and differ only in
        /// their request and response types.
        /// </summary>
        public TcpMsgHeader header;

        public BizReqHeader BizReq;

        /// <summary>
        /// 资金账号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;  // 资金账号

        /// <summary>
        /// 查询起始位置
        /// </summary>
        public int TotalAction; // 索引值
    }
}
