/*
 * Decodes a paged reply of session records. Parser checks the error flag, strips the message
 * header and then the business header, and hands the remaining bytes to ReadData. ReadData copies
 * them into unmanaged memory and marshals count consecutive CrdtSessionData structs. The record
 * count, position string and more-data flag from the business header go into static fields, so
 * every instance shares them and they hold the values of the most recent successful parse.
 */
using System;
using System.Collections.Generic;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Common.Sdk.Model;

namespace OBLELIN.CrdtTrade.Common.Sdk.Response
{
    public class F11209_Response : TcpBaseResponse
    {

        /// <summary>
        /// 响应结果数量
        /// </summary>
        public static int ResponseCount;
        /// <summary>
        /// 请求定位串
        /// </summary>
        public static long RspPosStr;
        /// <summary>
        /// 本应答数据是否还有后续数据包。
        /// 取值：'1' - last, '0' - not last
        /// </summary>
        public static sbyte uFlag;

        /// <summary>
        /// 查询F11209会话数据包
        /// </summary>
        public F11209_Response F11209Response;

        private List<CrdtSessionData> _InfoList;
        /// <summary>
        /// 查询F11209会话数据包(子数据)
        /// </summary>
        public List<CrdtSessionData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }

        public F11209_Response()
        {
            // On a freshly created response, an error reply leaves InfoList empty rather than
            // null.
            InfoList = new List<CrdtSessionData>();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            #region 解析结果标志
            SetIsErrorAndErrorMessage(ar);
            if (IsError == false)
            {
                byte[] arBiz = FilterMsgHeader(ar);
                BizRspHeader stRspHeader = StructUtil.BytesToStruct<BizRspHeader>(arBiz);
                byte[] arData = FilterBizHeader<BizRspHeader>(arBiz, stRspHeader);
                List<CrdtSessionData> list = ReadData(arData, (int)stRspHeader.uResponseStructCount);
                // These are written only after ReadData returns, so if it throws on a bad count
                // the statics keep the previous reply's values.
                ResponseCount = stRspHeader.uResponseStructCount;
                RspPosStr = stRspHeader.szPositionSequenceNumber;
                uFlag = stRspHeader.uFlags;
                InfoList = list;
            }
            #endregion
            // This is set on both the success path and the error path.
            F11209Response = this;
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="ar">数据包</param>
        /// <param name="count">业务头中应答个数</param>
        /// <returns>结果</returns>
        public List<CrdtSessionData> ReadData(byte[] ar, int count)
        {
            List<CrdtSessionData> list = new List<CrdtSessionData>();
            int nLen = Marshal.SizeOf(typeof(CrdtSessionData));
            if (ar == null)
            {
                throw new ArgumentNullException("ar");
            }
            // Integer division caps count at the number of whole records the buffer holds; for
            // example, a 100-byte buffer with 40-byte records allows at most 2.
            if (count < 0 || count > ar.Length / nLen)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            IntPtr ptr1 = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CrdtSessionData)) * count);
            Marshal.Copy(ar, 0, ptr1, nLen * count);
            IntPtr ptr2 = ptr1;
            for (int i = 0; i < count; i++)
            {
                CrdtSessionData info = (CrdtSessionData)Marshal.PtrToStructure(ptr1, typeof(CrdtSessionData));
                list.Add(info);
                ptr1 = new IntPtr(ptr1.ToInt64() + Marshal.SizeOf(typeof(CrdtSessionData)));
            }
            Marshal.FreeHGlobal(ptr2);
            return list;
        }


    }
}
