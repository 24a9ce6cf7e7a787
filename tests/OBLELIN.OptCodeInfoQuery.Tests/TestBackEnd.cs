/*
 * Provides the helpers every test here uses. It starts a CounterServer on a free loopback port
 * with the CounterSeed.txt seed, opens TcpApiHandler clients to it, and runs work commands
 * synchronously. Contracts and underlyings are written through the plugin's own upkeep commands.
 * For the view model tests, one lazily created server is also made the target of HsufContext,
 * which gets its handlers and the SysDictionary.txt dictionary before rows are added through
 * _Context.CmdManger. Parallel test runs are turned off for the assembly, because HsufContext and
 * that server are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Working;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.OptCodeInfoQuery.Sdk.Command;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBLELIN.OptCodeInfoQuery.Tests
{
    /// <summary>
    /// 进程内的后台替身，监听环回地址上的空闲端口；测试数据经插件自己的命令写入
    /// </summary>
    public static class TestBackEnd
    {
        /// <summary>
        /// Lazy runs this factory once, on the first EnsureScreenServer call. In Lazy's default
        /// mode, an exception thrown while starting or seeding is cached and rethrown on every
        /// later access.
        /// </summary>
        private static readonly Lazy<CounterServer.CounterServer> ScreenServer = new Lazy<CounterServer.CounterServer>(() =>
        {
            var server = Start();
            HsufContext.ApiHandler = new ApiHandler();
            HsufContext.TcpApiHandler = Client(server);
            HsufContext.UfcDic = new UfcDictionary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysDictionary.txt"));
            // 上海 60 个合约、深圳 3 个合约；上海 60 个标的、深圳 3 个标的
            foreach (var i in Enumerable.Range(1, 60)) AddContract(_Context.CmdManger, "1", "100000" + i.ToString("00"));
            // The two-digit format gives 10000001 to 10000060 and 600001 to 600060 for exchange
            // "1". Exchange "2" gets 90000001 to 90000003 and 159911 to 159913.
            foreach (var i in Enumerable.Range(1, 3)) AddContract(_Context.CmdManger, "2", "9000000" + i);
            foreach (var i in Enumerable.Range(1, 60)) AddUnderlying(_Context.CmdManger, "1", "6000" + i.ToString("00"), 1);
            foreach (var i in Enumerable.Range(1, 3)) AddUnderlying(_Context.CmdManger, "2", "15991" + i, 1);
            return server;
        });

        /// <summary>
        /// 插件界面共用的后台：HsufContext 指向它后才用到 _Context
        /// </summary>
        public static void EnsureScreenServer()
        {
            // Reading Value starts and seeds the server on the first call. Later calls return the
            // same instance.
            Assert.NotNull(ScreenServer.Value);
        }

        public static CounterServer.CounterServer Start()
        {
            // Port 0 lets the operating system pick a free port, which Client reads back from
            // server.Port.
            var server = new CounterServer.CounterServer(IPAddress.Loopback, 0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CounterSeed.txt"));
            server.Start();
            return server;
        }

        public static TcpApiHandler Client(CounterServer.CounterServer server)
        {
            return new TcpApiHandler(IPAddress.Loopback.ToString(), server.Port);
        }

        /// <summary>
        /// 同步执行命令，返回回调拿到的结果
        /// </summary>
        public static T Run<TReq, T>(ITcpWorkCommand<TReq, T> command, TReq request)
        {
            // result keeps default(T), null for the response classes, if the callback never runs.
            // Callers then get null instead of an exception.
            T result = default(T);
            command.ExecuteSync(request, o => result = o.Result);
            return result;
        }

        /// <summary>
        /// actionIn 1 adds, 2 deletes and 3 modifies, keyed by exchange and code. The other fields
        /// are fixed, so every contract gets OptionName "期权" plus its code and StockCode 510050,
        /// both of which the tests read back.
        /// </summary>
        public static F27119_Response AddContract(CommandManager commands, string exchangeType, string optionCode, int actionIn = 1, double exercisePrice = 2.5)
        {
            return Run(commands.ModCodeInfoCommand, new F27119_Request
            {
                header = new TcpMsgHeader { uFuncNo = 27119, uMsgType = 2 },
                ExchangeType = exchangeType,
                OptionCodeStr = optionCode,
                OptionType = 'C',
                StockCode = "510050",
                StockType = "OE",
                OptionName = "期权" + optionCode,
                MoneyType = '0',
                OptcodeStatus = '0',
                OptOpenStatus = '1',
                CombLimitFlag = '0',
                CloseFlag = '1',
                ExercisePrice = exercisePrice,
                AmountPerHand = 10000,
                ActionIn = actionIn,
            });
        }

        /// <summary>
        /// Uses the same action codes as AddContract, but actionIn has no default, so each call
        /// states it. AmountPerHand 100 and ParValue 1 are the same for every underlying.
        /// </summary>
        public static F27120_Response AddUnderlying(CommandManager commands, string exchangeType, string stockCode, int actionIn, double lastPrice = 2.7)
        {
            return Run(commands.ModUnderlyInfoCommand, new F27120_Request
            {
                header = new TcpMsgHeader { uFuncNo = 27120, uMsgType = 2 },
                ExchangeType = exchangeType,
                StockCode = stockCode,
                UnderlyStatus = '0',
                AmountPerHand = 100,
                LastPrice = lastPrice,
                ParValue = 1,
                ActionIn = actionIn,
            });
        }
    }
}
