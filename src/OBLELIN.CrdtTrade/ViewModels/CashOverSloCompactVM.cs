/*
 * Loads, filters and settles a client's securities-lending debts with cash, either by money amount
 * or by share quantity. Qry clears the state, asks the server for the total row count, then
 * fetches 50-row pages into a master list, which ReloadCompacts filters by debt type and stock
 * into the bound view. The filter commands re-filter that master list locally without calling the
 * server again, and ResetStockList rebuilds the stock picker from the current view. CashOver
 * checks the entry against the visible debts, sends the settlement and then repeats the full
 * reload. Every server call builds its header from CoreStatus and handles its reply in a callback
 * passed to ExecuteSync.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.CrdtTrade.Models;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;

namespace OBLELIN.CrdtTrade.ViewModels
{
    /// <summary>
    /// 现金了结融券负债的逻辑处理
    /// </summary>
    public class CashOverSloCompactVM : UfcViewModel
    {
        /// <summary>
        /// 当前归还的负债集合
        /// </summary>
        private ObservableCollection<CompactInfo> _compactList;

        /// <summary>
        /// 融券负债查询功能字
        /// </summary>
        private readonly ushort _rzfzQuery;

        /// <summary>
        /// 计算账户可归还金额的功能字
        /// </summary>
        private readonly ushort _calcBlance;

        /// <summary>
        /// 执行现金了结融券负债的功能字
        /// </summary>
        private readonly ushort _rzfzReturn;

        /// <summary>
        /// 每页条数
        /// </summary>
        private ushort _requestNumber;

        /// <summary>
        /// 资金格式
        /// </summary>
        private readonly string _fundFormat;

        /// <summary>
        /// 可用金额格式
        /// </summary>
        private readonly string _balanceFormat;

        /// <summary>
        /// 价格格式
        /// </summary>
        private readonly string _priceFormat;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CashOverSloCompactVM()
        {
            // Function numbers for the three server calls: paged debt query, available-balance
            // query and cash settlement.
            _rzfzQuery = 10708;
            _calcBlance = 10709;
            _rzfzReturn = 10702;

            // Page size. It is sent as the row count of each query, and it is the step used to
            // turn CurrIndex into a row offset.
            _requestNumber = 50;

            _fundFormat = "{0:F" + 6 + "}";

            // Starts with an empty view. After a query or settlement, ReloadCompacts replaces this
            // with a new filtered collection.
            ViewCompactList = new ObservableCollection<CompactInfo>();

            // The settings are loaded before the digit counts are read. For example, a
            // BalanceDigit of 2 builds "{0:F2}", which formats 12.3 as "12.30".
            ConstsSettings.GetConstsSettings();
            // Used to format the available balance and each debt's interest as display strings.
            _balanceFormat = "{0:F" + ConstsSettings.BalanceDigit + "}";
            _priceFormat = "{0:F" + ConstsSettings.PriceDigit + "}";
        }

        /// <summary>
        /// 负债记录当前分页（默认为1）
        /// </summary>
        public uint CurrIndex
        {
            // 1-based page number. Business_Request sends (CurrIndex - 1) * 50 as the row offset,
            // so callers set it to at least 1 first, because 0 would wrap around in unsigned
            // arithmetic.
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }

        /// <summary>
        /// 负债记录数（默认为0）
        /// </summary>
        public int TotalCount
        {
            // Set only by the count request (TotalAction 1) from the first reply row. Qry and the
            // post-settlement reload read it to decide how many pages to fetch.
            get { return GetValue(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }

        /// <summary>
        /// 负债类型
        /// </summary>
        public ObservableCollection<DebitType> DebitTypeSet
        {
            get { return GetValue(() => DebitTypeSet); }
            set { SetValue(() => DebitTypeSet, value); }
        }

        /// <summary>
        /// 客户账户
        /// </summary>
        public string FundAccount
        {
            // Every request is keyed on this account. CanQry and CheckEnableBalance refuse to run
            // while it is blank.
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        /// <summary>
        /// 了结方式设置
        /// </summary>
        public ObservableCollection<PayoffType> PayoffTypeSet
        {
            get { return GetValue(() => PayoffTypeSet); }
            set { SetValue(() => PayoffTypeSet, value); }
        }

        /// <summary>
        /// 发送信息类
        /// </summary>
        public CashOverSloCompactRequestInfo RequestInfo
        {
            // Holds the user's current choices: debt type, stock, settlement mode, price, amount
            // and money. It is replaced by a fresh instance on each query and after each
            // successful settlement.
            get { return GetValue(() => RequestInfo); }
            set { SetValue(() => RequestInfo, value); }
        }

        /// <summary>
        /// 当前归还的负债集合
        /// </summary>
        public ObservableCollection<CompactInfo> ViewCompactList
        {
            // The filtered subset of _compactList that is shown and that CheckParam sums to get
            // the settlement limit. It is null after ResetAllProperty and when there is no master
            // list.
            get { return GetValue(() => ViewCompactList); }
            set { SetValue(() => ViewCompactList, value); }
        }

        /// <summary>
        /// 当前归还的股票的集合
        /// </summary>
        public ObservableCollection<StkInfo> ViewCompactStkSet
        {
            // Created lazily by ResetStockList and cleared, but not replaced, by ResetAllProperty.
            get { return GetValue(() => ViewCompactStkSet); }
            set { SetValue(() => ViewCompactStkSet, value); }
        }

        /// <summary>
        /// 股票现价
        /// </summary>
        public double ClosePrice
        {
            // Copied from the selected stock in FilterByStock and reset to 0 by ResetAllProperty.
            get { return GetValue(() => ClosePrice); }
            set { SetValue(() => ClosePrice, value); }
        }

        /// <summary>
        /// 可用余额
        /// </summary>
        public string EnableBalance
        {
            // Kept as preformatted text, using _balanceFormat or a 2-digit truncation, not as a
            // number.
            get { return GetValue(() => EnableBalance); }
            set { SetValue(() => EnableBalance, value); }
        }

        /// <summary>
        /// 核心状态集合
        /// </summary>
        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return GetValue(() => CoreStatus_InfoShow); }
            set { SetValue(() => CoreStatus_InfoShow, value); }
        }

        /// <summary>
        /// 核心状态
        /// </summary>
        public NameValue CoreStatus
        {
            // Either "2" (primary) or "34" (standby), the decimal forms of hex 2 and 22. It is
            // converted to a byte for each header's message type, and "34" switches the header to
            // the standby token.
            get { return GetValue(() => CoreStatus); }
            set { SetValue(() => CoreStatus, value); }
        }

        /// <summary>
        /// 金额是否显示的属性
        /// </summary>
        public Visibility VisiAmount
        {
            // Shows the quantity input. It is visible only in quantity mode, the opposite of
            // VisiBalance.
            get { return GetValue(() => VisiAmount); }
            set { SetValue(() => VisiAmount, value); }
        }

        /// <summary>
        /// 余额是否显示的属性
        /// </summary>
        public Visibility VisiBalance
        {
            get { return GetValue(() => VisiBalance); }
            set { SetValue(() => VisiBalance, value); }
        }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string ClientName
        {
            // These client fields are filled by Business_CustInfoQry, and the last reply row wins.
            get { return GetValue(() => ClientName); }
            set { SetValue(() => ClientName, value); }
        }

        /// <summary>
        /// 客户群组
        /// </summary>
        public int? ClientGroup
        {
            get { return GetValue(() => ClientGroup); }
            set { SetValue(() => ClientGroup, value); }
        }

        /// <summary>
        /// 客户账户属性
        /// </summary>
        public char AssetProp
        {
            get { return GetValue(() => AssetProp); }
            set { SetValue(() => AssetProp, value); }
        }

        /// <summary>
        /// 身份证件类别
        /// </summary>
        public char IdKind
        {
            get { return GetValue(() => IdKind); }
            set { SetValue(() => IdKind, value); }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string IdNo
        {
            get { return GetValue(() => IdNo); }
            set { SetValue(() => IdNo, value); }
        }

        /// <summary>
        /// 窗口加载命令
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            // Each read of a command property builds a new RelayCommand around the same private
            // handler.
            get { return new RelayCommand(Plugin_Loaded); }
        }

        /// <summary>
        /// 融券查询按钮
        /// </summary>
        public ICommand QryCommand
        {
            // The query can run only when CanQry sees a non-blank FundAccount.
            get { return new RelayCommand(Qry, CanQry); }
        }

        /// <summary>
        /// 根据负债类型过滤负债
        /// </summary>
        public ICommand FilterByTypeCommand
        {
            get { return new RelayCommand(FilterByType); }
        }

        /// <summary>
        /// 确认股票
        /// </summary>
        public ICommand ConfirmStkCommand
        {
            get { return new RelayCommand(FilterByStock); }
        }

        /// <summary>
        /// 了结方式设置 根据了结方式，设置归还金额和归还数量文本框的可见性
        /// </summary>
        public ICommand PayoffTypeCommand
        {
            get { return new RelayCommand(SetExecuteMode); }
        }

        /// <summary>
        /// 计算可用余额的按钮命令
        /// </summary>
        public ICommand CheckEnableBalanceCommand
        {
            get { return new RelayCommand(CheckEnableBalance); }
        }

        /// <summary>
        /// 融券归还的按钮命令
        /// </summary>
        public ICommand CashOverCommand
        {
            get { return new RelayCommand(CashOver); }
        }

        /// <summary>
        /// 窗口加载事件命令
        /// </summary>
        private void Plugin_Loaded()
        {
            //初始化核心状态
            InitCoreStatus();

            // The debt-type and settlement-mode lists are created here rather than in the
            // constructor, so they exist only after the view has loaded.
            RequestInfo = new CashOverSloCompactRequestInfo();
            DebitTypeSet =
                new ObservableCollection<DebitType>
                    {
                        new DebitType
                            {
                                // ReloadCompacts maps these two values to TCompactSource
                                // characters and compares them with each debt's CompactSource.
                                CashgroupProp = TCashgroupProp.Normal,
                                Remark = "普通融券负债"
                            },
                        new DebitType
                            {
                                CashgroupProp = TCashgroupProp.Speical,
                                Remark = "专项融券负债"
                            }
                    };
            // ActionIn 0 means settle by amount and 1 means settle by quantity. CheckParam,
            // SetExecuteMode and the settlement request all branch on 0, and any other value is
            // treated as quantity.
            PayoffTypeSet = new ObservableCollection<PayoffType>
                                {
                                    new PayoffType
                                        {
                                            ActionIn = 0,
                                            Remark = "按金额了结融券负债"
                                        },
                                    new PayoffType
                                        {
                                            ActionIn = 1,
                                            Remark = "按数量了结融券负债"
                                        }
                                };
            //设置为按金额了结
            VisiAmount = Visibility.Collapsed;
            // This is the same visibility pair that SetExecuteMode sets for ActionIn 0, so the
            // inputs match the first settlement mode.
            VisiBalance = Visibility.Visible;
        }

        /// <summary>
        /// 初始化所有属性
        /// </summary>
        private void ResetAllProperty()
        {
            // The new RequestInfo drops the previous debt-type and stock selection. The filter
            // inside Qry therefore runs with whatever the fresh instance holds.
            RequestInfo = new CashOverSloCompactRequestInfo();
            ViewCompactList = null;
            // The master list is dropped as well. Qry recreates it before any page callback
            // appends to it.
            _compactList = null;
            if (ViewCompactStkSet != null)
            {
                // The stock set is cleared rather than set to null, so the same instance stays
                // bound.
                ViewCompactStkSet.Clear();
            }
            ClosePrice = 0.0;
            // Both request amounts are set to 0 explicitly, so the settlement request never reads
            // null from the input the user did not fill.
            EnableBalance = "0";
            RequestInfo.EntrustAmount = 0;
            RequestInfo.EntrustBlance = 0.0;
        }

        /// <summary>
        /// 融券负债查询
        /// </summary>
        /// <param name="totalAction"></param>
        private void Business_Request(int totalAction = 0)
        {
            // The message type comes from the selected core: 2 for primary or 34 for standby.
            TcpMsgHeader head = new TcpMsgHeader
                                    {
                                        uFuncNo = _rzfzQuery,
                                        uMsgType = Convert.ToByte(CoreStatus.Value)
                                    };
            // "34" is the standby entry built in InitCoreStatus, which uses a separate token.
            // Every other value uses the main session token.
            if (CoreStatus.Value == "34")
            {
                //主备机模式
                head.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                head.uToken = TcpToken.Head.uToken;
            }

            // Row offset for the page. For example, CurrIndex 3 gives (3 - 1) * 50 = 100,
            // requesting rows 100 to 149.
            BizReqHeader bizData = new BizReqHeader
                                       {
                                           szPositionSequenceNumber =
                                               (CurrIndex - 1) * _requestNumber,
                                           uRequestNumber = _requestNumber
                                       };

            // With TotalAction 1 the reply only carries the row count. With 0 it carries one page
            // of debts. CompactType '1' and the two empty exclusion strings are sent on every
            // call.
            _Context.CmdManger.F10708InfoCommand
                .ExecuteSync(new F10708_Request
                                 {
                                     header = head,
                                     BizReq = bizData,
                                     FundAccount = FundAccount,
                                     CompactType = '1',
                                     RemoveCompactStatusStr = string.Empty,
                                     RemoveCompactPostponeStatus = string.Empty,
                                     TotalAction = totalAction
                                 }, wr =>
                                        {
                                            // An error with ErrorNo 0 carries no server message,
                                            // so a generic "abnormal reply" text is shown instead.
                                            if (wr.Result.IsError)
                                            {
                                                if (wr.Result.ErrorNo == 0)
                                                {
                                                    HsMessageBox.Show("应答异常！", true);
                                                }
                                                else
                                                {
                                                    HsMessageBox.Show(wr.Result.ErrorMessage, true);
                                                }
                                            }
                                            else
                                            {
                                                if (totalAction == 1)
                                                {
                                                    // The count is read from the first row's RowCount.
                                                    // Qry checks TotalCount right after this call
                                                    // returns, so it relies on the callback having run
                                                    // by then.
                                                    TotalCount =
                                                        wr.Result.InfoList.FirstOrDefault().RowCount;
                                                }
                                                else
                                                {
                                                    // Each page is appended to _compactList, so the
                                                    // caller must have created the list before fetching
                                                    // pages. Pages accumulate in request order.
                                                    foreach (COblelinCompactQueryRsp rsp in wr.Result.InfoList)
                                                    {
                                                        CompactInfo vmInfo = new CompactInfo();
                                                        vmInfo.CompactId = rsp.CompactID;
                                                        vmInfo.ExchangeType = rsp.ExchangeID;
                                                        vmInfo.StockCode = rsp.StockCode;
                                                        vmInfo.StockName = rsp.StockName;
                                                        vmInfo.CompactStatus = rsp.CompactStatus;
                                                        vmInfo.CompactSource = rsp.CompactSource;
                                                        vmInfo.YearRate =
                                                            Convert.ToDecimal(rsp.YearRate);
                                                        vmInfo.RetEndDate = rsp.RetEndDate;
                                                        vmInfo.CompactSource = rsp.CompactSource;
                                                        vmInfo.CrdtRatio = rsp.CrdtRatio;
                                                        // Interest is stored as display text in the balance
                                                        // format, while RealCompactAmount stays numeric so
                                                        // CheckParam can sum it.
                                                        vmInfo.RealCompactInterest = string.Format(_balanceFormat, rsp.RealCompactInterest);
                                                        vmInfo.RealCompactAmount =
                                                            rsp.RealCompactAmount;
                                                        _compactList.Add(vmInfo);
                                                    }
                                                }
                                            }
                                        });
        }

        /// <summary>
        /// 初始化核心状态
        /// </summary>
        private void InitCoreStatus()
        {
            // The values are the hex strings "2" and "22" converted to decimal, giving "2" and
            // "34". These are the strings the request builders compare against.
            CoreStatus_InfoShow =
                new ObservableCollection<NameValue>
                    {
                        new NameValue
                            {
                                Value =
                                    Convert.ToInt32("2", 16).ToString(),
                                Name = "主机"
                            },
                        new NameValue
                            {
                                Value = Convert.ToInt32("22", 16).ToString(),
                                Name = "备机"
                            }
                    };
            // The primary core is selected by default.
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
        }

        /// <summary>
        /// 按照债务类型和股票过滤负债品种
        /// </summary>
        /// <param name="debitType">债务类型条件</param>
        /// <param name="stkInfo"></param>
        /// <returns></returns>
        private ObservableCollection<CompactInfo> ReloadCompacts(DebitType debitType, StkInfo stkInfo)
        {
            // With no query run yet there is nothing to filter. Callers then get null, and
            // ResetStockList and CheckParam see a null view.
            if (_compactList == null)
            {
                return null;
            }

            // '\0' means no source filter. It stays so when debitType is null or matches neither
            // type, and the source check below then passes every debt.
            char cashgroupProp = '\0';
            if (debitType != null)
            {
                //这里需要先过滤品种
                if (debitType.CashgroupProp == TCashgroupProp.Normal)
                {
                    cashgroupProp = TCompactSource.Normal;
                }
                if (debitType.CashgroupProp == TCashgroupProp.Speical)
                {
                    cashgroupProp = TCompactSource.Speical;
                }
            }

            //以股票代码、合约来源过滤
            ObservableCollection<CompactInfo> info = new ObservableCollection<CompactInfo>();
            // A debt is kept only if it matches the stock code (when a stock is given) and the
            // mapped source (when one was chosen). For example, with Normal chosen and no stock,
            // every normal-source debt on any stock is kept.
            foreach (CompactInfo compactInfo in _compactList)
            {
                //按照股票过滤
                if (stkInfo != null && !compactInfo.StockCode.Equals(stkInfo.StockCode))
                {
                    continue;
                }
                //按照合约来源过滤
                if (compactInfo.CompactSource != cashgroupProp && cashgroupProp != 0)
                {
                    continue;
                }
                info.Add(compactInfo);
            }
            // The result is always a new collection, so the master list stays whole and can be
            // filtered again with other settings.
            return info;
        }

        /// <summary>
        /// 根据负债类型过滤股票
        /// </summary>
        private void ResetStockList()
        {
            // Nothing is built until a query has produced a view.
            if (ViewCompactList == null)
            {
                return;
            }

            if (ViewCompactStkSet == null)
            {
                ViewCompactStkSet = new ObservableCollection<StkInfo>();
            }

            // The stock selection is cleared because it may not exist in the new type-filtered
            // list.
            RequestInfo.stkInfo = null;
            ViewCompactStkSet.Clear();

            foreach (CompactInfo compactInfo in ViewCompactList)
            {
                // Each debt contributes a new StkInfo. Whether two debts on the same stock
                // collapse into one entry depends on how StkInfo defines equality, since Contains
                // compares against fresh instances.
                StkInfo stkBaseInfo = new StkInfo
                                          {
                                              StockCode = compactInfo.StockCode,
                                              StockName = compactInfo.StockName,
                                              ExchangeType = compactInfo.ExchangeType,
                                              ClosePrice = compactInfo.ClosePrice
                                          };
                if (!ViewCompactStkSet.Contains(stkBaseInfo))
                {
                    ViewCompactStkSet.Add(stkBaseInfo);
                }
            }
        }

        /// <summary>
        /// 点击现金了结的处理过程
        /// </summary>
        private void DoCashOver()
        {
            // A failed check has already shown its warning, so it returns without sending
            // anything.
            if (!CheckParam())
            {
                return;
            }
            try
            {
                // Any exception thrown while building or sending the settlement is caught here and
                // shown instead of propagating.
                Business_CashOver();
            }
            catch (Exception e)
            {
                HsMessageBox.Show(e.Message, ",错误!");
            }
        }

        /// <summary>
        /// 检测按钮操作时的业务合法性
        /// </summary>
        /// <returns></returns>
        private bool CheckParam()
        {
            //计算需要了结的负债的总负债金额
            double sumCompactBalance = 0.0;

            #region 公共参数的合法性判断

            // The price is checked first because the amount-mode checks below divide by it.
            if (RequestInfo.EntrustPrice.Value <= 0)
            {
                HsMessageBox.Show("归还价格必须大于0!", "警告");
                return false;
            }

            //计算当前可还负债信息
            foreach (CompactInfo compactInfo in ViewCompactList)
            {
                // The limit is the sum over the filtered view only, not over every debt loaded.
                // Narrowing the filter lowers the maximum that can be settled.
                sumCompactBalance += compactInfo.RealCompactAmount;
            }
            #endregion

            #region 如果是按照金额了结

            // Only ActionIn 0 takes the amount checks. Every other value falls through to the
            // quantity checks.
            if (RequestInfo.payoffType.ActionIn == 0)
            {
                // A null money amount is rejected together with zero and negative values.
                if (RequestInfo.EntrustBlance == null ||  RequestInfo.EntrustBlance <= 0)
                {
                    HsMessageBox.Show("归还金额必须大于0!", "警告");
                    return false;
                }
                // The money amount must cover at least one share at the given price.
                if ( RequestInfo.EntrustBlance < RequestInfo.EntrustPrice)
                {
                    HsMessageBox.Show("归还价格不能高于归还金额!", "警告");
                    return false;
                }
                //检查是否像还的金额大于最大可还的金额
                if ( RequestInfo.EntrustBlance / RequestInfo.EntrustPrice> sumCompactBalance)
                {
                    // Money divided by price gives shares, which are compared with the summed
                    // RealCompactAmount. For example, with a sum of 1000 and a price of 10.5,
                    // entering 12000 gives about 1142.9 shares, so it is rejected and the shown
                    // maximum is 1000 * 10.5 = 10500.
                    HsMessageBox.Show(string.Format("归还金额大于最大可还金额{0}", sumCompactBalance * RequestInfo.EntrustPrice ), "警告");
                    return false;
                }
            }

            #endregion

            #region 如果是按照数量了结

            else
            {
                // In quantity mode the share count is checked directly against the same sum, with
                // no price involved.
                if (RequestInfo.EntrustAmount == null || RequestInfo.EntrustAmount <= 0)
                {
                    HsMessageBox.Show("归还数量必须大于0!", "警告");
                    return false;
                }
                //检查是否想还的数量大于最大可还的数量
                if (RequestInfo.EntrustAmount > sumCompactBalance)
                {
                    HsMessageBox.Show(string.Format("归还数量大于最大可还数量{0}", sumCompactBalance),
                                      "警告");
                    return false;
                }
            }

            #endregion
            // Both checks passed for the chosen mode. The settlement request still sends both
            // amount fields.
            return true;
        }

        /// <summary>
        /// 计算账户可用余额的业务处理过程
        /// </summary>
        private void Business_CalcBlance()
        {
            // Same header and token selection as the debt query, but with the balance function
            // number.
            TcpMsgHeader head = new TcpMsgHeader
                                    {
                                        uFuncNo = _calcBlance,
                                        uMsgType = Convert.ToByte(CoreStatus.Value)
                                    };
            if (CoreStatus.Value == "34")
            {
                //主备机模式
                head.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                head.uToken = TcpToken.Head.uToken;
            }

            // Always the first page, because only one row is used.
            BizReqHeader bizData = new BizReqHeader
                                       {
                                           szPositionSequenceNumber = 0,
                                           uRequestNumber = _requestNumber
                                       };

            // MoneyType '0' is sent on every balance request.
            _Context.CmdManger.F10709InfoCommand
                .ExecuteSync(new F10709_Request
                                 {
                                     header = head,
                                     BizReq = bizData,
                                     FundAccount = FundAccount,
                                     MoneyType = '0'
                                 }, wr =>
                                        {
                                            if (wr.Result.IsError)
                                            {
                                                if (wr.Result.ErrorNo == 0)
                                                {
                                                    HsMessageBox.Show("应答异常！", true);
                                                }
                                                else
                                                {
                                                    HsMessageBox.Show(wr.Result.ErrorMessage, true);
                                                }
                                            }
                                            else
                                            {
                                                // Only the first reply row is used, because of the
                                                // break below. An empty reply leaves EnableBalance
                                                // unchanged.
                                                foreach (COblelinTradeFundRealQueryRsp rsp in wr.Result.InfoList)
                                                {
                                                    // With 2 digits the value is truncated, not rounded.
                                                    // For example, 1234.567 becomes floor(123456.7) /
                                                    // 100 = 1234.56, shown as "1234.56".
                                                    if (ConstsSettings.BalanceDigit == 2)
                                                    {
                                                        EnableBalance =
                                                            string.Format(_balanceFormat, Math
                                                                .Floor(rsp.EnableBalance * 100) /
                                                                                          100);
                                                    }
                                                    else
                                                    {
                                                        // With any other digit count the F format rounds to
                                                        // that many places.
                                                        EnableBalance =
                                                            string.Format(_balanceFormat, rsp.EnableBalance);
                                                    }
                                                    break;
                                                }
                                            }
                                        });
        }

        /// <summary>
        /// 现金了结业务处理过程
        /// </summary>
        private void Business_CashOver()
        {
            // Same header and token selection as the other calls, with the settlement function
            // number.
            TcpMsgHeader head = new TcpMsgHeader
                                    {
                                        uFuncNo = _rzfzReturn,
                                        uMsgType = Convert.ToByte(CoreStatus.Value)
                                    };
            if (CoreStatus.Value == "34")
            {
                //主备机模式
                head.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                head.uToken = TcpToken.Head.uToken;
            }

            // Every nullable field is read with .Value. CashOver's IsDataReady and CheckParam run
            // before this, and both money and quantity are sent whatever the mode.
            _Context.CmdManger.F10702InfoCommand
                .ExecuteSync(new F10702_Request
                                 {
                                     header = head,
                                     FundAccount = FundAccount,
                                     StockCode = RequestInfo.stkInfo.StockCode,
                                     //负债类型
                                     CashgroupProp = RequestInfo.debitType.CashgroupProp.Value,
                                     //0－按金额了结 1－按数量了结
                                     ActionIn = RequestInfo.payoffType.ActionIn.Value,
                                     EntrustPrice = RequestInfo.EntrustPrice.Value,
                                     ExchangeType = RequestInfo.stkInfo.ExchangeType,
                                     EntrustAmount = RequestInfo.EntrustAmount.Value,
                                     EntrustBalance = RequestInfo.EntrustBlance.Value,
                                     OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,
                                     //营业部代码
                                     OpBranchNo=HsufContext.CurrOpeartor.OperatorBranch
                                 }, wr =>
                                        {
                                            // A failed settlement changes no local state. The same
                                            // inputs stay in place for another try.
                                            if (wr.Result.IsError)
                                            {
                                                if (wr.Result.ErrorNo == 0)
                                                {
                                                    HsMessageBox.Show("应答异常！", true);
                                                }
                                                else
                                                {
                                                    HsMessageBox.Show(wr.Result.ErrorMessage, true);
                                                }
                                            }
                                            else
                                            {
                                                HsMessageBox.Show("现金了结融券负债成功！");

                                                //重新查询负债
                                                _compactList = new ObservableCollection<CompactInfo>();
                                                // The reload after settlement repeats Qry's
                                                // count-then-pages sequence into a fresh master
                                                // list.
                                                CurrIndex = 1;
                                                TotalCount = 0;
                                                Business_Request(1);
                                                if (TotalCount > 0)
                                                {
                                                    int totalOfEvenPage = TotalCount / _requestNumber;
                                                    // The loop sends TotalCount / 50 + 1 page requests.
                                                    // For example, 120 rows give 2, so pages 1, 2 and 3
                                                    // at offsets 0, 50 and 100. Exactly 100 rows also
                                                    // send three requests.
                                                    for (uint w = 0; w <= totalOfEvenPage; w++)
                                                    {
                                                        CurrIndex = w + 1;
                                                        Business_Request();
                                                    }
                                                }
                                                // The view is re-filtered with the old selection
                                                // before RequestInfo is replaced below. Doing this
                                                // after the replacement would filter with the fresh
                                                // instance's values.
                                                ViewCompactList = ReloadCompacts(
                                                    RequestInfo.debitType, RequestInfo.stkInfo);
                                                Business_CalcBlance();

                                                // Clears the entered price, amounts and selections,
                                                // so a second click cannot resend the same
                                                // settlement.
                                                RequestInfo = new CashOverSloCompactRequestInfo();
                                                RequestInfo.EntrustAmount = 0;
                                                RequestInfo.EntrustBlance = 0.0;
                                            }
                                        });
        }

        /// <summary>
        /// 财富账户查询 查询客户姓名等
        /// </summary>
        private void Business_CustInfoQry()
        {
            // This call always uses message type 2 and the main token. Unlike the other requests,
            // it ignores the selected core.
            TcpMsgHeader head = new TcpMsgHeader
                                    {
                                        uFuncNo = 11240U,
                                        uMsgType = 2,
                                        uToken = TcpToken.Head.uToken
                                    };

            // Asks for a single row, since one account maps to one client record.
            BizReqHeader bizData = new BizReqHeader
                                       {
                                           szPositionSequenceNumber = 0,
                                           uRequestNumber = 1
                                       };

            _Context.CmdManger.F10507InfoCommand
                .ExecuteSync(new F10507_Request
                                 {
                                     header = head,
                                     BizReq = bizData,
                                     FundAccount = FundAccount
                                 }, wr =>
                                        {
                                            if (wr.Result.IsError)
                                            {
                                                if (wr.Result.ErrorNo == 0)
                                                {
                                                    // The message boxes here are owned by CurrentWindow,
                                                    // unlike the other handlers' boxes.
                                                    HsMessageBox.Show((Window)CurrentWindow, "应答异常！", true);
                                                }
                                                else
                                                {
                                                    HsMessageBox.Show((Window)CurrentWindow, wr.Result.ErrorMessage, true);
                                                }
                                            }
                                            else
                                            {
                                                // Each row overwrites the client fields. With more
                                                // than one row, the last one remains.
                                                foreach (CFundAccountData rsp in wr.Result.InfoList)
                                                {
                                                    ClientName = rsp.ClientName;
                                                    ClientGroup = rsp.ClientGroup;
                                                    AssetProp = rsp.AssetProp;
                                                    IdKind = rsp.IdKind;
                                                    IdNo = rsp.IdNo;
                                                }
                                            }
                                        });
        }

        /// <summary>
        /// 融券负债查询
        /// </summary>
        private void Qry()
        {
            // The reset runs outside the try block, so only the fetch steps below report their
            // errors in the message box.
            ResetAllProperty();
            try
            {
                _compactList = new ObservableCollection<CompactInfo>();
                CurrIndex = 1;
                TotalCount = 0;

                //首先查询总数
                Business_Request(1);

                // With zero rows no page is requested, and the view becomes an empty filtered
                // list.
                if (TotalCount > 0)
                {
                    // Same paging as after a settlement: TotalCount / 50 + 1 requests, with
                    // CurrIndex running from 1.
                    int totalOfEvenPage = TotalCount / _requestNumber;
                    for (uint w = 0; w <= totalOfEvenPage; w++)
                    {
                        CurrIndex = w + 1;
                        Business_Request();
                    }
                }
                // The filter runs only after all pages have been appended, so it sees every loaded
                // debt.
                ViewCompactList = ReloadCompacts(
                    RequestInfo.debitType, RequestInfo.stkInfo);


                //计算可用余额
                Business_CalcBlance();
                //财富账户查询功能字
                Business_CustInfoQry();
            }
            catch (Exception e)
            {
                HsMessageBox.Show(e.Message, "错误");
            }
        }

        /// <summary>
        /// Blocks the query command until an account is entered. Whitespace counts as blank.
        /// </summary>
        private bool CanQry()
        {
            if (string.IsNullOrWhiteSpace(FundAccount))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按照负债类型过滤负债品种
        /// </summary>
        private void FilterByType()
        {
            // Without a chosen type nothing changes. Choosing one re-filters the view by type only
            // and drops any stock filter.
            if (RequestInfo.debitType != null)
            {

                ViewCompactList = ReloadCompacts(
                    RequestInfo.debitType, null);
                // The stock picker is rebuilt from the newly filtered view, which also clears the
                // stock selection.
                ResetStockList();
            }
        }

        /// <summary>
        /// 按照股票过滤
        /// </summary>
        private void FilterByStock()
        {
            // Stock filtering needs both a type and a stock. The type filter is applied again
            // together with the stock code.
            if (RequestInfo.debitType != null && RequestInfo.stkInfo != null)
            {
                ViewCompactList = ReloadCompacts(
                    RequestInfo.debitType, RequestInfo.stkInfo);

                if (RequestInfo.stkInfo != null)
                {
                    // The selected stock's close price is copied for display.
                    ClosePrice = RequestInfo.stkInfo.ClosePrice;
                }
            }
        }

        /// <summary>
        /// 根据了结方式设置归还金额、归还数量以及价格的可输入性
        /// </summary>
        private void SetExecuteMode()
        {
            // With no mode selected, the current visibility is left as it is.
            if (RequestInfo.payoffType != null)
            {
                // A null ActionIn does not equal 0, so it shows the quantity input.
                if (RequestInfo.payoffType.ActionIn == 0)
                {
                    VisiAmount = Visibility.Collapsed;
                    VisiBalance = Visibility.Visible;
                }
                else
                {
                    VisiAmount = Visibility.Visible;
                    VisiBalance = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 计算账户可用余额
        /// </summary>
        private void CheckEnableBalance()
        {
            // Warns instead of sending a balance request for an empty account.
            if (string.IsNullOrWhiteSpace(FundAccount))
            {
                HsMessageBox.Show("请输入资产账号或客户编号！");
                return;
            }
            Business_CalcBlance();
        }

        /// <summary>
        /// 融券现金了结的响应事件
        /// </summary>
        private void CashOver()
        {
            //判断必输项
            if (FundAccount != null && RequestInfo.IsDataReady())
            {
                // An empty-string account passes this null test. The later checks and the
                // settlement then run with it.
                DoCashOver();
            }
        }
    }
}
