/*
 * Lists a fund account's contracts that can be postponed and submits postponement requests for
 * them through two TCP functions: 10708 to read and 10705 to apply. A query first asks the server
 * for a row count, then fetches pages of MaxPageCount rows into F10708_InfoShow, which the grid
 * shows. An apply either sends the checked contracts' IDs as one comma-bracketed list or sends a
 * customer-level request. It adds up the success counts from the responses, reports them, and then
 * reruns the query. Both requests take their message type and token from the selected CoreStatus
 * entry, so F10708_InfoInit must run (on plugin load) before any query or apply.
 */
using HSUCF.WPF.Core;
using HSUCF.WPF.Controls;
using HSUF.Framework;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using OBLELIN.CrdtTrade.Sdk.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;

namespace OBLELIN.CrdtTrade.ViewModels
{
    /// <summary>
    /// View model for the postponement screen; bound state lives in GetValue/SetValue properties,
    /// while the private counters below only mean something during one Apply call.
    /// </summary>
    public class CompactPostponeApplyVM : UfcViewModel
    {
        #region private member
        /// <summary>
        /// 查询合约展期申请的功能号
        /// </summary>
        readonly ushort QueryfuncNo = 10708;
        /// <summary>
        /// 申请合约展期的功能号
        /// </summary>
        readonly ushort ApplyfuncNo = 10705;

        /// <summary>
        /// Page size: used both as the step between server offsets and as the number of rows asked
        /// for per page; e.g. page 3 starts at offset (3 - 1) * 50 = 100.
        /// </summary>
        ushort MaxPageCount = 50;
        /// <summary>
        /// Composite format strings built once in the constructor from configured digit counts,
        /// e.g. BalanceDigit 2 gives "{0:F2}", which renders 12.5 as "12.50".
        /// </summary>
        readonly string BalanceFormat;
        readonly string priceFormat;

        /// <summary>
        /// Running totals for one Apply call: how many contract IDs were sent and the sum of
        /// SuccessCount over every response; reset at the start of Apply and in F10708_InfoInit.
        /// </summary>
        int CompactTotalCount = 0;
        int ApplySumCount = 0;


        /// <summary>
        /// Error log text from the latest apply response, with '|' turned into line breaks; each
        /// CompactPostponeApply call overwrites it, so after several batches only the last batch's
        /// text remains.
        /// </summary>
        string ApplyFailReason;

        #endregion
        public CompactPostponeApplyVM()
        {
            F10708_InfoShow = new ObservableCollection<F10708_Info>();
            // Settings must be loaded before the digit counts below are read into the format
            // strings.
            ConstsSettings.GetConstsSettings();//初始化配置
            BalanceFormat = "{0:F" + ConstsSettings.BalanceDigit + "}";
            priceFormat = "{0:F" + ConstsSettings.PriceDigit + "}";
        }
        #region MVVM属性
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
        /// <summary>
        /// Choices for which server the requests go to; each Value is a decimal string that is
        /// later parsed to a byte for the message type.
        /// </summary>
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
        /// 1-based page number; GetF10708_InfoList turns it into a row offset with unsigned
        /// arithmetic, so it must be at least 1 before a fetch or the offset wraps around.
        /// </summary>
        public uint CurrIndex
        {
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }
        /// <summary>
        /// Row count reported by the server's count request; it drives the paging loop in QryData
        /// and the success check for customer-level applies.
        /// </summary>
        public int TotalCount
        {
            get { return GetValue(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }
        public ObservableCollection<F10708_Info> F10708_InfoShow
        {
            get { return GetValue(() => F10708_InfoShow); }
            set { SetValue(() => F10708_InfoShow, value); }
        }
        #endregion
        #region UI事件命令

        /// <summary>
        /// 插件加载时的事件
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get
            {
                return new RelayCommand(OnPluginLoaded);
            }
        }
        /// <summary>
        /// 查询事件
        /// </summary>
        public ICommand QryCommand
        {
            get { return new RelayCommand(OnQry, OnQryForValidate); }
        }
        /// <summary>
        /// 全选的事件
        /// </summary>
        public ICommand CheckALLCommand
        {
            get { return new RelayCommand(OnCheckALL, OnCheckALLForValidate); }
        }

        /// <summary>
        /// 取消选择的事件命令
        /// </summary>
        public ICommand UnCheckCommand
        {
            get { return new RelayCommand(OnUnCheck, OnUnCheckForValidate); }
        }
        /// <summary>
        /// 合约展期申请的命令
        /// </summary>
        public ICommand CompactApplyCommand
        {
            get { return new RelayCommand(OnCompactApply, OnCompactApplyForValidate); }
        }

        /// <summary>
        /// 客户展期申请的命令
        /// </summary>
        public ICommand CustomerApplyCommand
        {
            get { return new RelayCommand(OnCustomerApply, OnCustomerApplyForValidate); }
        }
        #endregion
        #region UI事件处理器
        /// <summary>
        /// 加载插件
        /// </summary>
        void OnPluginLoaded()
        {
            // Fills the server choices and selects the first one, so CoreStatus is non-null for
            // later requests.
            F10708_InfoInit();
        }
        /// <summary>
        /// 根据选择条件查询合约展期信息
        /// </summary>
        public void QryData()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(FundAccount))
                    throw new Exception("资产账号或客户编号不能为空！");

