/*
 * Holds one record of client and fund-account attributes as bindable properties for a WPF view.
 * Each property keeps its value in a private field declared at the end of the class. On every
 * assignment the setter stores the value and then calls RaisePropertyChanged from ObservableObject
 * with a lambda naming that property, so bound controls re-read it. Setters do not compare old and
 * new values, so assigning an equal value still raises a notification. No property depends on
 * another, and no call order is needed.
 */
using HSUCF.WPF.Core;
using System.Linq.Expressions;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// A plain data carrier that does no validation or conversion, so whatever string, char or
    /// number a caller assigns is exactly what bindings and readers see.
    /// </summary>
    public class F10507_Info : ObservableObject
    {
    public string Status
        {
           get
              => _status;

           set
              {
                 // The field is written before the notification so that a handler reading Status
                 // inside the change event sees the new value; swapping these two lines would hand
                 // listeners the old one.
                 _status = value;
                 // The lambda refers to the property itself rather than to a string, so a rename
                 // of the property carries over to the notification; the generic argument matches
                 // the property's type.
                 this.RaisePropertyChanged<string>(() => Status);
             }
            }

    public int BranchNo
        {
           get
              => _branchNo;

           set
              {
                 // Because BranchNo is an int, it reads as 0 until first set, so 0 cannot be told
                 // apart from a value that was never filled.
                 _branchNo = value;
                 this.RaisePropertyChanged<int>(() => BranchNo);
             }
            }

    public string ClientId
        {
           get
              => _clientId;

           set
              {
                 _clientId = value;
                 this.RaisePropertyChanged<string>(() => ClientId);
             }
            }

    public string ClientName
        {
           get
              => _clientName;

           set
              {
                 _clientName = value;
                 this.RaisePropertyChanged<string>(() => ClientName);
             }
            }

    public string FundAccount
        {
           get
              => _fundAccount;

           set
              {
                 _fundAccount = value;
                 this.RaisePropertyChanged<string>(() => FundAccount);
             }
            }

    /// <summary>
    /// The flag properties are single chars; one that was never assigned holds '\0', the default
    /// char, rather than any letter or digit.
    /// </summary>
    public char ProfitFlag
        {
           get
              => _profitFlag;

           set
              {
                 _profitFlag = value;
                 this.RaisePropertyChanged<char>(() => ProfitFlag);
             }
            }

    public char OrganFlag
        {
           get
              => _organFlag;

           set
              {
                 _organFlag = value;
                 this.RaisePropertyChanged<char>(() => OrganFlag);
             }
            }

    public char AssetProp
        {
           get
              => _assetProp;

           set
              {
                 _assetProp = value;
                 this.RaisePropertyChanged<char>(() => AssetProp);
             }
            }

    public string Password
        {
           get
              => _password;

           set
              {
                 _password = value;
                 this.RaisePropertyChanged<string>(() => Password);
             }
            }

    public char IdKind
        {
           get
              => _idKind;

           set
              {
                 _idKind = value;
                 this.RaisePropertyChanged<char>(() => IdKind);
             }
            }

    public string IdNo
        {
           get
              => _idNo;

           set
              {
                 _idNo = value;
                 this.RaisePropertyChanged<string>(() => IdNo);
             }
            }

    public char FundacctStatus
        {
           get
              => _fundacctStatus;

           set
              {
                 _fundacctStatus = value;
                 this.RaisePropertyChanged<char>(() => FundacctStatus);
             }
            }

    public string EnEntrustWay
        {
           get
              => _enEntrustWay;

           set
              {
                 _enEntrustWay = value;
                 this.RaisePropertyChanged<string>(() => EnEntrustWay);
             }
            }

    public string ClientRights
        {
           get
              => _clientRights;

           set
              {
                 _clientRights = value;
                 this.RaisePropertyChanged<string>(() => ClientRights);
             }
            }

    /// <summary>
    /// The fare-kind properties are ushort, so they accept only 0 to 65535; a caller holding an int
    /// has to cast it before assignment.
    /// </summary>
    public ushort BfareKind
        {
           get
              => _bfareKind;

           set
              {
                 _bfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => BfareKind);
             }
            }

    public ushort HfareKind
        {
           get
              => _hfareKind;

           set
              {
                 _hfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => HfareKind);
             }
            }

    public ushort OfareKind
        {
           get
              => _ofareKind;

           set
              {
                 _ofareKind = value;
                 this.RaisePropertyChanged<ushort>(() => OfareKind);
             }
            }

    public ushort ZfareKind
        {
           get
              => _zfareKind;

           set
              {
                 _zfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => ZfareKind);
             }
            }

    public char LowfareFlag
        {
           get
              => _lowfareFlag;

           set
              {
                 _lowfareFlag = value;
                 this.RaisePropertyChanged<char>(() => LowfareFlag);
             }
            }

    public ushort HkfareKind
        {
           get
              => _hkfareKind;

           set
              {
                 _hkfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => HkfareKind);
             }
            }

    public char SingleThreadFlag
        {
           get
              => _singleThreadFlag;

           set
              {
                 _singleThreadFlag = value;
                 this.RaisePropertyChanged<char>(() => SingleThreadFlag);
             }
            }


        /// <summary>
        /// The backing fields start at their type defaults until a setter runs: null for the
        /// strings, 0 for the numbers and '\0' for the chars, since nothing in the class
        /// initialises them.
        /// </summary>
        private   string     _status;
        private   int        _branchNo;
        private   string     _clientId;
        private   string     _clientName;
        private   string     _fundAccount;
        private   char       _profitFlag;
        private   char       _organFlag;
        private   char       _assetProp;
        private   string     _password;
        private   char       _idKind;
        private   string     _idNo;
        private   char       _fundacctStatus;
        private   string     _enEntrustWay;
        private   string     _clientRights;
        private   ushort     _bfareKind;
        private   ushort     _hfareKind;
        private   ushort     _ofareKind;
        private   ushort     _zfareKind;
        private   char       _lowfareFlag;
        private   ushort     _hkfareKind;
        private   char       _singleThreadFlag;
    }
}
