using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Common.Sdk.Response;

namespace OBLELIN.CrdtTrade.Common.Sdk.Request
{
    /// <summary>
    /// 信用台委托
    /// </summary>
    public struct F8055_Request : ITcpRequest<F8055_Response>
    {
        /// <summary>
        /// 消息头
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
        /// 回报委托确认数量
        /// </summary>
        public Int64 ConfirmNum;

        /// <summary>
        /// 回报委托确认价
        /// </summary>
        public Int64 ReportPrice;

        /// <summary>
        /// 回报委托确认金额
        /// </summary>
        public Int64 ReportAmount;

        /// <summary>
        /// 委托原始记录号,多层委托时辨认
        /// </summary>
        public Int64 OrigRecordNo;

        /// <summary>
        /// 回报当前自然段已撤单数量
        /// </summary>
        public Int32 WithdrawAmount;

        /// <summary>
        /// 回报成交时间
        /// </summary>
        public Int32 ReturnTime;

        /// <summary>
        /// 回报成交类别索引
        /// </summary>
        public Int32 OfferTypeIndex;

        /// <summary>
        /// 回报业务序号
        /// </summary>
        public Int32 OrderNo;

        /// <summary>
        /// 回报成交序列号
        /// </summary>
        public Int32 OfferIndex;

        /// <summary>
        /// 分区域柜台号
        /// </summary>
        public Int32 PartionNo;

        /// <summary>
        /// 回报委托方向
        /// </summary>
        public char ReportBS;

        /// <summary>
        /// 融资融券头寸标志       //如果ConfirmKind=0xFB时必提供
        /// </summary>
        public char CashMargin;

        /// <summary>
        /// 委托类型
        /// </summary>
        public char EntrustType;

        /// <summary>
        /// 手工标记方式
        /// </summary>
        public char ManualMode;

        /// <summary>
        /// 回报类型
        /// </summary>
        public Byte ConfirmKind;

        /// <summary>
        /// 申报资金账号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        /// <summary>
        /// 回报开放式基金申请编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string OrderID;

        /// <summary>
        /// 委托原始申请编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string OrigOrderID;

        /// <summary>
        /// 交易市场类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;

        /// <summary>
        /// 交易商机构代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExternCode;

        /// <summary>
        /// 委托业务编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string EntrustNo;

        /// <summary>
        /// 回报委托成交流水号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string PrvsSrlNo;

        /// <summary>
        /// 证券代码（不同市场可能重复）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string StockCode;

        /// <summary>
        /// 回报委托属性
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string EntrustProp;

        /// <summary>
        /// 转出的证券帐户
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string StockAccountSrc;

        /// <summary>
        /// 转入的证券帐户
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string StockAccountDest;

        /// <summary>
        /// 扩展域
        /// </summary>
        /// <remarks>
        /// 前6位=后台委托日期
        /// </remarks>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ExtContent;

        /// <summary>
        /// 本次申报席位号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string cRealSeatNo;

        /// <summary>
        /// 预留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string AutoFill;
    }
}
