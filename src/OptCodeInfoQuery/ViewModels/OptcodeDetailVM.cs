/*
 * A view model for a dialog that shows one option code record and sends it to the server through
 * an F27119_Request. On load, LoadedCommandAction fills thirteen dropdown lists from system
 * dictionary entries, and each list defaults to its first item. It then checks ViewParam. If an
 * F27102_Info was passed in, the dialog becomes read-only, the record is copied into Selecteditem
 * and every dropdown is reselected by value; with no parameter the defaults stay. The OK command
 * builds the request from Selecteditem and the current dropdown selections and runs it through the
 * context's command manager. On success it closes the window and has the parent OptcodeInfoVM
 * reload its list.
 */
using HSUCF.WPF.Core;
using HSUCF.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using HSUF.Framework.Core.Plugin;
using System.Windows.Input;
using System.Collections.ObjectModel;
using HSUF.Framework.Models;
using HSUF.Framework;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;

namespace OBLELIN.OptCodeInfoQuery.ViewModels
{
    /// <summary>
    /// 期权代码详情VM
    /// </summary>
    public class OptcodeDetailVM : UfcViewModel
    {
        /// <summary>
        /// Selecteditem starts as an empty F27102_Info, so bindings have an object before
        /// LoadedCommandAction runs. In edit mode that object is later replaced by a copy, not
        /// filled in place.
        /// </summary>
        public OptcodeDetailVM()
        {
            //执行父类的构造函数去构造相关引用
            base.DeclareConstructor();
            //解决设计界面时绑定的对象报空指针异常现象
            this.Selecteditem = new F27102_Info();
        }
        /// <summary>
        /// 选择的期权详情模型
        /// </summary>
        public F27102_Info Selecteditem
        {
            // The value is read and written through the base class GetValue/SetValue helpers,
            // which take the property as an expression. Every property below follows the same
            // pair, so a new bindable property should copy this pattern.
            get { return GetValue(() => Selecteditem); }
            set { SetValue(() => Selecteditem, value); }
        }
        /// <summary>
        /// 交易所
        /// </summary>
        public ObservableCollection<NameValue> ExchangeTypeList
        {
            // InitExch rebuilds this list on each load, and it holds only the exchange entries
            // that pass its filter.
            get { return GetValue(() => ExchangeTypeList); }
            set { SetValue(() => ExchangeTypeList, value); }
        }
        /// <summary>
        /// 交易所
        /// </summary>
        public NameValue ExchangeType
        {
            // Unlike most other selections, this one goes into the request as its full Value
            // string.
            get { return GetValue(() => ExchangeType); }
            set { SetValue(() => ExchangeType, value); }
        }
        /// <summary>
        /// 是否使用添加更改默认参数
        /// </summary>
        public bool IsEnableChange
        {
            // LoadedCommandAction sets this to true when no ViewParam is given and to false when a
            // record is passed in; this class only writes it.
            get { return GetValue(() => IsEnableChange); }
            set { SetValue(() => IsEnableChange, value); }
        }
        /// <summary>
        /// 控件是否可以修改
        /// </summary>
        public bool IsReadOnly
        {
            // Always the opposite of IsEnableChange after load: true when an existing record is
            // passed in.
            get { return GetValue(() => IsReadOnly); }
            set { SetValue(() => IsReadOnly, value); }
        }
        /// <summary>
        /// 合约类型
        /// </summary>
        public ObservableCollection<NameValue> OptionTypeList
        {
            // InitOptionType fills this list. The first character of the selected item's Value
            // becomes OptionType in the request.
            get { return GetValue(() => OptionTypeList); }
            set { SetValue(() => OptionTypeList, value); }
        }
        /// <summary>
        /// 合约类型
        /// </summary>
        public NameValue OptionType
        {
            get { return GetValue(() => OptionType); }
            set { SetValue(() => OptionType, value); }
        }

