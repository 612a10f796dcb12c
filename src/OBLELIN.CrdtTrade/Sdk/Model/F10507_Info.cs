using HSUCF.WPF.Core;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public class F10507_Info : ObservableObject
    {
    public string Status
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _status;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _status = value;
                 this.RaisePropertyChanged<string>(() => Status);
             }
            }

    public int BranchNo
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _branchNo;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _branchNo = value;
                 this.RaisePropertyChanged<int>(() => BranchNo);
             }
            }

    public string ClientId
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _clientId;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _clientId = value;
                 this.RaisePropertyChanged<string>(() => ClientId);
             }
            }

    public string ClientName
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _clientName;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _clientName = value;
                 this.RaisePropertyChanged<string>(() => ClientName);
             }
            }

    public string FundAccount
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _fundAccount;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _fundAccount = value;
                 this.RaisePropertyChanged<string>(() => FundAccount);
             }
            }

    public char ProfitFlag
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _profitFlag;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _profitFlag = value;
                 this.RaisePropertyChanged<char>(() => ProfitFlag);
             }
            }

    public char OrganFlag
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _organFlag;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _organFlag = value;
                 this.RaisePropertyChanged<char>(() => OrganFlag);
             }
            }

    public char AssetProp
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _assetProp;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _assetProp = value;
                 this.RaisePropertyChanged<char>(() => AssetProp);
             }
            }

    public string Password
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _password;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _password = value;
                 this.RaisePropertyChanged<string>(() => Password);
             }
            }

    public char IdKind
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _idKind;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _idKind = value;
                 this.RaisePropertyChanged<char>(() => IdKind);
             }
            }

    public string IdNo
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _idNo;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _idNo = value;
                 this.RaisePropertyChanged<string>(() => IdNo);
             }
            }

    public char FundacctStatus
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _fundacctStatus;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _fundacctStatus = value;
                 this.RaisePropertyChanged<char>(() => FundacctStatus);
             }
            }

    public string EnEntrustWay
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _enEntrustWay;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _enEntrustWay = value;
                 this.RaisePropertyChanged<string>(() => EnEntrustWay);
             }
            }

    public string ClientRights
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _clientRights;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _clientRights = value;
                 this.RaisePropertyChanged<string>(() => ClientRights);
             }
            }

    public ushort BfareKind
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _bfareKind;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _bfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => BfareKind);
             }
            }

    public ushort HfareKind
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _hfareKind;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _hfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => HfareKind);
             }
            }

    public ushort OfareKind
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _ofareKind;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _ofareKind = value;
                 this.RaisePropertyChanged<ushort>(() => OfareKind);
             }
            }

    public ushort ZfareKind
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _zfareKind;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _zfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => ZfareKind);
             }
            }

    public char LowfareFlag
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _lowfareFlag;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _lowfareFlag = value;
                 this.RaisePropertyChanged<char>(() => LowfareFlag);
             }
            }

    public ushort HkfareKind
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _hkfareKind;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _hkfareKind = value;
                 this.RaisePropertyChanged<ushort>(() => HkfareKind);
             }
            }

    public char SingleThreadFlag
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get
              => _singleThreadFlag;

           [MethodImpl(MethodImplOptions.NoInlining)]
           set
              {
                 _singleThreadFlag = value;
                 this.RaisePropertyChanged<char>(() => SingleThreadFlag);
             }
            }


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
