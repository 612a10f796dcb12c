/*
 * Builds a registration message in two parts: REQ_ACCOUNT_REGISTER, which holds the TCP header,
 * account and password as fixed-length strings, then an ACCOUNT_REGISTER body.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    public struct F5_Request : ITcpRequest<F5_Response>
    {
        /// <summary>
        /// MsgReg comes first, so its header leads the marshaled message.
        /// </summary>
        public REQ_ACCOUNT_REGISTER MsgReg;

        public ACCOUNT_REGISTER LoginReq;
    }

    /// <summary>
    /// Strings longer than SizeConst minus one are cut when marshaled, so a 20-character account
    /// keeps only its first 18 characters.
    /// </summary>
    public struct REQ_ACCOUNT_REGISTER
    {
        public TcpMsgHeader Head;
        /// <summary>
        /// 資金帳號
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public String szFundAccount;
        /// <summary>
        /// 密碼
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String szPassword;
        /// <summary>
        /// 說明0,說明1加密
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String szZero;
    }
}
