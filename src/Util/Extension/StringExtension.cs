/*
 * Conversions between strings, objects and numbers used across the screens. Each parse uses
 * TryParse with the current culture, and what a failed parse returns depends on the method: null,
 * 0, a default string or an empty string. The 3DP methods pass to DecimalExtension's rounding.
 * ConvertMToMm and ConvertMMToM switch between metre and millimetre strings and show zero as
 * empty. CivilCdIncrement adds one to the last segment of a three-part hyphenated code.
 */
using 精算システム_維持補修.Const;
using System;
using System.Linq;

namespace 精算システム_維持補修.Util.Extension
{
    public static class StringExtension
    {
        public static int? ConvertToNullableInt(this string strIntNum)
        {
            // Null, empty, out-of-range or non-numeric input all give null.
            if (int.TryParse(strIntNum, out int result))
            {
                return result;
            }
            return null;
        }

        public static decimal? ConvertToNullableDecimal(this string strDecimalNum)
        {
            if (decimal.TryParse(strDecimalNum, out decimal result))
            {
                return result;
            }
            return null;
        }

        public static int ConvertToInt(this string strIntNum)
        {
            // A failed parse gives 0, which cannot be told apart from a parsed "0".
            if (int.TryParse(strIntNum, out int result))
            {
                return result;
            }
            return 0;
        }

        public static decimal ConvertToDecimal(this string strDecimalNum)
        {
            if (decimal.TryParse(strDecimalNum, out decimal result))
            {
                return result;
            }
            return 0;
        }

        public static decimal? ConvertToDecimalForExcel(this string strDecimalNum)
        {
            if (decimal.TryParse(strDecimalNum, out decimal result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// string.Format の短縮形
        /// </summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static string ConvertToString(this object value)
        {
            if (value != null)
            {
                return value.ToString();
            }
            return string.Empty;
        }

        public static string ComboBoxConvertToString(this object value)
        {
            if (value != null)
            {
                return value.ToString();
            }
            // A null value gives "-1" instead of an empty string.
            return "-1";
        }

        public static string StrConvertTo3DP_Str(this string strDecimalNum)
        {
            if (decimal.TryParse(strDecimalNum, out decimal result))
            {
                return result.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            return 0m.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }

        public static string StrConvertTo3DP_Str_清算値(this string strDecimalNum)
        {
            if (decimal.TryParse(strDecimalNum, out decimal result))
            {
                // Valid input is truncated at three places, but an unparsable string still gives
                // "0.000" through the rounding mode.
                return result.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
            }
            return 0m.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }

        public static string ConvertMToMm(this object value)
        {
            if (value != null)
            {
                // Metres are truncated to three places before scaling, so "1.2345" gives 1.234 and
                // then 1234. Zero, null or unparsable input gives an empty string.
                var mm = value.ToString().ConvertTo3DP_計算用() * 1000;
                if (mm == 0)
                {
                    return string.Empty;
                }
                return Convert.ToInt32(mm).ToString();
            }
            return string.Empty;
        }

        public static string ConvertMMToM(this object value)
        {
            if (value != null)
            {
                // "1234" gives "1.234". A value such as "0.5" gives 0.0005, which is not zero, so
                // it is returned as "0.000" and not as empty.
                var m = value.ToString().ConvertToDecimal() / 1000;
                if (m == 0)
                {
                    return string.Empty;
                }
                return m.ConvertTo3DP_Str_計算用();
            }
            return string.Empty;
        }

        public static bool ContainsNonNumeric(this string value)
        {
            // Only the ASCII digits count as numeric, so "-1", "1.5" and full-width digits return
            // true. An empty string returns false, and a null value throws ArgumentNullException.
            return value.Any(c => !"0123456789".Contains(c));
        }

        public static string CivilCdIncrement(this string value)
        {
            try
            {
                // "A-B-007" gives "A-B-008", and "A-B-999" gives "A-B-1000". Segments after the
                // third are dropped. Fewer than three segments, a non-integer third segment or a
                // null value ends in the catch and gives an empty string.
                var parts = value.Split('-');
                var number = int.Parse(parts[2]) + 1;
                return string.Format("{0}-{1}-{2:D3}", parts[0], parts[1], number);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
