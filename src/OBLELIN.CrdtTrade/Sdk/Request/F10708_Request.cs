/*
 * Defines the request for an account's contracts. It holds the message and business headers, then
 * account, contract and stock filters, two status strings the application uses as exclusion
 * filters, and a record count. As an ITcpRequest bound to F10708_Response, the type fixes which
 * reply struct is expected. Field order is the wire order.
 */
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;

using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// F10708  客户资产账户信用额度
    /// </summary>
	public struct F10708_Request : ITcpRequest<F10708_Response>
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
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000013)]
        public string FundAccount;

        /// <summary>
        /// 合约编号,填"ALL"或者""表示全部
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string CompactId;

        /// <summary>
        /// 证券代码,填"ALL"或者""表示全部
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000007)]
        public string StockCode;

        /// <summary>
        /// A one-byte character under the default ANSI marshalling. It sits between the 7-character
        /// stock buffer and the 33-character status buffer, so moving or widening it shifts every
        /// later offset.
        /// </summary>
        public char CompactType;

        /** 查询合约的sql过滤字符串 */
        /// <summary>
        /// 接口上不代表这个意思,应用层按这个使用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string RemoveCompactStatusStr;

        /// <summary>
        /// 接口上不代表这个意思,应用层按这个使用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000021)]
        public string RemoveCompactPostponeStatus;

        /// <summary>
        /// 申报请求：合约记录数，为0查询全部
        /// </summary>
        public int TotalAction;
    }
}
