using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;

using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// 系统配置数据获取
    /// </summary>
	public struct F10003_Request : ITcpRequest<F10003_Response>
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
        /// INT 查询对象营业部(不传查询所有系统配置)
        /// </summary>
        public int BranchNo;

        /// <summary>
        /// 配置项序号
        /// </summary>
		public int ConfigNo;
    }
}
