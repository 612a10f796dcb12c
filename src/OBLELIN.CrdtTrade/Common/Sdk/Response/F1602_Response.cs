/*
 * Parses a reply that carries only a message header. Parser reads a TcpMsgHeader from the start of
 * the buffer into Info before setting the error flag, so Info is filled whether or not the reply
 * is an error. It then stores the instance in F1602Response.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Model;

namespace OBLELIN.CrdtTrade.Common.Sdk.Response
{
    /// <summary>
    /// 融资融券确认撤单
    /// </summary>
    public class F1602_Response : TcpBaseResponse
    {
        /// <summary>
        /// 查询委托响应记录集
        /// </summary>
        private F1602_Response _F1602Response;

        private TcpMsgHeader _Info;

        /// <summary>
        /// 查询委托响应记录集
        /// </summary>
        public F1602_Response F1602Response
        {
            get { return _F1602Response; }
            set { _F1602Response = value; }
        }
        /// <summary>
        /// 委托证券操作数据包
        /// </summary>
        public TcpMsgHeader Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        public F1602_Response()
        {
            Info = new TcpMsgHeader();
        }
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            // This runs before SetIsErrorAndErrorMessage, so no IsError check guards it.
            Info = StructUtil.BytesToStruct<TcpMsgHeader>(ar);
            SetIsErrorAndErrorMessage(ar);
            F1602Response = this;
        }


    }
}
