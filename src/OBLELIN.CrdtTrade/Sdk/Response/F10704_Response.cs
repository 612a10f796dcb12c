/*
 * Decodes the f10704 reply, which holds only a TCP message header. Parser maps the leading bytes
 * onto a TcpMsgHeader, lets the base class derive the error state from the same array, and then
 * sets F10704Response to this object.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Sdk.Model;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10704_Response : TcpBaseResponse
    {
        public F10704_Response()
        {
            //激活响应
            Info = new TcpMsgHeader();

        }
        private F10704_Response f10704Response = null;
        public F10704_Response F10704Response { get => f10704Response; set => f10704Response = value; }
        private TcpMsgHeader info;
        public TcpMsgHeader Info
        {
            get
            {
                return info;
            }
            set
            {
                info = value;
            }
        }
        public override void Parser(byte[] ar)
        {
            // Done before and independent of the error check, so Info is populated for both
            // success and failure.
            Info = StructUtil.BytesToStruct<TcpMsgHeader>(ar);
            base.SetIsErrorAndErrorMessage(ar);
            F10704Response = this;
        }
    }
}
