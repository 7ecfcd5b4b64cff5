/*
 * Transducer serial numbers, held as a packed integer of month, two-digit year and four-digit
 * number, or as an 8-character text in the same order. ParseInt and ParseLiteral fill the three
 * private fields, Parse throws FormatException where TryParse returns false, and AsInt and
 * AsLiteral rebuild each form, so either form converts to the other. Unlike HeadSerialNumber, the
 * full two-digit year is stored, so no production year is needed.
 */
using System;

namespace ConvertersLib {
    public class XdcrSerialNumber {                

        #region Fields
        /// <summary>
        /// Two-digit year; Year adds 2000, so 21 means 2021.
        /// </summary>
        private int _year;
        private int _month;
        private int _number;        
        #endregion Filds

        #region Properties
        public int Year { get { return 2000 + _year; } }
        public int Month { get { return _month; } }
        public int Number { get { return _number; } }
        public string AsLiteral {
            get {
                // Month 7, year 21 and number 345 give "07210345".
                return String.Format("{0}{1}{2}", _month.ToString("00"), _year.ToString("00"), _number.ToString("0000"));
            }
        }
        public int AsInt {
            get {
                // Month 7, year 21 and number 345 give 7000000 + 210000 + 345 = 7210345.
                int result =
                    _number +
                    10000 * _year +
                    1000000 * _month;

                return result;
            }
        } 
        #endregion Properties
        
        #region Overrided Methods
        public override string ToString() {
            return AsLiteral;
        } 
        #endregion Overrided Methods

        #region Static Methods
        /// <summary>
        /// The out object is created before validation, so after a false result it is not null but
        /// may hold only some fields.
        /// </summary>
        public static bool TryParse(int hart, out XdcrSerialNumber xsn) {
            return ParseInt(hart, false, out xsn);
        }

        public static bool TryParse(string literal, out XdcrSerialNumber xsn) {
            return ParseLiteral(literal, false, out xsn);
        }

        public static XdcrSerialNumber Parse(int hart) {
            XdcrSerialNumber result;
            ParseInt(hart, true, out result);
            return result;
        }

        public static XdcrSerialNumber Parse(string literal) {
            XdcrSerialNumber result;
            ParseLiteral(literal, true, out result);
            return result;
        }



        /// <summary>
        /// Takes four digits for the number and two for the year, and treats all remaining leading
        /// digits as the month, which must be 1..12; 7210345 gives number 345, year 21 and month 7.
        /// </summary>
        private static bool ParseInt(int hart, bool alarm, out XdcrSerialNumber xsn) {
            xsn = new XdcrSerialNumber();
            
            xsn._number = hart % 10000;
            if (xsn._number > 9999) {
                if (alarm) {
                    throw new FormatException("Numer > 9999");
                }
                return false;
            }

            hart /= 10000;
            xsn._year = hart % 100;
            if (xsn._year > 99) {
                if (alarm) {
                    throw new FormatException("Nieprawidłowy rok");
                }
                return false;
            }

            hart /= 100;
            xsn._month = hart;
            if (xsn._month > 12 || xsn._month <= 0) {
                if (alarm) {
                    throw new FormatException("Nieprawidłowy miesiąc");
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads only the last eight characters, at fixed offsets from the end: the month at -8,
        /// the year at -6 and the number at -4.
        /// </summary>
        private static bool ParseLiteral(string literal, bool alarm, out XdcrSerialNumber xsn) {
            xsn = new XdcrSerialNumber();

            if (String.IsNullOrEmpty(literal) || literal.Length < 8) {
                if (alarm) {
                    throw new FormatException("Długość łańcucha powinna wynosić 8");
                }
                return false;
            }

            {// miesiąc
                int idx = literal.Length - 8;
                if (!Int32.TryParse(literal.Substring(idx, 2), out xsn._month)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy miesiąc");
                    }
                    return false;
                }

                if (xsn._month > 12) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy miesiąc");
                    }
                    return false;
                }
            }

            {// rok
                int idx = literal.Length - 6;
                if (!Int32.TryParse(literal.Substring(idx, 2), out xsn._year)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy rok");
                    }
                    return false;
                }

            }

            {// numer
                int idx = literal.Length - 4;
                if (!Int32.TryParse(literal.Substring(idx, 4), out xsn._number)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy numer");
                    }
                    return false;
                }

                if (xsn._number > 9999 || xsn._number < 0) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy numer");
                    }
                    return false;
                }
            }

            return true;
        } 
        #endregion Static Methods
    }
}
