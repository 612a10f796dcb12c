using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// 系统配置数据
    /// </summary>
    public struct TcpSysconfigInfo
    {
        /// <summary>
        /// 消息头，必须要有
        /// </summary>
        public TcpMsgHeader Header;

        /// <summary>
        /// 业务头和系统配置参数数据
        /// </summary>
		public SysconfigBizHeaderAndData TcpBizHeaderAndData;    
    }
}
