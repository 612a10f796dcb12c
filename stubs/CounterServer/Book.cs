// 替身：代替信用交易柜台的账本。记录直接用 Sdk 的应答结构体，JSON 里只写用到的字段。
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using OBLELIN.CrdtTrade.Sdk.Model;

namespace CounterServer
{
    public class Account
    {
        public CFundAccountData Client;
        public COblelinTradeFundRealQueryRsp Balance;
        public int BranchNo;
        public List<COblelinCompactQueryRsp> Compacts = new List<COblelinCompactQueryRsp>();
        public List<CCrdtSurplusQryRsp> Surplus = new List<CCrdtSurplusQryRsp>();
        public List<CCompactApplyQueryRsp> Applications = new List<CCompactApplyQueryRsp>();
        public List<CrdtEntrustData> Entrusts = new List<CrdtEntrustData>();
        /// <summary>余券划转委托的现金组：委托号 → 现金组编号（撤单时退回该余券记录）</summary>
        public Dictionary<int, int> TransferCashgroups = new Dictionary<int, int>();
    }

    public class Book
    {
        public List<string> Operators = new List<string>();
        public List<Account> Accounts = new List<Account>();
        public List<Sysconfig> Sysconfig = new List<Sysconfig>();

        public static Book Load(string path)
        {
            return JsonSerializer.Deserialize<Book>(File.ReadAllText(path), new JsonSerializerOptions { IncludeFields = true });
        }

        public Account Find(string fundAccount)
        {
            Account account = Accounts.FirstOrDefault(a => a.Client.FundAccount == fundAccount);
            if (account == null)
            {
                throw new CounterException(1003, "资金账号不存在：" + fundAccount);
            }
            return account;
        }
    }
}
