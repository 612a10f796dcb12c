/*
 * Decodes a reply into a list of CrdtEntrustData records. SetIsErrorAndErrorMessage runs first.
 * Only on success does Parser read a BizRspHeader, pass the data bytes and header count to
 * ReadData, and record the count, position number and flags in static fields. ReadData marshals
 * each fixed-size record from an unmanaged copy of the bytes. Because the fields are static, they
 * always show the latest successful parse across all instances.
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
    public class F11205_Response : TcpBaseResponse
    {
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        /// <summary>
        /// Receives the header's uFlags value on each successful parse. Callers must read it under
        /// this name, uFlag.
        /// </summary>
        public static sbyte uFlag;
        public F11205_Response F11205Response;
        private List<CrdtEntrustData> _infoList;
        public F11205_Response()
        {
            InfoList = new List<CrdtEntrustData>();
        }
        public List<CrdtEntrustData> InfoList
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
                List<CrdtEntrustData> list = ReadData(arBizData, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                RspPosStr = bizRspHeader.szPositionSequenceNumber;
                uFlag = bizRspHeader.uFlags;
                InfoList = list;
            }
            F11205Response = this;
        }

        public List<CrdtEntrustData> ReadData(byte[] ar, int count)
        {
            // The list is created before the argument checks, so it is simply dropped when either
            // check throws.
            List<CrdtEntrustData> modelList = new List<CrdtEntrustData>();
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(CrdtEntrustData)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            // Only the first count records' worth of ar is copied. Example: three records of a
            // 64-byte layout copy bytes 0 to 191, and any bytes of ar after that are ignored.
            int responseSize = Marshal.SizeOf(typeof(CrdtEntrustData)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CrdtEntrustData)) * count);
            Marshal.Copy(ar, 0, buffer, responseSize);
            IntPtr buffer1 = buffer;
            for (int i = 0; i < count; i++)
            {
                CrdtEntrustData model = (CrdtEntrustData)Marshal.PtrToStructure(buffer, typeof(CrdtEntrustData));
                modelList.Add(model);
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(CrdtEntrustData)));
            }
            // buffer has been advanced past the last record by now, so the saved start address is
            // freed instead.
            Marshal.FreeHGlobal(buffer1);
            return modelList;
        }
    }
}
