/*
 * A WPF view model that queries an account's leftover stock positions and available cash over TCP,
 * lets the user narrow them by cash group and stock, and submits a cash settlement for them.
 * _queryList holds the full paged result of the latest query, and ViewSurstockList is a filtered
 * view of it that GetFilterList rebuilds. RequestInfo carries the user's selections and entered
 * values. PluginLoadedCommand must run first, because it sets CoreStatus, which every request
 * header reads, and it creates RequestInfo. QryCommand then fills the lists, the filter commands
 * narrow them, and CashOverCommand validates, sends the settlement and re-pages the data.
 */
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Working;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using OBLELIN.CrdtTrade.Models;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;

namespace OBLELIN.CrdtTrade.ViewModels
{
    public class CashOverSurstockVM : UfcViewModel
    {
        #region 属性字段
        /// <summary>
        /// Holds every row from the latest paged query, unfiltered. It is null before any query and
        /// after a reset, and GetFilterList then returns null.
        /// </summary>
        private ObservableCollection<SurstockInfo> _queryList = null;
        /// <summary>
        /// Shown while the payoff type is ActionIn 0 (settle by balance), and collapsed otherwise.
        /// VisiAmount always holds the opposite value.
        /// </summary>
        public Visibility VisiBalance
        {
            get { return GetValue(() => VisiBalance); }
            set { SetValue(() => VisiBalance, value); }
        }

        public Visibility VisiAmount
        {
            get { return GetValue(() => VisiAmount); }
            set { SetValue(() => VisiAmount, value); }
        }

