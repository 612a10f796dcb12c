/*
 * Holds four double fund balances: current, available, cash and cash-withdrawable. Marshalled,
 * they total 32 bytes.
 */
namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct COblelinTradeFundRealQueryRsp
    {
        //当前余额
        public double CurrentBalance;

        //可用余额
        public double EnableBalance;

        //取现金额       
        public double CashBalance;

        //可取现金额  
        public double CashEnableBalance;
    }
}
