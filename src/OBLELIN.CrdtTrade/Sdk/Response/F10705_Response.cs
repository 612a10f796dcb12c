/*
 * Decodes the f10705 reply into a single COblelinCompactApplyRsp. Parser sets the error state from
 * the raw bytes and, only when there is no error, calls ReadData with a count of 1 on the full
 * message. ReadData reads from the message's first byte and filters out no header. F10705Response
 * is set to this object whether or not the reply was an error.
 */
using HSUF.TCP.Core.Sdk;
using System;
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10705_Response : TcpBaseResponse
    {
        public F10705_Response()
        {
            //<remarks>消息交易码:f10705</remarks>
            Info = new COblelinCompactApplyRsp();

        }
        private F10705_Response f10705Response = null;
        public F10705_Response F10705Response { get => f10705Response; set => f10705Response = value; }
        private COblelinCompactApplyRsp info;
        public COblelinCompactApplyRsp Info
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
            // On error, Info keeps the default struct built in the constructor.
            base.SetIsErrorAndErrorMessage(ar);
            if (!IsError)
            {
                COblelinCompactApplyRsp list = ReadData(ar, 1);
                Info = list;
            }
            F10705Response = this;
        }
        public COblelinCompactApplyRsp ReadData(byte[] ar, int count)
        {
            COblelinCompactApplyRsp info = new COblelinCompactApplyRsp();
            // Throws when the message is shorter than count whole records; with count 1, that
            // means any message smaller than one COblelinCompactApplyRsp.
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(COblelinCompactApplyRsp)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            int dataLength = Marshal.SizeOf(typeof(COblelinCompactApplyRsp)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COblelinCompactApplyRsp)) * count);
            Marshal.Copy(ar, 0, buffer, dataLength);
            IntPtr currentPtr = buffer;
            for (int i = 0; i < count; i++)
            {
                // Each pass overwrites info, so only the last record read is returned. With count
                // 0 the loop is skipped and the freshly constructed default comes back.
                info = (COblelinCompactApplyRsp)Marshal.PtrToStructure(buffer, typeof(COblelinCompactApplyRsp));
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(COblelinCompactApplyRsp)));
            }
            Marshal.FreeHGlobal(currentPtr);
            return info;
        }
    } }
