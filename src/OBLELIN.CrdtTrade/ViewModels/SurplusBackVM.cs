/*
 * Backs a WPF screen that lists rows carrying surplus amounts for a fund account, transfers the
 * checked rows, and lists and cancels related credit entrusts. Read-only queries go through
 * _Context.CmdManger commands. Their header's message type and token depend on the selected
 * CoreStatus entry. Transfers and cancellations instead open a fresh trade socket through
 * ConnectHelper, obtain a token with GetTcpToken, log in with F1101, and then send raw request
 * structs and read replies until the matching function number arrives. PluginLoadedCommand must
 * run before any query, because it stores the view and fills CoreStatus and the lookup lists the
 * queries read. Each transfer or cancellation ends by re-running QryCommand to reload both grids.
 */
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Text;
using System.Windows;
using System.Windows.Input;
using OBLELIN.CrdtTrade.Models;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using OBLELIN.CrdtTrade.Views;
using OBLELIN.Domain;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;

namespace OBLELIN.CrdtTrade.ViewModels
{
    public class SurplusBackVM: UfcViewModel
    {
        #region 字段属性
        /// <summary>
        /// Start offset of the entrust page last requested through PageIndexChangeCommand. It is
        /// written only there.
        /// </summary>
        private long entrustPosition;

        /// <summary>
        /// Function numbers placed in request headers. For transfer and withdraw, the same numbers
        /// are what the receive loops wait for in the reply header.
        /// </summary>
        private readonly ushort surplusQryFuncNo;

        private readonly ushort surplusTransferFuncNo;

        private readonly ushort withdrawFuncNo;

        private readonly ushort entrustQryFuncNo;

        /// <summary>
        /// Rows requested per call and the multiplier that turns a 1-based page index into a start
        /// offset.
        /// </summary>
        private ushort pageSize;

        /// <summary>
        /// Session token from a successful GetTcpToken. F1101, SurplusTransfer and CancelEntrust
        /// put it in their headers, so it must be fetched first on the same connection.
        /// </summary>
        private long tcpToken;

        private string password;

        /// <summary>
        /// Set by PluginLoadedCommand. PageIndexChangeCommand dereferences it, so that command
        /// depends on the view having loaded.
        /// </summary>
        private SurplusBackView view;

        private TimeConvert timeConvert;

        /// <summary>
        /// Composite format strings built once in the constructor from the configured digit counts
        /// and reused for every formatted amount and price.
        /// </summary>
        private readonly string balanceFormat;

        private readonly string priceFormat;
        #endregion

        #region 构造器
        public SurplusBackVM()
        {
            // Function numbers and page size are fixed here. The readonly ones cannot change after
            // construction.
            this.surplusQryFuncNo = 10707;
            this.surplusTransferFuncNo = 10701;
            this.withdrawFuncNo = 1602;
            this.entrustQryFuncNo = 11205;
            this.pageSize = 50; 
            this.timeConvert = new TimeConvert();
            this.F10707_InfoShow = new ObservableCollection<F10707_Info>();
            this.F11205_InfoShow = new ObservableCollection<F11205_Info>();

            // Runs before BalanceDigit and PriceDigit are read, so the formats below use the
            // loaded digits. For example, BalanceDigit 2 gives "{0:F2}", which then renders 12.5
            // as "12.50".
            ConstsSettings.GetConstsSettings();
            balanceFormat = string.Format("{{0:F{0}}}", ConstsSettings.BalanceDigit);
            priceFormat = string.Format("{{0:F{0}}}", ConstsSettings.PriceDigit);
        }
        #endregion

        #region 页面属性
        public F11205_Info F11205SelectedItem
        {
            get { return this.GetValue(() => F11205SelectedItem); }
            set { this.SetValue(() => F11205SelectedItem, value); }
        }

        public ObservableCollection<NameValue> OfferTypeList
        {
            get { return this.GetValue(() => OfferTypeList); }
            set { this.SetValue(() => OfferTypeList, value); }
        }

        public ObservableCollection<NameValue> OwnerTypeList
        {
            get { return this.GetValue(() => OwnerTypeList); }
            set { this.SetValue(() => OwnerTypeList, value); }
        }

        /// <summary>
        /// 1-based page of the entrust grid. PageIndexChangeCommand converts it into a start
        /// offset.
        /// </summary>
        public uint EntrustCurrIndex    //页码
        {
            get { return this.GetValue(() => EntrustCurrIndex); }
            set { this.SetValue(() => EntrustCurrIndex, value); }
        }

        public int TotalEntrustCount
        {
            get { return this.GetValue(() => TotalEntrustCount); }
            set { this.SetValue(() => TotalEntrustCount, value); }
        }

