/*
 * Backs a WPF view that lists option underlying code records fetched over TCP with function 27118,
 * one page of ReqCount rows at a time. On load, or when a tree node is picked, InitializeConn sets
 * up Exch, requests a total with TotalAction 1 and stores each returned query position.
 * LoadUnderlyCodeInfo then fetches the page whose start position it picks from that list according
 * to CurrIndex. After a page load F27118_InfoShow and F27118_InfoAll are the same collection,
 * while a non-empty SearchKey search replaces F27118_InfoShow with a separate result.
 * MoreCommandAction advances CurrIndex and reloads, and the detail and add commands open
 * OptUnderlyCodeDeatilWnd.
 */
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework.Core.Plugin;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using OBLELIN.Domain.Models;
using OBLELIN.OptCodeInfoQuery.Models;
using OBLELIN.OptCodeInfoQuery.Views;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
using HSUF.TCP.Core.Business.Model;
using Total_Info = OBLELIN.SysCodeInfoQuery.Sdk.Model.Total_Info;

namespace OBLELIN.OptCodeInfoQuery.ViewModels
{
    /// <summary>
    /// 期权代码信息查询-标的代码信息查询 ViewModel
    /// </summary>
    public class OptUnderlyCodeInfoVM : UfcViewModel
    {
        /// <summary>
        /// Only builds the collections and the exchange tree; no request is sent until
        /// LoadedCommandAction runs.
        /// </summary>
        public OptUnderlyCodeInfoVM()
        {
            // Page size: sent as uRequestNumber in every request and compared with lastPageCount
            // to decide whether another page can be loaded.
            ReqCount = 50;
            F27118_InfoAll = new ObservableCollection<F27118_Info>();
            F27118_InfoShow = new ObservableCollection<F27118_Info>();
            // Child nodes of the tree; when one is picked, ItemSelectedCommandAction copies its
            // Value into Exch, so "1" or "2" becomes the ExchangeType sent to the server.
            var F27118TypeTree = new ObservableCollection<TreeModel>()
            {
                new TreeModel()
                {
                     Value="1",
                     Name="上海",
                     IsSelected=true,
                },
                  new TreeModel()
                {
                     Value="2",
                     Name="深圳",
                     IsSelected=false,
                },
            };
            // Single root node with Value "0" holding the two exchange nodes; picking the root
            // itself would also copy "0" into Exch.
            TreeDataCode = new ObservableCollection<TreeModel>()
            {
                new TreeModel()
                {
                    Value="0",
                    Name="交易类别",
                    Children= F27118TypeTree
                }
            };
            // Must exist before InitializeConn or LoadUnderlyCodeInfo runs, since both use it
            // without a null check.
            temF27118_Total_Total_Info_list = new List<Total_Info>();
        }

        private ushort ReqCount;
        /// <summary>
        /// Row count of the last loaded page, compared against ReqCount in MoreCommandAction.
        /// </summary>
        private ushort lastPageCount;
        /// <summary>
        /// 代码查询
        /// </summary>
        public string SearchKey
        {
            get { return GetValue<string>(() => SearchKey); }
            set { SetValue(() => SearchKey, value); }
        }


        /// <summary>
        /// 代码类型树
        /// </summary>
        public ObservableCollection<TreeModel> TreeDataCode
        {
            get { return GetValue<ObservableCollection<TreeModel>>(() => TreeDataCode); }
            set { SetValue(() => TreeDataCode, value); }
        }

        /// <summary>
        /// 交易类别
        /// </summary>
        public string Exch
        {
            get { return GetValue<string>(() => Exch); }
            set { SetValue(() => Exch, value); }
        }


        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurrIndex
        {
            get { return GetValue<int>(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value);  }
        }

        /// <summary>
        /// 全部代码信息 F27118
        /// </summary>
        public ObservableCollection<F27118_Info> F27118_InfoAll
        {
            get { return GetValue<ObservableCollection<F27118_Info>>(() => F27118_InfoAll); }
            set { SetValue(() => F27118_InfoAll, value); }
        }

        /// <summary>
        /// 查询到的代码信息
        /// </summary>
        public ObservableCollection<F27118_Info> F27118_InfoShow
        {
            get { return GetValue<ObservableCollection<F27118_Info>>(() => F27118_InfoShow); }
            set
            {
                SetValue(() => F27118_InfoShow, value);
            }
        }