        /// <summary>
        /// 期权币种
        /// </summary>
        public ObservableCollection<NameValue> MoneyTypeList
        {
            // InitMoneyType fills this list. Only the first character of the selected Value is
            // sent as MoneyType.
            get { return GetValue(() => MoneyTypeList); }
            set { SetValue(() => MoneyTypeList, value); }
        }
        /// <summary>
        /// 期权币种
        /// </summary>
        public NameValue MoneyType
        {
            get { return GetValue(() => MoneyType); }
            set { SetValue(() => MoneyType, value); }
        }

        /// <summary>
        /// 行权方式
        /// </summary>
        public ObservableCollection<NameValue> OptionModeList
        {
            // InitOptionMode fills this list. In edit mode, the item whose Value equals
            // Selecteditem.OptionMode as text is selected.
            get { return GetValue(() => OptionModeList); }
            set { SetValue(() => OptionModeList, value); }
        }
        /// <summary>
        /// 行权方式
        /// </summary>
        public NameValue OptionMode
        {
            get { return GetValue(() => OptionMode); }
            set { SetValue(() => OptionMode, value); }
        }

        /// <summary>
        /// 权利金收取方式
        /// </summary>
        public ObservableCollection<NameValue> PriceLimitKindList
        {
            // InitPriceLimitKind fills this list. The edit-mode lookup matches it against
            // Selecteditem.PriceLimitKind as text.
            get { return GetValue(() => PriceLimitKindList); }
            set { SetValue(() => PriceLimitKindList, value); }
        }
        /// <summary>
        /// 权利金收取方式
        /// </summary>
        public NameValue PriceLimitKind
        {
            get { return GetValue(() => PriceLimitKind); }
            set { SetValue(() => PriceLimitKind, value); }
        }

        /// <summary>
        /// 期权代码状态,多选
        /// </summary>
        public ObservableCollection<NameValue> OptcodeStatusList
        {
            // Each entry is one dictionary item, while the bound selection below holds a single
            // NameValue.
            get { return GetValue(() => OptcodeStatusList); }
            set { SetValue(() => OptcodeStatusList, value); }
        }
        /// <summary>
        /// 期权代码状态,多选
        /// </summary>
        public NameValue OptcodeStatus
        {
            // The request takes only the first character of this item's Value as OptcodeStatus.
            get { return GetValue(() => OptcodeStatus); }
            set { SetValue(() => OptcodeStatus, value); }
        }

        
        /// <summary>
        /// 期权开仓状态
        /// </summary>
        public ObservableCollection<NameValue> OptOpenStatusList
        {
            get { return GetValue(() => OptOpenStatusList); }
            set { SetValue(() => OptOpenStatusList, value); }
        }
        /// <summary>
        /// 期权开仓状态
        /// </summary>
        public NameValue OptOpenStatus
        {
            // The request sends the first character of this item's Value as OptOpenStatus.
            get { return GetValue(() => OptOpenStatus); }
            set { SetValue(() => OptOpenStatus, value); }
        }

        /// <summary>
        /// 期权最终状态
        /// </summary>
        public ObservableCollection<NameValue> OptFinalStatusList
        {
            get { return GetValue(() => OptFinalStatusList); }
            set { SetValue(() => OptFinalStatusList, value); }
        }
        /// <summary>
        /// 期权最终状态
        /// </summary>
        public NameValue OptFinalStatus
        {
            // Selected in edit mode from Selecteditem.OptFinalStatus; it starts at the first
            // dictionary entry.
            get { return GetValue(() => OptFinalStatus); }
            set { SetValue(() => OptFinalStatus, value); }
        }

        /// <summary>
        /// 期权更新状态
        /// </summary>
        public ObservableCollection<NameValue> OptUpdatedStatusList
        {
            get { return GetValue(() => OptUpdatedStatusList); }
            set { SetValue(() => OptUpdatedStatusList, value); }
        }
        /// <summary>
        /// 期权更新状态
        /// </summary>
        public NameValue OptUpdatedStatus
        {
            // Selected in edit mode from Selecteditem.OptUpdatedStatus; it starts at the first
            // dictionary entry.
            get { return GetValue(() => OptUpdatedStatus); }
            set { SetValue(() => OptUpdatedStatus, value); }
        }

