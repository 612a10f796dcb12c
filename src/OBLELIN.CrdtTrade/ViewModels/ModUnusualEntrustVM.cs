/*
 * Backs a view where an operator looks up a fund account's credit entrusts and acts on the
 * selected one. InitData runs on load and fills the host/backup and write-back choices. NewHeader
 * then uses the chosen host to set the message type and token of every request. QryData resets
 * paging, asks for the row count, then fetches each page of detail rows into F11205_InfoShow.
 * Confirm, Deal and WriteBack send the selected row's identifiers together with the entered
 * quantity and price, or the chosen status. ShowResult reports each reply and re-runs the query on
 * success.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using OBLELIN.CrdtTrade.Common.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;

namespace OBLELIN.CrdtTrade.ViewModels
{
    /// <summary>
    /// 修改异常委托：查询账户的委托，对选中的委托人工确认、成交或回写
    /// </summary>
    public class ModUnusualEntrustVM : UfcViewModel
    {
        #region 字段属性
        /// <summary>
        /// Function numbers that NewHeader writes into the request header: one for the entrust
        /// query and one each for confirm, deal and write-back.
        /// </summary>
        private readonly ushort entrustQryFuncNo = 11205;

        private readonly ushort confirmFuncNo = 8055;

        private readonly ushort dealFuncNo = 8056;

        private readonly ushort writeBackFuncNo = 8057;

        /// <summary>
        /// Rows asked for per page, and also the step between page offsets in GetCrdtEntrust.
        /// </summary>
        private ushort pageSize = 50;

        /// <summary>
        /// Turns the zero-padded time numbers of each reply row into display strings.
        /// </summary>
        private TimeConvert timeConvert = new TimeConvert();

        private readonly string balanceFormat;

        private readonly string priceFormat;
        #endregion

        #region 构造器
        public ModUnusualEntrustVM()
        {
            F11205_InfoShow = new ObservableCollection<F11205_Info>();

            // Loads the digit counts before the format strings are built so that they use the
            // file's values. A missing file or key throws here, and the view model is not created.
            ConstsSettings.GetConstsSettings();
            // With BalanceDigit 2 this builds "{0:F2}", so a balance of 1234.5 shows as "1234.50".
            // priceFormat is built the same way from PriceDigit.
            balanceFormat = "{0:F" + ConstsSettings.BalanceDigit + "}";
            priceFormat = "{0:F" + ConstsSettings.PriceDigit + "}";
        }
        #endregion

        #region 页面属性
        public string FundAccount
        {
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        /// <summary>
        /// Filled by InitData with two entries, host and backup, whose values NewHeader reads.
        /// </summary>
        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return GetValue(() => CoreStatus_InfoShow); }
            set { SetValue(() => CoreStatus_InfoShow, value); }
        }

        /// <summary>
        /// 选中的主机备机状态
        /// </summary>
        public NameValue CoreStatus
        {
            get { return GetValue(() => CoreStatus); }
            set { SetValue(() => CoreStatus, value); }
        }

        /// <summary>
        /// One-based page number; GetCrdtEntrust turns it into the row offset of the request.
        /// </summary>
        public uint CurrIndex    //页码
        {
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }

        /// <summary>
        /// Row count from the count query; when it is 0, QryData fetches no detail pages.
        /// </summary>
        public int TotalCount
        {
            get { return GetValue(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }

        public ObservableCollection<F11205_Info> F11205_InfoShow  //委托集合
        {
            get { return GetValue(() => F11205_InfoShow); }
            set { SetValue(() => F11205_InfoShow, value); }
        }

        /// <summary>
        /// The row that Confirm, Deal and WriteBack act on; when it is null, CheckSelected stops
        /// all three.
        /// </summary>
        public F11205_Info F11205SelectedItem
        {
            get { return GetValue(() => F11205SelectedItem); }
            set { SetValue(() => F11205SelectedItem, value); }
        }

        /// <summary>
        /// 申报（成交）数量
        /// </summary>
        public long ReportNum
        {
            get { return GetValue(() => ReportNum); }
            set { SetValue(() => ReportNum, value); }
        }

        /// <summary>
        /// 申报（成交）价格
        /// </summary>
        public double ReportPrice
        {
            // Entered as a decimal price; PriceInLi scales it by 1000 before it goes into the
            // confirm and deal requests.
            get { return GetValue(() => ReportPrice); }
            set { SetValue(() => ReportPrice, value); }
        }

        /// <summary>
        /// 回写状态集合
        /// </summary>
        public ObservableCollection<NameValue> WriteBackStatusList
        {
            get { return GetValue(() => WriteBackStatusList); }
            set { SetValue(() => WriteBackStatusList, value); }
        }

        /// <summary>
        /// Its Value's first character is sent as the new status in WriteBack.
        /// </summary>
        public NameValue WriteBackStatus
        {
            get { return GetValue(() => WriteBackStatus); }
            set { SetValue(() => WriteBackStatus, value); }
        }
        #endregion

        #region Command
        /// <summary>
        /// 窗体加载完成事件
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            // Each read builds a new command. This load handler must run before any request,
            // because NewHeader reads CoreStatus, which is only set here.
            get { return new RelayCommand(InitData); }
        }

        /// <summary>
        /// 查询命令
        /// </summary>
        public ICommand QryCommand
        {
            // The query can run only while FundAccount holds non-blank text.
            get { return new RelayCommand(QryData, () => !string.IsNullOrWhiteSpace(FundAccount)); }
        }

        /// <summary>
        /// 人工确认命令
        /// </summary>
        public ICommand ConfirmCommand
        {
            get { return new RelayCommand(Confirm); }
        }

        /// <summary>
        /// 人工成交命令
        /// </summary>
        public ICommand DealCommand
        {
            get { return new RelayCommand(Deal); }
        }

        /// <summary>
        /// 回写状态命令
        /// </summary>
        public ICommand WriteBackCommand
        {
            get { return new RelayCommand(WriteBack); }
        }
        #endregion

        #region 请求处理
        /// <summary>
        /// 初始化主机、备机与回写状态
        /// </summary>
        private void InitData()
        {
            // The values come from hex strings, "2" giving "2" and "22" giving "34"; NewHeader
            // compares against "34" to detect the backup.
            CoreStatus_InfoShow = new ObservableCollection<NameValue>()
            {
                new NameValue() { Value = Convert.ToInt32("2", 16).ToString(), Name = "主机" },
                new NameValue() { Value = Convert.ToInt32("22", 16).ToString(), Name = "备机" }
            };
            // Defaults to the host entry, so requests go to the host until the user changes the
            // choice.
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();

            WriteBackStatusList = new ObservableCollection<NameValue>()
            {
                new NameValue() { Value = "2", Name = "已报" },
                new NameValue() { Value = "6", Name = "已撤" },
                new NameValue() { Value = "8", Name = "已成" },
                new NameValue() { Value = "9", Name = "废单" }
            };
            // Defaults to the first status, value "2".
            WriteBackStatus = WriteBackStatusList.FirstOrDefault();
        }

        private TcpMsgHeader NewHeader(ushort funcNo)
        {
            // The message type is the chosen value as a byte: 2 for the host and 34 for the
            // backup.
            TcpMsgHeader header = new TcpMsgHeader() { uFuncNo = funcNo, uMsgType = Convert.ToByte(CoreStatus.Value) };
            // The backup uses the slave token set in SvaleInfoServer; the host uses the token from
            // TcpToken.
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            return header;
        }

        /// <summary>
        /// 查询账户的全部委托：先查总笔数，再按页查询
        /// </summary>
        private void QryData()
        {
            try
            {
                // Resets paging and empties the list, so a re-query after an action replaces the
                // rows instead of appending to them. A null FundAccount makes Trim throw, and the
                // catch below shows the error.
                CurrIndex = 1;
                TotalCount = 0;
                F11205_InfoShow.Clear();
                FundAccount = FundAccount.Trim();

                // The count request must have set TotalCount in its callback before the check
                // below reads it.
                GetCrdtEntrust(1);
                if (TotalCount > 0)
                {
                    // Integer division. With TotalCount 120 and pageSize 50, pageCount is 2, so
                    // the loop fetches pages 1, 2 and 3 at offsets 0, 50 and 100.
                    int pageCount = TotalCount / pageSize;
                    for (uint i = 0; i <= pageCount; i++)
                    {
                        CurrIndex = i + 1;
                        GetCrdtEntrust(0);
                    }
                }
            }
            catch (Exception ex)
            {
                HsMessageBox.Show(ex.Message, "错误");
            }
        }

        /// <summary>
        /// 信用委托信息查询 操作类型 0查询明细 1查询总笔数
        /// </summary>
        private void GetCrdtEntrust(int action)
        {
            // The offset is (CurrIndex - 1) * pageSize, so page 3 starts at row 100.
            BizReqHeader BizReq = new BizReqHeader()
            {
                szPositionSequenceNumber = (CurrIndex - 1) * pageSize,
                uRequestNumber = pageSize
            };
            // The same request serves both modes; action goes into TotalAction and picks a count
            // or the detail rows.
            _Context.CmdManger.QueryCrdtSingleClientEntrustCommand.ExecuteSync(
                new F11205_Request() { header = NewHeader(entrustQryFuncNo), BizReq = BizReq,
                    FundAccount = FundAccount, EntrustProp = "!", EntrustBs = '!', EntrustStatus = '!',
                    ExhcnageType = "!", EntrustType = '!', EntrustStatusStr = string.Empty, OfferTypeIndex = -1,
                    TotalAction = action },
                wr =>
                {
                    // An error with ErrorNo 0 shows a generic reply-error text; otherwise the
                    // server's message is shown.
                    if (wr.Result.IsError)
                    {
                        HsMessageBox.Show(wr.Result.ErrorNo == 0 ? "应答异常！" : wr.Result.ErrorMessage, true);
                        return;
                    }
                    if (action == 1)
                    {
                        // In count mode only the RowCount of the first returned row is used.
                        TotalCount = wr.Result.InfoList.FirstOrDefault().RowCount;
                        return;
                    }
                    foreach (var item in wr.Result.InfoList)
                    {
                        F11205_Info model = new F11205_Info();
                        // Times are left-padded to nine digits before conversion, so 93015000
                        // becomes "093015000".
                        model.CurrTime = timeConvert.Convert(item.CurrTime.ToString().PadLeft(9, '0'), null, null, null).ToString();
                        model.EntrustNo = item.EntrustNo;
                        model.RecordNo = item.RecordNo;
                        model.OrderId = item.OrderId;
                        model.OpBranchNo = item.OpBranchNo;
                        model.OperatorNo = item.OperatorNo;
                        model.ExchangeType = item.ExchangeType.Trim();
                        model.SeatNo = item.SeatNo;
                        model.StockCode = item.StockCode;
                        model.EntrustBs = item.EntrustBs;
                        model.EntrustType = item.EntrustType;
                        model.EntrustProp = item.EntrustProp;
                        model.EntrustStatus = item.EntrustStatus;
                        model.EntrustAmount = item.EntrustAmount;
                        // Prices and the business balance are stored as strings formatted with the
                        // configured digit counts.
                        model.EntrustPrice = string.Format(priceFormat, item.EntrustPrice);
                        model.BusinessAmount = item.BusinessAmount;
                        model.BusinessPrice = string.Format(priceFormat, item.BusinessPrice);
                        model.BusinessBalance = string.Format(balanceFormat, item.BusinessBalance);
                        model.WithdrawAmount = item.WithdrawAmount;
                        model.ReportTime = timeConvert.Convert(item.ReportTime.ToString().PadLeft(9, '0'), null, null, null).ToString();
                        model.SessionNo = item.SessionNo;
                        model.CompactId = item.CompactId;
                        // The cash-group value is shown as the prompt text of system dictionary
                        // entry "31051".
                        model.CashGroupProp = HsufContext.UfcDic.GetSysDictionaryByDictEntry("31051", item.CashgroupProp.ToString()).DictPrompt;
                        model.ErrMsg = item.ErrMsg;
                        F11205_InfoShow.Add(model);
                    }
                });
        }

        /// <summary>
        /// 应答处理：失败提示原因，成功提示后重新查询
        /// </summary>
        private void ShowResult(TcpBaseResponse result, string successMessage)
        {
            // Confirm, Deal and WriteBack all share this reply handling.
            if (result.IsError)
            {
                HsMessageBox.Show(result.ErrorNo == 0 ? "应答异常！" : result.ErrorMessage, true);
                return;
            }
            HsMessageBox.Show(successMessage);
            // On success the whole query is rebuilt from page 1, so the grid shows the changed
            // row.
            QryData();
        }

        private bool CheckSelected()
        {
            // Shows a prompt and returns false when no row is selected, which ends the calling
            // action.
            if (F11205SelectedItem == null)
            {
                HsMessageBox.Show("请选择委托记录！", true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 价格（厘）
        /// </summary>
        private long PriceInLi()
        {
            // Math.Round with default midpoint-to-even rounding. For example, 10.235 becomes
            // 10235.
            return (long)Math.Round(ReportPrice * 1000);
        }

        /// <summary>
        /// 人工确认 8055
        /// </summary>
        private void Confirm()
        {
            if (!CheckSelected())
            {
                return;
            }
            // All request fields come from this row, except the quantity, price and status, which
            // come from the page's inputs.
            var item = F11205SelectedItem;
            // The amount is quantity times the scaled price, e.g. 100 × 10235 = 1023500. A null
            // operator number is sent as a single space. Unlike Deal, this request also carries
            // EntrustType and EntrustNo as a string.
            _Context.CmdManger.CrdtOfferConfirmCommand.ExecuteSync(new F8055_Request()
            {
                header = NewHeader(confirmFuncNo),
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,
                RecordNo = item.RecordNo,
                ConfirmNum = ReportNum,
                ReportPrice = PriceInLi(),
                ReportAmount = ReportNum * PriceInLi(),
                EntrustType = item.EntrustType,
                ManualMode = '1',
                FundAccount = FundAccount,
                OrderID = item.OrderId,
                ExchangeType = item.ExchangeType,
                EntrustNo = item.EntrustNo.ToString(),
                StockCode = item.StockCode,
                EntrustProp = item.EntrustProp
            }, wr => ShowResult(wr.Result, "委托确认成功！"));
        }

        /// <summary>
        /// 人工成交 8056
        /// </summary>
        private void Deal()
        {
            if (!CheckSelected())
            {
                return;
            }
            var item = F11205SelectedItem;
            // Sends the same quantity, scaled price and amount as Confirm, but in the deal fields,
            // and omits EntrustType and EntrustNo.
            _Context.CmdManger.CrdtOfferDealCommand.ExecuteSync(new F8056_Request()
            {
                header = NewHeader(dealFuncNo),
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,
                RecordNo = item.RecordNo,
                BusinessNum = ReportNum,
                BusinessPrice = PriceInLi(),
                BusinessAmount = ReportNum * PriceInLi(),
                FundAccount = FundAccount,
                OrderID = item.OrderId,
                ExchangeType = item.ExchangeType,
                StockCode = item.StockCode,
                EntrustProp = item.EntrustProp
            }, wr => ShowResult(wr.Result, "委托成交成功！"));
        }

        /// <summary>
        /// 回写委托状态 8057
        /// </summary>
        private void WriteBack()
        {
            if (!CheckSelected())
            {
                return;
            }
            var item = F11205SelectedItem;
            // Sends no quantity or price. The status is the first character of the chosen value,
            // e.g. "8" becomes '8'.
            _Context.CmdManger.CrdtOfferWriteBackCommand.ExecuteSync(new F8057_Request()
            {
                header = NewHeader(writeBackFuncNo),
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,
                RecordNo = item.RecordNo,
                OrderID = item.OrderId,
                EntrustType = item.EntrustType,
                ExchangeType = item.ExchangeType,
                WriteBackStatus = WriteBackStatus.Value[0],
                EntrustProp = item.EntrustProp,
                FundAccount = FundAccount
            }, wr => ShowResult(wr.Result, "委托回写成功！"));
        }
        #endregion
    }
}
