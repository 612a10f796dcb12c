/*
 * Lays out a login packet: the message header, then one-byte context and session fields, a
 * two-byte connection id, a 19-character account buffer and a trailing zero byte.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct TcpCTradeLogin
    {
        //包头
        public TcpMsgHeader Head;

        //上下文ID
        public sbyte uContextId;

        //柜台会话ID
        public byte uSessionID;

        //客户端连接ID
        public ushort uConnectId;

        /// <summary>
        /// 客户账户
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string szFundAccount;

        //0结束符
        public sbyte nZero;
    }
}
