/*
 * Decodes a reply into a list of CFundAccountData records. Parser runs SetIsErrorAndErrorMessage
 * first, and only when IsError is false does it read a BizRspHeader from the bytes FilterMsgHeader
 * returns. It then passes the bytes FilterBizHeader returns, with the header's record count, to
 * ReadData, which copies the records through unmanaged memory and marshals them one by one. The
 * count and position number go into static fields shared by every instance, so they hold the
 * values from the latest successful parse on any instance.
 */
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.CrdtTrade.Sdk.Model;
namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10507_Response : TcpBaseResponse
    {
        /// <summary>
        /// Static, so every instance sees the same value. An error reply leaves it untouched.
        /// </summary>
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public F10507_Response F10507Response;
        private List<CFundAccountData> _infoList;
        public F10507_Response()
        {
            InfoList = new List<CFundAccountData>();
        }
        public List<CFundAccountData> InfoList
        {
            get { return _infoList; }
            set { _infoList = value; }
        }
        public override void Parser(byte[] ar)
        {
            SetIsErrorAndErrorMessage(ar);
            if (!IsError)
            {
                byte[] bizContent = FilterMsgHeader(ar);
                BizRspHeader bizRspHeader = StructUtil.BytesToStruct<BizRspHeader>(bizContent);
                byte[] arBizData = FilterBizHeader<BizRspHeader>(bizContent, bizRspHeader);
                List<CFundAccountData> list = ReadData(arBizData, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                RspPosStr = bizRspHeader.szPositionSequenceNumber;
                InfoList = list;
            }
            // Assigned on the error path too, so after any Parser call this field refers to the
            // instance that parsed.
            F10507Response = this;
        }

        public List<CFundAccountData> ReadData(byte[] ar, int count)
        {
            List<CFundAccountData> modelList = new List<CFundAccountData>();
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            // Limiting count to the whole records that fit in ar keeps size times count at or
            // below ar.Length. The copy therefore never reads past ar and the product cannot
            // overflow. Example: with a 100-byte record and 250 bytes of data, count 2 passes and
            // count 3 throws.
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(CFundAccountData)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            int responseSize = Marshal.SizeOf(typeof(CFundAccountData)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CFundAccountData)) * count);
            Marshal.Copy(ar, 0, buffer, responseSize);
            IntPtr buffer1 = buffer;
            for (int i = 0; i < count; i++)
            {
                CFundAccountData model = (CFundAccountData)Marshal.PtrToStructure(buffer, typeof(CFundAccountData));
                modelList.Add(model);
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(CFundAccountData)));
            }
            Marshal.FreeHGlobal(buffer1);
            return modelList;
        }
    }
}
