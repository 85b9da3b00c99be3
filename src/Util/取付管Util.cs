/*
 * Looks up lateral-pipe attributes by ID in the cached pipe tables. Each lookup turns a missing
 * row or an unparsable value into a fixed fallback instead of letting the exception escape.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Util
{
    public class 取付管Util
    {
        /// <summary>
        /// The construction-price table is used only when both flags are true; any other
        /// combination reads 管List. First throws when no row has the ID, and the catch turns that,
        /// or a value decimal.Parse rejects, into 0.
        /// </summary>
        public static decimal m当り掘削埋戻控除量の取得(int 管コード, bool is施工単価の使用, bool is新設 = true)
        {
            try
            {
                if ((is施工単価の使用 && is新設))
                {
                    var dataRow = CacheDataStore.取付管施工単価List.Where(a => a.ID.Equals(管コード)).First();
                    return decimal.Parse(dataRow.m当たり掘削_埋戻控除m3.ConvertToString());
                }
                else
                {
                    var dataRow = CacheDataStore.管List.Where(a => a.ID.Equals(管コード)).First();
                    return decimal.Parse(dataRow.m当たり掘削_埋戻控除m3.ConvertToString());
                }
            }
            catch (Exception)
            {
                return decimal.Parse("0.000");
            }
        }

        public static string 取付管外径の取得(int 取付管コード, bool is施工単価の使用)
        {
            try
            {
                // The returned value is the row's 呼び径 as text; a missing ID or any other exception
                // yields "150".
                if (is施工単価の使用)
                {
                    return CacheDataStore.取付管施工単価List.Where(a => a.ID.Equals(取付管コード)).First().呼び径.ConvertToString();
                }
                else
                {
                    return CacheDataStore.管List.Where(a => a.ID.Equals(取付管コード)).First().呼び径.ConvertToString();
                }
            }
            catch (Exception)
            {
                return "150";
            }
        }

        public static String 取付管名称の取得(int 新設取付管CODE, bool is施工単価の使用)
        {
            try
            {
                // The name always comes from 管List, and a missing ID yields an empty string.
                string name = CacheDataStore.管List.Where(a => a.ID == 新設取付管CODE).First().名称.ConvertToString();
                return name;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
