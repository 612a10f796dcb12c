using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// TCP业务头和系统配置数据
    /// </summary>
    public struct SysconfigBizHeaderAndData
    {
        /// <summary>
        /// 业务头
        /// </summary>
        public BizRspHeader BizHeader;

        /// <summary>
        /// Follows BizHeader directly, matching the header-then-data order of the response.
        /// </summary>
        public Sysconfig Sysconfig;
    }
}
