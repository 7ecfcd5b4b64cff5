/*
 * Head serial numbers in two forms: a packed integer of month, one year digit, two-digit range
 * code and three-digit number, and an 8-character text with a two-digit year, month, range letter
 * and number. ParseInt and ParseLiteral fill the private fields, LiteralCodes maps range codes to
 * HeadCodeInfo entries, and the properties rebuild either form. The integer keeps only one year
 * digit, so the decade comes from a production year passed in separately. One letter can name two
 * ranges, so text parsing needs the abs flag to choose between them.
 */
using System;
using System.Collections.Generic;
namespace ConvertersLib {
    public class HeadSerialNumber {
        #region Fields
        /// <summary>
        /// _year keeps only the last digit of the year; _yearOfProduction supplies the decade.
        /// </summary>
        private int _year;
        private int _month;
        /// <summary>
        /// _range is the key into LiteralCodes; _chcode is that entry's letter.
        /// </summary>
        private int _range;
        private int _number;
        private char _chcode;
        private int _yearOfProduction;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Production year 2023 with digit 5 gives 2000 + 20 + 5 = 2025.
        /// </summary>
        public int Year { get { return 2000 + (10 * ((_yearOfProduction - 2000) / 10)) + _year; } }
        public int Month { get { return _month; } }
        /// <summary>
        /// Returns null, through HeadCodeInfo.Empty, when the code has no table entry.
        /// </summary>
        public HeadCodeInfo Range {
            get {
                if (LiteralCodes.ContainsKey(_range)) {
                    return LiteralCodes[_range];
                }
                
                return HeadCodeInfo.Empty;
            }
        }
        public int Number { get { return _number; } }
        public string AsLiteral {
            get {
                // Year 2025, month 3, letter 'F' and number 42 give "2503F042".
                return string.Format("{0}{1:00}{2}{3:000}", 
                    Year.ToString("0000").Substring(2, 2),
                    _month,
                    _chcode,
                    _number);
            }
        }
        public int AsInt {
            get {
                // Month 3, year digit 5, range 3 and number 42 give 3000000 + 500000 + 3000 + 42 =
                // 3503042, which ParseInt splits back into the same fields.
                int result =
                    _number +
                    1000 * _range +
                    100000 * _year +
                    1000000 * _month;

                return result;
            }
        }
        #endregion Properties

        #region Overrides
        public override string ToString() {
            return AsLiteral;
        }
        #endregion Overrides

        /// <summary>
        /// TryParse returns false on bad input, and the out object is created before validation, so
        /// it is not null but may be only partly filled.
        /// </summary>
        public static bool TryParse(int hart, int yearOfProduction, out HeadSerialNumber hsn) {
            return ParseInt(hart, yearOfProduction, false, out hsn);
        }

        public static bool TryParse(string literal, bool abs, out HeadSerialNumber hsn) {
            return ParseLiteral(literal, abs, false, out hsn);
        }
        

        /// <summary>
        /// Parse throws FormatException at the first invalid field instead of returning false.
        /// </summary>
        public static HeadSerialNumber Parse(int hart, int yearOfProduction) {
            HeadSerialNumber result;
            ParseInt(hart, yearOfProduction, true, out result);
            return result;
        }

        public static HeadSerialNumber Parse(string literal, bool abs) {
            HeadSerialNumber result;
            ParseLiteral(literal, abs, true, out result);
            return result;
        }

