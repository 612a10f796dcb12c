/*
 * Parses the reply to a credit callback cancellation. SetIsErrorAndErrorMessage runs first, and
 * Info is replaced by a CrdtOfferWriteBack read from offset zero of the unstripped buffer only
 * when IsError is false. The instance is then stored in F8057Response either way.
 */
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Model;

namespace OBLELIN.CrdtTrade.Common.Sdk.Response
{
    /// <summary>
    /// 融资融券回调撤单
    /// </summary>
    public class F8057_Response:TcpBaseResponse
    {
        private F8057_Response _F8057Response;

        private CrdtOfferWriteBack _Info;
        /// <summary>
        /// 委托客户端请求包
        /// </summary>
        public F8057_Response F8057Response
        {
            get { return _F8057Response; }
            set { _F8057Response = value; }
        }
        /// <summary>
        /// 输出参数列表
        /// </summary>
        public CrdtOfferWriteBack Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        public F8057_Response()
        {
            Info = new CrdtOfferWriteBack();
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
                // BytesToStruct is given the whole buffer here, not a slice past the headers as in
                // the F11209 reply.
                Info = StructUtil.BytesToStruct<CrdtOfferWriteBack>(ar);
            }
            #endregion
            F8057Response = this;

        }


    }
}
