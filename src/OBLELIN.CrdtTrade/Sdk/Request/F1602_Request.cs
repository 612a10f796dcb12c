using System;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// 卖券还款
    /// </summary>
    public struct F1602_Request
    {
        /// <summary>
        /// Head comes first and Data follows directly, with no BizReqHeader, unlike the ITcpRequest
        /// structs here.
        /// </summary>
        public TcpMsgHeader Head;
        /// <summary>
        /// Data's strings take 19, 21, 32 and 33 bytes, so they hold at most 18, 20, 31 and 32
        /// characters.
        /// </summary>
        public SecuOrderActionFiled Data;
    }

    /// <summary>
    /// 卖券还款委托
    /// </summary>
    public struct SecuOrderActionFiled
    {
        /// <summary>
        /// 变量 OrderPartition
        /// </summary>
        public Int32 OrderPartition;
        /// <summary>
        /// 连接号
        /// </summary>
        public Int32 SessionNo;
        /// <summary>
        /// 變數 AccountID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public String AccountID;
        /// <summary>
        /// 變數 StockAccount
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String StockAccount;
        /// <summary>
        /// 引用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String BrokerOrderID;
        /// <summary>
        /// 委託引用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String OrderRef;
    }
}
