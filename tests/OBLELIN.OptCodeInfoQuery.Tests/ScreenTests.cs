/*
 * Drives the contract screen, underlying screen and contract dialog view models through their
 * commands against the single server that TestBackEnd seeds. Each test class builds a fresh view
 * model per test and calls EnsureScreenServer before using it. The screen classes run
 * PluginLoadedCommand in their constructors, so each test starts from the loaded first page of
 * Shanghai. Pages hold 50 rows, so Shanghai's page two holds the remaining 10 of 60, while
 * Shenzhen fits on one page of 3.
 */
using System.Linq;
using OBLELIN.OptCodeInfoQuery.ViewModels;
using Xunit;

namespace OBLELIN.OptCodeInfoQuery.Tests
{
    /// <summary>
    /// 期权合约界面：上海 60 个合约、深圳 3 个合约
    /// </summary>
    public class ContractScreenTests
    {
        /// <summary>
        /// The view model is new for each test, but the server and HsufContext behind it are shared
        /// by every class in this file.
        /// </summary>
        private readonly OptcodeInfoVM _screen = new OptcodeInfoVM();

        public ContractScreenTests()
        {
            // The server must exist and HsufContext must point at it before PluginLoadedCommand
            // runs its first queries.
            TestBackEnd.EnsureScreenServer();
            _screen.PluginLoadedCommand.Execute(null);
        }

        [Fact]
        public void LoadShowsTheFirstPageOfShanghai()
        {
            // TotalEntrustCount counts all 60 Shanghai contracts, while only the first 50 are
            // shown.
            Assert.Equal(60, _screen.TotalEntrustCount);
            Assert.Equal(50, _screen.F27102_InfoShow.Count);
            Assert.Equal("10000001", _screen.F27102_InfoShow[0].OptionCodeStr);
            Assert.Equal("期权10000001", _screen.F27102_InfoShow[0].OptionName);
            Assert.All(_screen.F27102_InfoShow, o => Assert.Equal("1", o.ExchangeType));
            Assert.Equal("1", _screen.SelectTree.Value);
        }

        [Fact]
        public void SelectingShenzhenShowsItsContracts()
        {
            // The tree node itself is the command parameter. The screen then lists that exchange's
            // three contracts, 90000001 to 90000003.
            _screen.ItemSelectedCommand.Execute(_screen.TreeDataOFCode[0].Children.Single(o => o.Name == "深圳"));

            Assert.Equal(3, _screen.TotalEntrustCount);
            Assert.Equal(new[] { "90000001", "90000002", "90000003" }, _screen.F27102_InfoShow.Select(o => o.OptionCodeStr));
        }

        [Fact]
        public void SearchShowsOnlyMatchingCodes()
        {
            // The key matches 10000050 to 10000059, and TotalEntrustCount follows the filtered
            // result: 10, not 60.
            _screen.SearchKey = "1000005";
            _screen.SearchButtonClick.Execute(null);

            Assert.Equal(new[] { "10000050", "10000051", "10000052", "10000053", "10000054", "10000055", "10000056", "10000057", "10000058", "10000059" },
                _screen.F27102_InfoShow.Select(o => o.OptionCodeStr));
            Assert.Equal(10, _screen.TotalEntrustCount);
        }

        [Fact]
        public void SecondPageShowsTheRest()
        {
            // The page number travels in CurrIndex, not in the command parameter. Page 2 holds
            // 10000051 to 10000060.
            _screen.CurrIndex = 2;
            _screen.PageIndexChangeCommand.Execute(null);

            Assert.Equal(Enumerable.Range(51, 10).Select(i => "100000" + i), _screen.F27102_InfoShow.Select(o => o.OptionCodeStr));
        }
    }

    /// <summary>
    /// 标的代码界面：上海 60 个标的、深圳 3 个标的
    /// </summary>
    public class UnderlyingScreenTests
    {
        private readonly OptUnderlyCodeInfoVM _screen = new OptUnderlyCodeInfoVM();

        public UnderlyingScreenTests()
        {
            TestBackEnd.EnsureScreenServer();
            _screen.PluginLoadedCommand.Execute(null);
        }

        [Fact]
        public void LoadShowsTheFirstPageOfShanghai()
        {
            // Page one holds 600001 to 600050. The other ten of the 60 are left for page two.
            Assert.Equal(60, _screen.TotalCount);
            Assert.Equal(Enumerable.Range(1, 50).Select(i => "6000" + i.ToString("00")), _screen.F27118_InfoShow.Select(o => o.StockCode));
            Assert.All(_screen.F27118_InfoShow, o => Assert.Equal("1", o.ExchangeType));
        }

        [Fact]
        public void SelectingShenzhenShowsAndSearchesItsCodes()
        {
            _screen.ItemSelectedCommand.Execute(_screen.TreeDataCode[0].Children.Single(o => o.Name == "深圳"));
            Assert.Equal(3, _screen.TotalCount);
            Assert.Equal(new[] { "159911", "159912", "159913" }, _screen.F27118_InfoShow.Select(o => o.StockCode));

            // All three Shenzhen codes contain "1", so the list is unchanged and still shows
            // Shenzhen rows, not Shanghai ones.
            _screen.SearchKey = "1";
            _screen.SearchButtonClick.Execute(null);
            Assert.Equal(new[] { "159911", "159912", "159913" }, _screen.F27118_InfoShow.Select(o => o.StockCode));
        }

