/*
 * Decodes the f10702 reply, which carries only the TCP message header. Parser maps the first bytes
 * of the raw message onto a TcpMsgHeader, lets the base class set the error state from the same
 * bytes, and then points F10702Response at this object.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Sdk.Model;


namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10702_Response : TcpBaseResponse
    {
        public F10702_Response()
        {
            //找回密码<remarks>消息交易码:f10702</remarks>
            Info = new TcpMsgHeader();
        }
        private F10702_Response f10702Response = null;
        public F10702_Response F10702Response { get => f10702Response; set => f10702Response = value; }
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
            // Read before the error check, so Info is filled even when the reply is a failure.
            Info = StructUtil.BytesToStruct<TcpMsgHeader>(ar);
            base.SetIsErrorAndErrorMessage(ar);
            F10702Response = this;
        }
    }
}
