/*
 * Checks that each response's Parser turns raw reply bytes into InfoList rows, error fields, and
 * the position and flag values held on the type. Frames are built with CounterServer.Reply and
 * Frame from an empty TcpMsgHeader, a BizRspHeader and marshalled records. No socket is involved:
 * the bytes go straight into Parser. The last test also shows that the contract view model can be
 * constructed without any window.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;
using OBLELIN.OptCodeInfoQuery.Models;
using OBLELIN.OptCodeInfoQuery.ViewModels;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
using Xunit;

namespace OBLELIN.OptCodeInfoQuery.Tests
{
    /// <summary>
    /// 应答解析：报文按服务端的方式拼出（消息头、业务应答头、记录）
    /// </summary>
    public class ReplyParserTests
    {
        /// <summary>
        /// count goes into uResponseStructCount, position into szPositionSequenceNumber and flags
        /// into uFlags. The records follow the headers in the order given, and the tests expect
        /// that order back.
        /// </summary>
        private static byte[] Reply(ushort count, long position, sbyte flags, params object[] records)
        {
            return CounterServer.CounterServer.Reply(new TcpMsgHeader(), new BizRspHeader { uResponseStructCount = count, szPositionSequenceNumber = position, uFlags = flags }, records);
        }

        [Fact]
        public void ContractReplyDecodesEveryRecord()
        {
            var first = new OptcodeData { OptionCodeStr = "10000001", StockCodeStr = "510050", ExercisePrice = 2.5, NearFinalTradeDays = 7, data = new OptData { OptionName = "50ETF购1月2500", OrderNo = 1 } };
            var second = new OptcodeData { OptionCodeStr = "10000002", StockCodeStr = "510300", ExercisePrice = 3.75, data = new OptData { OptionName = "300ETF沽", OrderNo = 2 } };
            var response = new F27102_Response();
            // The reply header has count 2, position 2 and flags -128. After parsing, RspPosStr
            // and uFlags report 2 and -128 on the type, while the rows sit on the instance.
            response.Parser(Reply(2, 2, -128, first, second));

            Assert.False(response.IsError);
            Assert.Equal(new[] { "10000001", "10000002" }, response.InfoList.Select(o => o.OptionCodeStr));
            Assert.Equal(new[] { 2.5, 3.75 }, response.InfoList.Select(o => o.ExercisePrice));
            Assert.Equal("300ETF沽", response.InfoList[1].data.OptionName);
            Assert.Equal(7, response.InfoList[0].NearFinalTradeDays);
            Assert.Equal(2, F27102_Response.RspPosStr);
            Assert.Equal(-128, F27102_Response.uFlags);
        }

        [Fact]
        public void CountRepliesDecodeEveryRecord()
        {
            var count = new F27102_ResponseCount();
            // iQueryPosition is a long in both record types, so the expected arrays are long[] and
            // Assert.Equal infers a single element type.
            count.Parser(Reply(2, 0, 0, new TotalCountData { iQueryPosition = 50, iSummCount = 50 }, new TotalCountData { iQueryPosition = 80, iSummCount = 73 }));
            Assert.Equal(new long[] { 50, 80 }, count.InfoList.Select(o => o.iQueryPosition));
            Assert.Equal(new[] { 50, 73 }, count.InfoList.Select(o => o.iSummCount));

            var total = new TotalInfo_Response();
            total.Parser(Reply(2, 0, 0, new TotalInfoModel { iQueryPosition = 50, iSummCount = 50 }, new TotalInfoModel { iQueryPosition = 61, iSummCount = 61 }));
            Assert.Equal(new long[] { 50, 61 }, total.InfoList.Select(o => o.iQueryPosition));
            Assert.Equal(new[] { 50, 61 }, total.InfoList.Select(o => o.iSummCount));
            // TotalInfoResponse hands back the response object itself, the same pattern
            // F27102Response follows further down.
            Assert.Same(total, total.TotalInfoResponse);
        }

        [Fact]
        public void UnderlyingReplyDecodesEveryRecord()
        {
            var response = new F27118_Response();
            // The two records differ in every checked field, so a field read from the wrong offset
            // would show up in the asserts. Position 9 is read back through
            // F27118_Response.RspPosStr.
            response.Parser(Reply(2, 9, 0,
                new OptUnderlycodeData { ExchangeType = "1", StockCode = "510050", UnderlyStatus = '0', AmountPerHand = 10000, LastPrice = 2.7, ParValue = 1 },
                new OptUnderlycodeData { ExchangeType = "2", StockCode = "159919", UnderlyStatus = '3', AmountPerHand = 100, LastPrice = 4.1, ParValue = 1 }));

            Assert.Equal(new[] { "510050", "159919" }, response.InfoList.Select(o => o.StockCode));
            Assert.Equal(new[] { '0', '3' }, response.InfoList.Select(o => o.UnderlyStatus));
            Assert.Equal(new[] { 10000, 100 }, response.InfoList.Select(o => o.AmountPerHand));
            Assert.Equal(4.1, response.InfoList[1].LastPrice);
            Assert.Equal(9, F27118_Response.RspPosStr);
        }

        [Fact]
        public void StockTypeReplyReadsEachFlagAsOneByte()
        {
            // 记录中资金类型之后的可冻结代码、可交易、T+0卖出、资金资产标志各占一个字节
            var reply = Reply(1, 0, 0, new CStktypeData { Data = new StktypeData { TypeName = "股票", MoneyType = '0' }, ExchangeType = "1" });
            // The only record fills the end of the reply, so reply.Length minus its size is where
            // it starts. Adding MoneyType's offset inside StktypeData plus its one byte gives the
            // first flag byte. The calculation counts Data as the first member of CStktypeData.
            int flags = reply.Length - Marshal.SizeOf(typeof(CStktypeData)) + Marshal.OffsetOf(typeof(StktypeData), "MoneyType").ToInt32() + 1;
            // The four ASCII bytes overwrite the flags in place, so Parser reads them from raw
            // bytes. The expected chars follow the same order.
            Encoding.ASCII.GetBytes("Y101").CopyTo(reply, flags);
            var response = new F10005_Response();
            response.Parser(reply);

            var data = response.InfoList.Single().Data;
            Assert.Equal(new[] { 'Y', '1', '0', '1' }, new[] { data.FrozenCode, data.Trustee, data.Overdraw, data.AssetFlag });
            Assert.Equal("股票", data.TypeName);
        }

        [Fact]
        public void ErrorReplySetsTheErrorAndLeavesTheListEmpty()
        {
            var response = new F27102_Response();
            // Frame is given error number -61 and the UTF-8 bytes of the message. Parser must
            // surface both and leave InfoList empty rather than null.
            response.Parser(CounterServer.CounterServer.Frame(new TcpMsgHeader(), -61, Encoding.UTF8.GetBytes("期权代码不存在")));

            Assert.True(response.IsError);
            Assert.Equal(-61, response.ErrorNo);
            Assert.Equal("期权代码不存在", response.ErrorMessage);
            Assert.Empty(response.InfoList);
            Assert.Same(response, response.F27102Response);
        }

        [Fact]
        public void CountAboveTheBodyYieldsOnlyWholeRecords()
        {
            var whole = StructUtil.StructToBytes(new OptUnderlycodeData { StockCode = "600000" });
            // The header claims 5 records, but the body holds two whole ones plus whole.Length / 2
            // bytes of a third. Parser must stop at the last complete record.
            var reply = Reply(5, 0, 0, new OptUnderlycodeData { StockCode = "510050" }, new OptUnderlycodeData { StockCode = "600000" })
                .Concat(whole.Take(whole.Length / 2)).ToArray();
            var response = new F27118_Response();
            response.Parser(reply);

            Assert.Equal(new[] { "510050", "600000" }, response.InfoList.Select(o => o.StockCode));
        }

        [Fact]
        public void ContractScreenViewModelLoadsWithoutWpf()
        {
            // Built with no window: Exch starts at "1", and the tree has a single root whose
            // children are 上海 and 深圳.
            var viewModel = new OptcodeInfoVM();
            Assert.Equal("1", viewModel.Exch);
            Assert.Equal(new[] { "上海", "深圳" }, viewModel.TreeDataOFCode.Single().Children.Select(o => o.Name));
        }
    }
}