        public String FundAccount
        {
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        /// <summary>
        /// The filtered rows the user sees. ConfirmOver sums their SurplusAmount, so the current
        /// filter also sets the maximum that can be settled.
        /// </summary>
        public ObservableCollection<SurstockInfo> ViewSurstockList
        {
            get { return GetValue(() => ViewSurstockList); }
            set { SetValue(() => ViewSurstockList, value); }
        }

        public ObservableCollection<StkInfo> ViewSurstockStkSet
        {
            get { return GetValue(() => ViewSurstockStkSet); }
            set { SetValue(() => ViewSurstockStkSet, value); }
        }

        public ObservableCollection<CashGroup> ViewCashgroupNoSet
        {
            get { return GetValue(() => ViewCashgroupNoSet); }
            set { SetValue(() => ViewCashgroupNoSet, value); }
        }

        public ObservableCollection<PayoffType> PayoffTypeSet
        {
            get { return GetValue(() => PayoffTypeSet); }
            set { SetValue(() => PayoffTypeSet, value); }
        }

        /// <summary>
        /// A formatted string, not a number. It takes the first CashEnableBalance row formatted
        /// with _balanceFormat, and is "0" after a reset.
        /// </summary>
        public String EnableBalance
        {
            get { return GetValue(() => EnableBalance); }
            set { SetValue(() => EnableBalance, value); }
        }

        /// <summary>
        /// Holds the user's selections (cash group, stock, payoff type) and entered price, amount
        /// and balance. It is replaced with a fresh instance on load, on reset and after each
        /// successful settlement.
        /// </summary>
        public CashOverSurstockRequestInfo RequestInfo
        {
            get { return GetValue(() => RequestInfo); }
            set { SetValue(() => RequestInfo, value); }
        }

        /// <summary>
        /// A 1-based page number. RequestSurplusData turns it into the row offset m_nPageSize *
        /// (CurrIndex - 1).
        /// </summary>
        public UInt32 CurrIndex
        {
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }

        /// <summary>
        /// The row count the server reports on the counting call (Action 1). It decides how many
        /// pages are fetched.
        /// </summary>
        public Int32 TotalCount
        {
            get { return GetValue(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }

        /// <summary>
        /// Holds the two host choices built by RequestSurplusShowInfo. Their Value strings are "2"
        /// and "34".
        /// </summary>
        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return GetValue(() => CoreStatus_InfoShow); }
            set
            {
                SetValue(() => CoreStatus_InfoShow, value);
            }
        }

        /// <summary>
        /// The selected host entry. Its Value becomes the header message type, and "34" also
        /// switches the token to SvaleInfoServer.SlaveToken.
        /// </summary>
        public NameValue CoreStatus
        {
            get { return GetValue(() => CoreStatus); }
            set
            {
                SetValue(() => CoreStatus, value);
            }
        }

        public string ClientName
        {
            get { return GetValue(() => ClientName); }
            set { SetValue(() => ClientName, value); }
        }

        public int? ClientGroup
        {
            get { return GetValue(() => ClientGroup); }
            set { SetValue(() => ClientGroup, value); }
        }

        public char AssetProp
        {
            get { return GetValue(() => AssetProp); }
            set { SetValue(() => AssetProp, value); }
        }

        public char IdKind
        {
            get { return GetValue(() => IdKind); }
            set { SetValue(() => IdKind, value); }
        }

        public string IdNo
        {
            get { return GetValue(() => IdNo); }
            set { SetValue(() => IdNo, value); }
        }

        private readonly UInt16 _funcNoQuerySurplus = 10707; // 余券查询
        private readonly UInt16 _funcNoQueryBalance = 10709; // 余券现金了结可用资金查询
        private readonly UInt16 _funcNoCashOver = 10703; // 余券现金了结

        /// <summary>
        /// Rows per page for the paged surplus query. It is also the request count in the balance
        /// query.
        /// </summary>
        ushort m_nPageSize = 50;
        string _balanceFormat;
        string _priceFormat;
        #endregion
        #region 构造函数、初始化
        /// <summary>
        /// Builds the numeric format strings once from ConstsSettings. For example, BalanceDigit 2
        /// gives "{0:F2}", which turns 1234.5 into "1234.50".
        /// </summary>
        public CashOverSurstockVM()
        {
            ViewSurstockList = new ObservableCollection<SurstockInfo>();
            ConstsSettings.GetConstsSettings();
            _balanceFormat = "{0:F" + ConstsSettings.BalanceDigit + "}";
            _priceFormat = "{0:F" + ConstsSettings.PriceDigit + "}"; 

        }

        /// <summary>
        /// Keeps rows whose StockCode equals stkInfo's and whose CashgroupNo equals cashgroup's. A
        /// null argument skips that test, so (null, null) copies the whole list into a new
        /// collection.
        /// </summary>
        private ObservableCollection<SurstockInfo> GetFilterList(CashGroup cashgroup, StkInfo stkInfo)
        {
            if (_queryList == null)
            {
                return null;
            }

            var result = new ObservableCollection<SurstockInfo>();

            foreach (var temp in _queryList)
            {
                if (stkInfo != null)
                {
                    if (!temp.StockCode.Equals(stkInfo.StockCode))
                    {
                        continue;
                    }
                }

                if (cashgroup != null)
                {
                    if (temp.CashgroupNo != cashgroup.CashgroupNo)
                    {
                        continue;
                    }
                }

                result.Add(temp);
            }

            return result;
        }
        #endregion

        #region 逻辑函数
        /// <summary>
        /// Validates the entered values against the visible rows before sending. For example, with
        /// price 10 and 300 shares visible, a balance of 3500 means 350 shares, which is over the
        /// limit, and the message then reports a maximum of 3000.
        /// </summary>
        private bool ConfirmOver()
        {
            double maxCanProcess = 0;

            if(RequestInfo.EntrustPrice.Value <= 0)
            {
                HsMessageBox.Show("了结价格必须大于0!", "警告");
                return false;
            }

            foreach (var temp in ViewSurstockList)
            {
                maxCanProcess += temp.SurplusAmount;
            }

            // ActionIn 0 checks the balance: it must be positive, at least the price, and its
            // share equivalent (balance / price) must not exceed the visible surplus. Any other
            // value checks the quantity directly against that surplus.
            if (RequestInfo.payoffType.ActionIn == 0)
            {
                if ((RequestInfo.EntrustBlance == null) || (RequestInfo.EntrustBlance <= 0))
                {
                    HsMessageBox.Show("了结金额必须大于0!", "警告");
                    return false;
                }
                if ((RequestInfo.EntrustBlance < RequestInfo.EntrustPrice))
                {
                    HsMessageBox.Show("了结价格不能高于了结金额!", "警告");
                    return false;
                }
                if ((RequestInfo.EntrustBlance  / RequestInfo.EntrustPrice)  > maxCanProcess)
                {
                    HsMessageBox.Show(string.Format("了结金额大于最大可了结金额{0}", maxCanProcess * RequestInfo.EntrustPrice), "警告");
                    return false;
                }
            }
            else
            {
                if ((RequestInfo.EntrustAmount == null) || (RequestInfo.EntrustAmount <= 0))
                {
                    HsMessageBox.Show("了结数量必须大于0!", "警告");
                    return false;
                }
                if ((RequestInfo.EntrustAmount> maxCanProcess))
                {
                    HsMessageBox.Show(string.Format("了结数量大于最大可了结数量{0}", maxCanProcess), "警告");
                    return false;
                }
            }
             
            return true;
        }

        /// <summary>
        /// Runs a full query: it resets the state, then fetches client info, the balance for cash
        /// group 0, the row count and every page, and finally rebuilds the visible list and the
        /// cash-group choices. Any exception is shown in a message box.
        /// </summary>
        private void RequestSurplus()
        {
            ResetRequestInfo();

            try
            {
                _queryList = new ObservableCollection<SurstockInfo>();
                CurrIndex = 1;
                // A null _queryList would make RequestSurplusData throw when it adds rows, so the
                // list is recreated before any page is requested.
                _queryList.Clear();
                TotalCount = 0;

                if (!string.IsNullOrWhiteSpace(FundAccount))
                {
                    FundAccount = FundAccount.Trim();
                }

                RequestSurplusClientInfo();
                // The balance is first fetched with cash group 0. FilterByCashgroupNoCommand later
                // fetches it again for the chosen group.
                RequestSurplusBalance(0);
                // The counting call (Action 1) only sets TotalCount, and adds no rows. CurrIndex
                // is 1 here, so it asks from offset 0.
                RequestSurplusData(1);
                // 分页数据
                if (TotalCount > 0)
                {
                    // Integer division, and the loop below runs total + 1 times. For example,
                    // TotalCount 120 gives total 2, so pages 1 to 3 are fetched at offsets 0, 50
                    // and 100.
                    var total = TotalCount / m_nPageSize;

                    for (uint i = 0; i <= total; i++)
                    {
                        CurrIndex = i + 1;
                        RequestSurplusData();
                    }

                    // Right after a reset the filters come from a fresh RequestInfo, so the
                    // visible list covers every row the filters allow.
                    ViewSurstockList = GetFilterList(RequestInfo.CashgroupNo, RequestInfo.stkInfo);

                    RequestSurplusCashGroupNoSet();
                }
            }
            catch (Exception exp)
            {
                HsMessageBox.Show(exp.Message, "错误");
            }
        }

        /// <summary>
        /// Sends the paged surplus query. With Action 1 the callback only records TotalCount from
        /// the first row's RowCount. With any other value it appends each returned row to
        /// _queryList as a SurstockInfo. On error it shows a message and leaves the state
        /// unchanged.
        /// </summary>
        private void RequestSurplusData(int Action = 0)
        {
            TcpMsgHeader MsgHeader = new TcpMsgHeader
            {
                uFuncNo = _funcNoQuerySurplus,
                uMsgType = Convert.ToByte(CoreStatus.Value)
            };

            // The second host entry ("34") uses the slave token, and every other choice uses the
            // main session token. RequestSurplusBalance and RequestCashOver repeat the same rule.
            if (CoreStatus.Value == "34")
            {
                MsgHeader.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                MsgHeader.uToken = TcpToken.Head.uToken;
            }

            // For example, CurrIndex 3 with a page size of 50 asks for 50 rows starting at
            // position 100.
            BizReqHeader BizReq = new BizReqHeader { szPositionSequenceNumber = m_nPageSize * (CurrIndex - 1), uRequestNumber = m_nPageSize };

            _Context.CmdManger.F10707InfoCommand.ExecuteSync(new
                    F10707_Request
            {
                header = MsgHeader,
                BizReq = BizReq,
                FundAccount = FundAccount,
                TotalAction = Action
            }, wr =>
            {
                if (wr.Result.IsError)
                {
                    // An error with ErrorNo 0 carries no usable message, so a generic one is shown
                    // instead of ErrorMessage.
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show("应答异常！", true);
                        return;
                    }
                    else
                    {
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);
                        return;
                    }
                }

                if (Action == 1)
                {
                    TotalCount = wr.Result.InfoList.FirstOrDefault().RowCount;
                }
                else
                {
                    foreach (CCrdtSurplusQryRsp data in wr.Result.InfoList)
                    {
                        var stockinfo = new SurstockInfo
                        {
                            FundAccount = data.FundAccount,
                            StockCode = data.StockCode,
                            CurrentAmount = data.CurrentAmount,
                            SurplusAmount = data.SurplusAmount,
                            CashgroupNo = data.CashgroupNo,
                            ExchangeType = data.ExchangeType,
                            StockName = data.StockName
                        };
                        _queryList.Add(stockinfo);
                    }
                }
            });
        }

