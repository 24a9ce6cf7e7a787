/*
 * Each test drives the plugin's CommandManager against its own in-process CounterServer. Rows are
 * written with the TestBackEnd add helpers, then read back through the count, paged list and
 * code-filter queries. The raw TcpApiHandler is also called directly for the 10005, 10009 and
 * 10010 replies. xUnit creates a new instance for every test, so each test starts a new server in
 * the field initializer and stops it in Dispose, and added rows never carry over between tests.
 */
using System;
using System.Linq;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.OptCodeInfoQuery.Models;
using OBLELIN.OptCodeInfoQuery.Sdk.Command;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
using Xunit;
using static OBLELIN.OptCodeInfoQuery.Tests.TestBackEnd;

namespace OBLELIN.OptCodeInfoQuery.Tests
{
    /// <summary>
    /// CommandManager 的六个命令经 TcpApiHandler 到后台替身
    /// </summary>
    public class CommandManagerTests : IDisposable
    {
        /// <summary>
        /// Start binds port 0, so every instance listens on its own free loopback port. Field
        /// initializers run before the constructor body, so the server is already listening when
        /// Client reads its port.
        /// </summary>
        private readonly CounterServer.CounterServer _server = Start();
        private readonly CommandManager _commands;

        public CommandManagerTests()
        {
            _commands = new CommandManager(new ApiHandler(), Client(_server));
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        /// <summary>
        /// position goes into szPositionSequenceNumber and count into uRequestNumber. With the
        /// default 50, a 53-row query comes back as 50 rows and then 3.
        /// </summary>
        private static BizReqHeader Biz(long position, ushort count = 50)
        {
            return new BizReqHeader { szPositionSequenceNumber = position, uRequestNumber = count };
        }

        /// <summary>
        /// Queries exchange "1" contracts starting at a position. A non-null code narrows the
        /// result to codes that match it.
        /// </summary>
        private F27102_Response Contracts(long position, string code = null)
        {
            return Run(_commands.CodeInfoCommand, new F27102_Request { header = new TcpMsgHeader { uFuncNo = 27102 }, BizHeader = Biz(position), ExchangeType = "1", OptionCodeStr = code });
        }

        [Fact]
        public void AddedContractsAreCountedPagedAndFound()
        {
            // The two-digit format yields codes 10000001 to 10000053. The single exchange "2"
            // contract checks that the exchange filter keeps it out of every count and page below.
            foreach (var i in Enumerable.Range(1, 53)) Assert.False(AddContract(_commands, "1", "100000" + i.ToString("00")).IsError);
            AddContract(_commands, "2", "10000001");

            // TotalAction 1 gives two records. The first has iSummCount 50, matching the rows of
            // page one, and the second has 53, all exchange "1" rows. The first record's
            // iQueryPosition is where page two begins.
            var count = Run(_commands.CodeInfoCountCommand, new F27102_RequestCount { header = new TcpMsgHeader { uFuncNo = 27102 }, BizHeader = Biz(0), ExchangeType = "1", TotalAction = 1 });
            Assert.Equal(new[] { 50, 53 }, count.InfoList.Select(o => o.iSummCount));

            var first = Contracts(0);
            Assert.Equal(50, first.InfoList.Count);
            // uFlags is read through the type, so it is shared across all responses and must be
            // checked straight after the query it belongs to. It is -128 after this full first
            // page and 0 after the three-row last page.
            Assert.Equal(-128, F27102_Response.uFlags);
            Assert.Equal("期权10000001", first.InfoList[0].data.OptionName);
            Assert.Equal("510050", first.InfoList[0].StockCodeStr);

            var second = Contracts(count.InfoList[0].iQueryPosition);
            Assert.Equal(new[] { "10000051", "10000052", "10000053" }, second.InfoList.Select(o => o.OptionCodeStr));
            Assert.Equal(0, F27102_Response.uFlags);

            // The filter runs from position 0, so it finds 10000050 on page one and 10000051 to
            // 10000053 on page two in a single reply.
            Assert.Equal(new[] { "10000050", "10000051", "10000052", "10000053" }, Contracts(0, "1000005").InfoList.Select(o => o.OptionCodeStr));
        }

        [Fact]
        public void ModifyAndDeleteShowInTheNextQuery()
        {
            AddContract(_commands, "1", "10000001");
            AddContract(_commands, "1", "10000002");

            // actionIn 3 modifies the row keyed by exchange and code. The next query shows the new
            // exercise price with no reload step.
            Assert.False(AddContract(_commands, "1", "10000001", 3, exercisePrice: 3.1).IsError);
            Assert.Equal(3.1, Contracts(0, "10000001").InfoList.Single().ExercisePrice);

            // actionIn 2 deletes 10000002, leaving only 10000001 in the exchange.
            Assert.False(AddContract(_commands, "1", "10000002", 2).IsError);
            Assert.Equal(new[] { "10000001" }, Contracts(0).InfoList.Select(o => o.OptionCodeStr));
        }

        [Fact]
        public void AddedUnderlyingsAreTotalledPagedFoundAndModified()
        {
            // Codes 600001 to 600050 go to exchange "1", and 600051 to 600052 go to exchange "2".
            foreach (var i in Enumerable.Range(1, 52)) Assert.False(AddUnderlying(_commands, i > 50 ? "2" : "1", "6000" + i.ToString("00"), 1).IsError);

            // With ExchangeType "!" the totals span both exchanges: 50 for the first page and 52
            // overall. The page starting at the first record's position therefore holds only the
            // two exchange "2" rows.
            var total = Run(_commands.UnderlyCodeInfoTotalCommand, new F27118_TotalRequest { header = new TcpMsgHeader { uFuncNo = 27118 }, BizHeader = Biz(0), ExchangeType = "!", TotalAction = 1 });
            Assert.Equal(new[] { 50, 52 }, total.InfoList.Select(o => o.iSummCount));

            var second = Run(_commands.UnderlyCodeInfoCommand, new F27118_Request { header = new TcpMsgHeader { uFuncNo = 27118 }, BizHeader = Biz(total.InfoList[0].iQueryPosition), ExchangeType = "!" });
            Assert.Equal(new[] { "600051", "600052" }, second.InfoList.Select(o => o.StockCode));
            Assert.Equal(new[] { "2", "2" }, second.InfoList.Select(o => o.ExchangeType));

            // Modifies 600052 in exchange "2". A filtered query on "60005" then finds both
            // exchange "2" rows, and the second carries the new last price 9.5.
            Assert.False(AddUnderlying(_commands, "2", "600052", 3, lastPrice: 9.5).IsError);
            var found = Run(_commands.UnderlyCodeInfoCommand, new F27118_Request { header = new TcpMsgHeader { uFuncNo = 27118 }, BizHeader = Biz(0), ExchangeType = "2", StockCode = "60005" });
            Assert.Equal(new[] { "600051", "600052" }, found.InfoList.Select(o => o.StockCode));
            Assert.Equal(9.5, found.InfoList[1].LastPrice);
        }

        [Fact]
        public void UpkeepOfAWrongKeyAndAnUnknownFunctionComeBackAsErrors()
        {
            AddContract(_commands, "1", "10000001");
            AddUnderlying(_commands, "1", "510050", 1);

            var again = AddContract(_commands, "1", "10000001");
            Assert.True(again.IsError);
            Assert.Equal("期权合约已存在", again.ErrorMessage);
            // The key is exchange plus code. The same code under exchange "2" is a missing row for
            // a modify, and a delete of an unknown code fails with the same message.
            Assert.Equal("期权合约不存在", AddContract(_commands, "2", "10000001", 3).ErrorMessage);
            Assert.Equal("期权合约不存在", AddContract(_commands, "1", "10000009", 2).ErrorMessage);
            Assert.Equal("标的代码已存在", AddUnderlying(_commands, "1", "510050", 1).ErrorMessage);
            Assert.Equal("标的代码不存在", AddUnderlying(_commands, "2", "510050", 3).ErrorMessage);

            // Function number 27199 is sent through the contract query command. The reply must
            // come back as an error with a nonzero code and an empty list, not as an exception.
            var unknown = Run(_commands.CodeInfoCommand, new F27102_Request { header = new TcpMsgHeader { uFuncNo = 27199 }, BizHeader = Biz(0) });
            Assert.True(unknown.IsError);
            Assert.NotEqual(0, unknown.ErrorNo);
            Assert.Empty(unknown.InfoList);
        }

        [Fact]
        public void SdkQueriesReturnTheSeededRowsThatMatch()
        {
            // 与 CommandManager 一样，调用方在发送前按请求长度填 uMsgLen
            var handler = Client(_server);
            // This client bypasses CommandManager. No rows are added in this test, so every
            // expected row comes from the CounterSeed.txt file the server was started with.
            var typesRequest = new F10005_Request { header = new TcpMsgHeader { uFuncNo = 10005 }, BizReq = Biz(0), ExchangeType = "1" };
            typesRequest.header.uMsgLen = StructUtil.EncryptionLength(typesRequest);
            var types = handler.Execute(typesRequest, 10000, 1);
            Assert.Equal(new[] { "股票", "股票期权" }, types.InfoList.Select(o => o.Data.TypeName));
            Assert.Equal(100, types.InfoList[0].Data.AmountPerHand);

            var fundsRequest = new F10009_Request { header = new TcpMsgHeader { uFuncNo = 10009 }, BizReq = Biz(0), ExchangeType = "1", StockCode = "510300" };
            fundsRequest.header.uMsgLen = StructUtil.EncryptionLength(fundsRequest);
            Assert.Equal('1', handler.Execute(fundsRequest, 10000, 1).InfoList.Single().OfcodeStatus);

            var lofsRequest = new F10010_Request { header = new TcpMsgHeader { uFuncNo = 10010 }, BizReq = Biz(0), ExchangeType = "2" };
            lofsRequest.header.uMsgLen = StructUtil.EncryptionLength(lofsRequest);
            var lofs = handler.Execute(lofsRequest, 10000, 1);
            var lof = lofs.InfoList.Single();
            Assert.Equal("150022", lof.StockCode);
            Assert.Equal(161812, lof.Data.MainStockcode);
            Assert.Equal('B', lof.Data.LofType);
        }
    }
}
