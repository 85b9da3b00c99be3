/*
 * Answers questions about a pavement composition's surface (表層) and base (基層) layers. It looks up
 * each layer's name code in the shared cache CacheDataStore.舗装List and tests the matching entry's
 * タイプ text for "ILB", "特B", "Co" or "As". It also totals layer thicknesses. Public overloads take
 * a view model, a recovery type code and a flag, and turn them into a 舗装構成DataModel via
 * 復旧タイプ別の舗装構成詳細の取得. They then delegate to overloads that work on that data model. The cache is
 * read again on every call, and every thickness result is divided by 1000.
 */
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Linq;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {
        /// <summary>
        /// Each of the six layer codes is matched against the cache and reduced to a bool.
        /// FirstOrDefault on a bool sequence yields false when no entry matches, for example a
        /// blank code or one absent from the cache. If several entries share a code, only the first
        /// counts. All six lookups run before the result is combined.
        /// </summary>
        private static bool Is表基層にILB含む(舗装構成DataModel 舗装構成詳細)
        {
            //表層１～基層４にILBが含まれているか
            //タイプにILBが含まれていればtrueと判定される
            var 表層１ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();
            var 表層２ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();
            var 基層１ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();
            var 基層２ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();
            var 基層３ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();
            var 基層４ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();

            // A single layer whose type text contains "ILB" is enough; for example, only 基層3 being
            // an ILB type still returns true.
            if (表層１ || 表層２ || 基層１ || 基層２ || 基層３ || 基層４)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same six-layer lookup as the ILB check, but tests for "特B"; unmatched or blank codes
        /// count as false.
        /// </summary>
        private static bool Is表基層に特B含む(舗装構成DataModel 舗装構成詳細)
        {
            var 表層１ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();
            var 表層２ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();
            var 基層１ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();
            var 基層２ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();
            var 基層３ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();
            var 基層４ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();

            if (表層１ || 表層２ || 基層１ || 基層２ || 基層３ || 基層４)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表層１にILBまたは特BがCODEが含まれているかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns>true:ILBまたは特Bが含まれている／false:含まれていない</returns>
        public static bool Is表層1にILBまたは特B含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // The || short-circuits, so the 特B check, with its own second resolution of the
            // composition detail, only runs when the ILB check returns false.
            return Is表層1にILB含む(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する) || Is表層1に特B含む(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
        }

        /// <summary>
        /// 表層１にILBがCODEが含まれているかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns>true:ILBが含まれている／false:含まれていない</returns>
        public static bool Is表層1にILB含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Only 表層1 is examined; 表層2 and the base layers are ignored here, unlike the 表基層
            // checks.
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            // A blank or unknown 表層1 code yields false through FirstOrDefault.
            var 表層名 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("ILB")).FirstOrDefault();

            if (表層名)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表層１に特BがCODEが含まれているかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns>true:特Bが含まれている／false:含まれていない</returns>
        public static bool Is表層1に特B含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            舗装構成DataModel 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            // Same single-layer test as the ILB variant but for "特B"; a type containing both
            // markers makes both methods return true.
            var 表層名 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("特B")).FirstOrDefault();

            if (表層名)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表基層にCoがCODEが含まれているかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns>true:Coが含まれている／false:Asが含まれている</returns>
        public static bool Is表基層にCo含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the detail for the given recovery type and passes it to the data-model
            // overload of the same name; the next three methods follow the same pattern.
            return Is表基層にCo含む(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }
        public static bool Is表基層に有筋Co含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return Is表基層に有筋Co含む(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }
        public static bool Is表基層にILB含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return Is表基層にILB含む(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }
        public static bool Is表基層に特B含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return Is表基層に特B含む(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }
        public static string 表層にAsOrCoを含むPrefix(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return 表層にAsOrCoを含むPrefix(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }
        /// <summary>
        /// Chooses the layer to classify: 表層1 if its code is non-blank, otherwise 表層2. If both
        /// codes are blank, or the chosen code has no cache entry, the result is "As".
        /// </summary>
        private static string 表層にAsOrCoを含むPrefix(舗装構成DataModel 舗装構成)
        {
            舗装EntityDataModel 舗装 = null;
            if (!string.IsNullOrWhiteSpace(舗装構成.表層1_名称CODE))
            {
                舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層1_名称CODE)).FirstOrDefault();
            }
            else if (!string.IsNullOrWhiteSpace(舗装構成.表層2_名称CODE))
            {
                舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層2_名称CODE)).FirstOrDefault();
            }
            else
            {
                return "As";
            }
            if (舗装 == null)
            {
                return "As";
            }

            // The order of tests matters. A type containing both "Co" and "As" yields "Co". ILB
            // types are reported as "Co". Any other type text, such as one containing only "特B",
            // falls through to "As".
            if (舗装.タイプ.ConvertToString().Contains("Co"))
            {
                return "Co";
            }
            if (舗装.タイプ.ConvertToString().Contains("As"))
            {
                return "As";
            }
            if (舗装.タイプ.ConvertToString().Contains("ILB"))
            {
                return "Co";
            }
            return "As";
        }

        public static decimal 表層1のAs厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return 表層1のAs厚の取得(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }
        /// <summary>
        /// Matches the type with Equals("As"), an exact match, not Contains. A type such as "As"
        /// with any extra text therefore gives 0.
        /// </summary>
        private static decimal 表層1のAs厚の取得(舗装構成DataModel 舗装構成)
        {
            decimal answer = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成.表層1_名称CODE))
            {
                var 表層 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Equals("As")).FirstOrDefault();
                if (表層)
                {
                    // Example: 表層1_厚 of 50 on an exact "As" layer returns 50 / 1000 = 0.05; a
                    // non-As, blank or unknown layer returns 0.
                    answer = 舗装構成.表層1_厚.ConvertToDecimal();
                }
            }
            return answer / 1000;
        }

        /// <summary>
        /// Counterpart of the As thickness for 表層1, but it uses Contains("Co"), so any type text
        /// containing "Co" qualifies. For example, 表層1_厚 of 200 on such a layer returns 0.2.
        /// </summary>
        private static decimal 表層1のCo厚の取得(舗装構成DataModel 舗装構成)
        {
            decimal answer = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成.表層1_名称CODE))
            {
                var 表層 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();
                if (表層)
                {
                    answer = 舗装構成.表層1_厚.ConvertToDecimal();
                }
            }
            return answer / 1000;
        }

        public static decimal 表層1のCo厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return 表層1のCo厚の取得(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        /// <summary>
        /// 表層と基層の合計を取得
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        public static decimal 表基層厚の取得(舗装構成DataModel 舗装構成詳細)
        {
            // A thickness is added only when the same layer's name code is non-blank. For example,
            // 表層1 30, 基層1 50, and a blank 基層2 code with 厚 40 gives (30 + 50) / 1000 = 0.08.
            decimal answer = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                answer += 舗装構成詳細.表層1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                answer += 舗装構成詳細.表層2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                answer += 舗装構成詳細.基層1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                answer += 舗装構成詳細.基層2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                answer += 舗装構成詳細.基層3_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                answer += 舗装構成詳細.基層4_厚.ConvertToDecimal();
            }
            return answer / 1000;
        }

        /// <summary>
        /// 路盤厚の取得
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        public static decimal 路盤厚の取得(舗装構成DataModel 舗装構成詳細)
        {
            // Sums the four 路盤 layers with the same rule: a layer's thickness counts only when its
            // name code is non-blank. The total is divided by 1000; with no coded layers the
            // result is 0.
            decimal answer = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE))
            {
                answer += 舗装構成詳細.路盤1_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE))
            {
                answer += 舗装構成詳細.路盤2_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE))
            {
                answer += 舗装構成詳細.路盤3_厚.ConvertToDecimal();
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE))
            {
                answer += 舗装構成詳細.路盤4_厚.ConvertToDecimal();
            }
            return answer / 1000;
        }
    }
}