        private void RequestSurplusShowInfo()
        {
            // The values are parsed as hexadecimal, so "2" stays 2 and "22" becomes 34. The header
            // message types are therefore 2 and 34, and 34 matches the "34" token test.
            CoreStatus_InfoShow = new ObservableCollection<NameValue> { new NameValue {Value = Convert.ToInt32("2", 16).ToString(), Name = "主机" },
                                                                  new NameValue {Value = Convert.ToInt32("22", 16).ToString(), Name = "备机" } };
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
        }

        /// <summary>
        /// Rebuilds the cash-group choices from the visible rows and clears the current group
        /// selection, since the old one may no longer be listed. Duplicates are skipped through
        /// CashGroup's Equals, because each candidate is a new instance.
        /// </summary>
        private void RequestSurplusCashGroupNoSet()
        {
            if (ViewSurstockList == null)
            {
                return;
            }

            if (ViewCashgroupNoSet == null)
            {
                ViewCashgroupNoSet = new ObservableCollection<CashGroup>();
            }

            RequestInfo.CashgroupNo = null;

            ViewCashgroupNoSet.Clear();

            foreach (var data in ViewSurstockList)
            {
                CashGroup cashgroup = new CashGroup { CashgroupNo = data.CashgroupNo };

                if (!ViewCashgroupNoSet.Contains(cashgroup))
                {
                    ViewCashgroupNoSet.Add(cashgroup);
                }
            }
        }

