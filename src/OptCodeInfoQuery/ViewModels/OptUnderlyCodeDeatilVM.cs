/*
 * Backs a dialog for adding or editing an underlying security code record. LoadedCommand fills the
 * exchange and status pick lists from system dictionaries. It then picks a mode: a ViewParam
 * switches it to modify mode and copies that record's fields into the bound properties, while no
 * ViewParam means add mode with default values. BtnOkCommand checks the input, sends a 27120
 * request through ModUnderlyInfoCommand, and on success closes the window and has the parent
 * OptUnderlyCodeInfoVM reload. LoadedCommand must run before BtnOkCommand, because the OK handler
 * reads the exchange and status selections that the load step sets.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Linq;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using HSUCF.WPF.Core;
using HSUCF.WPF.Controls;
using HSUF.Framework.Models.LocalStorage;
using HSUF.Framework.Models;
using System.Windows.Input;
using HSUF.Wpf.Core;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;
using OBLELIN.Domain.Models;

namespace OBLELIN.OptCodeInfoQuery.ViewModels
{
    /// <summary>
    /// 标的证券代码明细对话框
    /// </summary>
    public class OptUnderlyCodeDeatilVM : UfcViewModel
    {
        /// <summary>
        /// 执行模式
        /// </summary>
        public enum ExcuteModeType
        {
            /// <summary>
            /// 增加模式
            /// </summary>
            ADD = 0,
            /// <summary>
            /// 修改模式
            /// </summary>
            MOD = 1
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public OptUnderlyCodeDeatilVM()
        {
        }

        /// <summary>
        /// 选中的项
        /// </summary>
        public F27118_Info Selecteditem
        {
            // Record passed in through ViewParam in modify mode; it is the source of the values
            // copied into the editable properties.
            get { return GetValue(() => this.Selecteditem); }
            set { SetValue(() => this.Selecteditem, value); }
        }

        /// <summary>
        /// 当前执行的模式
        /// </summary>
        public ExcuteModeType ExcuteMode
        {
            // Set by LoadedCommand; BtnOkCommand reads it to choose ActionIn (1 for add, 3 for
            // modify) and the success message.
            get { return GetValue(() => this.ExcuteMode); }
            set { SetValue(() => this.ExcuteMode, value); }
        }

        /// <summary>
        /// 现货类型的可视状态
        /// </summary>
        public Visibility UnderlyStockTypeIsVisible
        {
            // This and the three visibility properties below are Visible in modify mode and
            // Collapsed in add mode.
            get { return GetValue(() => this.UnderlyStockTypeIsVisible); }
            set { SetValue(() => this.UnderlyStockTypeIsVisible, value); }
        }

        /// <summary>
        /// 交易单位的可视状态
        /// </summary>
        public Visibility UnderlyAmountPerHandVisibility
        {
            get { return GetValue(() => this.UnderlyAmountPerHandVisibility); }
            set { SetValue(() => this.UnderlyAmountPerHandVisibility, value); }
        }

        /// <summary>
        /// 最新价的可视状态
        /// </summary>
        public Visibility UnderlyLastPriceVisibility
        {
            get { return GetValue(() => this.UnderlyLastPriceVisibility); }
            set { SetValue(() => this.UnderlyLastPriceVisibility, value); }
        }

        /// <summary>
        /// 面值的可视状态
        /// </summary>
        public Visibility UnderlyParValueVisibility
        {
            get { return GetValue(() => this.UnderlyParValueVisibility); }
            set { SetValue(() => this.UnderlyParValueVisibility, value); }
        }

        /// <summary>
        /// Rebuilds both pick lists from scratch on every load and preselects the first entry of
        /// each, so a selection exists before the mode-specific code runs.
        /// </summary>
        private void InitData()
        {
            UnderlyStatusList = new ObservableCollection<NameValue>();

            // Every entry of dictionary 31010 becomes a status option, with the prompt shown and
            // the sub-entry kept as the value.
            foreach (UfcDictionaryItem dt in HsufContext.UfcDic.GetSysDictionaryByDictEntry("31010"))
            {
                NameValue value = new NameValue
                {
                    Name = dt.DictPrompt,
                    Value = dt.SubEntry
                };
                UnderlyStatusList.Add(value);
            }
            // First() throws InvalidOperationException if the dictionary returned no entries.
            UnderlyStatus = UnderlyStatusList.First();

            UnderlyExchangeList = new ObservableCollection<NameValue>();

            foreach (UfcDictionaryItem dt in HsufContext.UfcDic.GetSysDictionaryByDictEntry("1350"))
            {
                // Only sub-entries "1" and "2" of dictionary 1350 are offered; other exchange
                // entries cannot be selected in this dialog.
                if (dt.SubEntry == "1" || dt.SubEntry == "2")
                {
                    NameValue value = new NameValue
                    {
                        Name = dt.DictPrompt,
                        Value = dt.SubEntry
                    };

                    UnderlyExchangeList.Add(value);
                }
            }
            // Like the status list, this throws if no entry passed the filter.
            UnderlyExchange = UnderlyExchangeList.First();
        }

        /// <summary>
        /// 加载命令动作 用于从Xaml传过来的绑定Action
        /// </summary>
        public ICommand LoadedCommand
        {
            get
            {
                // Each access of the getter builds a new RelayCommand around the same handler.
                return new RelayCommand(delegate ()
                {
                    // The lists must exist before the modify branch looks up the record's exchange
                    // and status in them.
                    InitData();

                    // A non-null ViewParam means an existing record is being edited; otherwise a
                    // new one is being created.
                    if (ViewParam != null)
                    {
                        ((Window)CurrentWindow).Title = "修改标的代码信息";
                        ExcuteMode = ExcuteModeType.MOD;

                        UnderlyStockTypeIsVisible = Visibility.Visible;//现货类型可见
                        UnderlyAmountPerHandVisibility = Visibility.Visible;//交易单位可见
                        UnderlyLastPriceVisibility = Visibility.Visible;//最新价可见
                        UnderlyParValueVisibility = Visibility.Visible;//面值可见
                        IsStockCodeReadOnly = false;//标的证券代码只读设置为不只读
                        IsExchangeReadOnly = false;//交易市场只读设置为不只读

                        // If ViewParam is not an F27118_Info, this yields null. The exchange and
                        // status lookups that follow compare each option's Value with the record
                        // field's ToString(). For example, a field that prints as "2" selects the
                        // option whose sub-entry is "2". With no match, FirstOrDefault replaces
                        // the default selection with null.
                        Selecteditem = ViewParam as F27118_Info;
                        /*交易市场*/
                        UnderlyExchange = UnderlyExchangeList.Where(o => o.Value == Selecteditem.ExchangeType.ToString()).FirstOrDefault();
                        /*标的状态*/
                        UnderlyStatus = UnderlyStatusList.Where(o => o.Value == Selecteditem.UnderlyStatus.ToString()).FirstOrDefault();

                        /*面值*/
                        UnderlyParValue = Selecteditem.ParValue;
                        /*最新价*/
                        UnderlyLastPrice = Selecteditem.LastPrice;
                        // Copies the record's trading unit, code and spot type over the values
                        // bound in the dialog.
                        UnderlyAmountPerHand = Selecteditem.AmountPerHand;
                        UnderlyStockCode = Selecteditem.StockCode;
                        UnderlyStockType = Selecteditem.StockType;
                    }
                    else
                    {
                        ((Window)CurrentWindow).Title = "新增标的代码信息";
                        // Add mode collapses the extra fields and sets the code and exchange
                        // read-only flags to true.
                        ExcuteMode = ExcuteModeType.ADD;
                        UnderlyStockTypeIsVisible = Visibility.Collapsed;//现货类型不可见
                        UnderlyAmountPerHandVisibility = Visibility.Collapsed;//交易单位不可见
                        UnderlyLastPriceVisibility = Visibility.Collapsed;//最新价不可见
                        UnderlyParValueVisibility = Visibility.Collapsed;//面值不可见
                        IsStockCodeReadOnly = true;//标的证券代码只读设置为只读
                        IsExchangeReadOnly = true;//交易市场只读设置为只读

                        // Defaults of 1 let the OK check pass for the hidden numeric fields, which
                        // the user cannot edit in add mode.
                        UnderlyStockType = "";
                        UnderlyAmountPerHand = 1;
                        UnderlyParValue = 1;
                        UnderlyLastPrice = 1;
                    }
                });
            }
        }
        /// <summary>
        /// 确定按钮命令
        /// </summary>
        public ICommand BtnOkCommand
        {
            get
            {
                return new RelayCommand(delegate ()
                {
                    // Rejects a trading unit of exactly 0, a blank or whitespace code, and a par
                    // value or last price below 0.000001. For example, a price of 0.0000005 is
                    // refused and 0.01 is accepted.
                    if (UnderlyAmountPerHand == 0 || string.IsNullOrWhiteSpace(UnderlyStockCode)
                        || UnderlyParValue < 0.000001 || UnderlyLastPrice < 0.000001)
                    {
                        HsMessageBox.Show((Window)CurrentWindow, "请输入正确的参数", true); return;
                    }
                    try
                    {
                        // Header carries function number 27120 and message type 2, and reuses the
                        // token from the current TcpToken head.
                        TcpMsgHeader header = new TcpMsgHeader { uFuncNo = 27120, uMsgType = 2, uToken = TcpToken.Head.uToken };

                        // The request sends only the first character of the status option's Value;
                        // for example, "1" becomes '1'. A null exchange or status selection, or an
                        // empty status Value, throws here and is handled by the catch below.
                        _Context.CmdManger.ModUnderlyInfoCommand.ExecuteSync(new F27120_Request
                        {
                            header = header,//消息头

                            ExchangeType = UnderlyExchange.Value,//交易市场
                            StockCode = UnderlyStockCode,//标的证券代码
                            AmountPerHand = UnderlyAmountPerHand,//交易单位
                            UnderlyStatus = UnderlyStatus.Value[0],//标的状态
                            LastPrice = UnderlyLastPrice,//最新价
                            ParValue = UnderlyParValue,//面值
                            ActionIn = ExcuteMode == ExcuteModeType.ADD ? 1 : 3,

                        }, (o) =>
                        {
                            // On a server-side error, the handler logs the message, shows it, and
                            // returns with the dialog still open so the user can retry.
                            if (o.Result.IsError)
                            {
                                UcfContext.LogError(o.Result.ErrorMessage + Environment.NewLine + o.Result.ErrorMessage + Environment.NewLine);
                                HsMessageBox.Show((Window)CurrentWindow, "执行失败，请查看日志！" + o.Result.ErrorMessage, true);
                                return;
                            }
                            // The success message depends on the mode. After it, the dialog closes
                            // and the parent's LoadedCommandAction runs, which requires Parent to
                            // be an OptUnderlyCodeInfoVM.
                            if (ExcuteMode == ExcuteModeType.MOD)
                            {
                                HsMessageBox.Show((Window)CurrentWindow, "修改标的代码成功！", true);
                            }
                            else
                            {
                                HsMessageBox.Show((Window)CurrentWindow, "增加标的代码成功！", true);
                            }
                            (CurrentWindow as Window).Close();
                            (Parent as OptUnderlyCodeInfoVM).LoadedCommandAction();
                        });


                    }
                    catch (Exception ex)
                    {
                        // Catches exceptions raised while building or sending the request; both
                        // the message and the stack trace go to the log.
                        UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                        HsMessageBox.Show((Window)CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + ex.Message, true);
                    }
                });
            }
        }

        /// <summary>
        /// 交易市场列表
        /// </summary>
        public ObservableCollection<NameValue> UnderlyExchangeList
        {
            // Replaced with a new collection by InitData on every load.
            get { return GetValue(() => this.UnderlyExchangeList); }
            set { SetValue(() => this.UnderlyExchangeList, value); }
        }

        /// <summary>
        /// 标的状态列表
        /// </summary>
        public ObservableCollection<NameValue> UnderlyStatusList
        {
            // Filled from dictionary 31010 on every load.
            get { return GetValue(() => this.UnderlyStatusList); }
            set { SetValue(() => this.UnderlyStatusList, value); }
        }

        /// <summary>
        /// IsStockTypeReadOnly的只读状态
        /// </summary>
        public bool IsStockTypeReadOnly
        {
            get { return GetValue(() => this.IsStockTypeReadOnly); }
            set { SetValue(() => this.IsStockTypeReadOnly, value); }
        }

        /// <summary>
        /// IsExchangeReadOnly对象的只读状态
        /// </summary>
        public bool IsExchangeReadOnly
        {
            // Set to false in modify mode and to true in add mode by LoadedCommand.
            get { return GetValue(() => this.IsExchangeReadOnly); }
            set { SetValue(() => this.IsExchangeReadOnly, value); }
        }

        /// <summary>
        /// IsStockCodeReadOnly对象的只读状态
        /// </summary>
        public bool IsStockCodeReadOnly
        {
            // Set the same way as IsExchangeReadOnly on each load.
            get { return GetValue(() => this.IsStockCodeReadOnly); }
            set { SetValue(() => this.IsStockCodeReadOnly, value); }
        }

        /// <summary>
        /// 标的交易所
        /// </summary>
        public NameValue UnderlyExchange
        {
            // The selected option's Value is sent as ExchangeType; in modify mode it is null when
            // the record's exchange matched no option.
            get { return GetValue(() => this.UnderlyExchange); }
            set { SetValue(() => this.UnderlyExchange, value); }
        }

        /// <summary>
        /// 标的证券代码
        /// </summary>
        public string UnderlyStockCode
        {
            get { return GetValue(() => this.UnderlyStockCode); }
            set { SetValue(() => this.UnderlyStockCode, value); }
        }

        /// <summary>
        /// 标的现货类型
        /// </summary>
        public string UnderlyStockType
        {
            get { return GetValue(() => this.UnderlyStockType); }
            set { SetValue(() => this.UnderlyStockType, value); }
        }

        /// <summary>
        /// 标的交易单位
        /// </summary>
        public int UnderlyAmountPerHand
        {
            // Must not be 0 for the OK check to pass; add mode starts it at 1.
            get { return GetValue(() => this.UnderlyAmountPerHand); }
            set { SetValue(() => this.UnderlyAmountPerHand, value); }
        }

        /// <summary>
        /// 标的面值
        /// </summary>
        public double UnderlyParValue
        {
            // Must be at least 0.000001 to pass the OK check.
            get { return GetValue(() => this.UnderlyParValue); }
            set { SetValue(() => this.UnderlyParValue, value); }
        }

        /// <summary>
        /// 标的最新价
        /// </summary>
        public double UnderlyLastPrice
        {
            // Must be at least 0.000001 to pass the OK check; add mode starts it at 1.
            get { return GetValue(() => this.UnderlyLastPrice); }
            set { SetValue(() => this.UnderlyLastPrice, value); }
        }

        /// <summary>
        /// 标的状态
        /// </summary>
        public NameValue UnderlyStatus
        {
            // Defaults to the first status option; BtnOkCommand sends the first character of its
            // Value.
            get { return GetValue(() => this.UnderlyStatus); }
            set { SetValue(() => this.UnderlyStatus, value); }
        }
    }
}
