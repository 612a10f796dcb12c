using System;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
    /// <summary>
    /// 垫款强制偿还/ 垫款转融资
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct F8056_Info
    {
        /// <summary>
        /// 合同编号
        /// </summary>
        public string szContractId;
	    /// <summary>
        /// 客户操作申请类型
        /// YHQ_FORCED		    强制偿还
        /// </summary>
	    public string szAppType;
        /// <summary>
        /// 申请工作日
        ///可以根据要求自动填写
        /// </summary>
	    public int nOfferDate;
        /// <summary>
        /// 现金归还金额
        /// </summary>
	    public double fAmount;
        /// <summary>
        /// 证券数量(强制还券使用)
        /// </summary>
	    public double nAmount;
        /// <summary>
        /// 证券单价(强制还券使用)
        /// </summary>
	    public double fPrice;
        /// <summary>
        /// 备用字段一
        /// </summary>
        public double fBackAmount1;
        /// <summary>
        ///  备用字段二
        /// </summary>
	    public double fBackAmount2;
        /// <summary>
        /// 备注
        /// </summary>
	    public string szMemo;
    }

    /// <summary>
    /// 垫款强制偿还/ 垫款转融资返回参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct F8056_Output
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
        /// Matches F8055_Output field for field: contract id, operation id, then header. Changing
        /// the order or types here alone makes the two outputs lay out differently under sequential
        /// marshalling.
        /// </summary>
        public TcpMsgHeader stMsgHeader;
    }
}
