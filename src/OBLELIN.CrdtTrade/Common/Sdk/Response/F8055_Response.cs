/*
 * Parses the reply to a collateral transfer-out request. After SetIsErrorAndErrorMessage, a
 * successful reply is read into a CrdtOfferConfirm from offset zero of the whole buffer, with no
 * header stripped. An error reply leaves Info as it was before.
 */
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Model;

namespace OBLELIN.CrdtTrade.Common.Sdk.Response
{
    /// <summary>
    /// 担保品划出申报
    /// </summary>
    public class F8055_Response:TcpBaseResponse
    {
        private F8055_Response _F8055Response;

        private CrdtOfferConfirm _Info;
        /// <summary>
        /// 委托客户端请求包
        /// </summary>
        public F8055_Response F8055Response
        {
            get { return _F8055Response; }
            set { _F8055Response = value; }
        }
        /// <summary>
        /// 输出参数列表
        /// </summary>
        public CrdtOfferConfirm Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        public F8055_Response()
        {
            // Gives Info a default value, which is what callers see after an error reply on a new
            // instance.
            Info = new CrdtOfferConfirm();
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
                Info = StructUtil.BytesToStruct<CrdtOfferConfirm>(ar);
            }
            #endregion
            F8055Response = this;
        }

        
    }
}