        /// <summary>
        /// 合约标识
        /// </summary>
        public ObservableCollection<NameValue> OptionFlagList
        {
            get { return GetValue(() => OptionFlagList); }
            set { SetValue(() => OptionFlagList, value); }
        }
        /// <summary>
        /// 合约标识
        /// </summary>
        public NameValue OptionFlag
        {
            // Selected in edit mode from Selecteditem.OptionFlag; it starts at the first
            // dictionary entry.
            get { return GetValue(() => OptionFlag); }
            set { SetValue(() => OptionFlag, value); }
        }

        /// <summary>
        /// 组合持仓限制标志,多选
        /// </summary>
        public ObservableCollection<NameValue> CombLimitFlagList
        {
            get { return GetValue(() => CombLimitFlagList); }
            set { SetValue(() => CombLimitFlagList, value); }
        }
        /// <summary>
        /// 组合持仓限制标志,多选
        /// </summary>
        public NameValue CombLimitFlag
        {
            // The request sends the first character of this item's Value as CombLimitFlag.
            get { return GetValue(() => CombLimitFlag); }
            set { SetValue(() => CombLimitFlag, value); }
        }

         /// <summary>
        /// 平仓方式标识,多选
        /// </summary>
        public ObservableCollection<NameValue> CloseFlagList
        {
            get { return GetValue(() => CloseFlagList); }
            set { SetValue(() => CloseFlagList, value); }
        }
        /// <summary>
        /// 平仓方式标识,多选
        /// </summary>
        public NameValue CloseFlag
        {
            // In edit mode this selection is matched with string.Compare, which compares by
            // current culture; a result of 0 counts as a match. The request then sends the first
            // character of the Value.
            get { return GetValue(() => CloseFlag); }
            set { SetValue(() => CloseFlag, value); }
        }

        /// <summary>
        /// 股票期权类型
        /// </summary>
        public ObservableCollection<NameValue> StockTypeList
        {
            get { return GetValue(() => StockTypeList); }
            set { SetValue(() => StockTypeList, value); }
        }
        /// <summary>
        /// 股票期权类型
        /// </summary>
        public NameValue StockType
        {
            // Sent as the whole Value string, like ExchangeType.
            get { return GetValue(() => StockType); }
            set { SetValue(() => StockType, value); }
        }
        /// <summary>
        /// 操作类型
        /// </summary>
        public int ActionIn
        {
            // LoadedCommandAction sets this to 3 when a record is passed in through ViewParam and
            // to 1 otherwise. The request sends it unchanged.
            get { return GetValue(() => ActionIn); }
            set { SetValue(() => ActionIn, value); }
        }

        public ICommand LoadedCommand
        {
            get
            {
                // Each read of this property creates a new RelayCommand that invokes
                // LoadedCommandAction. That method rebuilds all lists and selections every time it
                // runs.
                return new RelayCommand(LoadedCommandAction);
            }
        }

        public ICommand BtnOkCommand
        {
            get
            {
                // Each read also returns a fresh RelayCommand, which runs BtnOkAction and so wraps
                // the request in error handling.
                return new RelayCommand(BtnOkAction);
            }
        }

