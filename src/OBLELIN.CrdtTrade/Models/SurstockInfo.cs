/*
 * Plain data holder for a per-security share record, using auto-properties with no change
 * notification, unlike InfoCompact.
 */
namespace OBLELIN.CrdtTrade.Models
{
    public class SurstockInfo
    {
        //资金账号
        public string FundAccount { get; set; }
        //客户号
        public string ClientId { get; set; }
        //营业部代码
        public int BranchNo { get; set; }
        //股东账户
        public string StockAccount { get; set; }
        //交易市场
        public string ExchangeType { get; set; }
        //证券代码
        public string StockCode { get; set; }
        //证券简称
        public string StockName { get; set; }
        //当前股数
        public double CurrentAmount { get; set; }
        //期末剩余股数
        public double SurplusAmount { get; set; }
        //现金组号
        public int CashgroupNo { get; set; }

        /// <summary>
        /// Sets nothing, so strings start as null and numbers as zero until assigned.
        /// </summary>
        public SurstockInfo()
        {
        }
    }
}
