/*
 * Decodes the f10703 reply as a bare TCP message header. Parser maps the start of the raw message
 * onto a TcpMsgHeader, asks the base class to set the error state from those bytes, and then
 * points F10703Response at this object.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Sdk.Model;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10703_Response : TcpBaseResponse
    {
        public F10703_Response()
        {
            //客户信息维护<remarks>消息交易码:f10703</remarks>
            Info = new TcpMsgHeader();

        }
        private F10703_Response f10703Response = null;
        public F10703_Response F10703Response { get => f10703Response; set => f10703Response = value; }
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
            // Runs regardless of IsError, so a failed reply still leaves its header in Info.
            Info = StructUtil.BytesToStruct<TcpMsgHeader>(ar);
            base.SetIsErrorAndErrorMessage(ar);
            F10703Response = this;
        }
    } }
