/*
 * Returns per-metre excavation and backfill deduction volumes for main pipes from
 * CacheDataStore.管List. The excavation getter returns the pipe's own value. The backfill getter
 * substitutes the value of the PVC pipe with the same nominal diameter. The combined getter
 * chooses between the 90-degree base value and the plain one, and an unknown ID gives zero in
 * each.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Util
{
    public class 管Util
    {
        private const string 管タイプ_塩ビ = "塩ﾋﾞ";

        public static decimal 本管_掘削_m当り掘削控除量の取得(int id)
        {
            var data = CacheDataStore.管List.Where(a => a.ID.Equals(id)).FirstOrDefault();
            if (data != null)
            {
                return data.m当たり掘削_埋戻控除m3.ConvertTo3DP_計算用();
            }
            else
            {
                return 0M;
            }
        }

        public static decimal 本管_埋戻_m当り掘削控除量の取得(int id)
        {
            var 管data = CacheDataStore.管List.Where(a => a.ID.Equals(id)).FirstOrDefault();
            if (管data != null)
            {
                string ret;
                // A non-PVC pipe borrows the deduction of the first PVC row with the same 呼び径, so
                // a non-PVC pipe of 呼び径 300 uses the PVC 300 row's figure. If no such row exists,
                // ret is null and the result is whatever ConvertTo3DP_計算用 returns for null.
                if (管data.タイプ != 管タイプ_塩ビ)
                {
                    ret = CacheDataStore.管List.Where(a => a.タイプ == 管タイプ_塩ビ).Where(a => a.呼び径 == 管data.呼び径).FirstOrDefault()?.m当たり掘削_埋戻控除m3;
                }
                else
                {
                    ret = 管data.m当たり掘削_埋戻控除m3;
                }
                return ret.ConvertTo3DP_計算用();
            }
            else
            {
                return 0M;
            }
        }

        public static decimal 本管_m当り掘削埋戻控除量の取得(int id, bool is本管基礎掘削あり)
        {
            try
            {
                var dataRow = CacheDataStore.管List.Where(a => a.ID.Equals(id)).First();
                // With base excavation the 90-degree foundation deduction is used. A missing ID,
                // or a value decimal.Parse rejects, gives 0 through the catch.
                if (is本管基礎掘削あり)
                {
                    return decimal.Parse(dataRow.基礎埋戻控除量90度.ConvertToString());
                }
                else
                {
                    return decimal.Parse(dataRow.m当たり掘削_埋戻控除m3.ConvertToString());
                }
            }
            catch (Exception)
            {
                return decimal.Parse("0.000");
            }
        }
    }
}
