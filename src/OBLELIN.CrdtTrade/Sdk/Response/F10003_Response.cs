/*
 * Decodes an f10003 reply into a list of Sysconfig records. Parser first lets the base class set
 * IsError from the raw bytes. Only on success does it strip the message header and the
 * BizRspHeader, then pass the remaining body and the header's record count to ReadData. The
 * header's count, sequence number and flags go into static fields, so every instance sees the
 * values from the most recent successful parse. ReadData copies the body into unmanaged memory and
 * marshals fixed-size records out one after another.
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
    public class F10003_Response : TcpBaseResponse
    {
        /// <summary>
        /// Static, so it is overwritten by each successful Parser call of any instance rather than
        /// held per response.
        /// </summary>
        public static int ResponseCount = 0;//应答结构对象数量，表明此应答为应答结构对象数量+1个数据块组成
        public static long RspPosStr = 0;//为客户端本次从前置拿的本次应答消息的最大消息序列号.
        public static sbyte uFlags;//标志位掩码, 见CTP_MASK_XXX
        public F10003_Response F10003Response = null;
        public F10003_Response()
        {
            //<remarks>消息交易码:f10003</remarks>
            InfoList = new List<Sysconfig>();

        }
        private List<Sysconfig> infoList = null;
        public List<Sysconfig> InfoList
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
        /// <summary>
        /// The error check has to run first, because IsError decides whether the body is read at
        /// all. On error, InfoList keeps its previous value, which is the empty list for a fresh
        /// object.
        /// </summary>
        public override void Parser(byte[] ar)
        {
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
            // Set on both paths, so it refers to this object even when IsError is true.
            F10003Response = this;
        }
        public List<Sysconfig> ReadData(byte[] ar, int count)
        {
            List<Sysconfig> listSysconfig = new List<Sysconfig>();
            // Rejects a count larger than the number of whole records the body can hold: a
            // 350-byte body with 100-byte records allows at most 3. This also keeps size times
            // count within the array length. A count of 0 gives an empty list.
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(Sysconfig)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            int dataLength = Marshal.SizeOf(typeof(Sysconfig)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Sysconfig)) * count);
            Marshal.Copy(ar, 0, buffer, dataLength);
            IntPtr currentPtr = buffer;
            for (int i = 0; i < count; i++)
            {
                Sysconfig item = (Sysconfig)Marshal.PtrToStructure(buffer, typeof(Sysconfig));
                listSysconfig.Add(item);
                // Moves forward by one record size; currentPtr keeps the start so the block can be
                // freed after the loop.
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(Sysconfig)));
            }
            Marshal.FreeHGlobal(currentPtr);
            return listSysconfig;
        }
    }
}