                CurrIndex = 1;//重置查询起始索引下标
                TotalCount = 0;
                F10708_InfoShow.Clear();//清空显示的DataGrid
                // The count request (TotalAction 1) only sets TotalCount and adds no rows.
                // TotalCount is read straight after, so the handler must have run by then; on an
                // error response it stays 0 and no pages are fetched.
                GetF10708_InfoList(1);

                if (TotalCount > 0)
                {
                    // Pages are fetched for i = 0..pageCount inclusive: TotalCount 120 gives
                    // pageCount 2 and pages 1, 2, 3 at offsets 0, 50, 100; TotalCount 100 also
                    // gives three requests, the third starting at offset 100.
                    int pageCount = TotalCount / MaxPageCount;

                    for (uint i = 0; i <= pageCount; i++)
                    {
                        CurrIndex = i + 1;
                        GetF10708_InfoList(0);
                    }

                }
            }
            catch (Exception e)
            {
                HsMessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// 初始化F10708_Info
        /// </summary>
        void F10708_InfoInit()
        {
            CoreStatus_InfoShow = new ObservableCollection<NameValue>()
            {
                new NameValue()
                {
                    // Hex strings parsed with base 16: "2" stays "2" and "22" becomes "34", the
                    // value the request builders compare against to pick
                    // SvaleInfoServer.SlaveToken.
                    Value = Convert.ToInt32("2",16).ToString(),
                    Name = "主机"
                },
                new NameValue()
                {
                    Value = Convert.ToInt32("22",16).ToString(),
                    Name = "备机"
                }
            };
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
            CompactTotalCount = 0;
            ApplySumCount = 0;
        }
        /// <summary>
        /// 获取合约信息
        /// </summary>
        void GetF10708_InfoList(int TotalAction = 0)
        {
            TcpMsgHeader header = new TcpMsgHeader
            {
                uFuncNo = QueryfuncNo,
                uMsgType = Convert.ToByte(CoreStatus.Value),
            };

            // The "备机" entry (Value "34") uses SvaleInfoServer.SlaveToken; any other selection
            // uses the token from TcpToken.Head.
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
                header.uToken = TcpToken.Head.uToken;
            // Offset = (CurrIndex - 1) * MaxPageCount; the request always asks for a full page of
            // MaxPageCount rows.
            BizReqHeader bizReq = new BizReqHeader()
            {
                szPositionSequenceNumber = (CurrIndex - 1) * MaxPageCount,
                uRequestNumber = MaxPageCount
            };

            //执行查询
            _Context.CmdManger.F10708InfoCommand.ExecuteSync(new F10708_Request()
            {
                header = header,
                BizReq = bizReq,
                FundAccount = FundAccount,
                StockCode = StockCode,
                RemoveCompactStatusStr = "3,5",
                RemoveCompactPostponeStatus = "1,2,4",
                TotalAction = TotalAction,
            }, (wr) =>
            {
                // On a transport or server error, ErrorNo 0 gets a generic message and anything
                // else gets the server's text; no rows are added and TotalCount is left as it was.
                if (wr.Result.IsError)//通信异常
                {
                    if (wr.Result.ErrorNo == 0)
                        HsMessageBox.Show("应答异常！", true);
                    else
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);

                    return;
                }

                //获取可展期合约数量
                if (TotalAction == 1)
                {
                    // The count call reads RowCount from the first returned item only.
                    TotalCount = wr.Result.InfoList.FirstOrDefault().RowCount;
                    return;
                }

                // Each returned row becomes a new unchecked F10708_Info, with interest, balance
                // and fare formatted to the configured balance digits; rows are appended, so pages
                // pile up in order until the next QryData clears the list.
                foreach (var item in wr.Result.InfoList)
                {
                    F10708_Info F10708 = new F10708_Info();
                    F10708.CompactID = item.CompactID;
                    F10708.StockCode = item.StockCode;
                    F10708.StockName = item.StockName;
                    F10708.YearRate = Convert.ToDecimal(item.YearRate);
                    F10708.CompactStatus = item.CompactStatus;
                    F10708.ExchangeID = item.ExchangeID;
                    F10708.CompactType = item.CompactType;
                    F10708.RealCompactAmount = item.RealCompactAmount;
                    F10708.RealCompactInterest = String.Format(BalanceFormat, item.RealCompactInterest);
                    F10708.RealCompactBalance = String.Format(BalanceFormat, item.RealCompactBalance);
                    F10708.RealCompactFare = String.Format(BalanceFormat, item.RealCompactFare);
                    F10708.RetEndDate = item.RetEndDate;
                    F10708.CompactPostponeStatus = item.CompactPostponeStatus;
                    F10708.IsChecked = false;
                    F10708_InfoShow.Add(F10708);
                }
            });
        }