        #region Code Base
        /// <summary>
        /// Keyed by the two-digit range code of the packed integer. Each pair of letter and
        /// absolute flag appears in only one entry, so GetRangeFromCharCode maps text back to a
        /// single code.
        /// </summary>
        public static Dictionary<int, HeadCodeInfo> LiteralCodes = new Dictionary<int, HeadCodeInfo>() 
        {  
            { 0, new HeadCodeInfo('H', 0, true, "100 kPa ABS", 100.0) },
            { 1, new HeadCodeInfo('E', 1, true, "700 kPa ABS", 700.0) },
            { 2, new HeadCodeInfo('H', 2, false, "100 kPa", 100.0) },
            { 3, new HeadCodeInfo('F', 3, false, "200 kPa", 200.0) },
            { 4, new HeadCodeInfo('Y', 4, false, "1 MPa", 1000.0) },
            { 5, new HeadCodeInfo('W', 5, false, "2 MPa", 2000.0) },
            { 6, new HeadCodeInfo('N', 6, false, "7 MPa", 7000.0) },
            { 7, new HeadCodeInfo('T', 7, false, "35 MPa", 35000.0) },
            { 8, new HeadCodeInfo('C', 8, false, "1.7 MPa", 1700.0) },
            { 9, new HeadCodeInfo('E', 9, false, "700 kPa", 700.0) },
            { 10, new HeadCodeInfo('N', 10, true, "7 MPa ABS", 7000.0) },
            { 11, new HeadCodeInfo('W', 11, true, "2 MPa ABS", 2000.0) },
            { 12, new HeadCodeInfo('K', 12, false, "35 kPa", 35.0) },
            { 13, new HeadCodeInfo('L', 13, false, "7 kPa", 7.0) },
            { 14, new HeadCodeInfo('R', 14, false, "2.5 kPa", 2.5) },
            { 15, new HeadCodeInfo('Z', 15, false, "20 kPa", 20.0) },
            { 16, new HeadCodeInfo('X', 16, false, "3.5 MPa", 3500.0) },
            { 17, new HeadCodeInfo('P', 17, false, "60 MPa", 60000.0) }, 
            { 18, new HeadCodeInfo('A', 18, false, "17 MPa", 17000.0) },
            { 19, new HeadCodeInfo('S', 19, false, "350 kPa", 350.0) },
            { 20, new HeadCodeInfo('F', 20, true, "200 kPa ABS", 200.0) },
            { 21, new HeadCodeInfo('M', 21, false, "21 MPa", 21000.0) },
            { 22, new HeadCodeInfo('V', 22, false, "70 kPa", 70.0) },
            { 23, new HeadCodeInfo('U', 23, false, "100 MPa", 100000.0) },
            { 24, new HeadCodeInfo('T', 24, true, "35 MPa ABS", 35000.0) },
            { 25, new HeadCodeInfo('P', 25, true, "60 MPa ABS", 60000.0) },
            { 26, new HeadCodeInfo('A', 26, true, "17 MPa ABS", 17000.0) },
            { 27, new HeadCodeInfo('M', 27, true, "21 MPa ABS", 21000.0) },
            { 28, new HeadCodeInfo('U', 28, true, "100 MPa ABS", 100000.0) },
            { 29, new HeadCodeInfo('V', 29, true, "1 MPa ABS", 1000.0) },
            { 30, new HeadCodeInfo('X', 30, true, "3.5 MPa ABS", 3500.0) },

            { 50, new HeadCodeInfo('G', 50, false, "7 kPa", 7.0) },
            { 51, new HeadCodeInfo('J', 51, true, "100 kPa ABS", 100.0) },
            { 52, new HeadCodeInfo('J', 52, false, "100 kPa", 100.0) }, 
            { 53, new HeadCodeInfo('Q', 53, false, "35 MPa", 35000.0) },
            { 54, new HeadCodeInfo('D', 54, true, "2 MPa ABS", 2000.0) },
            { 55, new HeadCodeInfo('D', 55, false, "2 MPa", 2000.0) }, 
            { 56, new HeadCodeInfo('$', 56, false, "7 kPa", 7.0) },
            { 57, new HeadCodeInfo('Q', 57, true, "35 MPa ABS", 35000.0) },            
        
        };

        /// <summary>
        /// Linear search for the entry that matches both the letter and the absolute flag; returns
        /// -1 when none does.
        /// </summary>
        private static int GetRangeFromCharCode(char code, bool abs) {
            foreach (var info in LiteralCodes) {
                if (info.Value.CharCode == code && info.Value.Abs == abs) {
                    return info.Key;
                }
            }

            return -1;
        }
        #endregion Codes base

