/*
 * Quantity and money calculations. Each quantity method does its arithmetic in decimal and then
 * truncates the result to three places by way of ConvertTo3DP_Str and ConvertToDecimal, so results
 * match the displayed value. The money methods truncate to whole units instead.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Linq;

namespace 精算システム_維持補修.Util
{
    public static class 計算Util
    {
        /// <summary>
        /// 延長計算
        /// </summary>
        public static decimal 延長計算(this decimal w, decimal x)
        {
            // 2.345 × 1.111 = 2.605295, which gives 2.605. Negative results follow the truncation
            // mode's negative handling.
            return (w * x).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        public static decimal 面積計算(decimal w, decimal h)
        {
            return (h * w).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        public static decimal 面積計算_円(decimal 半径)
        {
            // π passes through its double string form, so only the digits that string carries are
            // used. A radius of 1 gives 3.141.
            return (半径 * 半径 * System.Math.PI.ToString().ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        public static decimal 体積計算(this decimal a, decimal v)
        {
            return (a * v).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }
        public static decimal 体積計算(decimal w, decimal h, decimal v)
        {
            return (w * h * v).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }
        public static decimal 比率計算(decimal v, decimal r)
        {
            return (v * r).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        public static decimal 積算の合計(decimal a1, decimal a2, decimal b1, decimal b2)
        {
            // Both products are added before one truncation, so the products are not truncated
            // separately.
            return (a1 * a2 + b1 * b2).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }
        public static string 金額計算(string 単価, string 合計)
        {
            var 単価1 = 単価.ConvertToDecimal();
            var 合計1 = 合計.ConvertToDecimal();
            // An unparsable string counts as 0. For example, 1234.5 × 3 = 3703.5, which gives
            // "3703".
            var x = System.Math.Truncate(単価1 * 合計1);
            return x.ToString();
        }

        public static decimal 消費税額計算(decimal 金額)
        {
            // Uses the rate on the entry with the highest ID. An empty list makes First throw
            // InvalidOperationException. With a rate of 0.1, 1999 gives 199.
            var 消費税 = CacheDataStore.消費税List.OrderByDescending(d => d.ID).First().消費税;
            return System.Math.Truncate(金額 * 消費税);
        }
        public static decimal 合算(this decimal a, decimal b)
        {
            return (a + b).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }
        public static decimal 減算(decimal a, decimal b)
        {
            return (a - b).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }
        public static decimal 積算(decimal w, decimal x)
        {
            return (w * x).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        public static decimal Divide(decimal d1, decimal d2)
        {
            // A zero divisor gives 0 instead of DivideByZeroException, and the quotient is not
            // truncated.
            return (d2 == 0) ? 0 : d1 / d2;
        }

    }
}
