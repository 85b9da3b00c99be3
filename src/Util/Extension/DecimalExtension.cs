/*
 * Rounds a decimal to one, two or three places by a 小数の扱い mode and formats it as a string with a
 * fixed number of digits. The 計算用 variants send that string back through ConvertToDecimal, so
 * later calculations use exactly the value that would be displayed. ConvertTo完了届数量 chooses the
 * precision from the size of the value.
 */
using 精算システム_維持補修.Const;
using System;

namespace 精算システム_維持補修.Util.Extension
{
    public static class DecimalExtension
    {
        public static string ConvertTo3DP_Str(this decimal decimalNum, ApplicationSettings.小数の扱い f = ApplicationSettings.小数の扱い.小数点第4位四捨五入)
        {
            decimal result;
            // Any mode without its own case falls to the default, which rounds to an integer but
            // still prints three places, e.g. 1.5 gives "2.000".
            switch (f)
            {
                case ApplicationSettings.小数の扱い.小数点第4位四捨五入:
                    // Midpoints round away from zero, so 1.2345 gives 1.235 and -1.2345 gives
                    // -1.235.
                    result = decimal.Round(decimalNum, 3, MidpointRounding.AwayFromZero);
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切り捨て:
                    var truncateValue = decimalNum;
                    // For negative input, the magnitude is first raised to the next 0.001, and the
                    // truncation then leaves it there. So -1.2341 gives -1.235, while 1.2349 gives
                    // 1.234.
                    var isNegativeTruncate = truncateValue < 0;
                    if (isNegativeTruncate)
                    {
                        truncateValue *= -1;
                        truncateValue = Math.Ceiling(truncateValue * 1000) / 1000;
                    }
                    result = Math.Truncate(truncateValue * 1000) / 1000;
                    if (isNegativeTruncate)
                    {
                        result *= -1;
                    }
                    break;
                // The magnitude is raised to the next 0.001 with Math.Ceiling, so
                // 1.2341 → 1.235 and 1.2346 → 1.235; negatives are first raised to
                // the next 0.0001.
                case ApplicationSettings.小数の扱い.小数点第4位以下切上げ:
                    var ceilingValue = decimalNum;
                    var isNegativeCeiling = ceilingValue < 0;
                    if (isNegativeCeiling)
                    {
                        ceilingValue *= -1;
                        ceilingValue = Math.Ceiling(ceilingValue * 10000) / 10000;
                    }
                    // Traced for a negative: -1.23401 becomes 1.23401, then 1.2341, then 1.235,
                    // and finally -1.235.
                    result = Math.Ceiling(ceilingValue * 1000) / 1000;
                    if (isNegativeCeiling)
                    {
                        result *= -1;
                    }
                    break;
                default:
                    result = decimal.Round(decimalNum, MidpointRounding.AwayFromZero);
                    break;
            }
            // The format pads to three places using the current culture's separator, so 2 gives
            // "2.000".
            return string.Format("{0:0.000}", result);
        }

        /// <summary>
        /// Bands checked in order: below 0.005, negatives included, gives "0"; 0.005 up to 0.01
        /// gives "0.01"; 0.01 up to 0.05 is rounded to two places, e.g. 0.0349 gives "0.03"; 0.05
        /// up to 0.1 gives "0.1"; 0.1 and above is rounded to one place, e.g. 0.25 gives "0.3".
        /// </summary>
        public static string ConvertTo完了届数量(this decimal decimalNum)
        {
            if (decimalNum < 0.005m)
            {
                return "0";
            }
            if (0.005m <= decimalNum && decimalNum < 0.01m)
            {
                return "0.01";
            }
            if (0.01m <= decimalNum && decimalNum < 0.05m)
            {
                return decimalNum.ConvertTo2DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            if (0.05m <= decimalNum && decimalNum < 0.1m)
            {
                return "0.1";
            }
            if (0.1m <= decimalNum)
            {
                return decimalNum.ConvertTo1DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            return "0";
        }

        /// <summary>
        /// This has no ceiling case, so 小数点第4位以下切上げ falls to the default and rounds to an integer:
        /// 1.21 gives "1.0".
        /// </summary>
        public static string ConvertTo1DP_Str(this decimal decimalNum, ApplicationSettings.小数の扱い f = ApplicationSettings.小数の扱い.小数点第4位四捨五入)
        {
            decimal result;
            switch (f)
            {
                case ApplicationSettings.小数の扱い.小数点第4位四捨五入:
                    result = decimal.Round(decimalNum, 1, MidpointRounding.AwayFromZero);
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切り捨て:
                    // Truncation goes toward zero here with no special handling of negatives:
                    // -1.29 gives -1.2.
                    result = Math.Truncate(decimalNum * 10) / 10;
                    break;
                default:
                    result = decimal.Round(decimalNum, MidpointRounding.AwayFromZero);
                    break;
            }
            return string.Format("{0:0.0}", result);
        }

        /// <summary>
        /// Same structure as ConvertTo1DP_Str at two places. For example, 1.239 with truncation
        /// gives "1.23".
        /// </summary>
        public static string ConvertTo2DP_Str(this decimal decimalNum, ApplicationSettings.小数の扱い f = ApplicationSettings.小数の扱い.小数点第4位四捨五入)
        {
            decimal result;
            switch (f)
            {
                case ApplicationSettings.小数の扱い.小数点第4位四捨五入:
                    result = decimal.Round(decimalNum, 2, MidpointRounding.AwayFromZero);
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切り捨て:
                    result = Math.Truncate(decimalNum * 100) / 100;
                    break;
                default:
                    result = decimal.Round(decimalNum, MidpointRounding.AwayFromZero);
                    break;
            }
            return string.Format("{0:0.00}", result);
        }

        public static string ConvertTo3DP_Str_計算用(this decimal decimalNum)
        {
            return decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
        }

        public static decimal ConvertTo3DP_計算用(this string decimalNum)
        {
            return decimalNum.ConvertToDecimal().ConvertTo3DP_計算用();
        }

        /// <summary>
        /// The value round-trips through the three-place string, e.g. 1.2349 becomes "1.234" and
        /// then 1.234. Parsing and formatting both use the current culture.
        /// </summary>
        public static decimal ConvertTo3DP_計算用(this decimal decimalNum)
        {
            return decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// Like ConvertTo3DP_計算用 but with midpoint rounding, so 1.2345 gives 1.235 instead of
        /// 1.234.
        /// </summary>
        public static decimal ConvertTo3DP_計算用_四捨五入(this decimal decimalNum)
        {
            return decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入).ConvertToDecimal();
        }

        public static decimal ConvertTo4DP(this decimal decimalNum)
        {
            // Rounds half away from zero at four places, e.g. 1.23455 gives 1.2346.
            return Math.Truncate(decimal.Round(decimalNum, 4, MidpointRounding.AwayFromZero) * 10000) / 10000;
        }

        /// <summary>
        /// Any value equal to zero, including 0.000m, gives an empty string. Other values keep
        /// their scale in ToString, so 1.500m gives "1.500".
        /// </summary>
        public static string ConvertToStr_ZeroをEmpty(this decimal decimalNum)
        {
            var result = string.Empty;
            if (decimalNum != 0)
            {
                result = decimalNum.ToString();
            }
            return result;
        }
    }
}
