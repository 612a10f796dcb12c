/*
 * Runs one in-process counter for the whole test run and gives the tests the same building blocks
 * the view models use. Start builds the counter from testbook.json plus a generated paging
 * account, points TcpUtils and the HsufContext handlers at it, and logs in. Head then stamps each
 * request with the token that login stored in TcpToken, so Start must run before any request is
 * built. Run turns a work command's callback into a return value, and AllPages builds on Run to
 * repeat a query page by page. Compacts, Surplus and Entrusts are the three paged queries the
 * screen tests use to read state back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CounterServer;
using HSUF.Framework;
using HSUF.Framework.Models;
using HSUF.TCP.Core;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Working;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.Domain.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBLELIN.CrdtTrade.Tests
{
    /// <summary>
    /// Does the host's part: an in-process counter on a free loopback port with the test book,
    /// the framework context pointed at it, and the login (function 9) that gives the token.
    /// </summary>
    public static class CounterHost
    {
        /// <summary>
        /// Set once and kept for the whole run, so every test class sees the same counter and the
        /// same book, including whatever earlier tests changed in it.
        /// </summary>
        private static Counter counter;

        public static void Start()
        {
            // Each test class calls Start from its constructor, and xUnit builds a new instance
            // for every test, so every call after the first returns here.
            if (counter != null)
            {
                return;
            }
            Book book = Book.Load(Path.Combine(AppContext.BaseDirectory, "testbook.json"));
            // T8 exists only for paging: 120 compacts, M0 to M119, which is more than two pages of
            // 50, so PagingReturnsEveryRowOnce has to cross page boundaries.
            var paging = new Account { Client = new CFundAccountData { FundAccount = "T8" } };
            paging.Compacts.AddRange(Enumerable.Range(0, 120).Select(i => new COblelinCompactQueryRsp { CompactID = "M" + i, StockCode = "600000", CompactType = '1', RealCompactAmount = 100 }));
            book.Accounts.Add(paging);
            counter = new Counter(book);
            TcpUtils.TcpServerIp = "127.0.0.1";
            // Port 0 asks the operating system for a free port, and the port the counter reports
            // back is the one the handlers will connect to.
            TcpUtils.TcpServerPort = counter.Start(IPAddress.Loopback, 0);
            HsufContext.ApiHandler = new ApiHandler();
            HsufContext.TcpApiHandler = new TcpApiHandler();
            HsufContext.CurrOpeartor = new OperatorInfo { OperatorNo = "8888", OperatorBranch = 1, OpStation = "test" };

            var login = new F5_Request();
            login.MsgReg.Head.uFuncNo = 9;
            login.MsgReg.Head.uMsgType = 3;
            login.MsgReg.szFundAccount = "8888";
            login.MsgReg.Head.uMsgLen = login.EncryptionLength();
            // Execute is called directly rather than through a work command, so a failed login
            // connection propagates out of Start as an exception.
            var rsp = HsufContext.TcpApiHandler.Execute(login, 10000, 10);
            Assert.False(rsp.IsError, rsp.ErrorMessage);
            // Both token holders must be filled before any request is built, because Head reads
            // TcpToken.Head.uToken.
            TcpToken.Head = rsp.Info.Head;
            SvaleInfoServer.SlaveToken = rsp.Info.Head.uToken;
        }

        /// <summary>主机 header with the session token, as the view models build it</summary>
        public static TcpMsgHeader Head(uint funcNo)
        {
            // Only the function number, message type 2 and the session token are set; the caller
            // fills in the rest of the request.
            return new TcpMsgHeader { uFuncNo = funcNo, uMsgType = 2, uToken = TcpToken.Head.uToken };
        }

        public static BizReqHeader Page(uint index)
        {
            // Pages are numbered from 1, so page 1 starts at position 0 and page 3 at 100. The
            // subtraction is unsigned, so index 0 would wrap around instead of giving -50.
            return new BizReqHeader { szPositionSequenceNumber = (index - 1) * 50, uRequestNumber = 50 };
        }

        public static TResponse Run<TRequest, TResponse>(ITcpWorkCommand<TRequest, TResponse> command, TRequest request)
        {
            TResponse result = default;
            // The result is taken from the callback. A command that did not call back before
            // ExecuteSync returned would leave the default value, which is null for the response
            // classes.
            command.ExecuteSync(request, wr => result = wr.Result);
            return result;
        }

        /// <summary>The view models' paging: a count request (TotalAction 1), then one request a page of 50</summary>
        public static List<T> AllPages<T>(Func<int, uint, List<T>> query, Func<T, int> rowCount)
        {
            // The count request (action 1, page 1) must return at least one row, because the total
            // is read from the first row's RowCount; an empty answer makes First throw.
            int total = rowCount(query(1, 1).First());
            var rows = new List<T>();
            // Integer division plus the inclusive bound asks for total / 50 + 1 pages. For
            // example, 120 rows gives pages 1, 2 and 3 at positions 0, 50 and 100; exactly 100
            // rows also asks for a third page at 100; and zero rows still asks for page 1.
            for (uint i = 0; i <= total / 50; i++)
            {
                rows.AddRange(query(0, i + 1));
            }
            return rows;
        }

        public static List<COblelinCompactQueryRsp> Compacts(string fundAccount, char compactType = '\0', string removeStatus = "", string removePostpone = "")
        {
            // The defaults ('\0' and empty strings) leave the list unfiltered;
            // CompactPostponeApply passes "3,5" and "1,2,4" to narrow it by compact status and
            // postpone status.
            return AllPages((action, index) => Run(_Context.CmdManger.F10708InfoCommand, new F10708_Request
            {
                header = Head(10708), BizReq = Page(index), FundAccount = fundAccount, CompactType = compactType,
                RemoveCompactStatusStr = removeStatus, RemoveCompactPostponeStatus = removePostpone, TotalAction = action
            }).InfoList, r => r.RowCount);
        }

        public static List<CCrdtSurplusQryRsp> Surplus(string fundAccount)
        {
            return AllPages((action, index) => Run(_Context.CmdManger.F10707InfoCommand, new F10707_Request
            {
                header = Head(10707), BizReq = Page(index), FundAccount = fundAccount, TotalAction = action
            }).InfoList, r => r.RowCount);
        }

        public static List<CrdtEntrustData> Entrusts(string fundAccount, string entrustProp, char entrustBs, char entrustType = '9')
        {
            // EntrustStatus '!', ExhcnageType "!", an empty EntrustStatusStr and OfferTypeIndex -1
            // are fixed for every call; only the account, EntrustProp, EntrustBs and EntrustType
            // vary.
            return AllPages((action, index) => Run(_Context.CmdManger.QueryCrdtSingleClientEntrustCommand, new F11205_Request
            {
                header = Head(11205), BizReq = Page(index), FundAccount = fundAccount, EntrustProp = entrustProp, EntrustBs = entrustBs,
                EntrustStatus = '!', ExhcnageType = "!", EntrustType = entrustType, EntrustStatusStr = string.Empty, OfferTypeIndex = -1, TotalAction = action
            }).InfoList, r => r.RowCount);
        }
    }
}
