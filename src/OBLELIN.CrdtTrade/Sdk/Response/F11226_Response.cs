/*
 * Decodes a reply into a list of COblelinQrySurStockRsq records. Parser runs the error check, then
 * reads a BizRspHeader from the bytes FilterMsgHeader returns. It hands the FilterBizHeader bytes
 * and the header's record count to ReadData and copies the count, position number and flags into
 * static fields. ReadData copies the records into unmanaged memory and marshals them one record
 * size apart. The static values are shared by all instances and last from one successful parse to
 * the next.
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
    public class F11226_Response : TcpBaseResponse
    {
        /// <summary>
        /// Starts at 0 until the first successful parse. After that it holds the flags from the
        /// most recent successful reply on any instance.
        /// </summary>
        public static sbyte uFlags = 0;
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public F11226_Response F11226Response;
        private List<COblelinQrySurStockRsq> _infoList;
        public F11226_Response()
        {
            InfoList = new List<COblelinQrySurStockRsq>();
        }
        public List<COblelinQrySurStockRsq> InfoList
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
                List<COblelinQrySurStockRsq> list = ReadData(arBizData, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                // Copied straight from the business header each time. An error reply leaves the
                // previous value in place.
                RspPosStr = bizRspHeader.szPositionSequenceNumber;
                uFlags = bizRspHeader.uFlags;
                InfoList = list;
            }
            F11226Response = this;
        }

        public List<COblelinQrySurStockRsq> ReadData(byte[] ar, int count)
        {
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(COblelinQrySurStockRsq)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            List<COblelinQrySurStockRsq> modelList = new List<COblelinQrySurStockRsq>();
            int responseSize = Marshal.SizeOf(typeof(COblelinQrySurStockRsq)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COblelinQrySurStockRsq)) * count);
            Marshal.Copy(ar, 0, buffer, responseSize);
            IntPtr buffer1 = buffer;
            for (int i = 0; i < count; i++)
            {
                COblelinQrySurStockRsq model = (COblelinQrySurStockRsq)Marshal.PtrToStructure(buffer, typeof(COblelinQrySurStockRsq));
                modelList.Add(model);
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(COblelinQrySurStockRsq)));
            }
            // Frees the block through the saved start pointer, because buffer was moved one record
            // size forward per iteration.
            Marshal.FreeHGlobal(buffer1);
            return modelList;
        }
    }
}
