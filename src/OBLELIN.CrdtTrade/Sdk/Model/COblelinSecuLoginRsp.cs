using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// The header comes first, so the packet decodes as header then login body. The nested struct
    /// is laid out inline, and its full size counts toward the total.
    /// </summary>
    public struct COblelinSecuLoginRsp
    {
        //包头
        public TcpMsgHeader Head;

        //信用用户登入应答
        public SecuRspUserLoginField LoginRsp;
    }

	/// <summary>
	/// String widths include the terminator: AccountID keeps 18 characters, UserID and UserName
	/// keep 31, OrderRef keeps 32 and OblelinSysnodeInfo keeps 255.
	/// </summary>
	public struct SecuRspUserLoginField
    {
        /// <summary>
        /// 组织机构
        /// </summary>
        public int BranchID;

        /// <summary>
        /// 柜台会话ID
        /// </summary>
        public int SessionID;

        /// <summary>
        /// system node标识
        /// </summary>
        public int SysnodeID;

        /// <summary>
        /// 上一次登录后台安全区域数组的下标 SHORT
        /// </summary>
        public int OblelinSysnodeID;

        /// <summary>
        /// 交易日
        /// </summary>
        public int TradingDay;

        /// <summary>
        /// 序列号 INT
        /// </summary>
        public int SequenceNumber;

        /// <summary>
        /// 个人资产性质 FIXCHAR
        /// </summary>
        public char AssetProp;

        /// <summary>
        /// 交易账户
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 19)]
        public string AccountID;

        /// <summary>
        /// 登录会员柜台终端的操作员代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserID;

        /// <summary>
        /// 操作员姓名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserName;

        /// <summary>
        /// 委托序号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string OrderRef;

        /// <summary>
        /// 系统节点信息 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string OblelinSysnodeInfo;
    }
}
