/*
 * Lets a user look up a fund account's credit contracts and settle their interest from a WPF grid,
 * sending requests to the main or backup host chosen in CoreStatus. Loading the plugin fills the
 * host list and the three option lists, leaving each option unselected. A query first asks
 * function 10708 for the row count only, then pages in rows 50 at a time into F10708_InfoShow.
 * Paying walks the checked rows, sends the valid contract IDs to function 10704 in comma-joined
 * batches using the chosen mode, rate-reset and type options, and then runs the query again. Each
 * row's IsChecked feeds the three-state IsCheckAll, and the type choice decides which rate options
 * and fine-rate field are offered.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using HSUF.Framework.Core.Plugin;
using HSUCF.WPF.Controls;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using OBLELIN.CrdtTrade.Sdk.Model;
using HSUF.Framework;
using HSUF.Framework.Models;
using HSUCF.WPF.Core;
using OBLELIN.Domain.Models;
using OBLELIN.Domain.Services;
//合约利息偿还
namespace OBLELIN.CrdtTrade.ViewModels
{
    public class ClientInterestPayVM : UfcViewModel
    {
        private readonly ushort queryFuncNo = 10708;  //合约持仓查询
        private readonly ushort payInterestFuncNo = 10704; //合约结息
        private CbItem resetFineRateItem = new CbItem { ItemName = "重置罚息利率", ItemType = '2' };
        /// <summary>
        /// Trimmed before each query and sent with both the query and the payment request; payment
        /// is skipped while it is null.
        /// </summary>
        public string FundAccount
        {
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        /// <summary>
        /// 合约号
        /// </summary>
        public string CompactId
        {
            get { return GetValue(() => CompactId); }
            set { SetValue(() => CompactId, value); }
        }


        /// <summary>
        /// Three-state header checkbox value: true when every row is checked, false when none is,
        /// null when some are, as set by IsCheckedCommandHandle.
        /// </summary>
        public bool? IsCheckAll
        {
            get { return GetValue(() => IsCheckAll); }
            set { SetValue(() => IsCheckAll, value); }
        }

        public ObservableCollection<NameValue> CoreStatus_InfoShow
        {
            get { return GetValue(() => CoreStatus_InfoShow); }
            set { SetValue(() => CoreStatus_InfoShow, value); }
        }

        /// <summary>
        /// Selected host; its Value is "2" for the main host or "34" for the backup host, and it
        /// becomes the message type of every request.
        /// </summary>
        public NameValue CoreStatus
        {
            get { return GetValue(() => CoreStatus); }
            set { SetValue(() => CoreStatus, value); }
        }


        /// <summary>
        /// One-based page number used to build the query offset, so page 1 starts at position 0 and
        /// page 3 at position 100.
        /// </summary>
        public uint CurrIndex
        {
            get { return GetValue(() => CurrIndex); }
            set { SetValue(() => CurrIndex, value); }
        }

        /// <summary>
        /// Row count reported by the count-only query; QryCommandHandle uses it to work out how
        /// many pages to fetch.
        /// </summary>
        public int TotalCount
        {
            get { return GetValue(() => TotalCount); }
            set { SetValue(() => TotalCount, value); }
        }

        /// <summary>
        /// Page size for the 10708 query, used both as the number of rows asked for and as the step
        /// of the position offset.
        /// </summary>
        ushort request_count = 50;

        private readonly string m_DecimalDigitsBalance;
        private readonly string m_DecimalDigitsPrice;

        public ClientInterestPayVM()
        {
            F10708_InfoShow = new ObservableCollection<F10708_Info>();
            // Loads the shared settings before BalanceDigit and PriceDigit are read for the format
            // strings below.
            ConstsSettings.GetConstsSettings();
            // Builds a composite format string such as "{0:F2}" when BalanceDigit is 2, so every
            // amount in the grid shows that many decimals.
            m_DecimalDigitsBalance = "{0:F" + ConstsSettings.BalanceDigit + "}";
            m_DecimalDigitsPrice = "{0:F" + ConstsSettings.PriceDigit + "}";
        }

        public ObservableCollection<F10708_Info> F10708_InfoShow
        {
            get { return GetValue(() => F10708_InfoShow); }
            set { SetValue(() => F10708_InfoShow, value); }
        }

        /// <summary>
        /// 类型集合
        /// </summary>
        public ObservableCollection<CbItem> CbPropSet
        {
            get { return GetValue(() => CbPropSet); }
            set { SetValue(() => CbPropSet, value); }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public CbItem CbProp
        {
            get { return GetValue(() => CbProp); }
            set { SetValue(() => CbProp, value); }
        }

        /// <summary>
        /// 类型集合
        /// </summary>
        public ObservableCollection<CbItem> CbRateSet
        {
            get { return GetValue(() => CbRateSet); }
            set { SetValue(() => CbRateSet, value); }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public CbItem CbRate
        {
            get { return GetValue(() => CbRate); }
            set { SetValue(() => CbRate, value); }
        }

        public ObservableCollection<CbItem> CbTypeSet
        {
            get { return GetValue(() => CbTypeSet); }
            set { SetValue(() => CbTypeSet, value); }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public CbItem CbType
        {
            get { return GetValue(() => CbType); }
            set { SetValue(() => CbType, value); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return GetValue(() => Remark); }
            set { SetValue(() => Remark, value); }
        }
        /// <summary>
        /// 是不显示罚息利率
        /// </summary>
        public Visibility VisiFineRate
        {
            get { return GetValue(() => VisiFineRate); }
            set { SetValue(() => VisiFineRate, value); }
        }

        /// <summary>
        /// 罚息利率
        /// </summary>
        public double FineRate
        {
            get { return GetValue(() => FineRate); }
            set { SetValue(() => FineRate, value); }
        }
        /// <summary>
        /// 插件被加载
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get
            {
                return new RelayCommand(PluginLoadedHandle);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public ICommand QryCommand
        {
            get
            {
                return new RelayCommand(QryCommandHandle);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public ICommand CheckALLCommand
        {
            get
            {
                return new RelayCommand<bool>
                    (
                        CheckALLCommandHandle,
                        CheckALLCommandCanHandle
                    );
            }
        }

        /// <summary>
        /// 是否全选
        /// </summary>
        public ICommand IsCheckedCommand
        {
            get
            {
                return new RelayCommand(IsCheckedCommandHandle);
            }
        }

        public ICommand PayInterestCommand
        {
            get
            {
                return new RelayCommand(PayInterestCommandHandle);
            }
        }
        /// <summary>
        /// 结息合约类型改变
        /// </summary>
        public ICommand FilterCbTypeCommand
        {
            get
            {
                return new RelayCommand(FilterCbTypeHandle);
            }
        }
        public ICommand FilterCbRateCommand
        {
            get
            {
                return new RelayCommand(FilterCbRateCommandHandle);
            }
        }
        #region 命令处理
        /// <summary>
        /// 加载事件
        /// </summary>
        private void PluginLoadedHandle()
        {
            // The fine-rate field stays hidden until the interest type is '1' and the reset option
            // '2' is chosen.
            VisiFineRate = Visibility.Collapsed;
            InitData();
            InitCbData();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void QryCommandHandle()
        {
            try
            {
                // Clears the selection state, the page position, the count and the grid so rows
                // from an earlier query are not mixed in.
                IsCheckAll = false;
                CurrIndex = 1;
                TotalCount = 0;
                F10708_InfoShow.Clear();

                if (string.IsNullOrWhiteSpace(FundAccount) == false)
                {
                    FundAccount = FundAccount.Trim();
                }
                // Count-only call: with TotalAction 1 the callback just stores the first result's
                // RowCount in TotalCount and adds no rows.
                GetF10708_Info(1);
                if (TotalCount > 0)
                {
                    //请求次数
                    int index_size = TotalCount / request_count;
                    // Runs index_size + 1 times, so with TotalCount 120 and 50 rows per page the
                    // index_size is 2 and pages 1 to 3 are asked for at positions 0, 50 and 100.
                    for (uint i = 0; i <= index_size; i++)
                    {
                        CurrIndex = i + 1;
                        GetF10708_Info();
                    }
                }
            }
            catch (Exception ex)
            {
                HsMessageBox.Show(ex.Message, "错误");
            }
        }

        private void GetF10708_Info(int TotalAction = 0)
        {
            TcpMsgHeader header = new TcpMsgHeader
            {
                uFuncNo = queryFuncNo,
                uMsgType = Convert.ToByte(CoreStatus.Value)
            };
            // The backup host ("34") takes the slave token; any other choice uses the token of the
            // main connection.
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            BizReqHeader BizReq = new BizReqHeader
            {
                szPositionSequenceNumber = (CurrIndex - 1) * request_count,
                uRequestNumber = request_count
            };
            _Context.CmdManger.F10708InfoCommand.ExecuteSync(new F10708_Request
            {
                header = header,
                BizReq = BizReq,
                FundAccount = this.FundAccount,
                CompactId = this.CompactId,
                RemoveCompactStatusStr = string.Empty,
                RemoveCompactPostponeStatus = string.Empty,
                TotalAction = TotalAction
            },
            (wr) =>
            {
                //判断应答返回码
                if (wr.Result.IsError)
                {
                    // An error without an error number has no message of its own, so a generic one
                    // is shown and no rows are added.
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show("应答异常！", true);
                        return;
                    }
                    HsMessageBox.Show(wr.Result.ErrorMessage, true);
                    return;
                }
                // The count-only request ends here without touching the grid.
                if (TotalAction == 1)
                {
                    TotalCount = wr.Result.InfoList.FirstOrDefault().RowCount;
                    return;
                }
                foreach (COblelinCompactQueryRsp infoGet in wr.Result.InfoList)
                {
                    F10708_Info info = new F10708_Info();
                    info.CompactID = infoGet.CompactID;
                    info.ExchangeID = infoGet.ExchangeID;
                    info.StockCode = infoGet.StockCode;
                    info.StockName = infoGet.StockName;
                    info.CompactType = infoGet.CompactType;
                    info.CompactStatus = infoGet.CompactStatus;
                    // The rates are converted to decimal for display, while the amounts below are
                    // stored as text formatted with the balance digits.
                    info.YearRate = Convert.ToDecimal(infoGet.YearRate);
                    info.FineRate = Convert.ToDecimal(infoGet.FineRate);
                    info.RetEndDate = infoGet.RetEndDate;
                    // PayInterestCommandHandle later parses CompactIntegral and FineIntegral back
                    // with decimal.Parse, so they must stay plain numeric text.
                    info.CompactIntegral = string.Format(m_DecimalDigitsBalance, infoGet.CompactIntegral);
                    info.FineIntegral = string.Format(m_DecimalDigitsBalance, infoGet.FineIntegral);
                    info.CompactInterest = string.Format(m_DecimalDigitsBalance, infoGet.CompactInterest);
                    info.RepaidInterest = string.Format(m_DecimalDigitsBalance, infoGet.RepaidInterest);
                    info.RealCompactInterest = string.Format(m_DecimalDigitsBalance, infoGet.RealCompactInterest);
                    info.CompactPostponeStatus = infoGet.CompactPostponeStatus;
                    // New rows start unchecked, which matches IsCheckAll being reset to false
                    // before the query.
                    info.IsChecked = false;
                    this.F10708_InfoShow.Add(info);
                }
            });
        }


        /// <summary>
        /// 初始化主、备机ComboBox绑定的数据
        /// </summary>
        private void InitData()
        {
            // Hex "2" converts to 2 and hex "22" to 34, so the host values are stored as the
            // decimal strings "2" and "34" that the requests compare against.
            CoreStatus_InfoShow = new ObservableCollection<NameValue> { 
               new NameValue ()
               { Value=Convert.ToInt32("2",16).ToString(), Name="主机"},
               new NameValue ()
               { Value=Convert.ToInt32("22",16).ToString(),Name="备机"}
            };
            // Selects the main host by default, since the requests read CoreStatus.Value without a
            // null check.
            CoreStatus = CoreStatus_InfoShow.FirstOrDefault();
        }
        private void InitCbData()
        {
            IsCheckAll = false;
            CbPropSet = new ObservableCollection<CbItem>
            {
                new CbItem{ItemName="仅结息不偿还",ItemType='0'},
                new CbItem{ItemName="结息且偿还",ItemType='1'}
            };
            // Each option is reset to null so the user has to choose it; payment is not sent until
            // all three are set.
            CbProp = null;

            CbRateSet = new ObservableCollection<CbItem>
            {
                new CbItem{ItemName="不重置利率",ItemType='0'},
                new CbItem{ItemName="重置利率",ItemType='1'}
            };
            // The reset fine-rate option '2' is not in this list at first; FilterCbTypeHandle adds
            // it only for interest type '1'.
            CbRate = null;


            CbTypeSet = new ObservableCollection<CbItem>
            {
                new CbItem{ItemName="仅利息结息",ItemType='0'},
                new CbItem{ItemName="利息罚息共同结息",ItemType='1'}
            };
            CbType = null;


        }

        /// <summary>
        /// 判断是否已经选择某套利信息，统一验证
        /// </summary>
        /// <returns></returns>
        private bool Is_selected()
        {
            // Returns on the first checked row; the prompt is shown only when no row is checked,
            // including when the grid is empty.
            foreach (var item in F10708_InfoShow)
            {
                if (item.IsChecked == true)
                    return true;
            }
            HsMessageBox.Show(string.Format("请勾选记录!"));
            return false;
        }

        private void PayInterestCommandHandle()
        {
            // IDs are sent between commas: after contracts A and B the text is ",A,B,", and a new
            // batch starts again from ",".
            string CompactIdArray = ",";//结息合约号
            try
            {

                // The && operators stop at the first failed check, so Is_selected and its prompt
                // run only once the account and all three options are set; if any check fails
                // nothing is paid but the grid is still reloaded below.
                if (FundAccount != null && CbProp != null && CbRate != null && CbType != null && Is_selected() == true)
                {
                    int count = 0;
                    foreach (F10708_Info item in F10708_InfoShow.Where(x => x.IsChecked == true))
                    {
                        //仅结息 ，利息积数为0 不允许结息
                        if (CbType.ItemType == '0' && decimal.Parse(item.CompactIntegral) == decimal.Zero)

                        {
                            HsMessageBox.Show(string.Format("合约：" + item.CompactID + "，利息积数为0不允许结息。"));
                            continue;
                        }
                        //利息罚息， 利息罚息积数都为0 不允许结息
                        else if (CbType.ItemType == '1' && decimal.Parse(item.CompactIntegral) == decimal.Zero && decimal.Parse(item.FineIntegral) == decimal.Zero)
                        {
                            HsMessageBox.Show(string.Format("合约：" + item.CompactID + ",利息罚息积数均为0不允许结息。"));
                            continue;
                        }
                        CompactIdArray = CompactIdArray + item.CompactID + ",";
                        count++;
                        // A batch is sent as soon as it holds 49 IDs, and the text and counter
                        // restart; 120 valid contracts go out as batches of 49, 49 and 22.
                        if (count >= 49)
                        {
                            PayInterest(CompactIdArray);
                            CompactIdArray = ",";
                            count = 0;
                        }
                    }
                    // Sends the last partial batch, if one is left after the loop.
                    if (count > 0)
                    {
                        PayInterest(CompactIdArray);
                        CompactIdArray = ",";
                        count = 0;
                    }
                    HsMessageBox.Show(string.Format("合约结息执行完毕。"));
                }
                // Reloads the grid after paying so the new interest figures and statuses are
                // shown; this also clears every check mark.
                QryCommandHandle();
            }
            catch (Exception ex)
            {
                HsMessageBox.Show(ex.Message, "错误");
            }
        }
        private bool PayInterest(string _compactId)
        {
            // Starts as success and is set to false only inside the error branch of the response
            // callback.
            bool ResultBool = true;
            TcpMsgHeader header = new TcpMsgHeader
            {
                uFuncNo = payInterestFuncNo,
                uMsgType = Convert.ToByte(CoreStatus.Value)
            };
            if (CoreStatus.Value == "34")
            {
                header.uToken = SvaleInfoServer.SlaveToken;
            }
            else
            {
                header.uToken = TcpToken.Head.uToken;
            }
            _Context.CmdManger.F10704InfoCommand.ExecuteSync(new F10704_Request
            {
                header = header,
                FundAccount = this.FundAccount,
                CompactId = _compactId,
                CrdtInterestMode = CbProp.ItemType,
                CrdtRateresetFlag = CbRate.ItemType,
                CrdtInterestType = CbType.ItemType,
                FineRate = FineRate,
                OperatorNo = HsufContext.CurrOpeartor.OperatorNo == null ? " " : HsufContext.CurrOpeartor.OperatorNo,
                OpBranchNo = HsufContext.CurrOpeartor.OperatorBranch,
            },
            (wr) =>
            {
                //判断应答返回码
                if (wr.Result.IsError)
                {
                    // As in the query, an error without an error number gets a generic message.
                    if (wr.Result.ErrorNo == 0)
                    {
                        HsMessageBox.Show("应答异常！", true);
                    }
                    else
                    {
                        HsMessageBox.Show(wr.Result.ErrorMessage, true);
                    }
                    ResultBool = false;
                    return;
                }
            });
            return ResultBool;
        }
        /// <summary>
        /// 结息合约类型改变处理方式
        /// </summary>
        private void FilterCbTypeHandle()
        {
            // For combined interest-and-fine settlement the reset fine-rate option is offered; it
            // is added and removed as the single resetFineRateItem instance, so it appears at most
            // once.
            if (CbType.ItemType == '1')
            {
                if (CbRateSet.Contains(resetFineRateItem) == false)
                {
                    CbRateSet.Add(resetFineRateItem);
                }
            }
            else
            {
                if (CbRateSet.Contains(resetFineRateItem))
                {
                    CbRateSet.Remove(resetFineRateItem);
                }
            }
            // Changing the type clears the rate choice and fine rate, so a rate picked under the
            // old type (such as '2') cannot be sent with the new one.
            VisiFineRate = Visibility.Collapsed;
            CbRate = null;
            FineRate = 0;
        }
        /// <summary>
        /// 结息合约利率重置方式的改变
        /// </summary>
        private void FilterCbRateCommandHandle()
        {
            // The fine-rate field is shown only for type '1' with rate '2'; any other pair hides
            // it, and when either option is null its visibility is left as it was.
            if (CbType != null && CbRate != null)
            {
                //利息罚息
                if (CbType.ItemType == '1' && CbRate.ItemType == '2')
                {
                    VisiFineRate = Visibility.Visible;
                }
                else
                {
                    VisiFineRate = Visibility.Collapsed;
                }
            }
            // Resets the fine rate on every rate change, so a value typed in for the reset
            // fine-rate option is not kept after switching away.
            FineRate = 0;
        }



        /// <summary>
        /// 全选或全不选指令
        /// </summary>
        /// <param name="isChecked"></param>
        private void CheckALLCommandHandle(bool isChecked)
        {
            // Sets every row to the same state as the header checkbox; the grid rows show the
            // change through their own IsChecked binding.
            if (isChecked)
            {
                foreach (var item in F10708_InfoShow)
                {
                    item.IsChecked = true;
                }
            }
            else
            {
                foreach (var item in F10708_InfoShow)
                {
                    item.IsChecked = false;
                }
            }
        }
        /// <summary>
        /// 全选或全不选是否可执行
        /// </summary>
        /// <param name="isChecked"></param>
        private bool CheckALLCommandCanHandle(bool isChecked)
        {
            // The parameter is not read; the command is available only while the grid has rows.
            if (F10708_InfoShow != null && F10708_InfoShow.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量选中或反选的处理方法
        /// </summary>
        private void IsCheckedCommandHandle()
        {
            if (F10708_InfoShow != null)
            {
                // On an empty grid All returns true for the first test, so IsCheckAll becomes
                // false.
                if (F10708_InfoShow.All(p => p.IsChecked == false))
                {
                    IsCheckAll = false;
                }
                else
                    if (F10708_InfoShow.All(p => p.IsChecked == true))
                    {
                        IsCheckAll = true;
                    }
                    else
                    {
                        // A mix of checked and unchecked rows gives the header checkbox its
                        // indeterminate state.
                        IsCheckAll = null;
                    }
            }
        }

        #endregion 命令处理
    }
}
