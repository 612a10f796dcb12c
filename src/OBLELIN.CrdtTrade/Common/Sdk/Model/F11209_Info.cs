/*
 * Holds one credit trading session record as a bindable object. Each of its nine private fields is
 * exposed through a property whose setter stores the value and then calls RaisePropertyChanged
 * with a lambda that selects that same property. The raw character codes for entrust way and
 * online status sit beside separate string fields for their text. Nothing here converts one into
 * the other, so whoever fills the object must set both.
 */
using System;
using HSUCF.WPF.Core;
using System.Linq.Expressions;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
    /// <summary>
    /// Derives from ObservableObject, which supplies RaisePropertyChanged. There is no constructor,
    /// so strings start as null and numbers and chars start as zero until they are set.
    /// </summary>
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
            get { return _SessionNo; }
            // The setter does not compare against the old value, so assigning the same number
            // again still raises the notification.
            set { _SessionNo = value;
                this.RaisePropertyChanged(() => SessionNo);
            }
        }
        /// <summary>
        /// 委托方式
        /// </summary>
        public char OpEntrustWay
        {
            get { return _OpEntrustWay; }
            set { _OpEntrustWay = value;
                this.RaisePropertyChanged(() => OpEntrustWay);
            }
        }
        /// <summary>
        /// 委托方式
        /// </summary>
        public string StrOpEntrustWay
        {
            get { return _StrOpEntrustWay; }
            set { _StrOpEntrustWay = value;
                this.RaisePropertyChanged(() => StrOpEntrustWay);
            }
        }
        /// <summary>
        /// 交易标志
        /// </summary>
        public char TradeFlag
        {
            get { return _TradeFlag; }
            set { _TradeFlag = value;
                this.RaisePropertyChanged(() => TradeFlag);
            }
        }
        /// <summary>
        /// 委托号/会话号
        /// </summary>
        public UInt32 EntrustReference
        {
            get { return _EntrustReference; }
            // This is an unsigned 32-bit value, unlike the signed int SessionNo, so it can hold
            // values above int.MaxValue that SessionNo could not.
            set { _EntrustReference = value;
                this.RaisePropertyChanged(() => EntrustReference);
            }
        }
        /// <summary>
        /// 账户索引
        /// </summary>
        public int AccountIndex
        {
            get { return _AccountIndex; }
            set { _AccountIndex = value;
                this.RaisePropertyChanged(() => AccountIndex);
            }
        }
        /// <summary>
        /// 操作站点
        /// </summary>
        public string OpStation
        {
            get { return _OpStation; }
            set { _OpStation = value;
                this.RaisePropertyChanged(() => OpStation);
            }
        }
        /// <summary>
        /// 连线状态
        /// </summary>
        public char OnlineStatus
        {
            get { return _OnlineStatus; }
            set { _OnlineStatus = value;
            this.RaisePropertyChanged(() => OnlineStatus);
            }
        }
        /// <summary>
        /// 连接状态
        /// </summary>
        public string OnlineStr
        {
            get { return _OnlineStr; }
            set { _OnlineStr = value;
                this.RaisePropertyChanged(() => OnlineStr);
            }
        }
    }
}
