/*
 * A WPF view model for approving extension (postponement) requests on credit contracts. It queries
 * pending requests page by page through function 10710 and splits them into a customer-level list
 * and a contract-level list. It sends pass or reject decisions through function 10706 and then
 * requeries. On load, PluginLoadedCommand must build the status lists and pick the core node
 * before any request is built, because every request header reads CoreStatus. It then reads two
 * system settings through function 503, which give the default extension term and its unit. All
 * server calls go through ExecuteSync with a callback that either shows the error or copies the
 * result rows into bound collections.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Working;
using OBLELIN.CrdtTrade.Models;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;
using System.Windows;


namespace OBLELIN.CrdtTrade.ViewModels
{
    /// <summary>
    /// IsCustomer and IsCompact choose which of the two lists the check, toggle and approve
    /// commands act on; the code tests IsCustomer first.
    /// </summary>
    public class CompactPostponeApprovalVM : UfcViewModel
    {
        #region constructor

        /// <summary>
        /// Both lists and the raw row buffer are created here, so the CanExecute checks that read
        /// their Count can run before any query.
        /// </summary>
        public CompactPostponeApprovalVM()
        {
            queryFuncNo = 10710;
            approveFuncNo = 10706;
            pageSize = 50;
            CompactApplyList = new ObservableCollection<InfoCompact>();
            CustomerApplyList = new ObservableCollection<InfoCompact>();
            F10710_InfoShow = new ObservableCollection<F10710_Info>();
            // Settings are loaded before the digit counts are read into the format strings below.
            ConstsSettings.GetConstsSettings();
            // With BalanceDigit 2 this gives "{0:F2}", so 1234.5 is shown as "1234.50".
            balanceFormat = "{0:F" + ConstsSettings.BalanceDigit + "}";
            priceFormat = "{0:F" + ConstsSettings.PriceDigit + "}";
        }
        #endregion

        #region 页面数据绑定

        public string FundAccount
        {
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        public string StockCode
        {
            get { return GetValue(() => StockCode); }
            set { SetValue(() => StockCode, value); }
        }

        public ObservableCollection<InfoCompact> CustomerApplyList
        {
            get { return GetValue(() => CustomerApplyList); }
            set { SetValue(() => CustomerApplyList, value); }
        }

        public ObservableCollection<InfoCompact> CompactApplyList
        {
            get { return GetValue(() => CompactApplyList); }
            set { SetValue(() => CompactApplyList, value); }
        }

        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return GetValue(() => CoreStatus_InfoShow); }
            set { SetValue(() => CoreStatus_InfoShow, value); }
        }

        public NameValue CoreStatus
        {
            get { return GetValue(() => CoreStatus); }
            set { SetValue(() => CoreStatus, value); }
        }

        /// <summary>
        /// One-based page number; Q10710 turns it into a row offset.
        /// </summary>
        public uint CurrIndex
        {
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }

        /// <summary>
        /// Total row count reported by the count-only request (action 1); QryData uses it to decide
        /// how many pages to fetch.
        /// </summary>
        public int TotalCount
        {
            get { return GetValue(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }

        /// <summary>
        /// Raw rows gathered across all pages of one query; QryData converts them into InfoCompact
        /// items afterwards.
        /// </summary>
        public ObservableCollection<F10710_Info> F10710_InfoShow
        {
            get { return GetValue(() => F10710_InfoShow); }
            set { SetValue(() => F10710_InfoShow, value); }
        }

        public bool IsCustomer
        {
            get { return GetValue(() => IsCustomer); }
            set { SetValue(() => IsCustomer, value); }
        }

        public bool IsCompact
        {
            get { return GetValue(() => IsCompact); }
            set { SetValue(() => IsCompact, value); }
        }

        public ObservableCollection<ApplyItem> ApplyTypes
        {
            get { return GetValue(() => ApplyTypes); }
            set { SetValue(() => ApplyTypes, value); }
        }

        public ApplyItem ApplyType
        {
            get { return GetValue(() => ApplyType); }
            set { SetValue(() => ApplyType, value); }
        }

        /// <summary>
        /// Shows the manual term input only while the manual term type (ItemType '1') is selected.
        /// </summary>
        public Visibility Visible
        {
            get { return GetValue(() => Visible); }
            set { SetValue(() => Visible, value); }
        }

        /// <summary>
        /// Extension term in days, sent as CompactPostponeTerm with every approval request.
        /// </summary>
        public int Day
        {
            get { return GetValue(() => Day); }
            set { SetValue(() => Day, value); }
        }

        public ObservableCollection<ApplyItem> ApplyStatusList
        {
            get { return GetValue(() => ApplyStatusList); }
            set { SetValue(() => ApplyStatusList, value); }
        }

        /// <summary>
        /// Status filter for the query; its ItemType goes into CompactApplyStatus, and '\0' is used
        /// for the first (all) entry.
        /// </summary>
        public ApplyItem ApplyStatus
        {
            get { return GetValue(() => ApplyStatus); }
            set { SetValue(() => ApplyStatus, value); }
        }

        /// <summary>
        /// Unit label for the term; it is set to a fixed day unit when setting 31025 is read.
        /// </summary>
        public string CrdtUnit
        {
            get { return GetValue(() => CrdtUnit); }
            set { SetValue(() => CrdtUnit, value); }
        }

        /// <summary>
        /// Function numbers put into the message header for the query and approval requests.
        /// </summary>
        private readonly ushort queryFuncNo;
        private readonly ushort approveFuncNo;
        /// <summary>
        /// Rows per page; also sent as uRequestNumber, so the server returns at most this many rows
        /// per call.
        /// </summary>
        private ushort pageSize;
        /// <summary>
        /// Read from setting 31025; '1' means defaultTerm was given in months and is converted to
        /// days on load.
        /// </summary>
        private char termUnitFlag;
        /// <summary>
        /// Default term from setting 31023; it becomes days after loading and is the reset value
        /// for Day.
        /// </summary>
        private int defaultTerm;
        private readonly string balanceFormat;
        private readonly string priceFormat;

        #endregion

        #region 界面UI事件

        /// <summary>
        /// Load sequence: customer mode, fresh item lists, core node, list entries, then the two
        /// settings. The order matters because GetSysconfigData builds its header from CoreStatus,
        /// and Init adds to the lists created just above.
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        IsCustomer = true;
                        IsCompact = false;
                        ApplyTypes = new ObservableCollection<ApplyItem>();
                        ApplyStatusList = new ObservableCollection<ApplyItem>();

                        InitCoreStatus();
                        Init();
                        GetSysconfigData(31023);
                        GetSysconfigData(31025);
                        //计算时间
                        if (termUnitFlag == '1')
                        {
                            // Month-to-day conversion: on 1 March, 1 month gives 1 April, which is
                            // 31 days. DateTime.Now is read twice, so the gap comes out a few
                            // ticks short, such as 30.9999, and Ceiling rounds it back to 31.
                            defaultTerm = (int)Math.Ceiling((DateTime.Now.AddMonths(defaultTerm) - DateTime.Now).TotalDays);
                        }
                        Day = defaultTerm;

                    });
            }
        }

        public ICommand QryCommand
        {
            get
            {
                // Query is allowed only with a non-blank fund account; QryData checks again
                // because Apply calls it directly.
                return new RelayCommand(() => { QryData(); }, () =>
                {
                    if (string.IsNullOrWhiteSpace(FundAccount))
                    {
                        return false;
                    }

                    return true;
                });
            }
        }

        /// <summary>
        /// Checks every row of the active list. CanExecute is true if either list has rows, even
        /// when the active one is empty.
        /// </summary>
        public ICommand CheckALLCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (IsCustomer)
                    {
                        foreach (var x in CustomerApplyList)
                        {
                            x.IsChecked = true;
                        }
                    }
                    else if (IsCompact)
                    {
                        foreach (var x in CompactApplyList)
                        {
                            x.IsChecked = true;
                        }
                    }
                }, () =>
                {
                    if (CustomerApplyList.Count <= 0 && CompactApplyList.Count <= 0)
                    {
                        return false;
                    }

                    return true;
                });
            }
        }

        public ICommand UnCheckCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (IsCustomer)
                    {
                        foreach (var x in CustomerApplyList)
                        {
                            // Inverts each row's check state rather than clearing it, so checked
                            // rows become unchecked and the others become checked.
                            x.IsChecked = x.IsChecked ? false : true;
                        }
                    }
                    else if (IsCompact)
                    {
                        foreach (var x in CompactApplyList)
                        {
                            x.IsChecked = x.IsChecked ? false : true;
                        }
                    }
                }, () =>
                {
                    if (CustomerApplyList.Count <= 0 && CompactApplyList.Count <= 0)
                    {
                        return false;
                    }

                    return true;
                });
            }
        }

        public ICommand ApplyTypeChangedCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Manual type '1' shows the term input. Any other type hides it and puts Day
                    // back to the configured default, so a hidden manual value is never sent.
                    Visible = (ApplyType.ItemType == '1') ? Visibility.Visible : Visibility.Collapsed;
                    if (ApplyType.ItemType != '1')
                    {
                        Day = defaultTerm;
                    }
                });
            }
        }

        public ICommand PassCommand
        {
            get
            {
                // '2' and '3' are the decision codes sent as CompactPostponeStatus. They also
                // match ApplyStatusList entries, which Apply selects as the new filter afterwards.
                return new RelayCommand(() => { Apply('2'); }, () =>
                {
                    if (CustomerApplyList.Count <= 0 && CompactApplyList.Count <= 0)
                    {
                        return false;
                    }

                    return true;
                });
            }
        }

        public ICommand UnPassCommand
        {
            get
            {
                return new RelayCommand(() => { Apply('3'); }, () =>
                {
                    if (CustomerApplyList.Count <= 0 && CompactApplyList.Count <= 0)
                    {
                        return false;
                    }

                    return true;
                });
            }
        }

        public ICommand LostFocusCommand
        {
            // Runs the term check when the term input loses focus.
            get { return new RelayCommand(CheckData); }
        }

        #endregion

        #region 请求处理

        public void QryData()
        {
            try
            {
                // Buffers are cleared before validation, so a blank account still empties the
                // grids before the message shows.
                F10710_InfoShow.Clear();
                CompactApplyList.Clear();
                CustomerApplyList.Clear();

                if (string.IsNullOrWhiteSpace(FundAccount))
                {
                    throw new Exception("资产账号或客户编号不能为空！");
                }

                // First call is count-only (action 1) at page 1 and only sets TotalCount; the loop
                // below fetches the rows.
                CurrIndex = 1;
                Q10710(1);

                if (TotalCount > 0)
                {
                    // Integer division plus an inclusive loop: 120 rows with pageSize 50 gives 2,
                    // so pages 1 to 3 are fetched at offsets 0, 50 and 100.
                    var cishu = TotalCount / pageSize;

                    for (uint i = 0; i <= cishu; i++)
                    {
                        CurrIndex = i + 1;
                        Q10710();
                    }
                }

                // Converts raw rows into display items; the money fields are turned into strings
                // with the configured decimal count.
                foreach (var x in F10710_InfoShow)
                {
                    var ar = new InfoCompact();
                    ar.InitDate = x.InitDate;
                    ar.CreateDate = x.CreateDate;
                    ar.CompactId = x.CompactId;
                    ar.FundAccount = x.FundAccount;
                    ar.StockAccount = x.StockAccount;
                    ar.ExchangeType = x.ExchangeType;
                    ar.StockCode = x.StockCode;
                    ar.StockName = x.StockName;
                    ar.CashAsset = string.Format(balanceFormat, x.CashAsset);
                    ar.TotalDebit = string.Format(balanceFormat, x.TotalDebit);
                    ar.PerAssurescaleValue = x.PerAssurescaleValue;
                    ar.RiskRemindInfo = x.RiskRemindInfo;
                    ar.CompactApplyStatus = x.CompactApplyStatus;
                    ar.AutoauditFailReason = x.AutoauditFailReason;
                    ar.Remark = x.Remark;
                    ar.ClientName = x.ClientName;
                    ar.CompactType = x.CompactType;
                    ar.RealCompactAmount = x.RealCompactAmount;
                    ar.RealCompactBalance = string.Format(balanceFormat, x.RealCompactBalance);
                    ar.RealCompactInterest = string.Format(balanceFormat, x.RealCompactInterest);
                    ar.RealCompactFare = string.Format(balanceFormat, x.RealCompactFare);
                    ar.RetEndDate = x.RetEndDate;
                    ar.CrdtLevel = x.CrdtLevel;
                    ar.BranchNo = x.BranchNo;
                    ar.ClientName = x.ClientName;
                    ar.ClearDate = x.ClearDate;
                    ar.MarketValueBegin = x.MarketValue;
                    ar.SerialNo = x.SerialNo;

                    // A CompactId of "!" marks a customer-level request, which goes to the
                    // customer list; any other id is a single contract.
                    if (ar.CompactId == "!")
                    {
                        CustomerApplyList.Add(ar);
                    }
                    else
                    {
                        CompactApplyList.Add(ar);
                    }
                }


            }
            catch (Exception ex)
            {
                HsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Action 1 asks only for the total row count. The default 0 fetches the page at CurrIndex
        /// and appends it to F10710_InfoShow.
        /// </summary>
        private void Q10710(int action = 0)
        {
            var _header = new TcpMsgHeader();
            _header.uFuncNo = queryFuncNo;
            // Message type is the chosen node value, 2 or 34. The value "34" (hex 22 parsed in
            // InitCoreStatus) selects the second node's token; otherwise the main session token is
            // used.
            _header.uMsgType = Convert.ToByte(CoreStatus.Value);
            if (CoreStatus.Value == "34")
            {
                _header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                _header.uToken = TcpToken.Head.uToken;
            }
            var _biz = new BizReqHeader();
            // Row offset of the page: CurrIndex 3 with pageSize 50 starts at row 100.
            _biz.szPositionSequenceNumber = pageSize * (CurrIndex - 1);
            _biz.uRequestNumber = pageSize;
            _Context.CmdManger.F10710InfoCommand.ExecuteSync(new F10710_Request
            {
                header = _header,
                BizReq = _biz,
                FundAccount = FundAccount,
                StockCode = StockCode,
                CompactApplyStatus = ApplyStatus.ItemType,
                QueryMode = 0,
                TotalAction = action
            },
                wr =>
                {
                    // An error with ErrorNo 0 shows a generic failure text; otherwise the server's
                    // own message is shown. In both cases no rows are added.
                    if (wr.Result.IsError)
                    {
                        if (wr.Result.ErrorNo == 0)
                        {
                            HsMessageBox.Show(@"应答异常！", true);
                        }
                        else
                        {
                            HsMessageBox.Show(wr.Result.ErrorMessage, true);
                        }
                    }
                    else
                    {
                        // For the count request only the first row's RowCount is used, and its
                        // rows are not kept.
                        if (action == 1)
                        {
                            TotalCount = wr.Result.InfoList.FirstOrDefault().RowCount;
                            return;
                        }
                        foreach (var x in wr.Result.InfoList)
                        {
                            var ar = new F10710_Info();
                            ar.InitDate = x.InitDate;
                            ar.FundAccount = x.FundAccount;
                            ar.ClientName = x.ClientName;
                            ar.BranchNo = x.BranchNo;
                            ar.CrdtLevel = x.CrdtLevel;
                            ar.CashAsset = x.CashAsset;
                            ar.MarketValue = x.MarketValue;
                            ar.TotalDebit = x.TotalDebit;
                            ar.PerAssurescaleValue = x.PerAssurescaleValue;
                            ar.CompactApplyStatus = x.CompactApplyStatus;
                            ar.RiskRemindInfo = x.RiskRemindInfo;
                            ar.AutoauditFailReason = x.AutoauditFailReason;
                            ar.Remark = x.Remark;
                            ar.RealCompactInterest = x.RealCompactInterest;
                            ar.CompactId = x.CompactId;
                            ar.StockCode = x.StockCode;
                            ar.StockName = x.StockName;
                            ar.StockAccount = x.StockAccount;
                            ar.ExchangeType = x.ExchangeType;
                            ar.RetEndDate = x.RetEndDate;
                            ar.CompactType = x.CompactType;
                            ar.RealCompactBalance = x.RealCompactBalance;
                            ar.RealCompactAmount = x.RealCompactAmount;
                            ar.RealCompactFare = x.RealCompactFare;
                            ar.CreateDate = x.CreateDate;
                            ar.ClearDate = x.ClearDate;
                            ar.SerialNo = x.SerialNo;

                            F10710_InfoShow.Add(ar);
                        }
                    }
                });
        }

        private void InitCoreStatus()
        {
            // Values are parsed from hex strings, giving "2" and "34"; the header code compares
            // against "34" to choose the token.
            CoreStatus_InfoShow = new ObservableCollection<NameValue>
            {
                new NameValue() { Value = Convert.ToInt32("2", 16).ToString(), Name = "主机" },
                new NameValue() { Value = Convert.ToInt32("22", 16).ToString(), Name = "备机" }
            };
            // The first node is the default, so headers built during load use value 2 and the main
            // session token.
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
        }

        public void Init()
        {
            // '0' uses the contract's default term and '1' lets the user set it; the manual entry
            // is selected by default, which matches Visible being set below.
            ApplyTypes.Add(new ApplyItem() { ItemName = "合约默认展期期限", ItemType = '0' });
            ApplyTypes.Add(new ApplyItem() { ItemName = "人工设置展期期限", ItemType = '1' });
            ApplyType = ApplyTypes[1];

            // '\0' is the filter for all statuses; '1' to '4' are sent as the status code.
            ApplyStatusList.Add(new ApplyItem() { ItemName = "全部", ItemType = '\0' });
            ApplyStatusList.Add(new ApplyItem() { ItemName = "已申请", ItemType = '1' });
            ApplyStatusList.Add(new ApplyItem() { ItemName = "审批通过", ItemType = '2' });
            ApplyStatusList.Add(new ApplyItem() { ItemName = "审批不通过", ItemType = '3' });
            ApplyStatusList.Add(new ApplyItem() { ItemName = "不可申请", ItemType = '4' });
            ApplyStatus = ApplyStatusList[0];

            Visible = Visibility.Visible;
        }

        /// <summary>
        /// Sends the decision for every checked row of the active list. Customer rows go one
        /// request each, with ActionIn 1 and their SerialNo. Contract rows go in batches of
        /// comma-joined ids with ActionIn 0.
        /// </summary>
        public void Apply(char CompactPostponeStatus)
        {
            string records = ",";
            int count = 0;
            bool allPassed = true;

            // These early returns happen before the try, so with nothing checked no request is
            // sent and the finally block does not requery.
            if (IsCustomer)
            {
                if (CustomerApplyList.FirstOrDefault(o => o.IsChecked) == null)
                {
                    HsMessageBox.Show("请选择需要审批的信息！");
                    return;
                }
            }
            else if (IsCompact)
            {
                if (CompactApplyList.FirstOrDefault(o => o.IsChecked) == null)
                {
                    HsMessageBox.Show("请选择需要审批的信息！");
                    return;
                }
            }

            // Any failing request clears allPassed and suppresses the final success message.
            // Because &= always evaluates its right side, the later requests are still sent.
            try
            {
                if (IsCustomer)
                {
                    foreach (var x in CustomerApplyList)
                    {
                        if (x.IsChecked)
                        {
                            // The records and count resets here have no effect on customer
                            // requests, which send the row's own CompactId.
                            allPassed &= F10706(x.CompactId, 1, CompactPostponeStatus, x.SerialNo);

                            records = ",";
                            count = 0;
                        }
                    }
                }
                else if (IsCompact)
                {
                    foreach (var x in CompactApplyList)
                    {
                        if (x.IsChecked)
                        {
                            // Ids are joined with a leading and trailing comma, for example
                            // ",A,B,C,".
                            records += x.CompactId + ",";
                            count += 1;

                            // Sends a batch every 49 ids: 120 checked contracts go out as 49, 49
                            // and 22 ids.
                            if (count >= 49)
                            {
                                allPassed &= F10706(records, 0, CompactPostponeStatus, 0);

                                records = ",";
                                count = 0;
                            }
                        }
                    }

                    // Sends the last partial batch left after the loop.
                    if (count > 0)
                    {
                        allPassed &= F10706(records, 0, CompactPostponeStatus, 0);

                        records = ",";
                        count = 0;
                    }
                }

                // The success message appears only if every request returned without an error
                // flag.
                if (allPassed)
                {
                    HsMessageBox.Show("展期审批已提交完毕!");
                }
            }
            catch (Exception ex)
            {
                HsMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success or an exception: it switches the status filter to the
                // decision just sent and requeries, so the grids show the rows that now have that
                // status.
                ApplyStatus = ApplyStatusList.FirstOrDefault(o => o.ItemType == CompactPostponeStatus);

                QryData();
            }
        }

        /// <summary>
        /// Builds one approval request with the current node, account, term and operator. A null
        /// operator number is sent as a single space. It returns false when the response is flagged
        /// as an error, after showing the error text.
        /// </summary>
        private bool F10706(string CompactIds, int ActionIn, char CompactPostponeStatus, int SerialNo = 0)
        {
            var _header = new TcpMsgHeader();
            _header.uFuncNo = approveFuncNo;
            _header.uMsgType = Convert.ToByte(CoreStatus.Value);
            if (CoreStatus.Value == "34")
            {
                _header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                _header.uToken = TcpToken.Head.uToken;
            }

            var command = _Context.CmdManger.F10706InfoCommand;
            var _req = new F10706_Request
            {
                header = _header,
                FundAccount = FundAccount,
                CompactId = CompactIds,
                ActionIn = ActionIn,
                CompactPostponeStatus = CompactPostponeStatus,
                CompactPostponeTerm = Day,
                SerialNo = SerialNo,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch
            };

            // Starts true and is cleared only by the callback on an error result.
            bool passed = true;
            command.ExecuteSync(_req, wr =>
            {
                if (wr.Result.IsError)
                {
                    passed = false;
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show(@"应答异常！", true);
                    }
                    else
                    {
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);
                    }
                }
            });
            return passed;
        }

        /// <summary>
        /// Reads one system setting through function 503, asking for one row from offset 0 for the
        /// operator's branch. The switch stores 31023 as the default term and 31025 as the unit
        /// flag, and other numbers change nothing.
        /// </summary>
        public void GetSysconfigData(int ConfigNo)
        {
            var _header = new TcpMsgHeader();
            _header.uFuncNo = 503;
            _header.uMsgType = Convert.ToByte(CoreStatus.Value);
            if (CoreStatus.Value == "34")
            {
                _header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                _header.uToken = TcpToken.Head.uToken;
            }
            var _biz = new BizReqHeader();
            _biz.szPositionSequenceNumber = 0;
            _biz.uRequestNumber = 1;
            _Context.CmdManger.CSysconfigCommand.ExecuteSync(new F10003_Request
            {
                header = _header,
                BizReq = _biz,
                BranchNo = HsufContext.CurrOpeartor.OperatorBranch,
                ConfigNo = ConfigNo
            },
                wr =>
                {
                    if (wr.Result.IsError)
                    {
                        if (wr.Result.ErrorNo == 0)
                        {
                            // These messages are shown with the current window as owner, unlike
                            // the other requests in this class.
                            HsMessageBox.Show((System.Windows.Window)this.CurrentWindow, @"应答异常！", true);
                        }
                        else
                        {
                            HsMessageBox.Show((System.Windows.Window)this.CurrentWindow, wr.Result.ErrorMessage, true);
                            return;
                        }
                    }
                    else
                    {
                        foreach (var x in wr.Result.InfoList)
                        {
                            // Each returned row overwrites the same field, so if several rows come
                            // back the last one wins.
                            switch (ConfigNo)
                            {
                                case 31023:
                                    defaultTerm = x.IntConfig;
                                    break;
                                case 31025:
                                    termUnitFlag = x.CharConfig;
                                    CrdtUnit = "天";
                                    break;
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Asks for confirmation when the entered term is longer than the configured default;
        /// answering No puts Day back to the default, and a term within the default is kept without
        /// asking.
        /// </summary>
        public void CheckData()
        {
            if (Day > defaultTerm && HsMessageBox.Show("该期限已超出系统配置合约时间期限，是否继续?", "询问", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                Day = defaultTerm;
            }
        }
        #endregion
    }
}
