/*
 * Holds one credit session's number, entrust reference, account index, station text and three
 * one-byte status and mode codes.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Common.Sdk.Model
{
    public struct CrdtSessionData
    {
        public int SessionNo;

        public uint EntrustReference;

        public int AccountIndex;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x00000100)]
        public string OpStation;

        public char OnlineStatus;

        public char OpEntrustWay;

        public char TradeFlag;
    }
}
