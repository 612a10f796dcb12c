using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Common.Sdk.Response;

namespace OBLELIN.CrdtTrade.Common.Sdk.Request
{
    /// <summary>
    /// 信用台成交
    /// </summary>
    public struct F8056_Request : ITcpRequest<F8056_Response>
    {
        /// <summary>
        /// This must stay the first field. Structs marshal in declaration order, so the header
        /// leads the packet and every later offset depends on it. Each ByValTStr width counts the
        /// terminator, so OperatorNo and FundAccount carry 18 characters and BusinessID carries 31.
        /// Adding, removing or resizing any field changes the packet the peer parses. Prices and
        /// amounts here are Int64, unlike the double prices of the query structs.
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 交易平台操作营业部
        /// </summary>
        public Int32 OpBranchNo;

        /// <summary>
        /// 交易平台操作员代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string OperatorNo;

        /// <summary>
        /// 委托记录号
        /// </summary>
        public Int64 RecordNo;

        /// <summary>
        /// 回报成交数量
        /// </summary>
        public Int64 BusinessNum;

        /// <summary>
        /// 回报成交价格
        /// </summary>
        public Int64 BusinessPrice;

        /// <summary>
        /// 回报成交金额
        /// </summary>
        public Int64 BusinessAmount;

        /// <summary>
        /// 回报成交序列号
        /// </summary>
        public Int32 OfferIndex;

        /// <summary>
        /// 分区域柜台号
        /// </summary>
        public Int32 PartionNo;

        /// <summary>
        /// 回报成交时间
        /// </summary>
        public Int32 BusinessTime;

        /// <summary>
        /// 业务序号
        /// </summary>
        public Int32 OrderNo;

        /// <summary>
        /// 回报成交类别索引
        /// </summary>
        public Int32 OfferTypeIndex;

        /// <summary>
        /// 回报开放式基金申请编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string OrderID;

        /// <summary>
        /// 交易市场类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;

        /// <summary>
        /// 证券代码（不同市场可能重复）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string StockCode;

        /// <summary>
        /// 委托成交编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string BusinessID;

        /// <summary>
        /// 回报委托属性
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string EntrustProp;

        /// <summary>
        /// 扩展域
        /// </summary>
        /// <remarks>
        /// 前6位=后台委托日期
        /// </remarks>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ExtContent;

        /// <summary>
        /// 申报资金账号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        /// <summary>
        /// 预留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string AutoFill;
    }
}
