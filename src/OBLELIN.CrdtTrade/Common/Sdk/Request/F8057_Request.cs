using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Common.Sdk.Response;

namespace OBLELIN.CrdtTrade.Common.Sdk.Request
{
    /// <summary>
    /// 信用台回写
    /// </summary>
    public struct F8057_Request : ITcpRequest<F8057_Response>
    {
        /// <summary>
        /// The header leads the packet, as in F8056. The fields in the region below come back
        /// unchanged in the reply, so the reply carries the same values that were sent.
        /// </summary>
        public TcpMsgHeader header;

        #region 输入什么原样返回的字段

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
        /// 回报成交序列号
        /// </summary>
        public Int32 OfferIndex;

        /// <summary>
        /// 业务序号
        /// </summary>
        public Int32 OrderNo;

        #endregion

        /// <summary>
        /// 回报开放式基金申请编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string OrderID;

        /// <summary>
        /// 委托类型
        /// </summary>
        public char EntrustType;

        /// <summary>
        /// 交易市场类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExchangeType;

        /// <summary>
        /// 回报类型
        /// </summary>
        public Byte WriteBackKind;

        /// <summary>
        /// This is a single status char between WriteBackKind and cRealSeatNo. Its position is
        /// fixed by the layout, so moving it shifts the seat number and every field after it.
        /// AutoFill here is 5 bytes rather than the 3 bytes of F8055 and F8056.
        /// </summary>
        public char WriteBackStatus;

        /// <summary>
        /// 本次申报席位号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string cRealSeatNo;

        /// <summary>
        /// 回报委托属性
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string EntrustProp;

        /// <summary>
        /// 交易商机构代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExternCode;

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
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string AutoFill;
    }
}