        /// <summary>
        /// The lists come first and the mode second, because the edit branch looks each selection
        /// up in the lists. Every Init call replaces its list with a new collection and resets the
        /// selection to the first entry, so running this again discards earlier choices.
        /// </summary>
        public void LoadedCommandAction()
        {
            // InitExch keeps only some exchange entries; each of the other Init methods adds every
            // entry of its dictionary.
            InitExch();             //交易所
            InitOptionType();       //合约类型
            InitMoneyType();        //期权币种
            InitOptionMode();       //行权方式
            InitPriceLimitKind();   //加减权利金收取方式
            InitOptcodeStatus();    //期权代码状态
            InitOptOpenStatus();    //期权开仓状态
            InitOptFinalStatus();   //期权最终状态
            InitOptUpdatedStatus(); //期权更新状态
            InitOptionFlag();       //合约标识
            InitCombLimitFlag();    //组合持仓限制标志
            InitCloseFlag();        //平仓方式标识
            InitStockType();        //股票期权类型

            //判断传入的对象是否是修改时传入的参数
            object viewParam = base.ViewParam;
            // A non-null ViewParam means an existing record was handed to this view. A null one
            // leaves the defaults set by the Init calls.
            if (viewParam != null)
            {
                // Edit mode disables the change option and makes the controls read-only before the
                // record is shown.
                this.IsEnableChange = false;
                this.IsReadOnly = true;
                // The record is copied property by property into a new F27102_Info, so edits in
                // the dialog land on the copy and not on the passed object. A property added to
                // F27102_Info is copied only if it is also added to this initializer.
                F27102_Info info = viewParam as F27102_Info;
                //更新
                this.Selecteditem = new F27102_Info()
                {
                    AmountPerHand = info.AmountPerHand
                    ,BeginDate = info.BeginDate
                    ,BusinessAmount = info.BusinessAmount
                    ,BusinessBalance = info.BusinessBalance
                    ,CloseFlag = info.CloseFlag
                    ,ClosePrice = info.ClosePrice
                    ,CombLimitFlag = info.CombLimitFlag
                    ,DeliverDate = info.DeliverDate
                    ,DropUnit = info.DropUnit
                    ,EndDate = info.EndDate
                    ,EnEntrustWay = info.EnEntrustWay
                    ,ExchangeType = info.ExchangeType
                    ,ExeBeginDate = info.ExeBeginDate
                    ,ExeEndDate = info.ExeEndDate
                    ,ExercisePrice = info.ExercisePrice
                    ,InitperBalance = info.InitperBalance
                    ,LimitHighAmount = info.LimitHighAmount
                    ,LimitLowAmount = info.LimitLowAmount
                    ,MarginRatio1 = info.MarginRatio1
                    ,MarginRatio2 = info.MarginRatio2
                    ,MktHighAmount = info.MktHighAmount
                    ,MktLowAmount = info.MktLowAmount
                    ,ModifyDate = info.ModifyDate
                    ,MoneyType = info.MoneyType
                    ,OpenUnit = info.OpenUnit
                    ,OptClosePrice = info.OptClosePrice
                    ,OptcodeStatus = info.OptcodeStatus
                    ,OptcombCodeStr = info.OptcombCodeStr
                    ,OptcontractId = info.OptcontractId
                    ,OptDownPrice = info.OptDownPrice
                    ,OptFairPrice = info.OptFairPrice
                    ,OptFinalStatus = info.OptFinalStatus
                    ,OptionCode = info.OptionCode
                    ,OptionCodeStr = info.OptionCodeStr
                    ,OptionFlag = info.OptionFlag
                    ,OptionMode = info.OptionMode
                    ,OptionName = info.OptionName
                    ,OptionType = info.OptionType
                    ,OptionTypeIndex = info.OptionTypeIndex
                    ,OptionVersion = info.OptionVersion
                    ,OptLastPrice = info.OptLastPrice
                    ,OptOpenRestriction = info.OptOpenRestriction
                    ,OptOpenStatus = info.OptOpenStatus
                    ,OptPriceStep = info.OptPriceStep
                    ,OptUpdatedStatus = info.OptUpdatedStatus
                    ,OptUpPrice = info.OptUpPrice
                    ,OrderNo = info.OrderNo
                    ,PreSquarePrice = info.PreSquarePrice
                    ,PriceLimitKind = info.PriceLimitKind
                    ,ReportUnit = info.ReportUnit
                    ,SquarePrice = info.SquarePrice
                    ,StockCode = info.StockCode
                    ,StockCodeStr = info.StockCodeStr
                    ,StockName = info.StockName
                    ,StockType = info.StockType
                    ,StockTypeIndex = info.StockTypeIndex
                    ,StoreUnit = info.StoreUnit
                    ,TradeAcctFlagDetail = info.TradeAcctFlagDetail
                    ,TradeArgFlagDetail = info.TradeArgFlagDetail
                    ,UndropAmount = info.UndropAmount
                    ,VerticalSplitDate = info.VerticalSplitDate
                    ,VerticalSplitDateStr = info.VerticalSplitDateStr
                    ,RealTimeInitperBalanceCall = info.RealTimeInitperBalanceCall
                    ,NearFinalTradeDays = info.NearFinalTradeDays
                };
                #region 绑定模型对应主键的数组集合
                // ExchangeType is compared without conversion, while the other fields go through
                // ToString. For example, an OptionType field that prints as "1" selects the item
                // whose Value is "1". When no item matches, FirstOrDefault sets the selection to
                // null and replaces the first-item default.
                this.ExchangeType = this.ExchangeTypeList.Where(o => o.Value == this.Selecteditem.ExchangeType).FirstOrDefault();
                // These lookups run after the Init calls above, so each list already holds its
                // dictionary entries.
                this.OptionType = this.OptionTypeList.Where(o => o.Value == this.Selecteditem.OptionType.ToString()).FirstOrDefault();
                this.MoneyType = this.MoneyTypeList.Where(o => o.Value == this.Selecteditem.MoneyType.ToString()).FirstOrDefault();
                this.OptionMode = this.OptionModeList.Where(o => o.Value == this.Selecteditem.OptionMode.ToString()).FirstOrDefault();
                this.PriceLimitKind = this.PriceLimitKindList.Where(o => o.Value == this.Selecteditem.PriceLimitKind.ToString()).FirstOrDefault();
                this.OptcodeStatus = this.OptcodeStatusList.Where(o => o.Value == this.Selecteditem.OptcodeStatus.ToString()).FirstOrDefault();
                this.OptOpenStatus = this.OptOpenStatusList.Where(o => o.Value == this.Selecteditem.OptOpenStatus.ToString()).FirstOrDefault();
                this.OptFinalStatus = this.OptFinalStatusList.Where(o => o.Value == this.Selecteditem.OptFinalStatus.ToString()).FirstOrDefault();
                this.OptUpdatedStatus = this.OptUpdatedStatusList.Where(o => o.Value == this.Selecteditem.OptUpdatedStatus.ToString()).FirstOrDefault();
                this.OptionFlag = this.OptionFlagList.Where(o => o.Value == this.Selecteditem.OptionFlag.ToString()).FirstOrDefault();
                this.CombLimitFlag = this.CombLimitFlagList.Where(o => o.Value == this.Selecteditem.CombLimitFlag.ToString()).FirstOrDefault();
                // CloseFlag uses a culture-based string.Compare instead of ==; equality is a
                // result of 0.
                this.CloseFlag = this.CloseFlagList.Where(o => string.Compare(o.Value, this.Selecteditem.CloseFlag.ToString()) == 0).FirstOrDefault();
                this.StockType = this.StockTypeList.Where(o => o.Value == this.Selecteditem.StockType.ToString()).FirstOrDefault();
                #endregion
                // The request carries 3 in the edit branch; the other branch sets 1.
                this.ActionIn = 3;
            }
            else
            {
                // No record was passed, so the fields stay editable, Selecteditem keeps the empty
                // object from the constructor, and every selection keeps its first list entry.
                this.IsEnableChange = true;
                this.IsReadOnly = false;
                // The request carries this value when no record was passed in.
                this.ActionIn = 1;
            }
        }

