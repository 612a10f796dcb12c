using System;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
    /// <summary>
    /// 担保品划出申请
    /// </summary>

    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct F8055_Info
    {
        /// <summary>
        /// 合同编号
        /// </summary>
        public string szContractId;
        /// <summary>
        /// 申请工作日
        /// </summary>
        public int nOfferDate;
        /// <summary>
        /// 担保品划出申报申请类型
        /// 担保品划出类别：
	    /// CLBD           close_balance
	    /// YHQ_SCFS       advance_recover_delivery
	    /// QHTQ_SCFS      expiration_recover_delivery
	    /// GZDR_SC_WZR    auto_delivery_buy_unop
	    /// GZDR_SC_WZC    auto_delivery_sell_unop
        /// </summary>
        public string szAppType;
        /// <summary>
        /// 市场代码
        /// </summary>
        public string szMarketCode;
        /// <summary>
        /// 证券账号
        /// </summary>
        public string szSecurityAccount;
        /// <summary>
        /// 证券代码
        /// </summary>
        public string szCode;
        /// <summary>
        /// 证券名称
        /// </summary>
        public string szName;
        /// <summary>
        /// 证券类别
        /// 0 － A 股
        /// 1 － B 股 
        /// 2 － 基金 
        /// 3 － 债券 
        /// 8 － 配股 
        /// 9 － 配号 
        /// *
        /// </summary>
        public string szType;
        /// <summary>
        /// 操作数量
        /// </summary>
        public double nOfferAmount;
        /// <summary>
        /// 自动申报标志
        /// option_flag
        /// </summary>
        public string chAuotoEntrust;
        /// <summary>
        /// 备用字段1
        /// </summary>
        public double fBackAmount1;
        /// <summary>
        /// 备用字段2
        /// </summary>
        public double fBackAmount2;
        /// <summary>
        /// 备注
        /// </summary>
        public string szMemo;
    }

    /// <summary>
    /// 担保品划出申请接口返回参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct F8055_Output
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
	    /// The header comes after the two ids. LayoutKind.Sequential keeps fields in declaration
	    /// order, and Pack = 4 caps alignment at 4 bytes, so where this field lands depends on
	    /// every field above it. Adding, removing or reordering any field in this struct moves it
	    /// in the marshalled layout.
	    /// </summary>
	    public TcpMsgHeader stMsgHeader;
    }
}
