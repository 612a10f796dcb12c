using System;
using HSUCF.WPF.Core;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
    public class F11209_Info : ObservableObject
    {
        //会话编号
        private int _SessionNo;
        //委托方式
        private char _OpEntrustWay;
        //委托方式
        private string _StrOpEntrustWay;
        //交易标志
        private char _TradeFlag;
        //买入会话编号
        private UInt32 _EntrustReference;
        //账户索引
        private int _AccountIndex;
        //操作站点
        private string _OpStation;
        //连线状态
        private char _OnlineStatus;
        //连线状态
        private string _OnlineStr;

        /// <summary>
        /// 会话编号
        /// </summary>
        public int SessionNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _SessionNo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SessionNo = value;
                this.RaisePropertyChanged(() => SessionNo);
            }
        }
        /// <summary>
        /// 委托方式
        /// </summary>
        public char OpEntrustWay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _OpEntrustWay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _OpEntrustWay = value;
                this.RaisePropertyChanged(() => OpEntrustWay);
            }
        }
        /// <summary>
        /// 委托方式
        /// </summary>
        public string StrOpEntrustWay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _StrOpEntrustWay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _StrOpEntrustWay = value;
                this.RaisePropertyChanged(() => StrOpEntrustWay);
            }
        }
        /// <summary>
        /// 交易标志
        /// </summary>
        public char TradeFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _TradeFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _TradeFlag = value;
                this.RaisePropertyChanged(() => TradeFlag);
            }
        }
        /// <summary>
        /// 委托号/会话号
        /// </summary>
        public UInt32 EntrustReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _EntrustReference; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _EntrustReference = value;
                this.RaisePropertyChanged(() => EntrustReference);
            }
        }
        /// <summary>
        /// 账户索引
        /// </summary>
        public int AccountIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AccountIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AccountIndex = value;
                this.RaisePropertyChanged(() => AccountIndex);
            }
        }
        /// <summary>
        /// 操作站点
        /// </summary>
        public string OpStation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _OpStation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _OpStation = value;
                this.RaisePropertyChanged(() => OpStation);
            }
        }
        /// <summary>
        /// 连线状态
        /// </summary>
        public char OnlineStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _OnlineStatus; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _OnlineStatus = value;
            this.RaisePropertyChanged(() => OnlineStatus);
            }
        }
        /// <summary>
        /// 连接状态
        /// </summary>
        public string OnlineStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _OnlineStr; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _OnlineStr = value;
                this.RaisePropertyChanged(() => OnlineStr);
            }
        }
    }
}
