/*
 * Parses a reply into a TcpCTradeLogin value. Info starts as a freshly constructed value and is
 * replaced from the whole byte array only when the error check passes. On an error reply Info
 * keeps that default, and F5Response is set to this instance either way.
 */
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.CrdtTrade.Sdk.Model;
namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F5_Response : TcpBaseResponse
    {
        private F5_Response _F5Response;
        public F5_Response()
        {
            Info = new TcpCTradeLogin();
        }
        public F5_Response F5Response
        {
            set { _F5Response = value; }
            get { return _F5Response; }
        }
        private TcpCTradeLogin _info;

        public TcpCTradeLogin Info
        {
        	get { return _info; }
        	set { _info = value; }
        }
        public override void Parser(byte[] ar)
        {
            SetIsErrorAndErrorMessage(ar);
            if (!IsError)
            {
                Info = StructUtil.BytesToStruct<TcpCTradeLogin>(ar);
            }
            F5Response = this;
        }
    }
}