        #region Parse Methods
        /// <summary>
        /// Splits the integer from the low digits up: three for the number, two for the range code,
        /// one for the year digit and the rest for the month, checking each in turn. For 3503042
        /// with production year 2025 this gives number 42, range 3, year digit 5 and month 3.
        /// </summary>
        private static bool ParseInt(int hart, int yearOfProduction, bool alarm, out HeadSerialNumber hsn) {
            hsn = new HeadSerialNumber();

            // The production year must lie in 2000..2076 before Year uses its decade.
            if (yearOfProduction < 2000 || yearOfProduction > 2076) {
                if (alarm) {
                    throw new FormatException("Nieprawidłowy rok produkcji");
                }
                return false;
            }

            hsn._yearOfProduction = yearOfProduction;

            hsn._number = hart % 1000;
            if (hsn._number > 999) {
                if (alarm) {
                    throw new FormatException("Numer > 999");
                }
                return false;
            }

            hart /= 1000;
            hsn._range = hart % 100;
            if (!LiteralCodes.ContainsKey(hsn._range)) {
                if (alarm) {
                    throw new FormatException("Nieprawidłowy zakres");
                }
                return false;
            }

            var info = LiteralCodes[hsn._range];
            // The letter is copied from the table so AsLiteral can be built without a second
            // lookup.
            hsn._chcode = info.CharCode;
            

            hart /= 100;
            hsn._year = hart % 10;
            if (hsn._year > 9) {
                if (alarm) {
                    throw new FormatException("Nieprawidłowy rok");
                }
                return false;
            }

            hart /= 10;
            // The month comes from the remaining leading digits and must be 1..12.
            hsn._month = hart % 100;
            if (hsn._month > 12 || hsn._month <= 0) {
                if (alarm) {
                    throw new FormatException("Nieprawidłowy miesiąc");
                }
                return false;
            }                        

            return true;
        }

        /// <summary>
        /// Reads only the last eight characters, at fixed offsets from the end: the year at -8, the
        /// month at -6, the letter at -4 and the number at -3. Any leading characters, as in a
        /// 9-character string, are not read.
        /// </summary>
        private static bool ParseLiteral(string literal, bool abs, bool alarm, out HeadSerialNumber hsn) {
            hsn = new HeadSerialNumber();

            if (String.IsNullOrEmpty(literal) || literal.Length < 8) {
                if (alarm) {
                    throw new FormatException("Długość łańcucha powinna wynosić 8 lub 9");
                }
                return false;
            }

            {// rok
                int idx = literal.Length - 8;
                if (!Int32.TryParse(literal.Substring(idx, 2), out hsn._year)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy rok");
                    }
                    return false;
                }

                // The two year digits set the production year directly, so "25" gives 2025;
                // keeping only digit 5 in _year still makes Year return 2025.
                hsn._yearOfProduction = 2000 + hsn._year;
                hsn._year = hsn._year % 10;                
            }

            {// miesiąc
                int idx = literal.Length - 6;
                if (!Int32.TryParse(literal.Substring(idx, 2), out hsn._month)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy miesiąc");
                    }
                    return false;
                }

                if (hsn._month > 12) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy miesiąc");
                    }
                    return false;                    
                }
            }          

            {// kod litera
                int idx = literal.Length - 4;
                if (!Char.TryParse(literal.Substring(idx, 1), out hsn._chcode)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy kod");
                    }
                    return false;
                }

                // The text has no absolute marker, so the caller's abs flag chooses between
                // entries that share a letter, such as 'H' for code 0 or 2.
                hsn._range = GetRangeFromCharCode(hsn._chcode, abs);
                if (hsn._range == -1) {
                    if (alarm) {
                        throw new FormatException("Niezdefiniowany kod");
                    }
                    return false;
                }
            }

            {// numer
                // The last three characters must parse to a value in 0..999.
                int idx = literal.Length - 3;
                if (!Int32.TryParse(literal.Substring(idx, 3), out hsn._number)) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy numer");
                    }
                    return false;
                }

                if (hsn._number > 999 || hsn._number < 0) {
                    if (alarm) {
                        throw new FormatException("Nieprawidłowy numer");
                    }
                    return false;
                }
            }

            return true;          
        }
        #endregion Parse Methods
    }
}
