using System;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
    /// <summary>
    /// 融资融券回调撤单
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct F8057_Info
    {
        /// <summary>
        /// 合同编号
        /// </summary>
        public string szContractId;
        /// <summary>
        /// 操作序列号
        /// </summary>
        public string szOperationId;
        /// <summary>
        /// 市场代码
        /// market_code
        /// </summary>
	    public string szMarketCode;
        /// <summary>
        /// 股东帐户
        /// </summary>
	    public string szSecurityAccount;
        /// <summary>
        /// 证券代码
        /// security_code
        /// </summary>
	    public string szCode;
        /// <summary>
        /// 证券名称
        /// </summary>
	    public string szName;
        /// <summary>
        /// 证券类型
        /// '0' －A 股 '1' －B 股 '2' －基金 '3' －债券 '8' －配股 '9' －配号 '*' －其他
        /// </summary>
	    public string szType;
        /// <summary>
        /// 操作数量
        /// </summary>
	    public double fAmount;
        /// <summary>
        /// 保留字段
        /// </summary>
	    public double fBackAmount1;
	    /// <summary>
	    /// Second spare amount, paired with fBackAmount1 as in F8055_Info and F8056_Info.
	    /// </summary>
	    public double fBackAmount2;
	    /// <summary>
	    /// Plays the role szMemo has in the other request structs and sits last in the layout. Code
	    /// that reaches it by name must use szMeno.
	    /// </summary>
	    public string szMeno;
    }

    /// <summary>
    /// 融资融券回调撤单接口返回参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct F8057_Output
    {
        /// <summary>
        /// Unlike the other outputs, this one holds only the header, with no contract or operation
        /// id.
        /// </summary>
        public TcpMsgHeader stMsgHeader;
    }
}
