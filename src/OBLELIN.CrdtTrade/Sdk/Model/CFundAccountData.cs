/*
 * Carries a fund account's client name, account, asset property, client group, password, and
 * identity document kind and number. Each string is marshalled into a fixed-size inline buffer.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct CFundAccountData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x0000003D)]
        public string ClientName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000013)]
        public string FundAccount;

        public char AssetProp;

        public int ClientGroup;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000010)]
        public string Password;

        public char IdKind;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000029)]
        public string IdNo;
    }
}
