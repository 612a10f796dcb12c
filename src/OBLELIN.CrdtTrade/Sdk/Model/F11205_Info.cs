/*
 * Holds one record of order and trade fields as a bindable object. Each public property wraps a
 * private field. Its setter stores the new value and then passes the property's own name to
 * RaisePropertyChanged, which is inherited from ObservableObject. No property is computed from
 * another, and there is no constructor and no validation. A fresh instance therefore holds null
 * strings, zero numbers and '\0' characters until a caller assigns them one property at a time.
 */
using HSUCF.WPF.Core;
using OBLELIN.Domain;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// Adds only storage and change notification on top of ObservableObject, with no behaviour of
    /// its own.
    /// </summary>
    public class F11205_Info : ObservableObject
    {
        /// <summary>
        /// Backing fields, one per property below. Writing a field directly skips the notification,
        /// so code in this class that changes state should go through the property so that bindings
        /// see the change.
        /// </summary>
        private string _currTime;
        private int _busiflag;
        private long _businessamount;
        private string _errmsg;
        private int _opbranchno;
        private long _recordno;
        /// <summary>
        /// The char fields hold single-character codes. Until assigned they are '\0', not a space
        /// or a digit character.
        /// </summary>
        private char _entruststatus;
        private string _reporttime;
        private long _withdrawamount;
        private long _entrustamount;
        private int _entrustno;
        /// <summary>
        /// EntrustReference, FareKind and RenewFlag use unsigned types. Assigning from a negative
        /// signed value needs a cast and wraps around, for example (ushort)-1 becomes 65535 and
        /// (uint)-1 becomes 4294967295.
        /// </summary>
        private uint _entrustreference;
        private ushort _farekind;
        private int _reportno;
        private char _issueflag;
        private long _realamount;
        private char _opentrustway;
        private int _sessionno;
        private char _entrustype;
        private char _entrustbs;
        private char _reportbs;
        private char _stockbs;
        private char _fundbs;
        private string _offertypeindex;
        private string _exchangetype;
        private string _entrustprop;
        private string _seatno;
        private string _substocktype;
        private string _stocktype;
        private int _orderno;
        private string _origorderid;
        private string _operatorno;
        private string _orderid;
        private ushort _renewflag;
        private string _strrenewflag;
        private string _strbusiflag;
        private string _stockcode;
        private string _frozencode;
        /// <summary>
        /// Prices and balances are kept as strings with no parsing or formatting here. Whatever
        /// text the producer supplies is stored as given, and any arithmetic, comparison or numeric
        /// sorting must parse it first.
        /// </summary>
        private string _entrustprice;
        private string _businessprice;
        private string _businessbalance;
        private string _clearbalance;
        private string _prevbalance;
        private string _cashgroupprop;
        private int _batchno;
        private string _compactid;
        private string _crdtratio;
        private string _ffare;
        private string _opstation;
        private int _modifytimes;
        private int _realtimecount;
        private int _storeunit;
        private int _reportunit;
        private string _ownertype;
        /// <summary>
        /// Each setter follows the same pattern: assign, then notify. There is no equality check,
        /// so assigning the value already held still raises a notification. nameof keeps the
        /// notified name in step with the property if it is renamed.
        /// </summary>
        public string CurrTime { get => _currTime; set { _currTime = value; RaisePropertyChanged(nameof(CurrTime)); } }
        /// <summary>
        /// Busiflag and StrBusiflag are independent properties. Setting the number never updates
        /// the text, so a caller that changes one and shows both must set both.
        /// </summary>
        public int Busiflag { get => _busiflag; set { _busiflag = value; RaisePropertyChanged(nameof(Busiflag)); } }
        /// <summary>
        /// Amount-type values use long while counters and numbers such as EntrustNo use int.
        /// Narrowing an amount into an int elsewhere can overflow above 2147483647.
        /// </summary>
        public long BusinessAmount { get => _businessamount; set { _businessamount = value; RaisePropertyChanged(nameof(BusinessAmount)); } }
        public string ErrMsg { get => _errmsg; set { _errmsg = value; RaisePropertyChanged(nameof(ErrMsg)); } }
        public int OpBranchNo { get => _opbranchno; set { _opbranchno = value; RaisePropertyChanged(nameof(OpBranchNo)); } }
        public long RecordNo { get => _recordno; set { _recordno = value; RaisePropertyChanged(nameof(RecordNo)); } }
        public char EntrustStatus { get => _entruststatus; set { _entruststatus = value; RaisePropertyChanged(nameof(EntrustStatus)); } }
        public string ReportTime { get => _reporttime; set { _reporttime = value; RaisePropertyChanged(nameof(ReportTime)); } }
        public long WithdrawAmount { get => _withdrawamount; set { _withdrawamount = value; RaisePropertyChanged(nameof(WithdrawAmount)); } }
        public long EntrustAmount { get => _entrustamount; set { _entrustamount = value; RaisePropertyChanged(nameof(EntrustAmount)); } }
        public int EntrustNo { get => _entrustno; set { _entrustno = value; RaisePropertyChanged(nameof(EntrustNo)); } }
        public uint EntrustReference { get => _entrustreference; set { _entrustreference = value; RaisePropertyChanged(nameof(EntrustReference)); } }
        public ushort FareKind { get => _farekind; set { _farekind = value; RaisePropertyChanged(nameof(FareKind)); } }
        public int ReportNo { get => _reportno; set { _reportno = value; RaisePropertyChanged(nameof(ReportNo)); } }
        public char IssueFlag { get => _issueflag; set { _issueflag = value; RaisePropertyChanged(nameof(IssueFlag)); } }
        public long RealAmount { get => _realamount; set { _realamount = value; RaisePropertyChanged(nameof(RealAmount)); } }
        /// <summary>
        /// OpEntrustWay is backed by _opentrustway, and EntrustType by _entrustype. The field names
        /// differ from the property names, so search by property name when tracing uses.
        /// </summary>
        public char OpEntrustWay { get => _opentrustway; set { _opentrustway = value; RaisePropertyChanged(nameof(OpEntrustWay)); } }
        public int SessionNo { get => _sessionno; set { _sessionno = value; RaisePropertyChanged(nameof(SessionNo)); } }
        public char EntrustType { get => _entrustype; set { _entrustype = value; RaisePropertyChanged(nameof(EntrustType)); } }
        public char EntrustBs { get => _entrustbs; set { _entrustbs = value; RaisePropertyChanged(nameof(EntrustBs)); } }
        public char ReportBs { get => _reportbs; set { _reportbs = value; RaisePropertyChanged(nameof(ReportBs)); } }
        public char StockBs { get => _stockbs; set { _stockbs = value; RaisePropertyChanged(nameof(StockBs)); } }
        public char FundBs { get => _fundbs; set { _fundbs = value; RaisePropertyChanged(nameof(FundBs)); } }
        public string OfferTypeIndex { get => _offertypeindex; set { _offertypeindex = value; RaisePropertyChanged(nameof(OfferTypeIndex)); } }
        public string ExchangeType { get => _exchangetype; set { _exchangetype = value; RaisePropertyChanged(nameof(ExchangeType)); } }
        public string EntrustProp { get => _entrustprop; set { _entrustprop = value; RaisePropertyChanged(nameof(EntrustProp)); } }
        public string SeatNo { get => _seatno; set { _seatno = value; RaisePropertyChanged(nameof(SeatNo)); } }
        public string SubStockType { get => _substocktype; set { _substocktype = value; RaisePropertyChanged(nameof(SubStockType)); } }
        public string StockType { get => _stocktype; set { _stocktype = value; RaisePropertyChanged(nameof(StockType)); } }
        public int OrderNo { get => _orderno; set { _orderno = value; RaisePropertyChanged(nameof(OrderNo)); } }
        public string OrigOrderId { get => _origorderid; set { _origorderid = value; RaisePropertyChanged(nameof(OrigOrderId)); } }
        public string OperatorNo { get => _operatorno; set { _operatorno = value; RaisePropertyChanged(nameof(OperatorNo)); } }
        public string OrderId { get => _orderid; set { _orderid = value; RaisePropertyChanged(nameof(OrderId)); } }
        /// <summary>
        /// RenewFlag and StrRenewFlag are stored separately with no link between them. Changing the
        /// ushort leaves the text as it was until it is assigned too.
        /// </summary>
        public ushort RenewFlag { get => _renewflag; set { _renewflag = value; RaisePropertyChanged(nameof(RenewFlag)); } }
        public string StrRenewFlag { get => _strrenewflag; set { _strrenewflag = value; RaisePropertyChanged(nameof(StrRenewFlag)); } }
        public string StrBusiflag { get => _strbusiflag; set { _strbusiflag = value; RaisePropertyChanged(nameof(StrBusiflag)); } }
        public string StockCode { get => _stockcode; set { _stockcode = value; RaisePropertyChanged(nameof(StockCode)); } }
        public string FrozenCode { get => _frozencode; set { _frozencode = value; RaisePropertyChanged(nameof(FrozenCode)); } }
        public string EntrustPrice { get => _entrustprice; set { _entrustprice = value; RaisePropertyChanged(nameof(EntrustPrice)); } }
        public string BusinessPrice { get => _businessprice; set { _businessprice = value; RaisePropertyChanged(nameof(BusinessPrice)); } }
        public string BusinessBalance { get => _businessbalance; set { _businessbalance = value; RaisePropertyChanged(nameof(BusinessBalance)); } }
        public string ClearBalance { get => _clearbalance; set { _clearbalance = value; RaisePropertyChanged(nameof(ClearBalance)); } }
        public string PrevBalance { get => _prevbalance; set { _prevbalance = value; RaisePropertyChanged(nameof(PrevBalance)); } }
        public string CashGroupProp { get => _cashgroupprop; set { _cashgroupprop = value; RaisePropertyChanged(nameof(CashGroupProp)); } }
        public int BatchNo { get => _batchno; set { _batchno = value; RaisePropertyChanged(nameof(BatchNo)); } }
        public string CompactId { get => _compactid; set { _compactid = value; RaisePropertyChanged(nameof(CompactId)); } }
        public string CrdtRatio { get => _crdtratio; set { _crdtratio = value; RaisePropertyChanged(nameof(CrdtRatio)); } }
        public string Ffare { get => _ffare; set { _ffare = value; RaisePropertyChanged(nameof(Ffare)); } }
        public string OpStation { get => _opstation; set { _opstation = value; RaisePropertyChanged(nameof(OpStation)); } }
        /// <summary>
        /// The int counters start at 0, so a zero here cannot tell a value never assigned from a
        /// real zero.
        /// </summary>
        public int ModifyTimes { get => _modifytimes; set { _modifytimes = value; RaisePropertyChanged(nameof(ModifyTimes)); } }
        public int RealTimeCount { get => _realtimecount; set { _realtimecount = value; RaisePropertyChanged(nameof(RealTimeCount)); } }
        public int StoreUnit { get => _storeunit; set { _storeunit = value; RaisePropertyChanged(nameof(StoreUnit)); } }
        public int ReportUnit { get => _reportunit; set { _reportunit = value; RaisePropertyChanged(nameof(ReportUnit)); } }
        /// <summary>
        /// OwnerType, like every string property here, stays null until assigned. Bindings or
        /// string operations on an unfilled record see null rather than empty text.
        /// </summary>
        public string OwnerType { get => _ownertype; set { _ownertype = value; RaisePropertyChanged(nameof(OwnerType)); } }
    }
}
