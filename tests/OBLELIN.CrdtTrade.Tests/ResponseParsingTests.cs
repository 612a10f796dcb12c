/*
 * Builds an answer by hand in the wire layout: the message header, a BizRspHeader whose count is
 * 3, then the three records marshalled back to back. It checks that F10708_Response reads every
 * record, in order, with its double field intact.
 */
using System.Collections.Generic;
using System.Linq;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Response;
using Xunit;

namespace OBLELIN.CrdtTrade.Tests
{
    public class ResponseParsingTests
    {
        [Fact]
        public void ListAnswerParsesEveryRecord()
        {
            var records = new[] { "C1", "C2", "C3" }.Select(id => new COblelinCompactQueryRsp { CompactID = id, StockCode = "600000", CompactType = '1', RealCompactBalance = 10.5 }).ToArray();
            var body = new List<byte>();
            body.AddRange(StructUtil.StructToBytes(new BizRspHeader { uResponseStructCount = records.Length }));
            foreach (var r in records) body.AddRange(StructUtil.StructToBytes(r));
            var head = new TcpMsgHeader { uFuncNo = 10708, uMsgType = 128 };
            // The header's marshalled size does not depend on uMsgLen, so measuring it before the
            // field is set still gives the right total: header size plus body.
            head.uMsgLen = (uint)(StructUtil.StructToBytes(head).Length + body.Count);
            var message = StructUtil.StructToBytes(head).Concat(body).ToArray();

            var response = new F10708_Response();
            response.Parser(message);

            Assert.False(response.IsError);
            Assert.Equal(new[] { "C1", "C2", "C3" }, response.InfoList.Select(x => x.CompactID));
            Assert.All(response.InfoList, x => Assert.Equal(10.5, x.RealCompactBalance));
        }
    }
}
