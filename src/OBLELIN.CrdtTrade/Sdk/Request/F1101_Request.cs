/*
 * Login request made of a TCP header followed by the ACCOUNT_REGISTER body.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    public struct F1101_Request : ITcpRequest<F1101_Response>
    {
        public TcpMsgHeader Head;

        public ACCOUNT_REGISTER LoginReq;
    }
}
