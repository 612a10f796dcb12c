/*
 * Decodes a reply into a list of COblelinQryCompactRsq records. When the error check passes,
 * Parser takes a BizRspHeader from the bytes FilterMsgHeader returns and feeds the FilterBizHeader
 * bytes and the header's record count to ReadData. It then saves the count, position number and
 * flags in static fields. ReadData copies the records into unmanaged memory and marshals each in
 * turn. The static fields belong to the class, not the instance, so each successful parse replaces
 * what the previous one stored.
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
    public class F11216_Response : TcpBaseResponse
    {
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public static sbyte uFlags;
        public F11216_Response F11216Response;
        private List<COblelinQryCompactRsq> _infoList;
        public F11216_Response()
        {
            InfoList = new List<COblelinQryCompactRsq>();
        }
        public List<COblelinQryCompactRsq> InfoList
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
                // Any exception from ReadData escapes Parser before InfoList, the statics and
                // F11216Response are assigned.
                List<COblelinQryCompactRsq> list = ReadData(arBizData, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                RspPosStr = bizRspHeader.szPositionSequenceNumber;
                uFlags = bizRspHeader.uFlags;
                InfoList = list;
            }
            // Runs for error replies as well, so the field always refers to this instance after
            // parsing.
            F11216Response = this;
        }

        public List<COblelinQryCompactRsq> ReadData(byte[] ar, int count)
        {
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(COblelinQryCompactRsq)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            List<COblelinQryCompactRsq> modelList = new List<COblelinQryCompactRsq>();
            int responseSize = Marshal.SizeOf(typeof(COblelinQryCompactRsq)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COblelinQryCompactRsq)) * count);
            Marshal.Copy(ar, 0, buffer, responseSize);
            IntPtr buffer1 = buffer;
            // Each pass marshals the record at the current address into a new value and appends
            // it, so the list keeps the records in the same order as the bytes.
            for (int i = 0; i < count; i++)
            {
                COblelinQryCompactRsq model = (COblelinQryCompactRsq)Marshal.PtrToStructure(buffer, typeof(COblelinQryCompactRsq));
                modelList.Add(model);
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(COblelinQryCompactRsq)));
            }
            Marshal.FreeHGlobal(buffer1);
            return modelList;
        }
    }
}