        /// <summary>
        /// 填充交易所数据
        /// </summary>
        public void InitExch()
        {
            // A new collection replaces the old one instead of being cleared, so repeated loads do
            // not duplicate entries.
            this.ExchangeTypeList = new ObservableCollection<NameValue>();
            //获取交易所
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301").ToList();
            // Entries are added in the order the dictionary returns them.
            foreach (var excg in listExcg)
            {
                // The dictionary prompt becomes the display Name and the sub-entry becomes the
                // Value that the lookups and the request use.
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                //去除CFFEX的展示
                if ("1,2".Contains(excg.SubEntry))
                {
                    // The filter above is a substring check on the literal "1,2". SubEntry "1" or
                    // "2" passes, while "3" or "12" does not.
                    ExchangeTypeList.Add(item);                 
                }
            }
            // First() throws InvalidOperationException if no entry passed the filter, and load
            // stops there.
            ExchangeType = ExchangeTypeList.First();
        }

        /// <summary>
        /// 填充合约类型
        /// </summary>
        public void InitOptionType()
        {
            // Same pattern as InitExch but without a filter: every entry of this dictionary
            // becomes an item.
            this.OptionTypeList = new ObservableCollection<NameValue>();
            //获取合约类型：认购、认沽
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36001").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptionTypeList.Add(item);
            }
            // The first dictionary item is the default; in edit mode LoadedCommandAction
            // overwrites it.
            OptionType = OptionTypeList.First();
        }

