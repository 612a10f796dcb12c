/*
 * Defines the fixed-layout request for function 10709, pairing the TCP and business headers with a
 * fund account, a group number and a currency code.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// The generic argument links this request to F10709_Response, and field order fixes the
    /// marshaled layout.
    /// </summary>
    public struct F10709_Request : ITcpRequest<F10709_Response>
    {
        public TcpMsgHeader header;

        public BizReqHeader BizReq;

        /// <summary>
        /// 资金账号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        /// <summary>
        /// 组别
        /// </summary>
        public int CashgroupNo;

        /// <summary>
        /// 币种
        /// </summary>
        public char MoneyType;
    }
}
