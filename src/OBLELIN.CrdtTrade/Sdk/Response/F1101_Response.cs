/*
 * Decodes the f1101 reply into a COblelinSecuLoginRsp. Parser sets the error state from the raw
 * bytes and, only on success, maps the struct from the very start of the message, header included.
 * F1101Response then points at this object.
 */
using OBLELIN.CrdtTrade.Sdk.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F1101_Response : TcpBaseResponse
    {
        public F1101_Response()
        {
            Info = new COblelinSecuLoginRsp();
        }


        private F1101_Response f1101Response = null;

        public F1101_Response F1101Response { get => f1101Response; set => f1101Response = value; }

        private COblelinSecuLoginRsp info;//响应失败时为错误信息，否则包含会话管理信息
        public COblelinSecuLoginRsp Info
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
            base.SetIsErrorAndErrorMessage(ar);
            if (!IsError)
            {
                // Skipped on error, so Info then keeps the default struct made in the constructor.
                Info = StructUtil.BytesToStruct<COblelinSecuLoginRsp>(ar);
            }
            F1101Response = this;
        }
    }
}
