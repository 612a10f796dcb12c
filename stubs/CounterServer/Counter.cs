// 替身：代替信用交易柜台。监听 127.0.0.1，按 DESIGN 的规则由账本计算应答并改动账本。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;

namespace CounterServer
{
    public class CounterException : Exception
    {
        public int ErrorNo { get; }

        public CounterException(int errorNo, string message) : base(message)
        {
            ErrorNo = errorNo;
        }
    }

    public class Counter
    {
        private readonly Book book;
        private readonly HashSet<long> tokens = new HashSet<long>();
        private long nextToken = 100000;
        private int nextSerialNo = 1;
        private TcpListener listener;

        public Counter(Book book)
        {
            this.book = book;
            nextSerialNo += book.Accounts.SelectMany(a => a.Applications).Select(a => a.SerialNo).DefaultIfEmpty().Max();
        }

        /// <summary>开始监听，返回实际端口（port 为 0 时由系统分配）</summary>
        public int Start(IPAddress address, int port)
        {
            listener = new TcpListener(address, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Socket client = listener.AcceptSocket();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Serve(Socket client)
        {
            using (client)
            {
                try
                {
                    while (true)
                    {
                        client.Send(Answer(TcpApiHandler.ReadMessage(client)));
                    }
                }
                catch (SocketException)
                {
                }
            }
        }

        public byte[] Answer(byte[] message)
        {
            TcpMsgHeader head = StructUtil.BytesToStruct<TcpMsgHeader>(message);
            try
            {
                lock (book)
                {
                    if (head.uFuncNo != 9 && !tokens.Contains(head.uToken))
                    {
                        throw new CounterException(1001, "令牌无效，请先登录");
                    }
                    return Dispatch(head, message);
                }
            }
            catch (CounterException ex)
            {
                var error = new TcpError { Head = head, ErrorNo = ex.ErrorNo, ErrorMsg = ex.Message };
                error.Head.uMsgType = 129;
                error.Head.uMsgLen = (uint)Marshal.SizeOf<TcpError>();
                return StructUtil.StructToBytes(error);
            }
        }

        private byte[] Dispatch(TcpMsgHeader head, byte[] m)
        {
            switch (head.uFuncNo)
            {
                case 9: return Login(head, StructUtil.BytesToStruct<F5_Request>(m));
                case 1101: return Success(head);
                case 503: return QuerySysconfig(head, StructUtil.BytesToStruct<F10003_Request>(m));
                case 11240:
                    var f11240 = StructUtil.BytesToStruct<F10507_Request>(m);
                    return List(head, f11240.BizReq, 0, new[] { book.Find(f11240.FundAccount).Client }, n => default);
                case 10701: return TransferSurplus(head, StructUtil.BytesToStruct<F10701_Request>(m));
                case 10702: return RepayShortSale(head, StructUtil.BytesToStruct<F10702_Request>(m));
                case 10703: return CashOverSurplus(head, StructUtil.BytesToStruct<F10703_Request>(m));
                case 10704: return PayInterest(head, StructUtil.BytesToStruct<F10704_Request>(m));
                case 10705: return ApplyPostpone(head, StructUtil.BytesToStruct<F10705_Request>(m));
                case 10706: return ApprovePostpone(head, StructUtil.BytesToStruct<F10706_Request>(m));
                case 10707:
                    var f10707 = StructUtil.BytesToStruct<F10707_Request>(m);
                    return List(head, f10707.BizReq, f10707.TotalAction, book.Find(f10707.FundAccount).Surplus, n => new CCrdtSurplusQryRsp { RowCount = n });
                case 10708: return QueryCompacts(head, StructUtil.BytesToStruct<F10708_Request>(m));
                case 10709:
                    var f10709 = StructUtil.BytesToStruct<F10709_Request>(m);
                    return List(head, f10709.BizReq, 0, new[] { book.Find(f10709.FundAccount).Balance }, n => default);
                case 10710: return QueryApplications(head, StructUtil.BytesToStruct<F10710_Request>(m));
                case 11205: return QueryEntrusts(head, StructUtil.BytesToStruct<F11205_Request>(m));
                case 1602: return Withdraw(head, StructUtil.BytesToStruct<F1602_Request>(m));
                case 8055: return Confirm(head, StructUtil.BytesToStruct<F8055_Request>(m));
                case 8056: return Deal(head, StructUtil.BytesToStruct<F8056_Request>(m));
                case 8057: return WriteBack(head, StructUtil.BytesToStruct<F8057_Request>(m));
                default: throw new CounterException(1002, "不支持的功能号：" + head.uFuncNo);
            }
        }

        #region 应答报文

        private static byte[] Message(TcpMsgHeader head, byte[] body)
        {
            head.uMsgType = 128;
            head.uMsgLen = (uint)(Marshal.SizeOf<TcpMsgHeader>() + body.Length);
            return StructUtil.StructToBytes(head).Concat(body).ToArray();
        }

        private static byte[] Success(TcpMsgHeader head)
        {
            return Message(head, new byte[0]);
        }

        /// <summary>列表应答：TotalAction 为 1 时只回一条记录带总数，否则从定位串起最多 uRequestNumber 条</summary>
        private static byte[] List<T>(TcpMsgHeader head, BizReqHeader biz, int totalAction, IEnumerable<T> rows, Func<int, T> countRow) where T : struct
        {
            List<T> page = totalAction == 1
                ? new List<T> { countRow(rows.Count()) }
                : rows.Skip((int)biz.szPositionSequenceNumber).Take(biz.uRequestNumber).ToList();
            var bizRsp = new BizRspHeader { szPositionSequenceNumber = biz.szPositionSequenceNumber, uResponseStructCount = page.Count };
            return Message(head, StructUtil.StructToBytes(bizRsp).Concat(page.SelectMany(r => StructUtil.StructToBytes(r))).ToArray());
        }

        #endregion

        #region 登录、系统参数

        private byte[] Login(TcpMsgHeader head, F5_Request req)
        {
            string account = req.MsgReg.szFundAccount;
            if (!book.Operators.Contains(account) && !book.Accounts.Any(a => a.Client.FundAccount == account))
            {
                throw new CounterException(1004, "账户或操作员不存在：" + account);
            }
            var login = new TcpCTradeLogin { Head = head, szFundAccount = account };
            login.Head.uToken = Interlocked.Increment(ref nextToken);
            tokens.Add(login.Head.uToken);
            login.Head.uMsgType = 128;
            login.Head.uMsgLen = (uint)Marshal.SizeOf<TcpCTradeLogin>();
            return StructUtil.StructToBytes(login);
        }

        private byte[] QuerySysconfig(TcpMsgHeader head, F10003_Request req)
        {
            var rows = book.Sysconfig.Where(s => s.ConfigNo == req.ConfigNo && (s.BranchNo == 0 || s.BranchNo == req.BranchNo));
            return List(head, req.BizReq, 0, rows, n => default);
        }

        #endregion

        #region 合约、余券

        private static bool Any(string value)
        {
            return string.IsNullOrWhiteSpace(value) || value == "ALL" || value == "!";
        }

        private static bool Any(char value)
        {
            return value == '\0' || value == '!' || value == ' ';
        }

        private static string[] Ids(string compactIds)
        {
            return (compactIds ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
        }

        private static int CompactIndex(Account account, string compactId)
        {
            int i = account.Compacts.FindIndex(c => c.CompactID == compactId);
            if (i < 0)
            {
                throw new CounterException(2001, "合约不存在：" + compactId);
            }
            return i;
        }

        private static uint AddDays(uint date, int days)
        {
            if (date == 0)
            {
                return 0;
            }
            DateTime d = DateTime.ParseExact(date.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture).AddDays(days);
            return uint.Parse(d.ToString("yyyyMMdd"));
        }

        private byte[] QueryCompacts(TcpMsgHeader head, F10708_Request req)
        {
            string removeStatus = req.RemoveCompactStatusStr ?? "";
            string removePostpone = req.RemoveCompactPostponeStatus ?? "";
            var rows = book.Find(req.FundAccount).Compacts.Where(c =>
                (Any(req.CompactId) || c.CompactID == req.CompactId)
                && (Any(req.StockCode) || c.StockCode == req.StockCode)
                && (req.CompactType == '\0' || c.CompactType == req.CompactType)
                && !removeStatus.Split(',').Contains(c.CompactStatus.ToString())
                && !removePostpone.Split(',').Contains(c.CompactPostponeStatus.ToString()));
            return List(head, req.BizReq, req.TotalAction, rows, n => new COblelinCompactQueryRsp { RowCount = n });
        }

        private byte[] TransferSurplus(TcpMsgHeader head, F10701_Request req)
        {
            Account account = book.Find(req.FundAccount);
            ShrinkSurplus(account, SurplusIndex(account, req.ExchangeType, req.StockCode, req.CashgroupNo), req.SurplusAmount);
            var entrusts = book.Accounts.SelectMany(a => a.Entrusts).ToList();
            var entrust = new CrdtEntrustData
            {
                EntrustNo = entrusts.Select(e => e.EntrustNo).DefaultIfEmpty().Max() + 1,
                RecordNo = entrusts.Select(e => e.RecordNo).DefaultIfEmpty().Max() + 1,
                EntrustProp = "R3", EntrustBs = '1', EntrustType = '9', EntrustStatus = '2', EntrustAmount = req.SurplusAmount,
                ExchangeType = req.ExchangeType, StockCode = req.StockCode, SessionNo = 1, OperatorNo = req.OperatorNo, OpBranchNo = req.OpBranchNo,
                CurrTime = uint.Parse(DateTime.Now.ToString("HHmmssfff"))
            };
            account.Entrusts.Add(entrust);
            account.TransferCashgroups[entrust.EntrustNo] = req.CashgroupNo;
            return Success(head);
        }

        private byte[] CashOverSurplus(TcpMsgHeader head, F10703_Request req)
        {
            Account account = book.Find(req.FundAccount);
            long quantity = Quantity(req.ActionIn, req.EntrustBalance, req.EntrustPrice, req.EntrustAmount);
            ShrinkSurplus(account, account.Surplus.FindIndex(s => s.CashgroupNo == req.CashgroupNo && s.StockCode == req.StockCode), quantity);
            return Success(head);
        }

        private static int SurplusIndex(Account account, string exchangeType, string stockCode, int cashgroupNo)
        {
            return account.Surplus.FindIndex(s => s.ExchangeType == exchangeType && s.StockCode == stockCode && s.CashgroupNo == cashgroupNo);
        }

        private static void ShrinkSurplus(Account account, int index, long quantity)
        {
            if (index < 0)
            {
                throw new CounterException(2002, "余券记录不存在");
            }
            ref CCrdtSurplusQryRsp surplus = ref CollectionsMarshal.AsSpan(account.Surplus)[index];
            if (quantity > surplus.SurplusAmount)
            {
                throw new CounterException(2003, "数量超过余券数量" + surplus.SurplusAmount);
            }
            surplus.SurplusAmount -= quantity;
        }

        /// <summary>按金额（ActionIn 0）折算数量，按数量（ActionIn 1）直接取数量</summary>
        private static long Quantity(int actionIn, double balance, double price, long amount)
        {
            return actionIn == 0 ? (long)Math.Floor(balance / price) : amount;
        }

        private byte[] RepayShortSale(TcpMsgHeader head, F10702_Request req)
        {
            Account account = book.Find(req.FundAccount);
            long quantity = Quantity(req.ActionIn, req.EntrustBalance, req.EntrustPrice, req.EntrustAmount);
            char source = req.CashgroupProp == '1' ? '0' : '1';
            Span<COblelinCompactQueryRsp> compacts = CollectionsMarshal.AsSpan(account.Compacts);
            var open = Enumerable.Range(0, compacts.Length)
                .Where(i => account.Compacts[i].CompactType == '1' && account.Compacts[i].StockCode == req.StockCode
                    && account.Compacts[i].CompactSource == source && account.Compacts[i].RealCompactAmount > 0)
                .OrderBy(i => account.Compacts[i].RetEndDate).ToList();
            double owed = open.Sum(i => account.Compacts[i].RealCompactAmount);
            if (owed <= 0)
            {
                throw new CounterException(2004, "无融券负债可归还：" + req.StockCode);
            }
            if (quantity > owed)
            {
                throw new CounterException(2005, "归还数量超过负债数量" + owed);
            }
            if (quantity * req.EntrustPrice > account.Balance.EnableBalance)
            {
                throw new CounterException(2006, "可用资金不足");
            }
            double rest = quantity;
            foreach (int i in open)
            {
                ref COblelinCompactQueryRsp c = ref compacts[i];
                double take = Math.Min(rest, c.RealCompactAmount);
                c.RealCompactBalance -= c.RealCompactBalance * take / c.RealCompactAmount;
                c.RealCompactAmount -= take;
                rest -= take;
            }
            account.Balance.EnableBalance -= quantity * req.EntrustPrice;
            return Success(head);
        }

        private byte[] PayInterest(TcpMsgHeader head, F10704_Request req)
        {
            Account account = book.Find(req.FundAccount);
            int[] indexes = Ids(req.CompactId).Select(id => CompactIndex(account, id)).ToArray();
            // 先在副本上结息，资金不足时账本不变
            var settled = indexes.Select(i => account.Compacts[i]).ToArray();
            double repaid = 0;
            for (int k = 0; k < settled.Length; k++)
            {
                ref COblelinCompactQueryRsp c = ref settled[k];
                double interest = c.CompactIntegral * c.YearRate / 360;
                c.CompactIntegral = 0;
                if (req.CrdtInterestType == '1')
                {
                    interest += c.FineIntegral * c.FineRate / 360;
                    c.FineIntegral = 0;
                }
                c.RealCompactInterest += interest;
                c.CompactInterest += interest;
                if (req.CrdtRateresetFlag == '2')
                {
                    c.FineRate = req.FineRate;
                }
                if (req.CrdtInterestMode == '1')
                {
                    repaid += c.RealCompactInterest;
                    c.RepaidInterest += c.RealCompactInterest;
                    c.RealCompactInterest = 0;
                }
            }
            if (repaid > account.Balance.EnableBalance)
            {
                throw new CounterException(2008, "可用资金不足以偿还利息" + repaid);
            }
            account.Balance.EnableBalance -= repaid;
            for (int k = 0; k < settled.Length; k++)
            {
                account.Compacts[indexes[k]] = settled[k];
            }
            return Success(head);
        }

        #endregion

        #region 展期申请、审批

        private CCompactApplyQueryRsp NewApplication(Account account, string compactId)
        {
            uint today = uint.Parse(DateTime.Today.ToString("yyyyMMdd"));
            var app = new CCompactApplyQueryRsp
            {
                SerialNo = nextSerialNo++, CompactId = compactId, FundAccount = account.Client.FundAccount,
                ClientName = account.Client.ClientName, BranchNo = account.BranchNo, CompactApplyStatus = '1',
                InitDate = today, CreateDate = today
            };
            if (compactId != "!")
            {
                COblelinCompactQueryRsp c = account.Compacts[CompactIndex(account, compactId)];
                app.StockCode = c.StockCode;
                app.StockName = c.StockName;
                app.ExchangeType = c.ExchangeID;
                app.RetEndDate = c.RetEndDate;
                app.CompactType = c.CompactType;
                app.RealCompactBalance = c.RealCompactBalance;
                app.RealCompactAmount = c.RealCompactAmount;
                app.RealCompactFare = c.RealCompactFare;
                app.RealCompactInterest = c.RealCompactInterest;
            }
            return app;
        }

        private byte[] ApplyPostpone(TcpMsgHeader head, F10705_Request req)
        {
            Account account = book.Find(req.FundAccount);
            var rsp = new COblelinCompactApplyRsp { TcpMsgHead = head, ErrorLog = "" };
            if (req.ActionIn == 1)
            {
                // 客户申请：界面所列的合约（状态非 3/5，展期状态非 1/2/4）都置为已申请
                Span<COblelinCompactQueryRsp> compacts = CollectionsMarshal.AsSpan(account.Compacts);
                for (int i = 0; i < compacts.Length; i++)
                {
                    if (!"35".Contains(compacts[i].CompactStatus) && !"124".Contains(compacts[i].CompactPostponeStatus))
                    {
                        compacts[i].CompactPostponeStatus = '1';
                        rsp.SuccessCount++;
                    }
                }
                account.Applications.Add(NewApplication(account, "!"));
                rsp.ErrorLog = "成功";
            }
            else
            {
                var errors = new List<string>();
                foreach (string id in Ids(req.CompactId))
                {
                    int i = account.Compacts.FindIndex(c => c.CompactID == id);
                    if (i < 0)
                    {
                        errors.Add(id + ":合约不存在");
                    }
                    else if ("124".Contains(account.Compacts[i].CompactPostponeStatus))
                    {
                        errors.Add(id + ":合约已申请或不可申请展期");
                    }
                    else
                    {
                        CollectionsMarshal.AsSpan(account.Compacts)[i].CompactPostponeStatus = '1';
                        account.Applications.Add(NewApplication(account, id));
                        rsp.SuccessCount++;
                    }
                }
                rsp.ErrorType = errors.Count;
                rsp.ErrorLog = string.Join("|", errors);
            }
            rsp.TcpMsgHead.uMsgType = 128;
            rsp.TcpMsgHead.uMsgLen = (uint)Marshal.SizeOf<COblelinCompactApplyRsp>();
            return StructUtil.StructToBytes(rsp);
        }

        private byte[] ApprovePostpone(TcpMsgHeader head, F10706_Request req)
        {
            Account account = book.Find(req.FundAccount);
            List<int> apps = req.ActionIn == 1
                ? new List<int> { account.Applications.FindIndex(a => a.SerialNo == req.SerialNo) }
                : Ids(req.CompactId).Select(id => account.Applications.FindLastIndex(a => a.CompactId == id)).ToList();
            if (apps.Contains(-1))
            {
                throw new CounterException(2007, "展期申请不存在");
            }
            if (apps.Any(i => account.Applications[i].CompactApplyStatus != '1'))
            {
                throw new CounterException(2009, "展期申请不是待审批状态");
            }
            int days = req.CompactPostponeStatus == '2' ? req.CompactPostponeTerm : 0;
            foreach (int i in apps)
            {
                ref CCompactApplyQueryRsp app = ref CollectionsMarshal.AsSpan(account.Applications)[i];
                app.CompactApplyStatus = req.CompactPostponeStatus;
                app.RetEndDate = AddDays(app.RetEndDate, days);
                string compactId = app.CompactId;
                // 客户申请（"!"）作用于该账户所有已申请展期的合约
                Span<COblelinCompactQueryRsp> compacts = CollectionsMarshal.AsSpan(account.Compacts);
                for (int c = 0; c < compacts.Length; c++)
                {
                    if (compactId == "!" ? compacts[c].CompactPostponeStatus == '1' : compacts[c].CompactID == compactId)
                    {
                        compacts[c].CompactPostponeStatus = req.CompactPostponeStatus;
                        compacts[c].RetEndDate = AddDays(compacts[c].RetEndDate, days);
                    }
                }
            }
            return Success(head);
        }

        private byte[] QueryApplications(TcpMsgHeader head, F10710_Request req)
        {
            var rows = book.Find(req.FundAccount).Applications.Where(a =>
                (string.IsNullOrEmpty(req.StockCode) || a.StockCode == req.StockCode)
                && (req.CompactApplyStatus == '\0' || a.CompactApplyStatus == req.CompactApplyStatus));
            return List(head, req.BizReq, req.TotalAction, rows, n => new CCompactApplyQueryRsp { RowCount = n });
        }

        #endregion

        #region 委托

        private byte[] QueryEntrusts(TcpMsgHeader head, F11205_Request req)
        {
            var rows = book.Find(req.FundAccount).Entrusts.Where(e =>
                (Any(req.EntrustProp) || e.EntrustProp == req.EntrustProp)
                && (Any(req.ExhcnageType) || e.ExchangeType == req.ExhcnageType)
                && (Any(req.EntrustBs) || e.EntrustBs == req.EntrustBs)
                && (Any(req.EntrustStatus) || e.EntrustStatus == req.EntrustStatus));
            return List(head, req.BizReq, req.TotalAction, rows, n => new CrdtEntrustData { RowCount = n });
        }

        private static ref CrdtEntrustData Entrust(Account account, Predicate<CrdtEntrustData> match)
        {
            int i = account.Entrusts.FindIndex(match);
            if (i < 0)
            {
                throw new CounterException(3001, "委托不存在");
            }
            return ref CollectionsMarshal.AsSpan(account.Entrusts)[i];
        }

        private static void CheckNotFinished(CrdtEntrustData entrust)
        {
            if ("689".Contains(entrust.EntrustStatus))
            {
                throw new CounterException(3002, "委托已结束，状态：" + entrust.EntrustStatus);
            }
        }

        private byte[] Withdraw(TcpMsgHeader head, F1602_Request req)
        {
            Account account = book.Find(req.Data.AccountID);
            ref CrdtEntrustData entrust = ref Entrust(account, e => e.EntrustNo.ToString() == req.Data.BrokerOrderID);
            CheckNotFinished(entrust);
            long rest = entrust.EntrustAmount - entrust.BusinessAmount;
            if (entrust.EntrustProp == "R3")
            {
                // 余券划转委托撤单：未成交部分退回原余券记录
                account.TransferCashgroups.TryGetValue(entrust.EntrustNo, out int cashgroupNo);
                ShrinkSurplus(account, SurplusIndex(account, entrust.ExchangeType, entrust.StockCode, cashgroupNo), -rest);
            }
            entrust.EntrustStatus = '6';
            entrust.WithdrawAmount = rest;
            return Success(head);
        }

        private byte[] Confirm(TcpMsgHeader head, F8055_Request req)
        {
            ref CrdtEntrustData entrust = ref Entrust(book.Find(req.FundAccount), e => e.RecordNo == req.RecordNo);
            CheckNotFinished(entrust);
            entrust.EntrustStatus = '2';
            return Success(head);
        }

        private byte[] Deal(TcpMsgHeader head, F8056_Request req)
        {
            ref CrdtEntrustData entrust = ref Entrust(book.Find(req.FundAccount), e => e.RecordNo == req.RecordNo);
            CheckNotFinished(entrust);
            if (req.BusinessNum <= 0)
            {
                throw new CounterException(3004, "成交数量必须大于0");
            }
            if (req.BusinessNum > entrust.EntrustAmount - entrust.BusinessAmount)
            {
                throw new CounterException(3003, "成交数量超过未成交数量" + (entrust.EntrustAmount - entrust.BusinessAmount));
            }
            entrust.BusinessAmount += req.BusinessNum;
            entrust.BusinessBalance += req.BusinessAmount / 1000.0;
            entrust.BusinessPrice = entrust.BusinessBalance / entrust.BusinessAmount;
            entrust.EntrustStatus = entrust.BusinessAmount == entrust.EntrustAmount ? '8' : '7';
            return Success(head);
        }

        private byte[] WriteBack(TcpMsgHeader head, F8057_Request req)
        {
            ref CrdtEntrustData entrust = ref Entrust(book.Find(req.FundAccount), e => e.RecordNo == req.RecordNo);
            entrust.EntrustStatus = req.WriteBackStatus;
            return Success(head);
        }

        #endregion
    }
}
