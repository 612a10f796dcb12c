/*
 * Holds one stock's surplus quantities: code, begin, current, surplus and corrected amounts as
 * 64-bit integers, a cash group number and a trailing row count.
 */
using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public struct COblelinQrySurStockRsq
    {
        //	证券代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string StockCode;

        //*	期初数量
        public long BeginAmount;

        //	当前数量
        public long CurrentAmount;

        //	剩余数量
        public long SurplusAmount;

        //修改数量
        public long CorrectAmount;

        //*	现金组编号
        public int CashgroupNo;

        public int RowCount;
    }
}