        public ObservableCollection<F11205_Info> F11205_InfoShow  //数据集合
        {
            get { return this.GetValue(() => F11205_InfoShow); }
            set { this.SetValue(() => F11205_InfoShow, value); }
        }

        public string FundAccount
        {
            get { return this.GetValue(() => FundAccount); }
            set { this.SetValue(() => FundAccount, value); }
        }

        /// <summary>
        /// Header check box state. IsCheckedCommand sets it to null when only some rows are
        /// checked.
        /// </summary>
        public bool? IsCheckAll
        {
            get { return this.GetValue(() => IsCheckAll); }
            set { this.SetValue(() => IsCheckAll, value); }
        }

        #region 集合属性

        /// <summary>
        /// Host and standby choices built in InitCoreStatus. The selected Value becomes the header
        /// message type of both query methods.
        /// </summary>
        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return this.GetValue(() => CoreStatus_InfoShow); }
            set { this.SetValue(() => CoreStatus_InfoShow, value); }
        }
        /// <summary>
        /// 选中的主机备机状态
        /// </summary>
        public NameValue CoreStatus
        {
            get { return this.GetValue(() => CoreStatus); }
            set { this.SetValue(() => CoreStatus, value); }
        }

        /// <summary>
        /// 1-based page of the surplus grid. QuerySurplus turns it into the request's start offset.
        /// </summary>
        public uint CurrIndex    //页码
        {
            get { return this.GetValue(() => CurrIndex); }
            set { this.SetValue(() => CurrIndex, value); }
        }

        public int TotalCount
        {
            get { return this.GetValue(() => TotalCount); }
            set { this.SetValue(() => TotalCount, value); }
        }

        public ObservableCollection<F10707_Info> F10707_InfoShow  //数据集合
        {
            get { return this.GetValue(() => F10707_InfoShow); }
            set { this.SetValue(() => F10707_InfoShow, value); }
        }
        /// <summary>
        /// 业务标志集合
        /// </summary>
        public ObservableCollection<NameValue> BusinessFlagList
        {
            get { return this.GetValue(() => BusinessFlagList); }
            set { this.SetValue(() => BusinessFlagList, value); }
        }

        #endregion

        #endregion

        #region Command
        /// <summary>
        /// 窗体加载完成事件
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get
            {
                // The bound command passes the loaded view in as the parameter.
                return new RelayCommand<SurplusBackView>(loadedView =>
                {
                    // The view is stored before InitData so later commands can check its
                    // activation state.
                    this.view = loadedView;
                    this.InitData();
                });
            }
        }
        /// <summary>
        /// 查询命令
        /// </summary>
        public ICommand QryCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        // Resets selection, paging and count before reloading, so rows from an
                        // earlier account do not remain.
                        IsCheckAll = false;
                        CurrIndex = 1;
                        //查询总笔数
                        TotalCount = 0;
                        F10707_InfoShow.Clear();

                        if (!string.IsNullOrWhiteSpace(FundAccount))
                        {
                            FundAccount = FundAccount.Trim();
                        }

                        // Action 1 only fills TotalCount from the reply and adds no rows.
                        QuerySurplus(1);

                        // Fetches pages 1 through TotalCount / pageSize + 1. With TotalCount 120
                        // and pageSize 50, pageCount is 2, so pages 1, 2 and 3 are requested at
                        // offsets 0, 50 and 100 and all rows are appended to F10707_InfoShow.
                        if (TotalCount > 0)
                        {
                            int pageCount = TotalCount / pageSize;
                           
                            for (uint i = 0; i <= pageCount; i++)
                            {
                                CurrIndex = i + 1;
                                QuerySurplus(0);
                            }
                        }

                        #region 余券划转记录

                        // The entrust grid only loads its first page here. Later pages come from
                        // PageIndexChangeCommand.
                        EntrustCurrIndex = 1;
                        F11205_InfoShow.Clear();

                        //查询总笔数
                        if (GetCrdtEntrust(1))
                        {
                            // Details are requested only when the count call reported success. The
                            // default position 0 gives the first pageSize rows.
                            GetCrdtEntrust(0);
                        }
                       

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // An exception from either query stops the rest of the reload and is shown
                        // in a message box. Rows already added stay in the grids.
                        HsMessageBox.Show(ex.Message, "错误");

                    }
                });
            }
        }
        /// <summary>
        /// 余券划转命令
        /// </summary>
        public ICommand CommitCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Runs the whole connect, login and transfer sequence on the calling thread.
                    CommitSurplus();
                });
            }
        }
        /// <summary>
        /// 初始化下拉集合
        /// </summary>
        private void InitData()
        {
            // The lists filled here must exist before any query, because QuerySurplus and
            // GetCrdtEntrust read CoreStatus, and entrust rows are mapped to names through the
            // other three lists.
            InitCoreStatus();
            InitBusinessFlagList();
            InitOfferTypeList();
            InitOwnerTypeList();
        }
        /// <summary>
        /// 查询余券信息
        /// </summary>
        private void QuerySurplus(int action = 0)
        {
            // CoreStatus.Value is "2" or "34", so the message type is 2 for host or 34 for
            // standby. Standby uses the token from SvaleInfoServer, and host uses the shared
            // TcpToken header.
            TcpMsgHeader header = new TcpMsgHeader() { uFuncNo = surplusQryFuncNo, uMsgType = Convert.ToByte(CoreStatus.Value) };
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }

            // The offset is the zero-based row index of the page's first row. For example,
            // CurrIndex 3 with pageSize 50 starts at row 100.
            BizReqHeader BizReq = new BizReqHeader()
            {
                szPositionSequenceNumber = (CurrIndex - 1) * pageSize,
                uRequestNumber = pageSize

            };
            // The reply handler writes into TotalCount or F10707_InfoShow directly, so callers
            // read those after this call returns.
            _Context.CmdManger.F10707InfoCommand.ExecuteSync(new F10707_Request() { header = header, BizReq = BizReq, 
                FundAccount = FundAccount,TotalAction=action },
                wr =>
            {
                if (wr.Result.IsError)
                {
                    // An error reply with ErrorNo 0 has no server message, so a generic text is
                    // shown. Otherwise the server's message is shown.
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
                else
                {

                    // A count reply carries the total in RowCount of its first row.
                    if (action == 1)
                    {
                        TotalCount = wr.Result.InfoList.FirstOrDefault().RowCount;
                        return;
                    }
                    



                    // Each reply row is copied into a new display model with IsChecked false, so a
                    // reload always starts with nothing selected.
                    foreach (var item in wr.Result.InfoList)
                    {
                        F10707_Info model = new F10707_Info();
                        model.FundAccount = item.FundAccount;
                        model.StockCode = item.StockCode;
                        model.BeginAmount = item.BeginAmount;
                        model.CurrentAmount = item.CurrentAmount;
                        model.SurplusAmount = item.SurplusAmount;
                        model.CorrectAmount = item.CorrectAmount;
                        model.CashgroupNo = item.CashgroupNo;
                        model.ExchangeType = item.ExchangeType;
                        model.IsChecked = false;
                        F10707_InfoShow.Add(model);
                    }
                    
                }
            });
        }
        /// <summary>
        /// 初始化主机、备机
        /// </summary>
        private void InitCoreStatus()
        {
           
            // Values are hex strings parsed to decimal text: "2" becomes "2" and "22" becomes
            // "34". That matches the "34" checks in the query methods.
            this.CoreStatus_InfoShow = new ObservableCollection<NameValue>()
            {

                new NameValue(){Value=Convert.ToInt32("2",16).ToString(),Name="主机"},
                new NameValue(){Value=Convert.ToInt32("22",16).ToString(),Name="备机"}
            };

            // The host entry is selected by default.
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
            


        }
        /// <summary>
        /// 逐条划转选中的余券
        /// </summary>
        private void TransferChecked()
        {
            // Stays true only if every checked row's transfer reply succeeded. A failed row shows
            // its own error inside SurplusTransfer and does not stop the remaining rows.
            bool allTransferred = true;
            foreach (var item in F10707_InfoShow)
            {
                if (item.IsChecked == true)
                {
                    if (!SurplusTransfer(item))
                    {
                        allTransferred = false;
                    }
                }
            }
            // The success message appears once for the whole batch and only when no checked row
            // failed.
            if (allTransferred)
            {
                HsMessageBox.Show((Window)this.CurrentWindow, "余券划转成功", true);
            }
            
            // Reloads both grids whatever the outcome, so the grid shows the state after the
            // transfers.
            QryCommand.Execute(null);
        }
        /// <summary>
        /// 余券划转
        /// </summary>
        private void CommitSurplus()
        {
            // Proceeds when at least one row is checked or the header box is fully checked.
            // Otherwise nothing is sent.
            if (F10707_InfoShow.Where(x => x.IsChecked == true).Count() <= 0 && IsCheckAll != true)
            {
                HsMessageBox.Show("请选择余券划转记录！", true);
                return;
            }
            // Clearing the client first makes TradeConnect build a new socket for this batch.
            // Order matters: token, then F1101 login, then transfers, all on that socket.
            ConnectHelper.TcpClient = null;
            ConnectHelper.TradeConnect();
            // F1101 needs tcpToken, which is set only when this call succeeds. If either step
            // fails, no transfer is sent.
            if (GetTcpToken())
            {


                if (F1101())
                {
                    TransferChecked();
                }
            }
            // The socket is closed after the batch whether or not login and transfers succeeded.
            if (ConnectHelper.TcpClient != null)
            {
                ConnectHelper.TcpClient.Close();
            }
        }
        /// <summary>
        /// 获取tcptoken
        /// </summary>
        /// <returns></returns>
        public bool GetTcpToken()
        {
            // Reply buffer. Each Receive writes at most 1024 bytes into it, and the header and any
            // error struct are read from its start.
            byte[] bytes = new byte[1024];
            F5_Request request = new F5_Request();
            // Function 9 with message type 3 is the token request. The reply loop below waits for
            // function number 9.
            request.MsgReg.Head.uFuncNo = 0x09;
            request.MsgReg.Head.uMsgType = 0x03;
            // The message length comes from the request struct's EncryptionLength.
            request.MsgReg.Head.uMsgLen = request.EncryptionLength();
            request.MsgReg.szFundAccount = FundAccount;
            request.MsgReg.szPassword = password;
            request.LoginReq.HSUserApplicationType = '4';
            // Station info is the literal "TcpMode" in TCP mode and the current operator's station
            // otherwise.
            if (HsufContext.IsTcpMode)
            {
                request.LoginReq.HSUserStationInfo = "TcpMode";
            }
            else
            {
                request.LoginReq.HSUserStationInfo = HsufContext.CurrOpeartor.OpStation;
            }

            byte[] requestBytes = request.CommonStructToBytes();
            int receiveCount = 0;
            try
            {
                ConnectHelper.TcpClient.Send(requestBytes);
                TcpMsgHeader head;
                // Reads up to ten replies and stops at the first whose header function number is
                // 9. Replies for other functions are skipped.
                do
                {
                    ConnectHelper.TcpClient.Receive(bytes, bytes.Length, SocketFlags.None);
                    uint uFuncNo = StructUtil.BytesToStruct<TcpMsgHeader>(bytes).uFuncNo;
                    if (9 == uFuncNo)
                    {
                        break;
                    }
                    receiveCount++;
                } while (10 != receiveCount);

                // After the loop the buffer holds either the matching reply or, after ten misses,
                // the tenth reply read, and that one is judged the same way.
                head = StructUtil.BytesToStruct<TcpMsgHeader>(bytes);
                // Message type 128 is handled as success. The header token is kept for the later
                // F1101 and business requests.
                if (128 == head.uMsgType)
                {
                    tcpToken = head.uToken;
                    return true;
                }
                else
                {
                    // Any other message type is read as a TcpError struct from the same buffer,
                    // and its text is shown.
                    TcpError model = StructUtil.BytesToStruct<TcpError>(bytes);
                    HsMessageBox.Show(model.ErrorMsg, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Socket or conversion failures are logged with stack trace and reported as a
                // login connection problem. The caller then skips the following steps.
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show("框架登录异常,请确保连接是否正常！", true);
                return false;
            }
        }
        /// <summary>
        /// 1101登录
        /// </summary>
        /// <returns></returns>
        private bool F1101()
        {
            // Business login on the socket opened by the caller. It uses function 1101, message
            // type 1 and the token from GetTcpToken.
            byte[] bytes = new byte[1024];
            F1101_Request request = new F1101_Request();
            request.Head.uFuncNo = 1101;
            request.Head.uMsgType = 0x01;
            request.Head.uMsgLen = request.EncryptionLength();
            // Without a prior successful GetTcpToken this carries whatever tcpToken last held.
            request.Head.uToken = tcpToken;
            request.LoginReq.HSUserApplicationType = '4';
            request.LoginReq.HSUserApplicationInfo = "HSUCF";
            if (HsufContext.IsTcpMode)
            {
                request.LoginReq.HSUserStationInfo = "TcpMode";
            }
            else
            {
                request.LoginReq.HSUserStationInfo = HsufContext.CurrOpeartor.OpStation;
            }

            byte[] requestBytes = request.CommonStructToBytes();
            int receiveCount = 0;
            try
            {
                ConnectHelper.TcpClient.Send(requestBytes);
                TcpMsgHeader head;
                do
                {
                    ConnectHelper.TcpClient.Receive(bytes, bytes.Length, SocketFlags.None);
                    uint uFuncNo = StructUtil.BytesToStruct<TcpMsgHeader>(bytes).uFuncNo;
                    if (1101 == uFuncNo)
                    {
                        // The same ten-read matching as GetTcpToken, here waiting for function
                        // number 1101.
                        break;
                    }
                    receiveCount++;
                } while (10 != receiveCount);

                head = StructUtil.BytesToStruct<TcpMsgHeader>(bytes);
                // Only message type 128 counts as logged in. TransferChecked and CancelEntrust run
                // only after that.
                if (128 == head.uMsgType)
                {
                    return true;
                }
                else
                {
                    TcpError model = StructUtil.BytesToStruct<TcpError>(bytes);
                    HsMessageBox.Show(model.ErrorMsg, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show("业务登录异常,请确保连接是否正常！", true);

                return false;
            }


        }
        /// <summary>
        /// 10701余券划转
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        private bool SurplusTransfer(F10707_Info Info)
        {
            // Sends one transfer request for a single grid row over the logged-in socket and
            // returns whether the reply was a success.
            byte[] bytes = new byte[1024];
            F10701_Request request = new F10701_Request();
            request.header.uFuncNo = surplusTransferFuncNo;
            request.header.uMsgType = 0x01;
            // tcpToken must come from GetTcpToken on this same connection.
            request.header.uToken = tcpToken;
            request.header.uMsgLen = request.EncryptionLength();
            // Account, exchange, code, amount and cash group are copied straight from the grid
            // row, so the row as loaded decides what is sent.
            request.FundAccount = Info.FundAccount;
            request.ExchangeType = Info.ExchangeType;
            request.StockCode = Info.StockCode;
            request.SurplusAmount = Info.SurplusAmount;
            request.CashgroupNo = Info.CashgroupNo;
            // A null operator number is sent as a single space. The branch number is passed as is.
            request.OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo;
            request.OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch;

            byte[] requestBytes = request.CommonStructToBytes();
            int receiveCount = 0;
            try
            {
                ConnectHelper.TcpClient.Send(requestBytes);
                TcpMsgHeader head;
                uint uFuncNo;
                do
                {
                    ConnectHelper.TcpClient.Receive(bytes, bytes.Length, SocketFlags.None);
                    uFuncNo = StructUtil.BytesToStruct<TcpMsgHeader>(bytes).uFuncNo;
                    // Waits for the reply whose function number equals surplusTransferFuncNo,
                    // reading at most ten replies.
                    if (surplusTransferFuncNo == uFuncNo)
                    {
                        break;
                    }
                    receiveCount++;
                } while (10 != receiveCount);

                head = StructUtil.BytesToStruct<TcpMsgHeader>(bytes);
                // Type 128 means this row succeeded. Otherwise the server error is shown over the
                // current window and TransferChecked marks the batch as not fully transferred.
                if (128 == head.uMsgType)
                {
                    return true;
                }
                else
                {
                    TcpError model = StructUtil.BytesToStruct<TcpError>(bytes);
                    HsMessageBox.Show((Window)this.CurrentWindow, model.ErrorMsg, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A socket exception fails only this row. TransferChecked goes on with the next
                // checked row on the same client.
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show("指定交易请求异常,请确保连接是否正常！", true);

                return false;
            }
        }
        /// <summary>
        /// 绑定产权类型集合
        /// </summary>
        private void InitOwnerTypeList()
        {
            //绑定对应属性
            this.OwnerTypeList = new ObservableCollection<NameValue>()
            {

                new NameValue() { Value = "00", Name = "无限售流通股" },
                new NameValue() { Value = "01", Name = "IPO后限售股" },
                new NameValue() { Value = "1", Name = "个人投资者发起" },
                new NameValue() { Value = "102", Name = "会员发起" },
                new NameValue() { Value = "103", Name = "机构投资者发起" },
                new NameValue() { Value = "104", Name = "自营交易发起" },
            };


        }
        /// <summary>
        /// 绑定报盘方式属性
        /// </summary>
        private void InitOfferTypeList()
        {
            // OfferTypeIndex values from entrust replies are matched against these Value strings
            // to show a name.
            this.OfferTypeList = new ObservableCollection<NameValue>()
            {
                    new NameValue() { Value = "0", Name = "集中竞价交易平台" },
                    new NameValue() { Value = "1", Name = "非交易处理平台" },
                    new NameValue() { Value = "2", Name = "综合金融服务平台" },
                    new NameValue() { Value = "3", Name = "DCOM报盘" },
                    new NameValue() { Value = "4", Name = "上海新债券平台" },
                    new NameValue() { Value = "5", Name = "深圳固定收益平台" },
                    new NameValue() { Value = "6", Name = "上海流模式平台" },

            };

        }
        /// <summary>
        /// 绑定业务标志属性
        /// </summary>
        private void InitBusinessFlagList()
        {
            // Busiflag values from entrust replies are matched against these Value strings to fill
            // StrBusiflag.
            this.BusinessFlagList = new ObservableCollection<NameValue>()
            {

                    new NameValue() { Value = "0", Name = "普通买卖" },
                    new NameValue() { Value = "1", Name = "新股申购" },
                    new NameValue() { Value = "2", Name = "配股" },
                    new NameValue() { Value = "3", Name = "回购" },
                    new NameValue() { Value = "4", Name = "指定" },
                    new NameValue() { Value = "5", Name = "转托管" },
                    new NameValue() { Value = "6", Name = "盘后定价业务" },
                    new NameValue() { Value = "7", Name = "转股业务" },
                    new NameValue() { Value = "8", Name = "回售业务" },
                    new NameValue() { Value = "9", Name = "回售撤销业务" },

            };

        }
        #region 信用委托查询
        /// <summary>
        /// 信用委托信息查询
        /// </summary>
        /// <returns></returns>
        public bool GetCrdtEntrust(int action, long position = 0)
        {
            // Written inside the reply handler and returned after ExecuteSync. The returned value
            // reflects the reply only when the handler has run before ExecuteSync returns.
            bool success = true;
            // Header rules match QuerySurplus: message type from CoreStatus, and the standby token
            // when its value is "34".
            TcpMsgHeader header = new TcpMsgHeader() { uFuncNo = entrustQryFuncNo, uMsgType = Convert.ToByte(CoreStatus.Value) };
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            // The caller supplies the start offset directly. QryCommand passes 0 and
            // PageIndexChangeCommand passes (page - 1) * pageSize.
            BizReqHeader BizReq = new BizReqHeader()
            {

                szPositionSequenceNumber = position,
                uRequestNumber = pageSize
            };
            // The filter values for property, direction, status, exchange and type are fixed and
            // sent unchanged. Only FundAccount, paging and the action vary between calls.
            _Context.CmdManger.QueryCrdtSingleClientEntrustCommand.ExecuteSync(
                new F11205_Request() { header = header, BizReq = BizReq,
                    FundAccount = FundAccount, EntrustProp = "R3",EntrustBs='1',EntrustStatus='!' ,
                    ExhcnageType = "!", EntrustType = '9',EntrustStatusStr=string.Empty , OfferTypeIndex = -1,
                    TotalAction=action},
              wr =>
            {
                if (wr.Result.IsError)
                {
                    // Any error reply makes the method return false, so QryCommand skips the
                    // detail request.
                    success = false;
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
                else
                {
                    success = true;
                    //操作类型 0查询明细 1查询总笔数
                    if (action == 0)
                    {
                        foreach (var item in wr.Result.InfoList)
                        {
                            F11205_Info addmodel = new F11205_Info();
                            // The numeric time is left-padded to nine digits before conversion.
                            // For example, 93000000 becomes "093000000", so a value with fewer
                            // digits keeps its leading zero.
                            addmodel.CurrTime = this.timeConvert.Convert(item.CurrTime.ToString().PadLeft(9, '0'), null, null, null).ToString();
                            addmodel.EntrustNo = item.EntrustNo;
                            addmodel.OpBranchNo = item.OpBranchNo;
                            addmodel.OperatorNo = item.OperatorNo;
                            addmodel.OpEntrustWay = item.OpEntrustWay == 0 ? ' ' : item.OpEntrustWay;
                            addmodel.ExchangeType = item.ExchangeType.Trim();
                            addmodel.SeatNo = item.SeatNo;
                            addmodel.StockCode = item.StockCode;
                            addmodel.EntrustBs = item.EntrustBs;
                            addmodel.EntrustAmount = item.EntrustAmount;
                            // Prices use priceFormat and money fields use balanceFormat, so the
                            // display precision follows the configured digit counts.
                            addmodel.EntrustPrice = string.Format(priceFormat, item.EntrustPrice);
                            addmodel.EntrustType = item.EntrustType;
                            addmodel.EntrustProp = item.EntrustProp;
                            addmodel.FundBs = item.FundBs;
                            addmodel.StockBs = item.StockBs;
                            addmodel.ReportBs = item.ReportBs;
                            addmodel.ReportTime = this.timeConvert.Convert(item.ReportTime.ToString().PadLeft(9, '0'), null, null, null).ToString();
                            addmodel.RecordNo = item.RecordNo;
                            addmodel.BusinessAmount = item.BusinessAmount;
                            addmodel.WithdrawAmount = item.WithdrawAmount;
                            addmodel.BusinessPrice = string.Format(priceFormat, item.BusinessPrice);
                            addmodel.BusinessBalance = string.Format(balanceFormat, item.BusinessBalance);
                            addmodel.ClearBalance = string.Format(balanceFormat, item.ClearBalance);
                            addmodel.PrevBalance = string.Format(balanceFormat, item.PrevBalance);
                            addmodel.ErrMsg = item.ErrMsg;
                            addmodel.EntrustStatus = item.EntrustStatus;
                            addmodel.FareKind = item.FareKind;
                            addmodel.OrderId = item.OrderId;
                            addmodel.OrigOrderId = item.OrigOrderId;
                            addmodel.Busiflag = item.Busiflag;
                            addmodel.SessionNo = item.SessionNo;
                            addmodel.EntrustReference = item.EntrustReference;
                            addmodel.RealAmount = item.RealAmount;
                            addmodel.FrozenCode = item.FrozenCode;
                            // Maps the numeric offer type to its name in OfferTypeList, or a
                            // single space when no entry's Value equals its text. For example, 0
                            // gives the first entry's name.
                            addmodel.OfferTypeIndex = OfferTypeList.Where(x => x.Value == item.OfferTypeIndex.ToString()).FirstOrDefault()==null? " ": OfferTypeList.Where(x => x.Value == item.OfferTypeIndex.ToString()).FirstOrDefault().Name;
                            addmodel.OrderNo = item.OrderNo;
                            addmodel.StrBusiflag = BusinessFlagList.Where(x => x.Value == item.Busiflag.ToString()).FirstOrDefault()==null? " ": BusinessFlagList.Where(x => x.Value == item.Busiflag.ToString()).FirstOrDefault().Name;
                            addmodel.StockType = item.StockType;
                            addmodel.SubStockType = item.SubStockType;
                            addmodel.RenewFlag = item.RenewFlag;
                            // The cash group property is resolved through system dictionary entry
                            // "31051", and its DictPrompt text is shown.
                            addmodel.CashGroupProp = HsufContext.UfcDic.GetSysDictionaryByDictEntry("31051", item.CashgroupProp.ToString()).DictPrompt;
                            addmodel.BatchNo = item.BatchNo;
                            addmodel.ReportNo = item.ReportNo;
                            addmodel.CompactId = item.CompactId;
                            addmodel.CrdtRatio = string.Format(balanceFormat, item.CrdtRatio);
                            addmodel.Ffare = string.Format(balanceFormat, item.Ffare);
                            addmodel.OpStation = item.OpStation;
                            // Uses the same lookup as the offer type, against the Value strings in
                            // OwnerTypeList.
                            addmodel.OwnerType = OwnerTypeList.Where(x => x.Value == item.OwnerType.ToString()).FirstOrDefault()==null? " ": OwnerTypeList.Where(x => x.Value == item.OwnerType.ToString()).FirstOrDefault().Name;
                            F11205_InfoShow.Add(addmodel);
                            // This is assigned after the model is already in the collection. It is
                            // "是" only when RenewFlag is 1 and "否" otherwise.
                            addmodel.StrRenewFlag = item.RenewFlag==1? "是" : "否";
                        }
                    }
                    else
                    {
                        // The count reply's RowCount goes into TotalEntrustCount. If several rows
                        // come back, the last one's value remains.
                        foreach (var item in wr.Result.InfoList)
                        {
                            TotalEntrustCount = item.RowCount;
                        }
                    }

                   
                }
            });

            return success;
        }
        #endregion

        /// <summary>
        /// 撤单
        /// </summary>
        private void WithdrawEntrust()
        {
            // A cancellation needs a selected entrust row. Without one only a message is shown and
            // no connection is opened.
            if (F11205SelectedItem == null)
            {
                HsMessageBox.Show("撤单记录异常！", true);
                return;
            }
            // Same fresh connection, token and login sequence as CommitSurplus, after which the
            // selected entrust is cancelled.
            ConnectHelper.TcpClient = null;
            ConnectHelper.TradeConnect();
            if (GetTcpToken())
            {


                if (F1101())
                {
                    CancelEntrust(F11205SelectedItem);
                }
            }
            if (ConnectHelper.TcpClient != null)
            {
                ConnectHelper.TcpClient.Close();
            }
            // Both grids are reloaded after the attempt, even when connecting or login failed.
            QryCommand.Execute(null);
        }

        /// <summary>
        /// 撤单 1602
        /// </summary>
        /// <returns></returns>
        private bool CancelEntrust(F11205_Info Info)
        {
            byte[] bytes = new byte[1024];

            // Cancels one entrust with function withdrawFuncNo. The row supplies the session and
            // entrust number, and AccountID comes from the FundAccount field rather than the row.
            F1602_Request request = new F1602_Request();
            request.Head.uFuncNo = withdrawFuncNo;
            request.Head.uMsgType = 0x01;
            request.Head.uToken = tcpToken;
            request.Head.uMsgLen = request.EncryptionLength();

            // Partition 5 and order reference "0" are fixed values. The broker order id is the
            // entrust number as text.
            request.Data.OrderPartition = 5;
            request.Data.SessionNo = Info.SessionNo;
            request.Data.AccountID = FundAccount;
            request.Data.BrokerOrderID = Info.EntrustNo.ToString();
            request.Data.OrderRef = "0";


            byte[] requestBytes = request.CommonStructToBytes();
            int receiveCount = 0;
            try
            {
                ConnectHelper.TcpClient.Send(requestBytes);
                TcpMsgHeader head;
                uint uFuncNo;
                do
                {
                    ConnectHelper.TcpClient.Receive(bytes, bytes.Length, SocketFlags.None);
                    uFuncNo = StructUtil.BytesToStruct<TcpMsgHeader>(bytes).uFuncNo;
                    // Waits for the reply carrying withdrawFuncNo, reading at most ten replies.
                    if (withdrawFuncNo == uFuncNo)
                    {
                        break;
                    }
                    receiveCount++;
                } while (10 != receiveCount);

                head = StructUtil.BytesToStruct<TcpMsgHeader>(bytes);
                // On message type 128 the success message is shown here. WithdrawEntrust ignores
                // the return value.
                if (128 == head.uMsgType)
                {
                    HsMessageBox.Show((Window)this.CurrentWindow, "委托撤单成功！", true);
                    return true;
                }
                else
                {
                    TcpError model = StructUtil.BytesToStruct<TcpError>(bytes);
                    HsMessageBox.Show((Window)this.CurrentWindow, model.ErrorMsg, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                UcfContext.LogError(ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                HsMessageBox.Show("指定交易请求异常,请确保连接是否正常！", true);

                return false;
            }
        }

        #region 复选框基础命令

        /// <summary>
        /// 判断是否选中代码命令 （全选与取消全选）
        /// </summary>
        public ICommand CheckALLCommand
        {
            get
            {
                // Sets every row's IsChecked to match the header box. It does not change
                // IsCheckAll itself.
                return new RelayCommand<bool>(isChecked =>
                {
                    if (isChecked)
                    {
                        foreach (var item in F10707_InfoShow)
                        {

                            item.IsChecked = true;

                        }
                    }
                    else
                    {
                        foreach (var item in F10707_InfoShow)
                        {
                            item.IsChecked = false;
                        }
                    }
                },isChecked=>
                {
                    // The command is enabled only when the surplus grid has at least one row.
                    if (F10707_InfoShow != null && F10707_InfoShow.Count > 0)
                    {
                        return true;
                    }
                    return false;
                });
            }
        }
        /// <summary>
        /// 页码命令
        /// </summary>
        public ICommand PageIndexChangeCommand
        {
            get
            {
                return new RelayCommand(() => 
                {
                    // Page changes are ignored until the stored view is activated. This needs
                    // PluginLoadedCommand to have set the view first.
                    if (!view.IsActivated)
                    {
                        return;
                    }
                    F11205_InfoShow.Clear();
                    // The cast to long happens before multiplying. For example, page 3 with
                    // pageSize 50 gives offset 100, which is stored and passed as the start
                    // position.
                    entrustPosition = ((long)(this.EntrustCurrIndex - 1)) * pageSize;
                    GetCrdtEntrust(0, entrustPosition);
                });
            }
        }

        /// <summary>
        /// 撤单命令
        /// </summary>
        public ICommand WithdrawCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    WithdrawEntrust();
                });
            }
        }
        #endregion
        /// <summary>
        /// 全选和取消全选之间的联动
        /// </summary>
        public ICommand IsCheckedCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Derives the header state from the rows: all unchecked gives false, all
                    // checked gives true, and a mix gives null. An empty list matches the first
                    // test and gives false.
                    if (F10707_InfoShow != null)
                    {
                        if (F10707_InfoShow.All(p => p.IsChecked == false))
                        {
                            IsCheckAll = false;
                        }
                        else if (F10707_InfoShow.All(p => p.IsChecked == true))
                        {
                            IsCheckAll = true;
                        }
                        else
                        {
                            IsCheckAll = null;
                        }
                    }
                });
            }
        }
        #endregion
    }
}