        [Fact]
        public void SearchShowsOnlyMatchingCodes()
        {
            _screen.SearchKey = "60004";
            _screen.SearchButtonClick.Execute(null);

            Assert.Equal(Enumerable.Range(40, 10).Select(i => "6000" + i), _screen.F27118_InfoShow.Select(o => o.StockCode));
            // Only 600040 to 600049 are shown, while F27118_InfoAll still holds the 50 rows of the
            // loaded page.
            Assert.Equal(50, _screen.F27118_InfoAll.Count);
        }

        [Fact]
        public void MoreAfterASearchShowsTheNextPage()
        {
            _screen.SearchKey = "60004";
            _screen.SearchButtonClick.Execute(null);
            // MoreCommand clears SearchKey to "", moves CurrIndex to 2 and shows 600051 to 600060,
            // so the earlier search does not narrow the next page.
            _screen.MoreCommand.Execute(null);

            Assert.Equal("", _screen.SearchKey);
            Assert.Equal(2, _screen.CurrIndex);
            Assert.Equal(Enumerable.Range(51, 10).Select(i => "6000" + i), _screen.F27118_InfoShow.Select(o => o.StockCode));
        }

        [Fact]
        public void PageIndexReadsFromThatPagesPosition()
        {
            // Going back to page 1 after page 2 must show 50 rows again, so each page is read from
            // its own position rather than from where the last one ended.
            _screen.CurrIndex = 2;
            _screen.PageIndexChangeCommand.Execute(null);
            Assert.Equal(Enumerable.Range(51, 10).Select(i => "6000" + i), _screen.F27118_InfoShow.Select(o => o.StockCode));

            _screen.CurrIndex = 1;
            _screen.PageIndexChangeCommand.Execute(null);
            Assert.Equal(50, _screen.F27118_InfoShow.Count);
        }
    }
}

namespace OBLELIN.OptCodeInfoQuery.Tests
{
    /// <summary>
    /// 期权合约对话框：无界面时 LoadedCommand 所做的选择与锁定
    /// </summary>
    public class ContractDialogTests
    {
        /// <summary>
        /// No window is created. LoadedCommand is executed directly, and ViewParam is set by hand
        /// where CreateWindow would set it.
        /// </summary>
        private readonly OptcodeDetailVM _dialog = new OptcodeDetailVM();

        public ContractDialogTests()
        {
            // Only the server is prepared here. The edit test builds its own screen to get a row
            // to pass in.
            TestBackEnd.EnsureScreenServer();
        }

        [Fact]
        public void EditingSelectsTheContractsEntriesAndLocksIt()
        {
            var screen = new OptcodeInfoVM();
            screen.PluginLoadedCommand.Execute(null);
            screen.ItemSelectedCommand.Execute(screen.TreeDataOFCode[0].Children.Single(o => o.Name == "深圳"));
            // Passing a row puts the dialog into edit mode with ActionIn 3. The add test below
            // passes none and gets ActionIn 1.
            _dialog.ViewParam = screen.F27102_InfoShow[0];
            _dialog.LoadedCommand.Execute(null);

            // Each selection is the entry for the values AddContract wrote for 90000001: exchange
            // "2", OptionType 'C', MoneyType '0', OptcodeStatus '0', OptOpenStatus '1',
            // CombLimitFlag '0', CloseFlag '1' and StockType "OE".
            Assert.Equal("深圳", _dialog.ExchangeType.Name);
            Assert.Equal("认购", _dialog.OptionType.Name);
            Assert.Equal("人民币", _dialog.MoneyType.Name);
            Assert.Equal("正常", _dialog.OptcodeStatus.Name);
            Assert.Equal("限制开仓", _dialog.OptOpenStatus.Name);
            Assert.Equal("无限制", _dialog.CombLimitFlag.Name);
            Assert.Equal("限制平仓", _dialog.CloseFlag.Name);
            Assert.Equal("ETF期权", _dialog.StockType.Name);
            Assert.Equal("90000001", _dialog.Selecteditem.OptionCodeStr);
            // Selecteditem is a different object from the screen row, so setting fields in the
            // dialog does not change the row object held in the screen's list.
            Assert.NotSame(screen.F27102_InfoShow[0], _dialog.Selecteditem);
            Assert.True(_dialog.IsReadOnly);
            Assert.Equal(3, _dialog.ActionIn);
        }

        [Fact]
        public void AddingSelectsEachListsFirstEntry()
        {
            // With no ViewParam, every list selects its first entry by reference, the fields stay
            // editable and ActionIn is 1.
            _dialog.LoadedCommand.Execute(null);

            Assert.Equal(new[] { "上海", "深圳" }, _dialog.ExchangeTypeList.Select(o => o.Name));
            Assert.Same(_dialog.ExchangeTypeList[0], _dialog.ExchangeType);
            Assert.Same(_dialog.OptionModeList[0], _dialog.OptionMode);
            Assert.Same(_dialog.StockTypeList[0], _dialog.StockType);
            Assert.False(_dialog.IsReadOnly);
            Assert.Equal(1, _dialog.ActionIn);
        }
    }
}