        /// <summary>
        /// 当前选中的
        /// </summary>
        public F27118_Info F27118_SelectedItem
        {
            get { return GetValue<F27118_Info>(() => F27118_SelectedItem); }
            set
            { SetValue(() => F27118_SelectedItem, value); }
        }
       

        /// <summary>
        /// 查看详情时间
        /// </summary>
        public ICommand btnDetailCommand
        {
            // Each read of this property, and of every command property below, returns a new
            // RelayCommand wrapping the same method.
            get { return new RelayCommand(DetailBtnClick); }
        }


        /// <summary>
        /// 添加标的代码事件
        /// </summary>
        public ICommand btnAddUnderlyCodeCommand
        {
            get { return new RelayCommand(AddUnderlyCodeClick); }
        }


        /// <summary>
        /// 查询总数
        /// </summary>
        public int TotalCount
        {
            get { return GetValue<int>(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }

        /// <summary>
        /// 页面加载完成事件命令
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get { return new RelayCommand(LoadedCommandAction); }
        }

        private List<Total_Info> temF27118_Total_Total_Info_list;//存储总数以及分页查询位置信息

        /// <summary>
        /// 加载时事件
        /// </summary>
        public void LoadedCommandAction()
        {
            // Sets Exch to "1" first, so the first total request is for the child node that starts
            // with IsSelected true.
            InitComboBox();
            try
            {
                // Exceptions thrown while sending the requests are caught here, logged with their
                // stack trace and shown, so a failed load does not reach the view.
                InitializeConn();
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + ex.Message, true);
            }
        }



        /// <summary>
        /// 添加按钮事件
        /// </summary>
        private void btnAddUnderlyCodeAction()
        {

        }

        /// <summary>
        /// 初始化页面 下拉查询框
        /// </summary>
        private void InitComboBox()
        {
            Exch = "1";
        }


        /// <summary>
        /// 初始化连接
        /// </summary>
        private void InitializeConn()
        {
            // Resets the paging state before the total request: positions collected for a previous
            // exchange would point to the wrong places.
            TotalCount = 0;
            temF27118_Total_Total_Info_list.Clear();
            //总数请求
            CurrIndex = 1;
            // Same header in every request of this class: function 27118, message type 2 and the
            // current session token.
            TcpMsgHeader header = new TcpMsgHeader()
            {
                uFuncNo = 27118,
                uMsgType = 2,
                uToken = TcpToken.Head.uToken,
            };
            // Position 0 asks for the start of the data; the total request still sends ReqCount as
            // the page size.
            BizReqHeader bizReqHeader = new BizReqHeader
            {
                szPositionSequenceNumber = 0,
                uRequestNumber = ReqCount
            };
            // TotalAction 1 marks this as the total request; the callback rebuilds the position
            // list and only then loads page one.
            _Context.CmdManger.UnderlyCodeInfoTotalCommand.ExecuteSync(new F27118_TotalRequest
            {
                header = header,
                BizHeader = bizReqHeader,
                ExchangeType = Exch,
                TotalAction = 1,
            }, wr =>
            {
                if (!wr.Result.IsError)
                {
                    foreach (TotalInfoModel item in wr.Result.InfoList)
                    {
                        // Each item overwrites TotalCount, so the last item's iSummCount is what
                        // remains. Item k stores the position where page k+2 starts, which
                        // LoadUnderlyCodeInfo reads back by index.
                        TotalCount = item.iSummCount;
                        temF27118_Total_Total_Info_list.Add(new Total_Info
                        {
                            QueryPosition = item.iQueryPosition,
                            SummCount = item.iSummCount
                        });
                    }
                    // Runs only after a successful total response, with CurrIndex already 1, so
                    // the first page is read from position 0.
                    LoadUnderlyCodeInfo();
                }
                else
                {
                    // On error no page is requested and the rows already in the collections stay
                    // as they were.
                    UcfContext.LogError(wr.Result.ErrorMessage + Environment.NewLine + wr.Result.ErrorMessage + Environment.NewLine);
                    HsMessageBox.Show(CurrentWindow, "查询期权代码应答异常，请查看日志" + wr.Result.ErrorMessage, true);
                }
            });
        }


