/*
 * Gives the current fiscal year, with the year starting in April, as a Reiwa year number.
 */
using System;

namespace 精算システム_維持補修.Util
{
    public class DateUtil
    {
        /// <summary>
        /// 現在の年度を返却
        /// </summary>
        /// <returns>年度</returns>
        public static int 年度の取得()
        {
            DateTime now = DateTime.Now;
            int year = now.Year;
            int month = now.Month;

            return ConvertToReiwaYear(year, month);
        }

        /// <summary>
        /// 令和対応
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static int ConvertToReiwaYear(int year, int month)
        {
            // Subtracting 2018 makes 2019 give 1 and 2024 give 6.
            int reiwa = year - 2018;
            // January to March count toward the previous fiscal year, so year 2024 with month 2
            // gives 6, then 5.
            if (month < 4)
            {
                reiwa--;
            }
            return reiwa;
        }
    }
}
