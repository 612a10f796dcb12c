using HSUF.TCP.Core.Business.Model;
using System;
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Response
{
    /// <summary>
    /// 还款申请响应
    /// </summary>
    public struct COblelinCompactApplyRsp
    {
        /// <summary>
        /// ErrorLog reserves 6001 bytes, so the struct is large, and at most 6000 characters of log
        /// are carried.
        /// </summary>
        public TcpMsgHeader TcpMsgHead;

        /// <summary>
        /// 变量 SuccessCount 成功笔数
        /// </summary>
        public int SuccessCount;

        /// <summary>
        /// 变量 ErrorType 错误类型
        /// </summary>
        public int ErrorType;

        /// <summary>
        /// 变量 ErrorLog 错误记录
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6001)]
        public String ErrorLog;
    };
}
