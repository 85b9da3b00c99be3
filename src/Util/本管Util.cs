/*
 * Reads main-pipe attributes from CacheDataStore.管List by ID and returns them as strings. Any
 * failure, such as no row for the ID, is caught and replaced by a fixed fallback: an empty string
 * for the name and "0" for the base height, wall thickness and diameter.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Util
{
    public class 本管Util
    {
        public static string 管名称の取得(int 本管CODE)
        {
            try
            {
                return CacheDataStore.管List.First(a => a.ID == 本管CODE).名称;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string 基礎厚の取得(int 本管_新設本管CODE)
        {
            try
            {
                // The base height is returned as the stored string, with no numeric conversion.
                return CacheDataStore.管List.First(a => a.ID == 本管_新設本管CODE).基礎高h1mm;
            }
            catch (Exception)
            {
                return "0";
            }
        }

        public static string 管厚の取得(int 本管_新設本管CODE)
        {
            try
            {
                var 管 = CacheDataStore.管List.First(a => a.ID == 本管_新設本管CODE);
                // Wall thickness is half of outer diameter minus inner diameter. For example,
                // (216 − 200) / 2 gives 8. Convert.ToInt32 rounds to the nearest integer, with
                // banker's rounding on .5.
                var 管厚 = (管.外径.ConvertTo3DP_計算用() - 管.内径.ConvertTo3DP_計算用()) / 2;

                return Convert.ToInt32(管厚).ToString();
            }
            catch (Exception)
            {
                return "0";
            }
        }

        public static string 管径の取得(int 本管_新設本管CODE)
        {
            try
            {
                // The nominal diameter is returned as stored; a missing ID gives "0", whereas
                // 管名称の取得 gives an empty string.
                return CacheDataStore.管List.First(a => a.ID == 本管_新設本管CODE).呼び径;
            }
            catch (Exception)
            {
                return "0";
            }
        }
    }
}
