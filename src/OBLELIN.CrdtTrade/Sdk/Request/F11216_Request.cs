/*
 * Carries the header pair, the fund account and the query start position, answered by
 * F11216_Response.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// 当日信用合约查询
    /// </summary>
    public struct F11216_Request : ITcpRequest<F11216_Response>
    {
        /// <summary>
        /// Both headers come first, so the marshaled message begins with them, and moving them
        /// changes the layout.
        /// </summary>
        public TcpMsgHeader header;

        public BizReqHeader BizReq;

        /// <summary>
        /// 资金账号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        /// <summary>
        /// 查询起始位置
        /// </summary>
        public int TotalAction;
    }
}
