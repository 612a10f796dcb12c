/*
 * Parses a reply that carries only a TcpMsgHeader. Info is read from the start of the whole byte
 * array before the error check runs, so Info is filled even for an error reply. F10701Response is
 * then pointed at this instance.
 */
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.CrdtTrade.Sdk.Model;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10701_Response : TcpBaseResponse
    {
        private F10701_Response _F10701Response;
        public F10701_Response()
        {
            Info = new TcpMsgHeader();
        }
        public F10701_Response F10701Response
        {
            set { _F10701Response = value; }
            get { return _F10701Response; }
        }
        private TcpMsgHeader _info;

        public TcpMsgHeader Info
        {
        	get { return _info; }
        	set { _info = value; }
        }
        public override void Parser(byte[] ar)
        {
            Info = StructUtil.BytesToStruct<TcpMsgHeader>(ar);
            SetIsErrorAndErrorMessage(ar);
            F10701Response = this;
        }
    }
}
