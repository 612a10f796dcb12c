using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// F10701  信用额度余额锁定试算请求   
    /// </summary>
    public struct F10701_Request : ITcpRequest<F10701_Response>
    {
        /// <summary>
        /// 消息头
        /// </summary>
        public TcpMsgHeader header;

        /// <summary>
        /// 交易平台操作员所属营业部
        /// </summary>
        public int OpBranchNo; //int OpBranchNo

        /// <summary>
        /// 交易平台操作员代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000013)]
        public string OperatorNo;

        /// <summary>
        /// 资金账户
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000013)]
        public string FundAccount;

        /// <summary>
        /// 交易市场类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000005)]
        public string ExchangeType;

        /// <summary>
        /// 证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000007)]
        public string StockCode;

        /// <summary>
        /// 剩余数量
        /// </summary>
        public long SurplusAmount;

        /// <summary>
        /// 现金组编号
        /// </summary>
        public int CashgroupNo;
    }
}
