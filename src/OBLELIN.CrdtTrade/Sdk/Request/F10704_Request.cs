using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// F10704  合约信息修改请求   
    /// </summary>
    public struct F10704_Request : ITcpRequest<F10704_Response>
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
        /// 合约编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x000007D1)]
        public string CompactId;

        /// <summary>
        /// 计息方式
        /// </summary>
        public char CrdtInterestType;

        /// <summary>
        /// 计息年化天数
        /// </summary>
        public char CrdtInterestMode;

        /// <summary>
        /// 利率重订标志
        /// </summary>
        public char CrdtRateresetFlag;

        /// <summary>
        /// 罚息利率
        /// </summary>
        public double FineRate;
    }
}
