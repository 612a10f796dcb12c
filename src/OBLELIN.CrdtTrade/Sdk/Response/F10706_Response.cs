/*
 * Decodes the f10706 reply as a bare TCP message header. Parser maps the start of the raw message
 * onto a TcpMsgHeader, lets the base class set the error state from the same bytes, and then
 * points F10706Response at this object.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Sdk.Model;



namespace OBLELIN.CrdtTrade.Sdk.Response
{
    //实名认证修改响应<remarks>消息交易码:f10706</remarks>
    public class F10706_Response : TcpBaseResponse
    {
        public F10706_Response()
        {
            Info = new TcpMsgHeader();

        }
        private F10706_Response f10706Response = null;
        public F10706_Response F10706Response { get => f10706Response; set => f10706Response = value; }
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
            // Taken before the error check, so Info holds the header for failed replies too.
            Info = StructUtil.BytesToStruct<TcpMsgHeader>(ar);
            base.SetIsErrorAndErrorMessage(ar);
            F10706Response = this;
        }
    }
}
