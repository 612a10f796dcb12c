/*
 * Checks three rules against the shared counter. A request carrying a token that no login issued
 * comes back as an error with a nonzero number and a message. A counter that cannot be reached
 * comes back as an error result with ErrorNo 0 rather than as an exception. Paging through T8's
 * 120 compacts yields each row once. The constructor calls Start, so whichever test runs first
 * brings the counter up.
 */
using System.Linq;
using HSUF.TCP.Core;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.CrdtTrade.Sdk.Command;
using OBLELIN.CrdtTrade.Sdk.Request;
using Xunit;
using static OBLELIN.CrdtTrade.Tests.CounterHost;

namespace OBLELIN.CrdtTrade.Tests
{
    /// <summary>The rules the screens rest on: the token, a lost connection, paging.</summary>
    public class CounterRuleTests
    {
        public CounterRuleTests()
        {
            Start();
        }

        [Fact]
        public void TokenNotIssuedByLoginIsRefused()
        {
            var header = Head(10707);
            // TcpMsgHeader is a struct, so changing this copy's token leaves TcpToken, and with it
            // the other tests, untouched.
            header.uToken = 424242;

            var rsp = Run(_Context.CmdManger.F10707InfoCommand, new F10707_Request { header = header, BizReq = Page(1), FundAccount = "T2" });

            Assert.True(rsp.IsError);
            Assert.NotEqual(0, rsp.ErrorNo);
            Assert.NotEmpty(rsp.ErrorMessage);
        }

        [Fact]
        public void NoCounterListeningGivesErrorNoZero()
        {
            int port = TcpUtils.TcpServerPort;
            // Binding port 0 and stopping at once yields a port that nothing listens on, so the
            // connect is refused.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            TcpUtils.TcpServerPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            try
            {
                // A new handler has not connected yet, so it has to connect to the changed port;
                // the shared handler may already hold a connection to the counter.
                var commands = new CommandManager(null, new TcpApiHandler());
                var rsp = Run(commands.F10709InfoCommand, new F10709_Request { header = Head(10709), BizReq = Page(1), FundAccount = "T1" });

                Assert.True(rsp.IsError);
                Assert.Equal(0, rsp.ErrorNo);
            }
            finally
            {
                // Restored even when an assert fails, since all later tests connect through this
                // port.
                TcpUtils.TcpServerPort = port;
            }
        }

        [Fact]
        public void PagingReturnsEveryRowOnce()
        {
            var rows = Compacts("T8");

            Assert.Equal(120, rows.Count);
            Assert.Equal(120, rows.Select(r => r.CompactID).Distinct().Count());
        }
    }
}
