/*
 * Immutable record of one pressure-range code, holding its letter, numeric code, absolute flag,
 * display text and range in kPa, all set once by the constructor. Empty returns null rather than a
 * placeholder object, and ToString returns the description for display.
 */
namespace ConvertersLib {
    public class HeadCodeInfo {
        private readonly char _charCode;
        private readonly int _code;
        private readonly bool _abs;
        private readonly string _description;
        private readonly double _rangeInKpa;

        public HeadCodeInfo(char chcode, int code, bool abs, string descr, double kpa) {
            this._charCode = chcode;
            this._code = code;
            this._abs = abs;
            this._description = descr;
            this._rangeInKpa = kpa;
        }

        public static HeadCodeInfo Empty { get { return null; } }
        public char CharCode { get { return _charCode; } }
        public int Code { get { return _code; } }
        public bool Abs { get { return _abs; } }
        public string Description { get { return _description; } }
        public double RangeInKpa { get { return _rangeInKpa; } }

        public override string ToString() {
            return this.Description;
        }
    }
}