        /// <summary>
        /// Rebuilds the stock choices from the visible rows and clears the stock selection. When it
        /// is called after a group filter, only that group's stocks are offered. Duplicates are
        /// skipped through StkInfo's Equals.
        /// </summary>
        private void RequestSurplusStkSet()
        {
            if (ViewSurstockList == null)
            {
                return;
            }

            if (ViewSurstockStkSet == null)
            {
                ViewSurstockStkSet = new ObservableCollection<StkInfo>();
            }

            RequestInfo.stkInfo = null;          

            ViewSurstockStkSet.Clear();

            foreach (var data in ViewSurstockList)
            {
                StkInfo stkinfo = new StkInfo { StockCode = data.StockCode, StockName = data.StockName, ExchangeType = data.ExchangeType };

                if (!ViewSurstockStkSet.Contains(stkinfo))
                {
                    ViewSurstockStkSet.Add(stkinfo);
                }
            }
        }

        /// <summary>
        /// Queries the cash available for the given cash group and writes only the first returned
        /// row to EnableBalance. If no rows come back, EnableBalance keeps its earlier value.
        /// </summary>
        private void RequestSurplusBalance(int cashgroupNo)
        {
            TcpMsgHeader MsgHeader = new TcpMsgHeader
            {
                uFuncNo = _funcNoQueryBalance,
                uMsgType = Convert.ToByte(CoreStatus.Value)
            };

            if (CoreStatus.Value == "34")
            {
                MsgHeader.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                MsgHeader.uToken = TcpToken.Head.uToken;
            }

            BizReqHeader BizReq = new BizReqHeader { szPositionSequenceNumber = 0, uRequestNumber = m_nPageSize };

            _Context.CmdManger.F10709InfoCommand.ExecuteSync(new
                  F10709_Request
            {
                header = MsgHeader,
                BizReq = BizReq,
                FundAccount = FundAccount,
                MoneyType = '0',
                CashgroupNo = cashgroupNo
            }, wr =>
            {
                if (wr.Result.IsError)
                {
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show("应答异常！", true);
                        return;
                    }
                    else
                    {
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);
                        return;
                    }
                }

                foreach (COblelinTradeFundRealQueryRsp data in wr.Result.InfoList)
                {
                    EnableBalance = string.Format(_balanceFormat, data.CashEnableBalance);
                    break;
                }
            });
        }

        /// <summary>
        /// Validation happens outside the try block, so only the send itself is wrapped, and its
        /// exceptions are shown in a message box.
        /// </summary>
        private void OverSurplus()
        {

            if (!ConfirmOver())
            {               
                    return;

            }
            try
            {
                RequestCashOver();
            }
            catch (Exception exp)
            {
                HsMessageBox.Show(exp.Message, @",错误!");
            }
        }

        /// <summary>
        /// Clears the results and selections before a new query. Both choice collections are
        /// emptied in place rather than replaced, so bound controls keep the same instances.
        /// </summary>
        private void ResetRequestInfo()
        {
            RequestInfo = new CashOverSurstockRequestInfo();
            ViewSurstockList = null;
            _queryList = null;

            if (ViewCashgroupNoSet!=null)
            {
                 ViewCashgroupNoSet.Clear();
            }

            if (ViewSurstockStkSet!=null)
            {
                ViewSurstockStkSet.Clear();
            }

            EnableBalance = "0";
            RequestInfo.EntrustAmount = 0;
            RequestInfo.EntrustBlance = 0;

        }

        /// <summary>
        /// Sends the settlement with the selected stock, cash group, payoff type, price, amount and
        /// balance. A null OperatorNo is sent as a single space. On success it re-pages the whole
        /// surplus list, re-filters it by the same group and stock, then clears RequestInfo and
        /// EnableBalance for the next entry.
        /// </summary>
        private void RequestCashOver()
        {
            TcpMsgHeader MsgHeader = new TcpMsgHeader
            {
                uFuncNo = _funcNoCashOver,
                uMsgType = Convert.ToByte(CoreStatus.Value)
            };

            if (CoreStatus.Value == "34")
            {
                MsgHeader.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                MsgHeader.uToken = TcpToken.Head.uToken;
            }

            _Context.CmdManger.F10703InfoCommand.ExecuteSync(new F10703_Request
            {
                header = MsgHeader,
                FundAccount = FundAccount,
                StockCode = RequestInfo.stkInfo.StockCode,
                ActionIn = RequestInfo.payoffType.ActionIn.Value,
                EntrustPrice = (double)RequestInfo.EntrustPrice,
                ExchangeType = RequestInfo.stkInfo.ExchangeType,
                EntrustAmount = RequestInfo.EntrustAmount.Value,
                EntrustBalance = (double)RequestInfo.EntrustBlance,
                CashgroupNo = RequestInfo.CashgroupNo.CashgroupNo,
                OperatorNo = (HsufContext.CurrOpeartor.OperatorNo == null) ? " " : HsufContext.CurrOpeartor.OperatorNo,
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch,
            }, wr =>
            {
                if (wr.Result.IsError)
                {
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show("应答异常！", true);
                        return;
                    }
                    else
                    {
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);
                        return;
                    }
                }

                HsMessageBox.Show("余券现金了结成功！");

                //light update list
                var oldCashGroup = RequestInfo.CashgroupNo;
                var oldStkInfo = RequestInfo.stkInfo;

                _queryList = new ObservableCollection<SurstockInfo>();
                CurrIndex = 1;
                _queryList.Clear();
                TotalCount = 0;
                RequestSurplusData(1);
                // 分页数据
                if (TotalCount > 0)
                {
                    var total = TotalCount / m_nPageSize;

                    for (uint i = 0; i <= total; i++)
                    {
                        CurrIndex = i + 1;
                        RequestSurplusData();
                    }
                }

                RequestInfo.CashgroupNo = oldCashGroup;
                RequestInfo.stkInfo = oldStkInfo;

                // The new rows are filtered with the group and stock used for this settlement. The
                // choice collections are not rebuilt here.
                ViewSurstockList = GetFilterList(RequestInfo.CashgroupNo, RequestInfo.stkInfo);

                // RequestInfo is replaced after the filter, so the bound selections and entered
                // amounts are blanked while the refreshed list stays filtered.
                RequestInfo = new CashOverSurstockRequestInfo();
                EnableBalance = "0";
                RequestInfo.EntrustAmount = 0;
                RequestInfo.EntrustBlance = 0;
            });

            
        }

        /// <summary>
        /// Fetches the client details for FundAccount with a single-row request. Unlike the other
        /// requests, it always uses message type 2 and the main token, whatever CoreStatus is.
        /// </summary>
        private void RequestSurplusClientInfo()
        {
            TcpMsgHeader MsgHeader = new TcpMsgHeader
            {
                uFuncNo = 11240,
                uMsgType = 2,
                uToken = TcpToken.Head.uToken
            };

            BizReqHeader BizReq = new BizReqHeader { szPositionSequenceNumber = 0, uRequestNumber = 1 };

            _Context.CmdManger.F10507InfoCommand.ExecuteSync(new
                  F10507_Request
            {
                header = MsgHeader,
                BizReq = BizReq,
                FundAccount = FundAccount
            }, wr =>
            {
                if (wr.Result.IsError)
                {
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show((Window)CurrentWindow, "应答异常！", true);
                        return;
                    }
                    else
                    {
                        HsMessageBox.Show((Window)CurrentWindow, wr.Result.ErrorMessage, true);
                        return;
                    }
                }

                // Each row overwrites the client fields, so with the single-row request the first
                // row is the one kept.
                foreach (CFundAccountData data in wr.Result.InfoList)
                {
                    ClientName = data.ClientName;
                    ClientGroup = data.ClientGroup;
                    AssetProp = data.AssetProp;
                    IdKind = data.IdKind;
                    IdNo = data.IdNo;
                }

            });
        }

        #endregion
        #region 命令函数
        /// <summary>
        /// 插件开始加载命令 
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get
            {
                // Resets the data, offers the two payoff types, and defaults to balance entry
                // (ActionIn 0). RequestSurplusShowInfo then selects the first host entry, so
                // requests start out with the main token.
                return new RelayCommand(() =>
                    {
                        _queryList = null ;
                        ViewSurstockList = null;
                        RequestInfo = new CashOverSurstockRequestInfo();
                        PayoffTypeSet = new ObservableCollection<PayoffType>
                        {
                            new PayoffType {ActionIn = 0, Remark = "按金额了结余券"},
                            new PayoffType {ActionIn = 1, Remark = "按数量了结余券"}
                        };
                        VisiAmount = Visibility.Collapsed;
                        VisiBalance = Visibility.Visible;
                        RequestSurplusShowInfo();
                    });
            }
        }

        /// <summary>
        /// 余券查询命令
        /// </summary>
        public ICommand QryCommand
        {
            get
            {
                // Can run only when FundAccount holds non-blank text. RequestSurplus trims the
                // value before it is sent.
                return new RelayCommand(() => RequestSurplus(), () => !string.IsNullOrWhiteSpace(FundAccount));
            }
        }

        public ICommand FilterByCashgroupNoCommand
        {
            get
            {
                // Filters by group alone, refreshes the available cash for that group, and
                // rebuilds the stock choices from the filtered rows. That last step also clears
                // any earlier stock selection.
                return new RelayCommand(() =>
                {
                    if (RequestInfo.CashgroupNo != null)
                    {
                        ViewSurstockList = GetFilterList(RequestInfo.CashgroupNo, null);
                        RequestSurplusBalance(RequestInfo.CashgroupNo.CashgroupNo);
                        RequestSurplusStkSet();
                    }
                });
            }
        }

        public ICommand FilterByStkCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Both selections are needed, so a stock can only be chosen after a cash
                    // group. The exchange type is copied from the first matching row.
                    if ((RequestInfo.CashgroupNo != null) && (RequestInfo.stkInfo != null))
                    {
                        ViewSurstockList = GetFilterList(RequestInfo.CashgroupNo, RequestInfo.stkInfo);
                        if ((ViewSurstockList != null) && (ViewSurstockList.Count != 0))
                        {
                            RequestInfo.ExchangeType = ViewSurstockList[0].ExchangeType;
                        }
                    }
                    
                });
            }
        }

        /// <summary>
        /// 余券了结命令
        /// </summary>
        public ICommand CashOverCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        // Runs only when an account is entered and RequestInfo.IsDataReady()
                        // returns true. ConfirmOver then applies the numeric checks.
                        if (FundAccount != null && RequestInfo.IsDataReady())
                        {
                            OverSurplus();
                        }
                    });
            }
        }

        public ICommand PayoffTypeCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        // Shows the amount input for any ActionIn other than 0, and the balance
                        // input for 0. This matches the branch ConfirmOver validates.
                        if (RequestInfo.payoffType != null)
                        {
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
                    });
            }
        }
        #endregion
    }
}
