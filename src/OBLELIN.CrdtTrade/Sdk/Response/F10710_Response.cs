/*
 * Turns an f10710 reply into a list of CCompactApplyQueryRsp records. Parser lets the base class
 * set IsError. On success it removes the message header, reads a BizRspHeader, removes that too,
 * and hands the body plus the header's record count to ReadData. Count, sequence number and flags
 * from that header are stored in static fields, so they reflect whichever instance parsed
 * successfully last. ReadData copies the body into unmanaged memory, reads consecutive records of
 * the struct's marshalled size, and frees the memory.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Sdk.Model;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    public class F10710_Response : TcpBaseResponse
    {
        /// <summary>
        /// Static and shared: every successful Parser call of any F10710_Response replaces these
        /// values.
        /// </summary>
        public static int ResponseCount = 0;//应答结构对象数量，表明此应答为应答结构对象数量+1个数据块组成
        public static long RspPosStr = 0;//为客户端本次从前置拿的本次应答消息的最大消息序列号.
        public static sbyte uFlags;//标志位掩码, 见CTP_MASK_XXX
        /// <summary>
        /// Set at the end of Parser on both the error and success paths, always to this.
        /// </summary>
        public F10710_Response F10710Response = null;
        public F10710_Response()
        {
            //合约成交查询
            //<remarks>消息交易码:f10710</remarks>
            InfoList = new List<CCompactApplyQueryRsp>();

        }
        private List<CCompactApplyQueryRsp> infoList = null;
        public List<CCompactApplyQueryRsp> InfoList
        {
            get
            {
                return infoList;
            }
            set
            {
                infoList = value;
            }
        }
        public override void Parser(byte[] ar)
        {
            // Must precede the IsError test. On an error reply, InfoList stays as it was, an empty
            // list for a new object.
            base.SetIsErrorAndErrorMessage(ar);
            if (!IsError)
            {
                byte[] bizData = base.FilterMsgHeader(ar);
                var bizHeader = StructUtil.BytesToStruct<BizRspHeader>(bizData);
                byte[] bizBody = base.FilterBizHeader<BizRspHeader>(bizData, bizHeader);
                var list = ReadData(bizBody, bizHeader.uResponseStructCount);
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }
            F10710Response = this;
        }
        public List<CCompactApplyQueryRsp> ReadData(byte[] ar, int count)
        {
            List<CCompactApplyQueryRsp> listRsp = new List<CCompactApplyQueryRsp>();
            // Allows at most as many records as whole copies fit in the body: with 80-byte records
            // a 200-byte body permits count up to 2. Because of this bound, size times count never
            // exceeds the array length.
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(CCompactApplyQueryRsp)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            int dataLength = Marshal.SizeOf(typeof(CCompactApplyQueryRsp)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CCompactApplyQueryRsp)) * count);
            Marshal.Copy(ar, 0, buffer, dataLength);
            IntPtr currentPtr = buffer;
            // Record i is read from offset i times the struct size; a count of 0 skips the loop
            // and returns an empty list.
            for (int i = 0; i < count; i++)
            {
                CCompactApplyQueryRsp item = (CCompactApplyQueryRsp)Marshal.PtrToStructure(buffer, typeof(CCompactApplyQueryRsp));
                listRsp.Add(item);
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(CCompactApplyQueryRsp)));
            }
            // Freed through currentPtr because buffer now points past the last record.
            Marshal.FreeHGlobal(currentPtr);
            return listRsp;
        }
    } }
