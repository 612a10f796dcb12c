/*
 * Turns an f10709 reply into a list of COblelinTradeFundRealQueryRsp records. Parser sets IsError
 * from the raw bytes. Only on success does it strip the message header, read a BizRspHeader, strip
 * that as well, and pass the body and the header's record count to ReadData. The header's count,
 * sequence number and flags are written to static fields shared by all instances. ReadData
 * marshals the body as back-to-back fixed-size records through a temporary unmanaged buffer, which
 * it frees before returning.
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
    /// <summary>
    /// 信用交易资金实时查询
    /// </summary>
    public class F10709_Response : TcpBaseResponse
    {
        /// <summary>
        /// These three statics hold only the latest successful parse of any F10709_Response, not a
        /// per-object value.
        /// </summary>
        public static int ResponseCount = 0;//应答结构对象数量，表明此应答为应答结构对象数量+1个数据块组成
        public static long RspPosStr = 0;//为客户端本次从前置拿的本次应答消息的最大消息序列号.
        public static sbyte uFlags;//标志位掩码, 见CTP_MASK_XXX
        /// <summary>
        /// Assigned at the end of every Parser call, pointing at this same object.
        /// </summary>
        public F10709_Response F10709Response = null;

        public F10709_Response()
        {
            //信用交易资金实时查询
            //<remarks>消息交易码:f10709</remarks>
            InfoList = new List<COblelinTradeFundRealQueryRsp>();

        }
        private List<COblelinTradeFundRealQueryRsp> infoList = null;
        public List<COblelinTradeFundRealQueryRsp> InfoList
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
            base.SetIsErrorAndErrorMessage(ar);
            // On an error reply the body is left unread, and InfoList keeps its prior value, an
            // empty list on a new object.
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
            F10709Response = this;
        }
        public List<COblelinTradeFundRealQueryRsp> ReadData(byte[] ar, int count)
        {
            List<COblelinTradeFundRealQueryRsp> listRsp = new List<COblelinTradeFundRealQueryRsp>();
            // A 250-byte body with 120-byte records fits 2 whole records, so count 3 throws, while
            // count 2 reads bytes 0 to 239 and ignores the trailing 10.
            if (count < 0 || count > ar.Length / Marshal.SizeOf(typeof(COblelinTradeFundRealQueryRsp)))
            {
                throw new ArgumentOutOfRangeException("count");
            }
            int dataLength = Marshal.SizeOf(typeof(COblelinTradeFundRealQueryRsp)) * count;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COblelinTradeFundRealQueryRsp)) * count);
            Marshal.Copy(ar, 0, buffer, dataLength);
            IntPtr currentPtr = buffer;
            for (int i = 0; i < count; i++)
            {
                COblelinTradeFundRealQueryRsp item = (COblelinTradeFundRealQueryRsp)Marshal.PtrToStructure(buffer, typeof(COblelinTradeFundRealQueryRsp));
                listRsp.Add(item);
                // Steps the read pointer past the record just copied.
                buffer = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(COblelinTradeFundRealQueryRsp)));
            }
            // Freed through currentPtr, the block start, because buffer has been moved past the
            // last record.
            Marshal.FreeHGlobal(currentPtr);
            return listRsp;
        }
    } }