        private void LoadUnderlyCodeInfo()
        {
            // Cleared before the request; because F27118_InfoShow is set to this same collection
            // after a load, the visible list empties too.
            F27118_InfoAll.Clear();
            TcpMsgHeader header = new TcpMsgHeader()
            {
                uFuncNo = 27118,
                uMsgType = 2,
                uToken = TcpToken.Head.uToken,
            };

            // Maps page number to list index: CurrIndex 1 gives -1 and start position 0; CurrIndex
            // 3 gives 1, so the request starts at the second stored QueryPosition.
            int queryIndex = CurrIndex - 1 - 1;
            long querypos = 0;
            // With no stored positions or on page one, querypos stays 0 and the request starts at
            // the beginning.
            if (temF27118_Total_Total_Info_list.Count > 0 && queryIndex > -1)
            {
                querypos = temF27118_Total_Total_Info_list[queryIndex].QueryPosition;
            }
            BizReqHeader bizReqHeader = new BizReqHeader
            {
                szPositionSequenceNumber = querypos,
                uRequestNumber = ReqCount
            };

            // TotalAction 0 asks for data rows rather than the total; rows are copied field by
            // field into F27118_Info for the grid.
            _Context.CmdManger.UnderlyCodeInfoCommand.ExecuteSync(new F27118_Request
            {
                header = header,
                BizHeader = bizReqHeader,
                ExchangeType = Exch,
                TotalAction = 0
            }, wr =>
            {
                if (!wr.Result.IsError)
                {
                    foreach (OptUnderlycodeData item in wr.Result.InfoList)
                    {
                        F27118_Info f27118Info = new F27118_Info()
                        {
                            ExchangeType = item.ExchangeType,
                            StockCode = item.StockCode,
                            StockType = item.StockType,
                            UnderlyStatus = item.UnderlyStatus,
                            AmountPerHand = item.AmountPerHand,
                            OrderNo = item.OrderNo,
                            LastPrice = item.LastPrice,
                            ParValue = item.ParValue
                        };
                        F27118_InfoAll.Add(f27118Info);
                    }
                    // Assigns the same instance rather than a copy, so later Clear calls on
                    // F27118_InfoAll also empty the displayed list.
                    F27118_InfoShow = F27118_InfoAll;
                    // The count that MoreCommandAction checks comes from F27118_Response, not from
                    // the number of rows added in this loop.
                    lastPageCount = F27118_Response.ResponseCount;
                }
                else
                {
                    UcfContext.LogError(wr.Result.ErrorMessage + Environment.NewLine + wr.Result.ErrorMessage + Environment.NewLine);
                    HsMessageBox.Show(CurrentWindow, "查询期权代码应答异常，请查看日志" + wr.Result.ErrorMessage, true);
                }
            });
        }

        /// <summary>
        /// 添加按钮命令
        /// </summary>
        public ICommand BtnAddClickCommand
        {
            get { return new RelayCommand(btnAddUnderlyCodeAction); }
        }


        /// <summary>
        /// 本地查询
        /// </summary>
        private void SearchBtnClickCommandAction()
        {
            try
            {
                // Replaces the displayed collection with the search result, or with F27118_InfoAll
                // when SearchKey is empty; F27118_InfoAll itself is not changed.
                F27118_InfoShow = FilterBySearchKey(F27118_InfoAll);
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show("发送异常，请确认后台功能是否正常！", true);
            }
        }

        private ObservableCollection<F27118_Info> FilterBySearchKey(ObservableCollection<F27118_Info> temF27118List)
        {
            // A null or empty key does not send a request and returns the given list itself.
            if (!string.IsNullOrEmpty(SearchKey))
            {
                return QueryBySearchKey();
            }
            else
            {
                return temF27118List;
            }
        }

