/*
 * Lays out the request for function 10710 as headers, then account, security code, a status flag
 * and query fields.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    public struct F10710_Request : ITcpRequest<Response.F10710_Response>
    {
        public TcpMsgHeader header;

        public BizReqHeader BizReq;

        /// <summary>
        /// SizeConst counts the terminator, so at most 18 characters are sent.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;   // 资金账号

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode; // 证券代码

        public char CompactApplyStatus; // 变量 CompactApplyStatus

        public int QueryMode; // 查询方式

        public int TotalAction; // 索引值
    }
}
