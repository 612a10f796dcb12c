using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;

using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// F10705  合约提前了结试算请求   
    /// </summary>
	public struct F10705_Request : ITcpRequest<F10705_Response>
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
        /// 业务种类
        /// </summary>
        public int ActionIn;
    }
}
