/*
 * Pavement-structure helpers on the partial 舗装Util class. Most methods fetch a 舗装構成DataModel for a
 * recovery type through 復旧タイプ別の舗装構成詳細の取得 or its _既設舗装/_新設舗装 variants. They then either look a
 * layer's name code up in CacheDataStore.舗装List to read its タイプ, or add up layer thicknesses.
 * Thickness sums are divided by 1000, and the single-value converter divides by 10. 舗装構成の比較
 * decides whether two view models match by comparing header fields, then each recovery section
 * property by property through reflection.
 */
using System;
using System.Reflection;
using System.Linq;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {
        /// <summary>
        /// ILBの舗設
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool IsILB_Or_特B(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Passes false for the is本復旧の舗装構成を参照する flag, which the thickness methods expose as a
            // parameter.
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, false);
            // Only 表層1's code is looked up here; when no 舗装List entry matches it, the method
            // returns false before 表層2 is considered.
            var Condition = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).FirstOrDefault();
            if (Condition == null) return false;

            if (舗装構成詳細.表層1_名称CODE != null) Condition = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).FirstOrDefault();
            else if (舗装構成詳細.表層2_名称CODE != null) Condition = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).FirstOrDefault();
            else return true;
            // Uses a substring match, unlike the exact Equals in the thickness methods, so any タイプ
            // containing ILB or 特B counts; e.g. 'ILB' → true, 'As' → false.
            return Condition.タイプ.ConvertToString().Contains("ILB") || Condition.タイプ.ConvertToString().Contains("特B");
        }

        /// <summary>
        /// 表層厚さ+基層厚さからILB厚さ取得（ILB厚だけとはチト違う）
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 表基層からILB厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {

            // The flag chooses which recovery structure the helper returns; it defaults to false.
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            decimal  result=0m;
            // Each of the six surface and base layers is added only when its code is non-blank and
            // the first 舗装List entry with that code has タイプ exactly 'ILB'. A code with no entry
            // yields FirstOrDefault's false for the bool projection and is skipped. 路盤 layers are
            // never counted.
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) result = result + 舗装構成詳細.表層1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) result = result + 舗装構成詳細.表層2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) result = result + 舗装構成詳細.基層1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) result = result + 舗装構成詳細.基層2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) result = result + 舗装構成詳細.基層3_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) result = result + 舗装構成詳細.基層4_厚.ConvertToDecimal();
            }
            // The sum is scaled by 1/1000; e.g. an ILB 表層1 of 60 and an ILB 基層1 of 40 give 100 /
            // 1000 = 0.1.
            return result / 1000;
        }

        /// <summary>
        /// 表層厚さ+基層厚さから特B厚さ取得（特B厚だけとはチト違う）
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 表基層から特B厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {

            // Same layer walk as 表基層からILB厚の取得 but with the exact type '特B', so a layer typed 'ILB'
            // adds nothing here.
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            decimal result = 0m;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("特B")).FirstOrDefault()) result = result + 舗装構成詳細.表層1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("特B")).FirstOrDefault()) result = result + 舗装構成詳細.表層2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("特B")).FirstOrDefault()) result = result + 舗装構成詳細.基層1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("特B")).FirstOrDefault()) result = result + 舗装構成詳細.基層2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("特B")).FirstOrDefault()) result = result + 舗装構成詳細.基層3_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("特B")).FirstOrDefault()) result = result + 舗装構成詳細.基層4_厚.ConvertToDecimal();
            }
            // e.g. a single 特B 表層1 of 80 gives 80 / 1000 = 0.08.
            return result / 1000;
        }

        /// <summary>
        /// 既設舗装の表層1, 表層2, 基層1, 基層2, 基層3, 基層4, 路盤1, 路盤2, 路盤3, 路盤4の厚さの合計で計算しているよ
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 既設舗装厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Counts every layer with a non-blank name code whatever its タイプ, across ten layers
            // including the four 路盤; no 舗装List lookup is made.
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得_既設舗装(舗装構成vm, 復旧タイプコード);
            decimal returnValue = 0;
            // A layer whose code is blank is skipped even if its thickness field holds a value.
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) returnValue = returnValue + 舗装構成詳細.表層1_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) returnValue = returnValue + 舗装構成詳細.表層2_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層1_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層2_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層3_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層4_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤1_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤2_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤3_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤4_厚.ConvertToDecimal();
            // e.g. 表層1 50, 基層1 50 and 路盤1 150 give 250 / 1000 = 0.25.
            return returnValue/1000;
        }

        /// <summary>
        /// 新設舗装の表層1, 表層2, 基層1, 基層2, 基層3, 基層4, 路盤1, 路盤2, 路盤3, 路盤4の厚さの合計で計算しているよ
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 新設舗装厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Same sum as 既設舗装厚の取得; only the helper that selects the structure differs.
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得_新設舗装(舗装構成vm, 復旧タイプコード);
            decimal returnValue = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) returnValue = returnValue + 舗装構成詳細.表層1_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) returnValue = returnValue + 舗装構成詳細.表層2_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層1_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層2_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層3_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) returnValue = returnValue + 舗装構成詳細.基層4_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤1_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤2_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤3_厚.ConvertToDecimal();
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE)) returnValue = returnValue + 舗装構成詳細.路盤4_厚.ConvertToDecimal();
            return returnValue/1000;
        }

        /// <summary>
        /// 舗装厚の取得
        /// </summary>
        /// <param name="舗装厚">単位がmmの厚さ(50.00)</param>
        /// <returns>単位がcmの厚さ(5.0)</returns>
        public static decimal 舗装厚の取得(string 舗装厚)
        {
            // Null, empty or whitespace input returns 0 without being converted.
            if (string.IsNullOrWhiteSpace(舗装厚)) return 0;
            // Divides by 10, so '50.00' becomes 5.0.
            return 舗装厚.ConvertToDecimal() / 10;
        }

        /// <summary>
        /// 復旧用にAs舗装 or Co舗装かの判定をするぽよ
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <returns>　As,Co,Co有筋のときtrue それ以外はfalse </returns>
        public static bool 復旧用_AsOrCo舗装の判定(string 舗装コード)
        {
            // First throws InvalidOperationException when no entry has this code, so the code must
            // exist in 舗装List.
            var あす = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();

            // Exact, case-sensitive match against three types; e.g. 'Co有筋' → true, 'ILB' → false.
            return (あす.タイプ == "As" || あす.タイプ == "Co" || あす.タイプ == "Co有筋");

        }

        /// <summary>
        /// 瀝青材の取得
        /// </summary>
        /// <param name="瀝青材CODE"></param>
        /// <returns></returns>
        public static string 瀝青材料タイプの取得(string 瀝青材CODE)
        {
            // Callers must pass a code present in 舗装List, because the entry found here is
            // dereferenced directly on the next line.
            var あす = CacheDataStore.舗装List.Where(a => a.コード.Equals(瀝青材CODE)).FirstOrDefault();
            // Only these two types get the suffix, e.g. 'ﾀｯｸ' becomes 'ﾀｯｸｺｰﾄ'; any other タイプ is
            // returned unchanged.
            if (あす.タイプ == "ﾀｯｸ" || あす.タイプ == "ﾌﾟﾗｲﾑ") return あす.タイプ + "ｺｰﾄ";
            return あす.タイプ;
        }


        /// <summary>
        /// 舗装タイプの取得
        /// </summary>
        /// <param name="舗装CODE"></param>
        /// <returns></returns>
        public static string 舗装タイプの取得(string 舗装CODE)
        {
            // Like 瀝青材料タイプの取得, this expects the code to be listed, since the entry is read without
            // a null check.
            var あす = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装CODE)).FirstOrDefault();
            return あす.タイプ;
        }


        /// <summary>
        /// 遮断砂で判定？
        /// </summary>
        /// <param name="舗装CODE"></param>
        /// <returns></returns>
        public static bool is遮断砂(string 舗装CODE)
        {
            // True only for the exact タイプ '遮断砂'; it inherits 舗装タイプの取得's requirement that the code
            // be listed.
            return 舗装タイプの取得(舗装CODE).Equals("遮断砂");
        }

        /// <summary>
        /// 舗装構成の比較
        /// </summary>
        /// <param name="比較対象舗装構成vm"></param>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        public static bool 舗装構成の比較(舗装構成ViewModel 比較対象舗装構成vm, 舗装構成ViewModel 舗装構成vm)
        {
            // Any header difference returns false before the reflection-based section comparisons
            // run.
            if (比較対象舗装構成vm.地区名 != 舗装構成vm.地区名) return false;
            if (比較対象舗装構成vm.舗装識別番号 != 舗装構成vm.舗装識別番号) return false;
            if (比較対象舗装構成vm.舗装名称 != 舗装構成vm.舗装名称) return false;
            if (比較対象舗装構成vm.歩車道区分_歩道 != 舗装構成vm.歩車道区分_歩道) return false;

            // The five recovery sections are then compared in this order through CompareAB, and
            // the first mismatch ends the check.
            if (!CompareAB(比較対象舗装構成vm.舗装構成_本復旧, 舗装構成vm.舗装構成_本復旧)) return false;
            if (!CompareAB(比較対象舗装構成vm.舗装構成_仮復旧_路盤先行なし, 舗装構成vm.舗装構成_仮復旧_路盤先行なし)) return false;
            if (!CompareAB(比較対象舗装構成vm.舗装構成_仮復旧_路盤先行あり, 舗装構成vm.舗装構成_仮復旧_路盤先行あり)) return false;
            if (!CompareAB(比較対象舗装構成vm.舗装構成_委託復旧, 舗装構成vm.舗装構成_委託復旧)) return false;
            if (!CompareAB(比較対象舗装構成vm.舗装構成_現況舗装, 舗装構成vm.舗装構成_現況舗装)) return false;

            return true;
        }

        /// <summary>
        /// Compares two objects over the public properties of the compile-time type T and returns
        /// false at the first property that differs. Strings treat null and empty as equal; other
        /// values use the static object.Equals, which is reference equality for classes without an
        /// Equals override and value equality for boxed value types. Both arguments must be
        /// non-null, because instance property reads need a target.
        /// </summary>
        private static bool CompareAB<T>(T a, T b)
            where T : class
        {
            var props = typeof(T).GetProperties();
            bool equalible = true;

            foreach (var prop in props)
            {
                var valueA = prop.GetValue(a);
                var valueB = prop.GetValue(b);

                if (prop.PropertyType == typeof(string))
                {
                    // e.g. null vs '' are equal and the loop continues, while ' ' vs '' differ,
                    // since only null is normalised.
                    if (string.Equals(valueA as string ?? string.Empty, valueB as string ?? string.Empty)) continue;
                }
                else
                {
                    if (Equals(valueA, valueB)) continue;
                }

                // ここにきた場合は一致していない->同じになるのは無理
                equalible = false;
                // Once one property differs the result cannot become true, so the loop stops
                // there.
                break;
            }

            return equalible;
        }

    }
}
