/*
 * Holds the inputs of a credit trade request (debit type, stock, payoff type and order balance,
 * quantity and price) as view-model properties stored through the base class's GetValue and
 * SetValue. IsDataReady reports whether enough of them are filled in, and the payoff type's
 * ActionIn decides whether a money balance or a share quantity is the required figure.
 */
using HSUCF.WPF.Core;
using OBLELIN.CrdtTrade.Models;

namespace OBLELIN.CrdtTrade.ViewModels
{
    public class CashOverSloCompactRequestInfo : ViewModelBase
    {
        public DebitType debitType
        {
            get
            {
                return GetValue((() => debitType));
            }
            set
            {
                SetValue((() => debitType), value);
            }
        }


        public StkInfo stkInfo
        {
            get
            {
                return GetValue((() => stkInfo));
            }
            set
            {
                SetValue((() => stkInfo), value);
            }
        }

        public PayoffType payoffType
        {
            get
            {
                return GetValue((() => payoffType));
            }
            set
            {
                SetValue((() => payoffType), value);
            }

        }



        /// <summary>
        /// 委托金额
        /// </summary>
        public double? EntrustBlance
        {
            get
            {
                return GetValue((() => EntrustBlance));
            }
            set
            {
                SetValue((() => EntrustBlance), value);
            }
        }



        /// <summary>
        /// 委托数量
        /// </summary>
        public long? EntrustAmount
        {
            get
            {
                return GetValue((() => EntrustAmount));
            }
            set
            {
                SetValue((() => EntrustAmount), value);
            }
        }


        /// <summary>
        /// 委托价格
        /// </summary>
        public double? EntrustPrice
        {
            get
            {
                return GetValue((() => EntrustPrice));
            }
            set
            {
                SetValue((() => EntrustPrice), value);
            }
        }

        /// <summary>
        /// Returns true only when debitType, stkInfo, payoffType and EntrustPrice are all set and
        /// the figure matching ActionIn is also set; an ActionIn other than 0 or 1 always gives
        /// false.
        /// </summary>
        public bool IsDataReady()
        {
            if (debitType != null && stkInfo != null && payoffType != null)
            {
                // ActionIn 0 needs the balance, so price 10.5 with balance 1000 is ready even
                // while EntrustAmount is null.
                if (EntrustPrice != null && payoffType.ActionIn == 0 && EntrustBlance != null)
                {
                    return true;
                }
                else if (EntrustPrice != null && payoffType.ActionIn == 1 && EntrustAmount != null)
                {
                    // ActionIn 1 needs the quantity instead, so price 10.5 with amount 500 is
                    // ready whatever EntrustBlance holds.
                    return true;
                }
            }

            return false;
        }
    }
}