        /// <summary>
        /// 填充期权币种
        /// </summary>
        public void InitMoneyType()
        {
            // Rebuilt on every load, like the other lists.
            this.MoneyTypeList = new ObservableCollection<NameValue>();
            //获取期权币种
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1101").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                MoneyTypeList.Add(item);
            }
            // First() throws if the dictionary returns no entries, which would stop the remaining
            // Init calls.
            MoneyType = MoneyTypeList.First();
        }

        /// <summary>
        /// 填充行权方式
        /// </summary>
        public void InitOptionMode()
        {
            // Every dictionary entry becomes an item, with no filtering.
            this.OptionModeList = new ObservableCollection<NameValue>();
            //行权方式：欧式、美式
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36002").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptionModeList.Add(item);
            }
            // The default is the first entry; it is replaced in edit mode.
            OptionMode = OptionModeList.First();
        }

        /// <summary>
        /// 填充权利金收取方式
        /// </summary>
        public void InitPriceLimitKind()
        {
            // A fresh collection is created so that a repeated load starts empty.
            this.PriceLimitKindList = new ObservableCollection<NameValue>();
            //权利金收取方式
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36011").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                PriceLimitKindList.Add(item);
            }
            // The first item stays selected unless edit mode finds a match.
            PriceLimitKind = PriceLimitKindList.First();
        }

        /// <summary>
        /// 填充期权代码状态
        /// </summary>
        public void InitOptcodeStatus()
        {
            // All entries are listed, even though the request later sends only one character of
            // the chosen Value.
            this.OptcodeStatusList = new ObservableCollection<NameValue>();
            //期权代码状态
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36010").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptcodeStatusList.Add(item);
            }
            // This default is what the request sends when no record was passed in.
            OptcodeStatus = OptcodeStatusList.First();
        }

        /// <summary>
        /// 填充期权开仓状态
        /// </summary>
        public void InitOptOpenStatus()
        {
            // Every dictionary entry becomes an item.
            this.OptOpenStatusList = new ObservableCollection<NameValue>();
            //期权开仓状态
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36005").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptOpenStatusList.Add(item);
            }
            // Default selection; the first character of its Value is sent as OptOpenStatus.
            OptOpenStatus = OptOpenStatusList.First();
        }

        /// <summary>
        /// 填充期权最终状态
        /// </summary>
        public void InitOptFinalStatus()
        {
            // Same fill pattern; edit mode reselects from Selecteditem.OptFinalStatus.
            this.OptFinalStatusList = new ObservableCollection<NameValue>();
            //期权最终状态
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36006").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptFinalStatusList.Add(item);
            }
            // First() throws if the dictionary returns no entries.
            OptFinalStatus = OptFinalStatusList.First();
        }

        /// <summary>
        /// 填充期权更新状态
        /// </summary>
        public void InitOptUpdatedStatus()
        {
            // Same fill pattern; edit mode reselects from Selecteditem.OptUpdatedStatus.
            this.OptUpdatedStatusList = new ObservableCollection<NameValue>();
            //期权更新状态
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36007").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptUpdatedStatusList.Add(item);
            }
            // The first entry is the default selection.
            OptUpdatedStatus = OptUpdatedStatusList.First();
        }

        /// <summary>
        /// 填充合约标识
        /// </summary>
        public void InitOptionFlag()
        {
            // Same fill pattern; edit mode reselects from Selecteditem.OptionFlag.
            this.OptionFlagList = new ObservableCollection<NameValue>();
            //合约标识
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36008").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                OptionFlagList.Add(item);
            }
            // The first entry is the default selection.
            OptionFlag = OptionFlagList.First();
        }

        /// <summary>
        /// 填充组合持仓限制标志
        /// </summary>
        public void InitCombLimitFlag()
        {
            // Every entry becomes an item; the request later takes the first character of the
            // chosen Value.
            this.CombLimitFlagList = new ObservableCollection<NameValue>();
            //组合持仓限制标志
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("36029").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                CombLimitFlagList.Add(item);
            }
            // The request sends this default as CombLimitFlag when no record was passed in.
            CombLimitFlag = CombLimitFlagList.First();
        }

        /// <summary>
        /// 填充平仓方式标识
        /// </summary>
        public void InitCloseFlag()
        {
            // Every entry becomes an item; edit mode matches against this list with
            // string.Compare.
            this.CloseFlagList = new ObservableCollection<NameValue>();
            //平仓方式标识
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("2300").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                CloseFlagList.Add(item);
            }
            // The request uses this default when no record was passed in.
            CloseFlag = CloseFlagList.First();
        }

        /// <summary>
        /// 填充股票期权类型
        /// </summary>
        public void InitStockType()
        {
            // Every entry becomes an item. Unlike most selections, the chosen Value is sent whole
            // as StockType.
            this.StockTypeList = new ObservableCollection<NameValue>();
            //股票期权类型
            List<HSUF.Framework.Models.LocalStorage.UfcDictionaryItem> listExcg = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1206").ToList();
            foreach (var excg in listExcg)
            {
                NameValue item = new NameValue() { Name = excg.DictPrompt, Value = excg.SubEntry };
                StockTypeList.Add(item);
            }
            // This is the last list filled before LoadedCommandAction checks ViewParam.
            StockType = StockTypeList.First();
        }

        /// <summary>
        /// 确定按钮操作方法
        /// </summary>
        private void BtnOkAction()
        {
            // Anything thrown out of ModOptCodeInfoAction lands in the catch below. One example is
            // reading Value on a selection that the edit-mode lookup left null. Another is
            // indexing [0] on an empty Value string.
            try
            {
                ModOptCodeInfoAction();
            }
            catch (Exception ex)
            {
                // The log entry gets the exception message and stack trace, so the failing line
                // can be traced.
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                // The user sees fixed text plus the exception message, and the dialog stays open.
                HsMessageBox.Show(CurrentWindow, "获取期权代码信息失败，请查看记录的错误日志排查问题！" + ex.Message, true);
            }
        }

        /// <summary>
        /// 调用修改命令
        /// </summary>
        private void ModOptCodeInfoAction()
        {
            // The header's function number, 27119, matches F27119_Request, and the token comes
            // from TcpToken.Head. The message type is passed as 2.
            var tcpMsgHeader = new TcpMsgHeader
            {
                uFuncNo = 27119u
                ,uMsgType = 2
                ,uToken = TcpToken.Head.uToken
            };
            
            // Most fields come straight from Selecteditem, which the view edits; the coded fields
            // come from the dropdown selections. OptcodeStatus, OptOpenStatus, CombLimitFlag,
            // CloseFlag, OptionType and MoneyType send only the first character of the selected
            // Value, so "1" sends '1' and "12" would also send '1'. ExchangeType and StockType
            // send the whole string, and StockCode is filled from StockCodeStr. A field added to
            // F27119_Request must also be mapped here.
            _Context.CmdManger.ModCodeInfoCommand.ExecuteSync(
                new F27119_Request
                {
                    header = tcpMsgHeader
                    ,ExchangeType = this.ExchangeType.Value
                    ,OptionCodeStr = this.Selecteditem.OptionCodeStr
                    ,OptPriceStep = this.Selecteditem.OptPriceStep
                    ,AmountPerHand = this.Selecteditem.AmountPerHand
                    ,StoreUnit = this.Selecteditem.StoreUnit
                    ,ReportUnit = this.Selecteditem.ReportUnit
                    ,OpenUnit = this.Selecteditem.OpenUnit
                    ,DropUnit = this.Selecteditem.DropUnit
                    ,ClosePrice = this.Selecteditem.ClosePrice
                    ,OptLastPrice = this.Selecteditem.OptLastPrice
                    ,OptClosePrice = this.Selecteditem.OptClosePrice
                    ,PreSquarePrice = this.Selecteditem.PreSquarePrice
                    ,OptUpPrice = this.Selecteditem.OptUpPrice
                    ,OptDownPrice = this.Selecteditem.OptDownPrice
                    ,ExercisePrice = this.Selecteditem.ExercisePrice
                    ,InitperBalance = this.Selecteditem.InitperBalance
                    ,MarginRatio1 = this.Selecteditem.MarginRatio1
                    ,MarginRatio2 = this.Selecteditem.MarginRatio2
                    ,UndropAmount = this.Selecteditem.UndropAmount
                    ,BeginDate = this.Selecteditem.BeginDate
                    ,EndDate = this.Selecteditem.EndDate
                    ,ExeBeginDate = this.Selecteditem.ExeBeginDate
                    ,ExeEndDate = this.Selecteditem.ExeEndDate
                    ,DeliverDate = this.Selecteditem.DeliverDate
                    ,OptionVersion = this.Selecteditem.OptionVersion
                    ,OptFairPrice = this.Selecteditem.OptFairPrice
                    ,LimitHighAmount = this.Selecteditem.LimitHighAmount
                    ,LimitLowAmount = this.Selecteditem.LimitLowAmount
                    ,MktHighAmount = this.Selecteditem.MktHighAmount
                    ,MktLowAmount = this.Selecteditem.MktLowAmount
                    ,OptcodeStatus = this.OptcodeStatus.Value[0]
                    ,OptOpenStatus = this.OptOpenStatus.Value[0]
                    ,OptOpenRestriction = this.Selecteditem.OptOpenRestriction
                    ,CombLimitFlag = this.CombLimitFlag.Value[0]
                    ,VerticalSplitDate = this.Selecteditem.VerticalSplitDate
                    ,BusinessBalance = this.Selecteditem.BusinessBalance
                    ,BusinessAmount = this.Selecteditem.BusinessAmount
                    ,CloseFlag = this.CloseFlag.Value[0] 
                    ,SquarePrice = this.Selecteditem.SquarePrice
                    ,OptcombCodeStr = this.Selecteditem.OptcombCodeStr
                    ,VerticalSplitDateStr = this.Selecteditem.VerticalSplitDateStr
                    ,ActionIn = this.ActionIn
                    ,OptionType = this.OptionType.Value[0]
                    ,OptcontractId = this.Selecteditem.OptcontractId
                    ,StockCode = this.Selecteditem.StockCodeStr
                    ,StockType = this.StockType.Value
                    ,StockName = this.Selecteditem.StockName
                    ,OptionName = this.Selecteditem.OptionName
                    ,MoneyType = this.MoneyType.Value[0]
                    ,ModifyDate = this.Selecteditem.ModifyDate
                    ,RealTimeInitperBalanceCall = this.Selecteditem.RealTimeInitperBalanceCall
                    ,NearFinalTradeDays = this.Selecteditem.NearFinalTradeDays
                }, o =>
            {
                // The callback receives the response, and Result.IsError chooses between the
                // success and failure branches.
                if (!o.Result.IsError)
                {                   
                    // On success the message is shown first, then the dialog closes, then the
                    // parent reloads its list through PluginLoadedAction so the changed record
                    // appears there. Parent is cast with as, so it has to be an OptcodeInfoVM.
                    HsMessageBox.Show(CurrentWindow, "更新期权代码成功！", true);
                    //关闭当前窗口
                    CurrentWindow.Close();                  
                    //替换父窗口列表数据
                    (this.Parent as OptcodeInfoVM).PluginLoadedAction();
                }
                else
                {
                    // On failure the server's ErrorMessage is logged and shown. The dialog stays
                    // open so the values can be corrected and sent again.
                    UcfContext.LogError(o.Result.ErrorMessage + Environment.NewLine + o.Result.ErrorMessage + Environment.NewLine);
                    HsMessageBox.Show(CurrentWindow, "更新期权代码失败，请查看日志！" + o.Result.ErrorMessage, true);
                }
            }
            );
        }

    }
}