        private ObservableCollection<F27118_Info> QueryBySearchKey()
        {
            // New collection, so search results never mix with the page held in F27118_InfoAll.
            ObservableCollection<F27118_Info> temF27118List = new ObservableCollection<F27118_Info>();
            TcpMsgHeader header = new TcpMsgHeader()
            {
                uFuncNo = 27118,
                uMsgType = 2,
                uToken = TcpToken.Head.uToken,
            };
            // Searches always start at position 0 and return at most ReqCount rows; the stored
            // page positions are not used.
            BizReqHeader bizReqHeader = new BizReqHeader
            {
                szPositionSequenceNumber = 0u,
                uRequestNumber = ReqCount
            };
            // Unlike the page request, this sends StockCode from SearchKey and leaves TotalAction
            // unset.
            _Context.CmdManger.UnderlyCodeInfoCommand.ExecuteSync(new F27118_Request
            {
                header = header,
                BizHeader = bizReqHeader,
                StockCode = SearchKey,
                ExchangeType = Exch
            }, wr =>
            {
                if (!wr.Result.IsError)
                {
                    foreach (OptUnderlycodeData item in wr.Result.InfoList)
                    {
                        F27118_Info f27118Info = new F27118_Info()
                        {
                            ExchangeType = item.ExchangeType,
                            StockCode = item.StockCode,
                            StockType = item.StockType,
                            UnderlyStatus = item.UnderlyStatus,
                            AmountPerHand = item.AmountPerHand,
                            OrderNo = item.OrderNo,
                            LastPrice = item.LastPrice,
                            ParValue = item.ParValue
                        };
                        temF27118List.Add(f27118Info);
                    }
                }
                else
                {
                    UcfContext.LogError(wr.Result.ErrorMessage + Environment.NewLine + wr.Result.ErrorMessage + Environment.NewLine);
                    // An error with ErrorNo 0 shows a generic message; any other number shows the
                    // server's message.
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show("应答异常！", true);
                    }
                    else
                    {
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);
                    }
                }
            });
            // Returns whatever rows the callback added; after an error the list is empty.
            return temF27118List;
        }

        /// <summary>
        /// 查看详情
        /// </summary>
        private void DetailBtnClick()
        {
            // Without a selected row nothing opens.
            if (F27118_SelectedItem != null)//双击详情查看
            {
                //展示详细信息
                F27118_Info f27118_SelectedItem = new F27118_Info()
                {
                    ExchangeType = this.F27118_SelectedItem.ExchangeType,
                    StockCode = this.F27118_SelectedItem.StockCode,
                    StockType = this.F27118_SelectedItem.StockType,
                    UnderlyStatus = this.F27118_SelectedItem.UnderlyStatus,
                    AmountPerHand = this.F27118_SelectedItem.AmountPerHand,
                    OrderNo = this.F27118_SelectedItem.OrderNo,
                    LastPrice = this.F27118_SelectedItem.LastPrice,
                    ParValue = this.F27118_SelectedItem.ParValue
                };
                // Passes a new F27118_Info holding the same eight fields, not the selected row
                // object itself.
                CreateWindow<OptUnderlyCodeDeatilWnd>(f27118_SelectedItem, true);
            }
        }

        /// <summary>
        /// 添加标的代码事件
        /// </summary>
        private void AddUnderlyCodeClick()
        {
            // Opens the same detail window as DetailBtnClick, but with null instead of a record.
            CreateWindow<OptUnderlyCodeDeatilWnd>(null, true);
        }

        /// <summary>
        /// 点击更多加载数据
        /// </summary>
        public ICommand MoreCommand
        {
            get { return new RelayCommand(MoreCommandAction); }
        }

        /// <summary>
        /// 点击更多加载数据
        /// </summary>
        private void MoreCommandAction()
        {
            // More loads the next page only when the last count equals a full page or the response
            // flag is -128; otherwise nothing happens.
            if (lastPageCount == ReqCount || F27118_Response.uFlags == -128)
            {
                // Cleared so the next page is not read as a search result.
                SearchKey = "";
                try
                {
                    // Increments before loading, so LoadUnderlyCodeInfo reads the stored position
                    // for the new page: going from 1 to 2 uses list index 0.
                    CurrIndex++;
                    LoadUnderlyCodeInfo();
                }
                catch (Exception ex)
                {
                    UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                    HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + ex.Message, true);
                }
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public ICommand SearchButtonClick => new RelayCommand(SearchBtnClickCommandAction);


        /// <summary>
        /// 点击Item
        /// </summary>
        public ICommand ItemSelectedCommand
        {
            get { return new RelayCommand<TreeModel>(ItemSelectedCommandAction); }
        }

        /// <summary>
        /// 选中员事件
        /// </summary>
        /// <param name="c"></param>
        private void ItemSelectedCommandAction(TreeModel c)
        {
            // A null node is ignored, so Exch and the lists keep their current state.
            if (c == null)
            {
                return;
            }
            // Both are cleared because they may be separate collections after a search; after a
            // page load they are the same instance.
            F27118_InfoAll.Clear();
            F27118_InfoShow.Clear();
            SearchKey = "";
            // Every request sends Exch as the exchange type, so the total and the page positions
            // are queried again for the selected exchange.
            Exch = c.Value;
            try
            {
                InitializeConn();
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！", true);
            }
        }
        /// <summary>
        /// 分页
        /// </summary>
        public ICommand PageIndexChangeCommand
        {
            // Reloads the page for the current CurrIndex without a new total request, so it uses
            // the positions stored by the last InitializeConn.
            get { return new RelayCommand(LoadUnderlyCodeInfo); }
        }
    }
}
