/*
 * Parses the reply to an advance repayment or conversion request in the same way as the other
 * single-record replies. Once the error flag is set, only a successful reply overwrites Info, with
 * a CrdtOfferDeal read from the start of the full buffer.
 */
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Model;

namespace OBLELIN.CrdtTrade.Common.Sdk.Response
{
    /// <summary>
    /// 垫款强制偿还/ 垫款转融资
    /// </summary>
    public class F8056_Response:TcpBaseResponse
    {
        private F8056_Response _F8056Response;

        private CrdtOfferDeal _Info;
        /// <summary>
        /// 委托客户端请求包
        /// </summary>
        public F8056_Response F8056Response
        {
            get { return _F8056Response; }
            set { _F8056Response = value; }
        }
        /// <summary>
        /// 输出参数列表
        /// </summary>
        public CrdtOfferDeal Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        public F8056_Response()
        {
            Info = new CrdtOfferDeal();
        }
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            #region 解析结果标志
            SetIsErrorAndErrorMessage(ar);
            if (IsError == false)
            {
                Info = StructUtil.BytesToStruct<CrdtOfferDeal>(ar);
            }
            #endregion
            // This is assigned even when IsError is true, so callers should check IsError before
            // trusting Info.
            F8056Response = this;

        }
    }
}
