/*
 * Decodes a reply into a list of CCrdtSurplusQryRsp records. After SetIsErrorAndErrorMessage
 * clears IsError, Parser reads a BizRspHeader from the bytes FilterMsgHeader returns. It hands the
 * bytes FilterBizHeader returns, with the header's record count, to ReadData, then copies the
 * count, position number and flags into static fields. Those fields are shared across instances
 * and reflect the latest successful parse.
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
    public class F10707_Response : TcpBaseResponse
    {
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public static sbyte uFlags; 
        public F10707_Response F10707Response;
        private List<CCrdtSurplusQryRsp> _infoList;
        public F10707_Response()
        {
            InfoList = new List<CCrdtSurplusQryRsp>();
        }
        public List<CCrdtSurplusQryRsp> InfoList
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
                // ReadData runs before the statics are assigned. If it throws because the header
                // count does not fit the data, ResponseCount, RspPosStr and uFlags keep their
                // earlier values.
                List<CCrdtSurplusQryRsp> list = ReadData(arBizData, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                RspPosStr = bizRspHeader.szPositionSequenceNumber;
                uFlags = bizRspHeader.uFlags;
                InfoList = list;
            }
            F10707Response = this;
        }

        public List<CCrdtSurplusQryRsp> ReadData(byte[] ar, int count)
        {
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(CCrdtSurplusQryRsp)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            List<CCrdtSurplusQryRsp> modelList = new List<CCrdtSurplusQryRsp>();
            int responseSize = Marshal.SizeOf(typeof(CCrdtSurplusQryRsp)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CCrdtSurplusQryRsp)) * count);
            Marshal.Copy(ar, 0, buffer, responseSize);
            // The start address is saved because buffer moves forward one record size on each
            // pass, and FreeHGlobal must receive the address that AllocHGlobal returned.
            IntPtr buffer1 = buffer;
            for (int i = 0; i < count; i++)
            {
                CCrdtSurplusQryRsp model = (CCrdtSurplusQryRsp)Marshal.PtrToStructure(buffer, typeof(CCrdtSurplusQryRsp));
                modelList.Add(model);
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(CCrdtSurplusQryRsp)));
            }
            Marshal.FreeHGlobal(buffer1);
            return modelList;
        }
    }
}
