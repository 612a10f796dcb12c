/*
 * Decodes a reply into a list of COblelinCompactQueryRsp records. Parser checks for an error reply
 * first. On success it reads a BizRspHeader from the bytes FilterMsgHeader returns and gives
 * ReadData the bytes from FilterBizHeader together with the header's record count. It then stores
 * the count, position number and flags in static fields. Being static, those values are
 * overwritten by whichever instance parses successfully last, and an error reply changes none of
 * them.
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
    public class F10708_Response : TcpBaseResponse
    {
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public static sbyte uFlags;
        public F10708_Response F10708Response;
        private List<COblelinCompactQueryRsp> _infoList;
        public F10708_Response()
        {
            InfoList = new List<COblelinCompactQueryRsp>();
        }
        public List<COblelinCompactQueryRsp> InfoList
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
                // The header's uResponseStructCount is not checked here. ReadData compares it with
                // arBizData's length and throws if more records are claimed than the bytes can
                // hold.
                byte[] arBizData = FilterBizHeader<BizRspHeader>(bizContent, bizRspHeader);
                List<COblelinCompactQueryRsp> list = ReadData(arBizData, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                RspPosStr = bizRspHeader.szPositionSequenceNumber;
                uFlags = bizRspHeader.uFlags;
                InfoList = list;
            }

            F10708Response = this;
        }

        public List<COblelinCompactQueryRsp> ReadData(byte[] ar, int count)
        {
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            // A negative count throws before any memory is allocated. A count of zero passes, the
            // loop body never runs, and an empty list is returned.
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(COblelinCompactQueryRsp)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            List<COblelinCompactQueryRsp> modelList = new List<COblelinCompactQueryRsp>();
            int responseSize = Marshal.SizeOf(typeof(COblelinCompactQueryRsp)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COblelinCompactQueryRsp)) * count);
            Marshal.Copy(ar, 0, buffer, responseSize);
            IntPtr buffer1 = buffer;
            for (int i = 0; i < count; i++)
            {
                COblelinCompactQueryRsp model = (COblelinCompactQueryRsp)Marshal.PtrToStructure(buffer, typeof(COblelinCompactQueryRsp));
                modelList.Add(model);
                // The step goes through ToInt64, so it works for both 32- and 64-bit pointers.
                // Each pass moves exactly one marshaled record size, so records are read back to
                // back with no gap.
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(COblelinCompactQueryRsp)));
            }
            Marshal.FreeHGlobal(buffer1);
            return modelList;
        }
    }
}
