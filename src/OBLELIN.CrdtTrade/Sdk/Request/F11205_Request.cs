using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using System.Runtime.InteropServices;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// Field order is the byte layout. Each ByValTStr keeps one byte for the terminator, so
    /// ExhcnageType carries at most 4 characters.
    /// </summary>
    public struct F11205_Request : ITcpRequest<F11205_Response>
    {
        public TcpMsgHeader header;

        public BizReqHeader BizReq;

        /// <summary>
        /// 资金账号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string FundAccount;

        /// <summary>
        /// 交易市场
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string ExhcnageType;

        /// <summary>
        /// 委托序号
        /// </summary>
        public int EntrustNo;

        /// <summary>
        /// 证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;

        /// <summary>
        /// 委托属性
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string EntrustProp;

        /// <summary>
        /// 委托状态
        /// </summary>
        public char EntrustStatus;

        /// <summary>
        /// 委托方向
        /// </summary>
        public char EntrustBs;

        /// <summary>
        /// 委托类别
        /// </summary>
        public char EntrustType;

        /// <summary>
        /// 委托主机（物理地址）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string OpStation;

        /// <summary>
        /// This fixed 17-byte slot holds at most 16 characters. It sits between OpStation and
        /// OfferTypeIndex, so moving it shifts every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string EntrustStatusStr;

        /// <summary>
        /// 查询位置
        /// </summary>
        public int OfferTypeIndex;

        /// <summary>
        /// 索引值
        /// </summary>
        public int TotalAction;
    }
}