        /// <summary>
        /// 批量申请展期
        /// </summary>
        /// <param name="ActionIn">0-合约展期申请；1-客户展期申请</param>
        public void Apply(char ActionIn)
        {
            //初始化显示申请条数为0
            ApplySumCount = 0;
            CompactTotalCount = 0;

            // IDs are sent bracketed by commas, e.g. checked contracts A and B give ",A,B,"; a
            // customer-level request sends just ",".
            string CompactIdStr = ",";
            int Count = 0;
            if (ActionIn == '0')
            {
                // A contract-level apply needs 1 to 50 checked rows; anything else is rejected
                // before any request is sent, and these returns come before the try, so they skip
                // the requery in finally.
                if (F10708_InfoShow.FirstOrDefault(o => o.IsChecked == true) == null)
                {
                    HsMessageBox.Show("请选择需要申请的信息！");
                    return;
                }
                else if (F10708_InfoShow.Where(o => o.IsChecked == true).Count() > 50)
                {
                    HsMessageBox.Show("单次合约申请最多只能选择50条，目前已选择" + F10708_InfoShow.Where(o => o.IsChecked == true).Count() + "条记录！");
                    return;
                }
            }
            try
            {
                if (ActionIn == '0')
                {
                    //达到50条报文发送一次
                    foreach (F10708_Info x in F10708_InfoShow.Where(x => x.IsChecked == true))
                    {
                        // Sends a batch at every 50th ID and the remainder after the loop; since
                        // at most 50 rows can be selected, this makes exactly one request: inside
                        // the loop when there are 50 IDs, after it when there are fewer.
                        CompactIdStr = CompactIdStr + x.CompactID + ",";
                        Count += 1;
                        if (Count >= 50)
                        {
                            CompactPostponeApply(CompactIdStr, 0);
                            CompactIdStr = ",";
                            Count = 0;
                        }
                    }
                    if (Count > 0)
                    {
                        CompactPostponeApply(CompactIdStr, 0);
                        CompactIdStr = ",";
                        Count = 0;
                    }
                }
                else
                {
                    // Customer-level request: ActionIn 1 with the bare "," ID list.
                    CompactPostponeApply(CompactIdStr, 1);
                }
                if (ActionIn == '0')
                {
                    // The counts added up by the response handlers decide which summary appears;
                    // the failure text comes from ApplyFailReason.
                    if (CompactTotalCount == ApplySumCount)
                        HsMessageBox.Show("合约展期申请已提交完毕，申请总条数：" + CompactTotalCount + ", 申请成功条数：" + ApplySumCount);
                    else
                        HsMessageBox.Show("合约展期申请已提交完毕，申请总条数：" + CompactTotalCount + ", 申请成功条数：" + ApplySumCount + "\n失败原因：" + ApplyFailReason);
                }
                else
                {
                    // For a customer-level request a summary appears only when the success count
                    // equals TotalCount from the last query; the response handler has already
                    // shown any non-empty ErrorLog.
                    if (TotalCount == ApplySumCount)
                        HsMessageBox.Show("客户展期申请已提交完毕，申请成功条数：" + ApplySumCount);
                }
            }
            catch (Exception e)
            {
                HsMessageBox.Show(e.Message);
            }
            finally
            {
                // QryData clears and rebuilds the list, so every check mark is lost after an
                // apply.
                QryData();//无论操作成功还是失败，都要重新查询列表数据
            }
        }
        /// <summary>
        /// 批量申请展期
        /// </summary>
        void CompactPostponeApply(string CompactIdStr, int ActionIn)
        {
            ApplyFailReason = "";
            TcpMsgHeader header = new TcpMsgHeader
            {
                uFuncNo = ApplyfuncNo,
                uMsgType = Convert.ToByte(CoreStatus.Value),
            };

            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
                header.uToken = TcpToken.Head.uToken;
            //执行申请
            _Context.CmdManger.F10705InfoCommand.ExecuteSync(new F10705_Request()
            {
                header = header,
                FundAccount = FundAccount,
                CompactId = CompactIdStr,
                ActionIn = ActionIn,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,//操作人
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch,
            }, (wr) =>
            {
                // For customer-level requests any non-empty ErrorLog is shown at once, with '|'
                // separators turned into line breaks.
                if (!string.IsNullOrEmpty(wr.Result.Info.ErrorLog) && ActionIn == 1)//ErrorLog存放调用交易系统接口返回的错误信息，成功为“成功”
                {
                    HsMessageBox.Show(wr.Result.Info.ErrorLog.Replace('|', '\n'), true);
                }
                var p = wr.Result.Info;
                // The sent count is the number of items left after trimming the outer commas:
                // ",A,B," gives 2; the customer-level "," trims to an empty string, which Split
                // still returns as one item, so it counts 1.
                CompactTotalCount += CompactIdStr.TrimStart(',').TrimEnd(',').Split(',').Count();
                ApplySumCount += p.SuccessCount;       //成功总笔数
                ApplyFailReason += p.ErrorLog.Replace('|', '\n');
            });
        }

