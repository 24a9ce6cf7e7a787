/*
 * Drives a WPF screen that lists option contract records fetched over TCP with function 27102,
 * pages through them, and opens detail, add and delete actions. Loading, searching and choosing an
 * exchange node all go through QueryTotalCount. Its count reply fills TotalInfoList with one start
 * position per page, then calls QueryCodeInfo to fetch the page for CurrIndex. OnCodeInfoResponse
 * maps each returned record into F27102_Info and publishes the list for display, while the page
 * commands call QueryCodeInfo alone and reuse the stored positions. Every query picks its header
 * token from CoreStatus and carries Exch, SearchKey and _requestNumber.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using HSUCF.WPF.Core;
using HSUCF.WPF.Controls;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Working;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;
using OBLELIN.OptCodeInfoQuery.Views;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
namespace OBLELIN.OptCodeInfoQuery.ViewModels
{
    /// <summary>
    ///     期权综合信息ViewModel
    /// </summary>
    public class OptcodeInfoVM : UfcViewModel
    {
/// <summary>
/// Page size sent as uRequestNumber in every query; set to 50 in the constructor.
/// </summary>
private ushort _requestNumber;
 private ushort _reservedNumber;
 private long _startPosition;
 /// <summary>
 /// Set from F27102_Response.RspPosStr after each successful page reply and reset to 0 when the
 /// screen loads or another exchange node is chosen; nothing in this class reads it back.
 /// </summary>
 private long _responsePosition;

       /// <summary>
       /// 汇总记录集合
       /// </summary>
       private List<Total_Info> TotalInfoList { get; set; }

public OptcodeInfoVM()
        {
            _requestNumber = 50;
            // TotalInfoList holds the count reply's entries; entry k gives the start position for
            // page k + 2, because page 1 always starts at 0 (see QueryCodeInfo).
            TotalInfoList = new List<Total_Info>();
            F27102_InfoAll = new ObservableCollection<F27102_Info>();
            F27102_InfoShow = new ObservableCollection<F27102_Info>();
            // Exchange nodes: the Value of the chosen node becomes Exch, so the first child's
            // Value matches the default Exch set below.
            var o = new ObservableCollection<TreeModel>()
                {
                    new TreeModel() { Value = "1", Name = "上海", IsSelected = true, },
                    new TreeModel() { Value = "2", Name = "深圳", IsSelected = false , },
                };


            TreeDataOFCode = new ObservableCollection<TreeModel>
                {
                    new TreeModel()
                    {
                        Value = "0", Name = "交易类别",
                        Children = o
                    }
                };
            // Default exchange; PluginLoadedAction uses it to select the matching child node, here
            // the first one.
            Exch = "1";

        }
#region View传来参数

/// <summary>
        ///     交易所区别数据加载
        /// </summary>
        public ObservableCollection<TreeModel> TreeDataOFCode
        {
            get { return GetValue(() => TreeDataOFCode); }
            set { SetValue(() => TreeDataOFCode, value); }
        }

        /// <summary>
        /// 选中的树形
        /// </summary>
        public TreeModel SelectTree
        {
            get { return GetValue(() => SelectTree); }
            set { SetValue(() => SelectTree, value); }
        }

        /// <summary>
        ///     页面跳转索引
        /// </summary>
        public int CurrIndex
        {
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }
/// <summary>
/// 主备机
/// </summary>
public NameValue CoreStatus
{
// Its Value string is both the header message type and the token switch: "34" selects the slave
// token, any other value the primary token.
get { return GetValue(() => CoreStatus); }
set { SetValue(() => CoreStatus, value); }
}
        /// <summary>
        ///     记录总数
        /// </summary>
        public int TotalEntrustCount
        {
            // Filled from iSummCount of the count reply; reset to 0 before each count request.
            get { return GetValue(() => TotalEntrustCount); }
            set { SetValue(() => TotalEntrustCount, value); }
        }

/// <summary>
/// 主备机列表
/// </summary>
public ObservableCollection<NameValue> CoreStatusList
{
get { return GetValue(() => CoreStatusList); }
set { SetValue(() => CoreStatusList, value); }
}

/// <summary>
/// 模糊查询关键字
/// </summary>
public string SearchKey
{
// Sent as OptionCodeStr in both the count and the page requests, so the count and the pages are
// built from the same key.
get { return GetValue(() => SearchKey); }
set { SetValue(() => SearchKey, value); }
}
/// <summary>
///     期权综合信息查询应答列表
/// </summary>
public ObservableCollection<F27102_Info> F27102_InfoAll
{
// Rows from the latest page reply; cleared at the start of every page query.
get { return GetValue(() => F27102_InfoAll); }
set { SetValue(() => F27102_InfoAll, value); }
}
        /// <summary>
        ///     期权综合信息应答显示列表
        /// </summary>
        public ObservableCollection<F27102_Info> F27102_InfoShow
        {
            // After the first successful page reply this refers to the same collection instance as
            // F27102_InfoAll.
            get { return GetValue(() => F27102_InfoShow); }
            set { SetValue(() => F27102_InfoShow, value); }
        }

/// <summary>
/// 当前行
/// </summary>
public F27102_Info F27102_SelectedItem
{
get { return GetValue(() => F27102_SelectedItem); }
set { SetValue(() => F27102_SelectedItem, value); }
}

        /// <summary>
        /// 交易所
        /// </summary>
        public string Exch
        {
            get { return GetValue(() => Exch); }
            set { SetValue(() => Exch, value); }
        }

#endregion
#region 绑定命令
        /// <summary>
        ///     插件加载命令
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            // Each read builds a new RelayCommand around the action; the commands hold no state of
            // their own.
            get { return new RelayCommand(PluginLoadedAction); }
        }
/// <summary>
/// 更多命令
/// </summary>
public ICommand MoreCommand
{
// Same action as PageIndexChangeCommand: fetches the page for the current CurrIndex without
// recounting.
get { return new RelayCommand(PageQueryAction); }
}
        /// <summary>
        ///     期权综合信息详细命令
        /// </summary>
        public ICommand btnDetailCommand
        {
            get { return new RelayCommand(DetailAction); }
        }
/// <summary>
///     查询重载命令
/// </summary>
public ICommand SearchButtonClick
{
get { return new RelayCommand(SearchAction); }
}
/// <summary>
/// 树形选择改变命令
/// </summary>
public ICommand ItemSelectedCommand
{
get { return new RelayCommand<TreeModel>(ItemSelectedAction); }
}
/// <summary>
/// 删除命令
/// </summary>
public ICommand btnDeleteCommand
{
get { return new RelayCommand(DeleteAction); }
}
/// <summary>
///     期权综合信息重载命令
/// </summary>
public ICommand PageIndexChangeCommand
{
get { return new RelayCommand(PageQueryAction); }
}
/// <summary>
/// 增加命令
/// </summary>
public ICommand btnAddCommand
{
get { return new RelayCommand(AddAction); }
}
        #endregion


        /// <summary>
        ///     插件加载
        /// </summary>
        public void PluginLoadedAction()
        {
        // Rebuilding the core list puts CoreStatus back on the primary entry before any request
        // reads it.
        InitCoreStatusList();
            F27102_InfoAll.Clear();
            F27102_InfoShow.Clear();
            _responsePosition = 0;
            // Looks up the child of the first root whose Value equals Exch; with the default Exch
            // "1" that is the first exchange node.
            SelectTree = TreeDataOFCode.FirstOrDefault().Children.FirstOrDefault(o => o.Value == Exch);
            try
            {
               // The count reply chains into the first page query, so this one call loads the
               // whole grid.
               QueryTotalCount();
            }
            catch (Exception e)
            {
                // The full stack trace goes to the log, only the message to the user.
                UcfContext.LogError(e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine);
                HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + e.Message);

            }
        }


        /// <summary>
        ///     期权代码信息总数查询
        /// </summary>
        private void QueryTotalCount()
        {
            // A count request always starts at position 0 and resets paging to page 1, so a new
            // search or exchange drops the old page positions.
            long pos = 0;//起始位置
            TotalEntrustCount = 0;
            TotalInfoList.Clear();//汇总记录集合
            CurrIndex = 1;
            // Convert.ToByte reads CoreStatus.Value as decimal text: "2" gives message type 2 and
            // "34" gives 34.
            var header = new TcpMsgHeader
            {
                uFuncNo = 27102,
                uMsgType = Convert.ToByte(CoreStatus.Value),
            };
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            var biz = new BizReqHeader
            {
             szPositionSequenceNumber = pos,
                uRequestNumber = _requestNumber,//每次请求结果条数
            };
            // TotalAction 1 marks this as the count request; OnTotalCountResponse handles the
            // reply.
            _Context.CmdManger.CodeInfoCountCommand.ExecuteSync(
                  new F27102_RequestCount() { header = header, BizHeader = biz, ExchangeType = Exch, OptionCodeStr = SearchKey, TotalAction = 1 }, OnTotalCountResponse);

        }

        /// <summary>
        ///     期权代码信息查询
        /// </summary>
        private void QueryCodeInfo()
        {
            // Rows are cleared before sending, so a failed reply leaves the grid empty instead of
            // showing the previous page.
            F27102_InfoAll.Clear();
            var header = new TcpMsgHeader
            {
                uFuncNo = 27102,
                uMsgType = Convert.ToByte(CoreStatus.Value),
            };
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            // Page 1 maps to index -1 and starts at 0; page n maps to TotalInfoList[n - 2].
            // Example: CurrIndex 3 gives index 1, so the query starts at the second entry's
            // QueryPosition.
            var index = CurrIndex - 1 - 1;//当前选中的PageIndex的索引

            long queryPos = 0;//起始位置
            // With no count entries, every page falls back to position 0.
            if (TotalInfoList.Count > 0 && index > -1)
            {
                queryPos = TotalInfoList[index].QueryPosition;

            }
            var biz = new BizReqHeader
            {
                szPositionSequenceNumber = queryPos,//第一页从0开始查，其他页按页索引取汇总记录中的QueryPosition
                uRequestNumber = _requestNumber,//每次请求结果条数
            };
            // TotalAction 0 asks for records rather than the count; OnCodeInfoResponse fills the
            // grid from the reply.
            _Context.CmdManger.CodeInfoCommand.ExecuteSync(
                  new F27102_Request() { OptionCodeStr = SearchKey, header = header, BizHeader = biz, ExchangeType = Exch, TotalAction = 0 }, OnCodeInfoResponse);

        }

private void InitCoreStatusList() {
// Values are hex text turned into decimal strings: "2" stays "2" for the primary and "22" becomes
// "34" for the backup. "34" is the value the request builders compare against to choose the slave
// token.
CoreStatusList = new ObservableCollection<NameValue>()
                                          {
                                              new NameValue() { Value = Convert.ToInt32("2", 16).ToString(), Name = "主机" },
                                              new NameValue() { Value = Convert.ToInt32("22", 16).ToString(), Name = "备机" },
                                          };
            // Defaults to the primary entry whenever the list is rebuilt.
            CoreStatus = CoreStatusList.FirstOrDefault();
}

private void PageQueryAction() {
try {
// Reuses TotalInfoList from the last count reply without recounting.
QueryCodeInfo();
}
catch (Exception e) {
            UcfContext.LogError(e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine);

HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + e.Message);
        }
}
private void DetailAction() {
// Nothing opens without a selected row; the row is passed to the detail window.
if (F27102_SelectedItem != null) {
                CreateWindow<OptcodeDetailWnd>(F27102_SelectedItem);
            }
}
private void SearchAction() {
try {
                // Search recounts from the start with the current SearchKey, resetting paging to
                // page 1.
                QueryTotalCount();
            }
            catch (Exception e) {
UcfContext.LogError(e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine);
                HsMessageBox.Show( "发送异常，请确认后台功能是否正常！" + e.Message);
            }
}
private ObservableCollection<F27102_Info> FilterBySearchKey(ObservableCollection<F27102_Info> o) {
// A null or empty key returns the given collection unchanged; otherwise the argument is ignored
// and a fresh query from position 0 is returned.
if (!String.IsNullOrEmpty(SearchKey)) return  QueryBySearchKey();
return o;
}
private ObservableCollection<F27102_Info> QueryBySearchKey() {
// The list is filled inside the reply callback, so the returned collection holds rows only if
// ExecuteSync has run that callback before returning.
ObservableCollection<F27102_Info> temF27102List = new ObservableCollection<F27102_Info>();
var header = new TcpMsgHeader()
            {
                uFuncNo = 27102,
                uMsgType = Convert.ToByte(CoreStatus.Value),
            };
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            var biz = new BizReqHeader
            {
              szPositionSequenceNumber = 0,//queryposition
                uRequestNumber = _requestNumber,//每次请求结果条数
            };
            // Same request as a first page query, but TotalAction keeps its default and each row's
            // ExchangeType comes from the record below rather than from Exch.
            _Context.CmdManger.CodeInfoCommand.ExecuteSync(
                new F27102_Request() { header = header, BizHeader = biz, OptionCodeStr = SearchKey, ExchangeType = Exch }, wr =>
{
if (!wr.Result.IsError)
            {
                foreach (var dt in wr.Result.InfoList)
                {
                    var item = new F27102_Info()
                        {
                            OptionCodeStr = dt.OptionCodeStr,
                            StockCodeStr = dt.StockCodeStr,
                            ClosePrice = dt.ClosePrice,
                            OptLastPrice=dt.OptLastPrice,
                             OptClosePrice=dt.OptClosePrice,
                             PreSquarePrice = dt.PreSquarePrice,
                             OptUpPrice = dt.OptUpPrice,
                             OptDownPrice=dt.OptDownPrice,
                             ExercisePrice=dt.ExercisePrice,
                             SquarePrice=dt.SquarePrice,
                             InitperBalance=dt.InitperBalance,
                             BusinessBalance=dt.BusinessBalance,
                             OptionType = dt.data.OptionType,
                             OptcontractId = dt.data.OptcontractId,
                             StockType = dt.data.StockType,
                             StockName = dt.data.StockName,
                             OptionName = dt.data.OptionName,
                             MoneyType = dt.data.MoneyType,
                             OptPriceStep = dt.OptPriceStep,
                             AmountPerHand = dt.data.AmountPerHand,
                             StoreUnit = dt.data.StoreUnit,
                             ReportUnit = dt.data.ReportUnit,
                            OpenUnit = dt.data.OpenUnit,
                            DropUnit = dt.data.DropUnit,
                            MarginRatio1 = dt.MarginRatio1,
                            MarginRatio2= dt.MarginRatio2,
                            BeginDate = dt.data.BeginDate,
                            EndDate = dt.data.EndDate,
                            ExeBeginDate = dt.data.ExeBeginDate,
                            ExeEndDate = dt.data.ExeEndDate,
                            DeliverDate = dt.data.DeliverDate,
                            ModifyDate = dt.data.ModifyDate,
                            LimitHighAmount = dt.data.LimitHighAmount,
                            LimitLowAmount = dt.data.LimitLowAmount,
                            MktHighAmount = dt.data.MktHighAmount,
                            MktLowAmount = dt.data.MktLowAmount,
                            OptcodeStatus = dt.data.OptcodeStatus,
                            OptOpenStatus = dt.data.OptOpenStatus,
                            OptOpenRestriction = dt.data.OptOpenRestriction,
                            CombLimitFlag = dt.data.CombLimitFlag,
                            VerticalSplitDate = dt.data.VerticalSplitDate,
                            BusinessAmount = dt.data.BusinessAmount,
                            CloseFlag = dt.data.CloseFlag,
                            TradeArgFlagDetail = dt.TradeArgFlagDetail,
                            TradeAcctFlagDetail=dt.TradeAcctFlagDetail,
                             OrderNo = dt.data.OrderNo,
                             StockTypeIndex = dt.data.StockTypeIndex,
                             OptionTypeIndex = dt.data.OptionTypeIndex,
                             OptcombCodeStr = dt.data.OptcombCodeStr,
                             VerticalSplitDateStr = dt.data.VerticalSplitDateStr,
                             RealTimeInitperBalanceCall = dt.data.RealTimeInitperBalanceCall,
                             NearFinalTradeDays = dt.NearFinalTradeDays,
                             ExchangeType = dt.ExchageType,
                    };

                    temF27102List.Add(item);
                }
            }
            else
            {
                // Logs the error, then shows a generic text when ErrorNo is 0 and the server's
                // message otherwise.
                UcfContext.LogError(wr.Result.ErrorMessage+ Environment.NewLine + wr.Result.ErrorMessage + Environment.NewLine);
                if (wr.Result.ErrorNo == 0)
                {
                    HsMessageBox.Show( "应答异常！");
                }
                else
                {
                    HsMessageBox.Show(wr.Result.ErrorMessage);
                }
            }
});
return temF27102List;
}
private void DeleteAction() {
// Only an explicit No cancels. Any other result deletes the selected contract (27119 with
// ActionIn 2; without a selected row nothing is sent) and reloads the whole screen through
// PluginLoadedAction, which resets the core choice to the primary.
if (HsMessageBox.Show("是否删除当前记录？", "删除", MessageBoxButton.YesNo) == MessageBoxResult.No) return;
if (F27102_SelectedItem != null) {
try {
// The delete goes out with message type 2 and the primary token, the same as the primary entry,
// whatever CoreStatus holds; a failure is only logged and shown, and the reload below runs either
// way.
_Context.CmdManger.ModCodeInfoCommand.ExecuteSync(new F27119_Request {
header = new TcpMsgHeader { uFuncNo = 27119u, uMsgType = 2, uToken = TcpToken.Head.uToken },
ExchangeType = F27102_SelectedItem.ExchangeType, OptionCodeStr = F27102_SelectedItem.OptionCodeStr, ActionIn = 2 }, o => {
if (o.Result.IsError) {
UcfContext.LogError(o.Result.ErrorMessage + Environment.NewLine + o.Result.ErrorMessage + Environment.NewLine);
HsMessageBox.Show(CurrentWindow, "删除期权代码失败，请查看日志！" + o.Result.ErrorMessage);
}
});
}
catch (Exception e) {
UcfContext.LogError(e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine);
HsMessageBox.Show(CurrentWindow, "删除期权代码失败，请查看记录的错误日志排查问题！" + e.Message);
}
}
PluginLoadedAction();
}
private void AddAction() {
// Opens the detail window with no record, unlike DetailAction, which passes the selected row.
CreateWindow<OptcodeDetailWnd>();
}
private void ItemSelectedAction(TreeModel o) {
// Any node's Value becomes Exch, including the root's "0"; a null selection leaves the grid as it
// is.
if (o == null)
              return;
            F27102_InfoAll.Clear();
            F27102_InfoShow.Clear();
            Exch = o.Value;
            // Rows are cleared before the recount, so rows from the previous exchange are gone
            // even if the count fails.
            _responsePosition = 0;
            try{
              QueryTotalCount();
            }
            catch (Exception e) {
UcfContext.LogError(e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine);
                HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + e.Message);
            }
}
private void OnTotalCountResponse(ITcpWorkResult<F27102_ResponseCount> o) {
// On error no page query follows, and TotalInfoList stays as QueryTotalCount cleared it.
if (o.Result.IsError)
            {
                if (o.Result.ErrorNo == 0)
                {
                    HsMessageBox.Show( "应答异常！");
                }
                else
                {
                    HsMessageBox.Show(o.Result.ErrorMessage);
                }
            }
            else
            {
                // Each entry adds one page start position; TotalEntrustCount keeps the iSummCount
                // of the last entry. Example: two entries with summary count 120 leave the total
                // at 120 and store the positions for pages 2 and 3.
                foreach (TotalCountData item in o.Result.InfoList) {
TotalEntrustCount = item.iSummCount;
TotalInfoList.Add(new Total_Info() { QueryPosition = item.iQueryPosition, SummCount = item.iSummCount });

                }
// Runs for an empty reply too, which then fetches page 1 from position 0.
QueryCodeInfo();

            }
}
private void OnCodeInfoResponse(ITcpWorkResult<F27102_Response> o) {
if (!o.Result.IsError)
            {

                foreach (var dt in o.Result.InfoList)
                {
                    // ExchangeType comes from the current Exch rather than the record, and
                    // RealTimeInitperBalanceCall comes from the record itself rather than from its
                    // data part.
                    var item = new F27102_Info()
                        {
                            OptionCodeStr = dt.OptionCodeStr,
                            StockCodeStr = dt.StockCodeStr,
                            ClosePrice = dt.ClosePrice,
                            OptLastPrice=dt.OptLastPrice,
                             OptClosePrice=dt.OptClosePrice,
                             PreSquarePrice = dt.PreSquarePrice,
                             OptUpPrice = dt.OptUpPrice,
                             OptDownPrice=dt.OptDownPrice,
                             ExercisePrice=dt.ExercisePrice,
                             SquarePrice=dt.SquarePrice,
                             InitperBalance=dt.InitperBalance,
                             BusinessBalance=dt.BusinessBalance,
                             ExchangeType = Exch,
                             OptionType = dt.data.OptionType,
                             OptcontractId = dt.data.OptcontractId,
                             StockType = dt.data.StockType,
                             StockName = dt.data.StockName,
                             OptionName = dt.data.OptionName,
                             MoneyType = dt.data.MoneyType,
                             OptPriceStep = dt.OptPriceStep,
                             AmountPerHand = dt.data.AmountPerHand,
                             StoreUnit = dt.data.StoreUnit,
                             ReportUnit = dt.data.ReportUnit,
                            OpenUnit = dt.data.OpenUnit,
                            DropUnit = dt.data.DropUnit,
                            MarginRatio1 = dt.MarginRatio1,
                            MarginRatio2= dt.MarginRatio2,
                            BeginDate = dt.data.BeginDate,
                            EndDate = dt.data.EndDate,
                            ExeBeginDate = dt.data.ExeBeginDate,
                            ExeEndDate = dt.data.ExeEndDate,
                            DeliverDate = dt.data.DeliverDate,
                            ModifyDate = dt.data.ModifyDate,
                            LimitHighAmount = dt.data.LimitHighAmount,
                            LimitLowAmount = dt.data.LimitLowAmount,
                            MktHighAmount = dt.data.MktHighAmount,
                            MktLowAmount = dt.data.MktLowAmount,
                            OptcodeStatus = dt.data.OptcodeStatus,
                            OptOpenStatus = dt.data.OptOpenStatus,
                            OptOpenRestriction = dt.data.OptOpenRestriction,
                            CombLimitFlag = dt.data.CombLimitFlag,
                            VerticalSplitDate = dt.data.VerticalSplitDate,
                            BusinessAmount = dt.data.BusinessAmount,
                            CloseFlag = dt.data.CloseFlag,
                            TradeArgFlagDetail = dt.TradeArgFlagDetail,
                            TradeAcctFlagDetail=dt.TradeAcctFlagDetail,
                             OrderNo = dt.data.OrderNo,
                             StockTypeIndex = dt.data.StockTypeIndex,
                             OptionTypeIndex = dt.data.OptionTypeIndex,
                             OptcombCodeStr = dt.data.OptcombCodeStr,
                             VerticalSplitDateStr = dt.data.VerticalSplitDateStr,
                             RealTimeInitperBalanceCall = dt.RealTimeInitperBalanceCall,
                             NearFinalTradeDays = dt.NearFinalTradeDays,
                    };

                    // Rows are appended to the collection that QueryCodeInfo cleared before the
                    // request.
                    F27102_InfoAll.Add(item);

                }
                // Assigns the same instance, so from here on clearing or filling F27102_InfoAll
                // changes the shown list too.
                F27102_InfoShow = F27102_InfoAll;
				// RspPosStr is read from the F27102_Response type itself, not from the reply
				// object o.
				_responsePosition = F27102_Response.RspPosStr;
            }
            else
            {
                 // The error is logged and shown; the grid stays empty because the rows were
                 // cleared before the request.
                 UcfContext.LogError(o.Result.ErrorMessage+ Environment.NewLine + o.Result.ErrorMessage + Environment.NewLine);
                  HsMessageBox.Show(CurrentWindow, "查询期权代码应答异常，请查看日志！" + o.Result.ErrorMessage);
                
            }
}
}
}
