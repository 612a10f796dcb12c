/*
 * Describes a stock by code, name, exchange type and price, treating two stocks as the same
 * whenever their codes match, as in sets or lookups.
 */
using System;

namespace OBLELIN.CrdtTrade.Models {
    public class StkInfo {
        public string StockCode { get; set; }
        public string StockName { get; set; }
        public string ExchangeType { get; set; }
        public double ClosePrice { get; set; }
        public override bool Equals(object obj) {
            if (obj == null || !(obj is StkInfo))
                return false;

            if ((obj as StkInfo).StockCode.Equals(StockCode))
                return true;
            return false;
        }
        public override int GetHashCode() {
            return StockCode.GetHashCode();
        }
        public override string ToString() {
            // For code A1 and name Foo this gives "A1    Foo", four spaces apart.
            return StockCode + "    "  + StockName;
        }
    }
}
