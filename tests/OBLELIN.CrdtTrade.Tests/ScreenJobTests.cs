/*
 * Walks each of the seven screens through its job against the shared counter: read state with the
 * paged queries, send the screen's request, then read state again and check what moved. Each test
 * works on its own fund account (T1 to T7), so the book changes one test makes, which persist for
 * the run, don't reach another test's checks. Most requests go through the command manager's work
 * commands. SurplusBack instead drives a raw socket through ConnectHelper, logging in itself and
 * taking its token from the login answer.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using HSUF.Framework;
using HSUF.TCP.Core;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Request;
using OBLELIN.CrdtTrade.Models;
using OBLELIN.CrdtTrade.Sdk.Request;
using Xunit;
using static OBLELIN.CrdtTrade.Tests.CounterHost;

namespace OBLELIN.CrdtTrade.Tests
{
    /// <summary>One test a screen: the same requests, with the same fields, as that screen's view model sends.</summary>
    public class ScreenJobTests
    {
        public ScreenJobTests()
        {
            Start();
        }

        private static double EnableBalance(string fundAccount)
        {
            // Reads the first row of the F10709 fund query in money type '0'; the tests use it to
            // see how much cash a job took.
            return Run(_Context.CmdManger.F10709InfoCommand, new F10709_Request
            {
                header = Head(10709), BizReq = Page(1), FundAccount = fundAccount, MoneyType = '0'
            }).InfoList.First().EnableBalance;
        }

        [Fact]
        public void CashOverSloCompact_RepaysShortSaleDebtByAmount()
        {
            var debts = Compacts("T1", '1');
            Assert.Equal(new[] { "S1", "S2", "S3" }, debts.Select(c => c.CompactID));
            Assert.Equal(20000, EnableBalance("T1"));
            var client = Run(_Context.CmdManger.F10507InfoCommand, new F10507_Request { header = Head(11240), BizReq = Page(1), FundAccount = "T1" });
            Assert.Equal("客户T1", client.InfoList.Single().ClientName);

            // With ActionIn 0 the request carries money, not shares: EntrustBalance 6300 at
            // EntrustPrice 10.5 is 6300 / 10.5 = 600 shares, with EntrustAmount left at 0.
            var cashOver = new F10702_Request
            {
                header = Head(10702), FundAccount = "T1", StockCode = "600000", ExchangeType = "1", CashgroupProp = TCashgroupProp.Normal,
                ActionIn = 0, EntrustPrice = 10.5, EntrustBalance = 6300, EntrustAmount = 0,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            };
            var repaid = Run(_Context.CmdManger.F10702InfoCommand, cashOver);
            Assert.False(repaid.IsError);
            // A success answer echoes the function number with message type 128.
            Assert.Equal((10702u, (byte)128), (repaid.Info.uFuncNo, repaid.Info.uMsgType));

            // 600 repaid on the normal-source compacts, the one due first (S2: 500) first
            var after = Compacts("T1", '1').ToDictionary(c => c.CompactID, c => c.RealCompactAmount);
            Assert.Equal(0, after["S2"]);
            Assert.Equal(900, after["S1"]);
            Assert.Equal(400, after["S3"]);
            // The cash taken is exactly the EntrustBalance sent: 20000 - 6300 = 13700.
            Assert.Equal(20000 - 6300, EnableBalance("T1"));

            cashOver.ActionIn = 1;
            // ActionIn 1 switches to a share count; 901 is one more than the 900 the refusal
            // message names.
            cashOver.EntrustAmount = 901;
            var refused = Run(_Context.CmdManger.F10702InfoCommand, cashOver);
            Assert.True(refused.IsError);
            Assert.NotEqual(0, refused.ErrorNo);
            Assert.Contains("超过负债数量900", refused.ErrorMessage);
        }

        [Fact]
        public void CashOverSurstock_SettlesSurplusByQuantity()
        {
            // T2 holds two surplus rows, of 300 and 50.
            Assert.Equal(new long[] { 300, 50 }, Surplus("T2").Select(s => s.SurplusAmount));

            // ActionIn 1 settles by quantity: 120 shares at 10, with EntrustBalance left at 0.
            var rsp = Run(_Context.CmdManger.F10703InfoCommand, new F10703_Request
            {
                header = Head(10703), FundAccount = "T2", StockCode = "600000", ExchangeType = "1", CashgroupNo = 1,
                ActionIn = 1, EntrustPrice = 10, EntrustAmount = 120, EntrustBalance = 0,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            });

            Assert.False(rsp.IsError, rsp.ErrorMessage);
            Assert.Equal((10703u, (byte)128), (rsp.Info.uFuncNo, rsp.Info.uMsgType));
            // The 120 shares come off the first row only (300 - 120 = 180), and the 50 row is
            // untouched.
            Assert.Equal(new long[] { 180, 50 }, Surplus("T2").Select(s => s.SurplusAmount));
        }

        [Fact]
        public void ClientInterestPay_SettleOnlyLeavesInterestOwedSettleAndRepayTakesCash()
        {
            // T3 has three compacts: I1 and I2 are paid here, and I3 is the control that must stay
            // as it was.
            Assert.Equal(3, Compacts("T3").Count);
            var pay = new F10704_Request
            {
                header = Head(10704), FundAccount = "T3", CompactId = ",I1,", CrdtInterestMode = '0', CrdtRateresetFlag = '2',
                CrdtInterestType = '1', FineRate = 0.12,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            };
            var settled = Run(_Context.CmdManger.F10704InfoCommand, pay);
            Assert.False(settled.IsError);
            Assert.Equal((10704u, (byte)128), (settled.Info.uFuncNo, settled.Info.uMsgType));

            // 仅结息不偿还: 36000 × 0.08 / 360 + 3600 × 0.1 / 360 = 9 more owed, no cash taken
            var i1 = Compacts("T3").Single(c => c.CompactID == "I1");
            // After settling, both integrals read 0 and the 9 has moved into the interest owed.
            // CompactInterest equals RealCompactInterest, nothing was repaid, and the FineRate
            // sent, 0.12, is stored on the compact.
            Assert.Equal((21.5, 21.5, 0.0, 0.0, 0.0, 0.12), (i1.RealCompactInterest, i1.CompactInterest, i1.RepaidInterest, i1.CompactIntegral, i1.FineIntegral, i1.FineRate));
            // The unchanged cash shows that settle-only takes no money.
            Assert.Equal(20000, EnableBalance("T3"));

            pay.CompactId = ",I2,";
            // The second call pays I2 with the other settings: mode '1', reset flag '0', type '0'.
            pay.CrdtInterestMode = '1';
            pay.CrdtRateresetFlag = '0';
            pay.CrdtInterestType = '0';
            Assert.False(Run(_Context.CmdManger.F10704InfoCommand, pay).IsError);

            // 结息且偿还: 7.5 + 8 repaid from cash, the fine integral left alone
            var after = Compacts("T3").ToDictionary(c => c.CompactID);
            Assert.Equal((0.0, 15.5, 200.0), (after["I2"].RealCompactInterest, after["I2"].RepaidInterest, after["I2"].FineIntegral));
            // 20000 - 15.5 = 19984.5, so the cash pays exactly the 15.5 now shown as
            // RepaidInterest.
            Assert.Equal(20000 - 15.5, EnableBalance("T3"));
            // I3 was not listed in either call, so it keeps its 3.0 interest.
            Assert.Equal(3.0, after["I3"].RealCompactInterest);
        }

        [Fact]
        public void CompactPostponeApply_AppliesPerCompactAndPerCustomer()
        {
            // With those compact and postpone statuses filtered out, T4 lists A1, A4 and A5.
            Assert.Equal(new[] { "A1", "A4", "A5" }, Compacts("T4", '\0', "3,5", "1,2,4").Select(c => c.CompactID));

            // ActionIn 0 applies per compact: A1 is on the list and A2 is not.
            var apply = new F10705_Request
            {
                header = Head(10705), FundAccount = "T4", CompactId = ",A1,A2,", ActionIn = 0,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            };
            var rsp = Run(_Context.CmdManger.F10705InfoCommand, apply).Info;
            // A1 succeeds and A2 is reported in ErrorLog under its id; A1 then drops off the list,
            // leaving A4 and A5.
            Assert.Equal(1, rsp.SuccessCount);
            Assert.StartsWith("A2:", rsp.ErrorLog);
            Assert.Equal(2, Compacts("T4", '\0', "3,5", "1,2,4").Count);

            // 客户展期申请 covers every listed compact; the screen compares SuccessCount with their number
            apply.CompactId = ",";
            apply.ActionIn = 1;
            rsp = Run(_Context.CmdManger.F10705InfoCommand, apply).Info;
            Assert.Equal((2, "成功"), (rsp.SuccessCount, rsp.ErrorLog));
            Assert.Empty(Compacts("T4", '\0', "3,5", "1,2,4"));
            var applications = Run(_Context.CmdManger.F10710InfoCommand, new F10710_Request { header = Head(10710), BizReq = Page(1), FundAccount = "T4" }).InfoList;
            // The application list holds the per-compact application under A1 and the customer
            // application under "!", which is the form CompactPostponeApproval passes by SerialNo.
            Assert.Equal(new[] { "A1", "!" }, applications.Select(a => a.CompactId));
        }

        [Fact]
        public void CompactPostponeApproval_PassMovesTheEndDate()
        {
            // Configs 31023 and 31025 are each read with a one-row page (uRequestNumber 1) and
            // header function 503; they give the term 180 and the unit '1'.
            var term = Run(_Context.CmdManger.CSysconfigCommand, new F10003_Request
            {
                header = Head(503), BizReq = new BizReqHeader { uRequestNumber = 1 }, BranchNo = HsufContext.CurrOpeartor.OperatorBranch, ConfigNo = 31023
            }).InfoList.Single();
            Assert.Equal(180, term.IntConfig);
            var unit = Run(_Context.CmdManger.CSysconfigCommand, new F10003_Request
            {
                header = Head(503), BizReq = new BizReqHeader { uRequestNumber = 1 }, BranchNo = HsufContext.CurrOpeartor.OperatorBranch, ConfigNo = 31025
            }).InfoList.Single();
            Assert.Equal('1', unit.CharConfig);

            // The same query is reused before and after approval, with StockCode null, status '\0'
            // and QueryMode 0 as the screen sends them.
            var query = new F10710_Request { header = Head(10710), BizReq = Page(1), FundAccount = "T5", StockCode = null, CompactApplyStatus = '\0', QueryMode = 0 };
            // T5 starts with two applications, both in status '1'.
            Assert.Equal("11", string.Concat(Run(_Context.CmdManger.F10710InfoCommand, query).InfoList.Select(a => a.CompactApplyStatus)));

            // ActionIn 0 approves the compacts named in CompactId, here P1, with status '2' and a
            // term of 30.
            var pass = new F10706_Request
            {
                header = Head(10706), FundAccount = "T5", CompactId = ",P1,", ActionIn = 0, CompactPostponeStatus = '2', CompactPostponeTerm = 30,
                SerialNo = 0, OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            };
            var rsp = Run(_Context.CmdManger.F10706InfoCommand, pass);
            Assert.False(rsp.IsError, rsp.ErrorMessage);
            Assert.Equal((10706u, (byte)128), (rsp.Info.uFuncNo, rsp.Info.uMsgType));
            var passed = Run(_Context.CmdManger.F10710InfoCommand, query).InfoList.First();
            // The first application now reads status '2' and carries the moved end date.
            Assert.Equal(('2', 20270701u), (passed.CompactApplyStatus, passed.RetEndDate));

            // the customer application ("!", by SerialNo) moves the compacts still applied for
            pass.CompactId = "!";
            pass.ActionIn = 1;
            pass.SerialNo = 2;
            Assert.False(Run(_Context.CmdManger.F10706InfoCommand, pass).IsError);
            // P1 keeps the date from the first pass and the second compact gets its own; Compacts
            // returns them in that order.
            Assert.Equal(new[] { 20270701u, 20270531u }, Compacts("T5").Select(c => c.RetEndDate));

            // the approved rows are listed again; passing one twice is refused
            var again = Run(_Context.CmdManger.F10706InfoCommand, pass);
            Assert.True(again.IsError);
            Assert.NotEqual(0, again.ErrorNo);
            // The refused second pass leaves the last compact's date where the customer pass put
            // it.
            Assert.Equal(20270531u, Compacts("T5").Last().RetEndDate);
        }

        /// <summary>SurplusBackVM's own-socket exchange: one message out, one Receive of up to 1024 bytes back</summary>
        private static TcpMsgHeader Exchange(byte[] request)
        {
            // Only the leading header is decoded, and the answer is taken from a single Receive of
            // at most 1024 bytes, so each answer has to arrive whole in that one read.
            var bytes = new byte[1024];
            ConnectHelper.TcpClient.Send(request);
            ConnectHelper.TcpClient.Receive(bytes, bytes.Length, SocketFlags.None);
            var head = StructUtil.BytesToStruct<TcpMsgHeader>(bytes);
            // Any message type other than 128 fails the test with the TcpError message decoded
            // from the same buffer.
            Assert.True(128 == head.uMsgType, StructUtil.BytesToStruct<TcpError>(bytes).ErrorMsg);
            return head;
        }

        [Fact]
        public void SurplusBack_TransfersSurplusAndCancelsTransferEntrust()
        {
            var surplus = Surplus("T6").Single();
            var transfers = Entrusts("T6", "R3", '1');
            // T6 starts with one surplus row and one earlier transfer entrust, 701; later lookups
            // find the new entrust by excluding 701.
            Assert.Equal(new[] { 701 }, transfers.Select(e => e.EntrustNo));

            // a counter that can't be reached leaves no half-made socket behind, so the next transfer connects anew
            var closed = new TcpListener(IPAddress.Loopback, 0);
            // A port found free and released at once has no listener, so TradeConnect's connect
            // fails.
            closed.Start();
            int port = TcpUtils.TcpServerPort;
            TcpUtils.TcpServerPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            ConnectHelper.TcpClient = null;
            Assert.ThrowsAny<System.Exception>(ConnectHelper.TradeConnect);
            TcpUtils.TcpServerPort = port;
            Assert.Null(ConnectHelper.TcpClient);

            // ConnectHelper.TradeConnect sets Windows keep-alive values; on Linux the test connects the same socket plainly
            ConnectHelper.TcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            ConnectHelper.TcpClient.Connect(new IPEndPoint(IPAddress.Parse(TcpUtils.TcpServerIp), TcpUtils.TcpServerPort));
            // Disposing the socket at the end of this block closes the connection before the final
            // checks run through the shared handler.
            using (ConnectHelper.TcpClient)
            {
                var login = new F5_Request();
                // Login with function 9 and message type 3 for T6; the token comes from the answer
                // header and goes into every later request on this socket.
                login.MsgReg.Head.uFuncNo = 0x09;
                login.MsgReg.Head.uMsgType = 0x03;
                login.MsgReg.Head.uMsgLen = login.EncryptionLength();
                login.MsgReg.szFundAccount = "T6";
                login.LoginReq.HSUserApplicationType = '4';
                long token = Exchange(login.CommonStructToBytes()).uToken;

                // Function 1101, with message type 1 and application info "HSUCF", is sent with
                // the new token before any business request.
                var f1101 = new F1101_Request();
                f1101.Head.uFuncNo = 1101;
                f1101.Head.uMsgType = 0x01;
                f1101.Head.uMsgLen = f1101.EncryptionLength();
                f1101.Head.uToken = token;
                f1101.LoginReq.HSUserApplicationType = '4';
                f1101.LoginReq.HSUserApplicationInfo = "HSUCF";
                Exchange(f1101.CommonStructToBytes());

                var transfer = new F10701_Request
                {
                    FundAccount = surplus.FundAccount, ExchangeType = surplus.ExchangeType, StockCode = surplus.StockCode,
                    SurplusAmount = surplus.SurplusAmount, CashgroupNo = surplus.CashgroupNo,
                    OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
                };
                transfer.header = new TcpMsgHeader { uFuncNo = 10701, uMsgType = 0x01, uToken = token };
                // uMsgLen is set only after the header is assigned, because the new header starts
                // with uMsgLen 0.
                transfer.header.uMsgLen = transfer.EncryptionLength();
                Exchange(transfer.CommonStructToBytes());
                // The whole surplus, 300 shares, moves out into a new entrust of 300 in status '2'
                // on session 1.
                Assert.Equal(0, Surplus("T6").Single().SurplusAmount);
                var made = Entrusts("T6", "R3", '1').Single(e => e.EntrustNo != 701);
                Assert.Equal(('2', 300L, "600000", 1), (made.EntrustStatus, made.EntrustAmount, made.StockCode, made.SessionNo));

                var cancel = new F1602_Request();
                cancel.Head = new TcpMsgHeader { uFuncNo = 1602, uMsgType = 0x01, uToken = token };
                // Set after the Head assignment for the same reason as the transfer's length.
                cancel.Head.uMsgLen = cancel.EncryptionLength();
                cancel.Data.OrderPartition = 5;
                cancel.Data.SessionNo = made.SessionNo;
                cancel.Data.AccountID = "T6";
                // The cancel names the entrust by session and by its entrust number as text in
                // BrokerOrderID; OrderPartition 5 and OrderRef "0" are fixed.
                cancel.Data.BrokerOrderID = made.EntrustNo.ToString();
                cancel.Data.OrderRef = "0";
                Exchange(cancel.CommonStructToBytes());
            }

            // the part not filled goes back to the surplus
            Assert.Equal(300, Surplus("T6").Single().SurplusAmount);
            var cancelled = Entrusts("T6", "R3", '1').Single(e => e.EntrustNo != 701);
            // Nothing was filled, so all 300 come back: WithdrawAmount is 300 and the status reads
            // '6'.
            Assert.Equal(('6', 300L), (cancelled.EntrustStatus, cancelled.WithdrawAmount));
        }

        [Fact]
        public void ModUnusualEntrust_ConfirmsFillsAndWritesBack()
        {
            // With '!' in all three filters, T7's three entrusts are listed; the test indexes rows
            // 0 and 1 and relies on the order staying the same between queries.
            var entrusts = Entrusts("T7", "!", '!', '!');
            Assert.Equal(3, entrusts.Count);
            var first = entrusts[0];

            // Confirms the first entrust for 100 shares at ReportPrice 10000, after which its
            // status reads '2'.
            Assert.False(Run(_Context.CmdManger.CrdtOfferConfirmCommand, new F8055_Request
            {
                header = Head(8055), RecordNo = first.RecordNo, FundAccount = "T7", OrderID = first.OrderId, EntrustNo = first.EntrustNo.ToString(),
                ExchangeType = first.ExchangeType, StockCode = first.StockCode, EntrustProp = first.EntrustProp, ConfirmNum = 100, ReportAmount = 100,
                ReportPrice = 10000, ManualMode = '1', OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            }).IsError);
            Assert.Equal('2', Entrusts("T7", "!", '!', '!')[0].EntrustStatus);

            // BusinessPrice and BusinessAmount are sent in thousandths: 10500 reads back as 10.5,
            // and 420000 as 420.0, which is 40 × 10.5.
            Assert.False(Run(_Context.CmdManger.CrdtOfferDealCommand, new F8056_Request
            {
                header = Head(8056), RecordNo = first.RecordNo, FundAccount = "T7", OrderID = first.OrderId, ExchangeType = first.ExchangeType,
                StockCode = first.StockCode, EntrustProp = first.EntrustProp, BusinessNum = 40, BusinessPrice = 10500, BusinessAmount = 420000,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            }).IsError);
            var filled = Entrusts("T7", "!", '!', '!')[0];
            Assert.Equal(('7', 40L, 10.5, 420.0), (filled.EntrustStatus, filled.BusinessAmount, filled.BusinessPrice, filled.BusinessBalance));

            // a second fill adds up: the balance is the sum, the price the average
            Assert.False(Run(_Context.CmdManger.CrdtOfferDealCommand, new F8056_Request
            {
                header = Head(8056), RecordNo = first.RecordNo, FundAccount = "T7", OrderID = first.OrderId, ExchangeType = first.ExchangeType,
                StockCode = first.StockCode, EntrustProp = first.EntrustProp, BusinessNum = 60, BusinessPrice = 10750, BusinessAmount = 645000,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            }).IsError);
            filled = Entrusts("T7", "!", '!', '!')[0];
            // The second fill is 60 shares at 10.75 (645000 reads back as 645.0). The amount
            // becomes 40 + 60 = 100, the confirmed 100; the balance becomes 420 + 645 = 1065; the
            // price becomes 1065 / 100 = 10.65; and the status moves from '7' to '8'.
            Assert.Equal(('8', 100L, 10.65, 1065.0), (filled.EntrustStatus, filled.BusinessAmount, filled.BusinessPrice, filled.BusinessBalance));

            var second = entrusts[1];
            // Write-back sets the second entrust's status to the WriteBackStatus sent, '9'.
            Assert.False(Run(_Context.CmdManger.CrdtOfferWriteBackCommand, new F8057_Request
            {
                header = Head(8057), RecordNo = second.RecordNo, FundAccount = "T7", OrderID = second.OrderId, ExchangeType = second.ExchangeType,
                EntrustProp = second.EntrustProp, WriteBackStatus = '9',
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo, OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            }).IsError);
            Assert.Equal('9', Entrusts("T7", "!", '!', '!')[1].EntrustStatus);
        }
    }
}