        #region 查询事件及执行请求CommandCanExecute判断规则
        /// <summary>
        /// 重新查询
        /// </summary>
        void OnQry()
        {
            QryData();
        }
        bool OnQryForValidate()
        {
            // The query button stays disabled until an account is entered; QryData repeats the
            // check for direct callers.
            if (string.IsNullOrWhiteSpace(FundAccount))
                return false;

            return true;
        }
        /// <summary>
        /// 全选事件
        /// </summary>
        void OnCheckALL()
        {
            // Checks at most the first 50 rows, matching the 50-row limit Apply enforces; Count
            // goes up before the test, so the 50th row is checked before returning.
            int Count = 0;
            foreach (var item in F10708_InfoShow)
            {
                Count += 1;
                item.IsChecked = true;
                if (Count >= 50)
                    return;
            }
        }
        bool OnCheckALLForValidate()
        {
            if (F10708_InfoShow != null && F10708_InfoShow.Count > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 取消选择事件
        /// </summary>
        void OnUnCheck()
        {
            foreach (var item in F10708_InfoShow)
            {
                if (item.IsChecked)
                    item.IsChecked = false;
            }
        }
        bool OnUnCheckForValidate()
        {
            if (F10708_InfoShow != null && F10708_InfoShow.Count > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 合约延期申请事件
        /// </summary>
        void OnCompactApply()
        {
            Apply('0');
        }
        bool OnCompactApplyForValidate()
        {
            // Both apply commands are enabled whenever the list has rows, whatever is checked;
            // Apply checks the selection itself.
            if (F10708_InfoShow.Count <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// 客户延期申请事件
        /// </summary>
        void OnCustomerApply()
        {
            Apply('1');
        }
        bool OnCustomerApplyForValidate()
        {
            if (F10708_InfoShow.Count <= 0)
                return false;

            return true;
        }
        #endregion
        #endregion
    }
    public class CbItem
    {
        public char ItemType { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Returns ItemType as a one-character string rather than ItemName.
        /// </summary>
        public override string ToString()
        {
            return ItemType.ToString();
        }
    }
}
