/*
 * Sums the thicknesses of the surface and base layers of a pavement structure detail, counting
 * only layers whose material code matches a shared cached pavement list entry of a chosen type.
 * Two public overloads count asphalt layers, one after resolving the detail from a view model and
 * restoration type code, the other from a detail passed in directly. A private variant counts
 * layers whose type contains "Co" instead. Each method checks the same six slots, surface 1–2 and
 * base 1–4, in a fixed order and divides the total by 1000.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {
        /// <summary>
        /// 表層・基層のAs混合物厚の算出
        /// </summary>
        public static decimal 表基層のAs厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Picks which pavement structure detail to read, based on the restoration type code
            // and the flag for referring to the permanent restoration's structure.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            decimal result = 0;
            // A slot whose name code is null, empty or whitespace is skipped without a lookup, so
            // its thickness is never added even if it is filled in.
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) {
                // Finds the cached entries whose code equals this slot's code and tests only the
                // first one for the exact, case-sensitive type "As". If no entry matches,
                // FirstOrDefault on the bool projection yields false and the layer is left out. If
                // several entries share the code, only the first decides.
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault()) {
                    result += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault()) {
                    result += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault()) {
                    result += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault()) {
                    result += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault()) {
                    result += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault()) {
                    result += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }
            // Scales the summed thickness down by 1000. For example, surface 1 at 50 and base 1 at
            // 100, both asphalt, give 150 / 1000 = 0.15. With no qualifying layers the result is
            // 0.
            return result / 1000;
        }

        /// <summary>
        /// 表層・基層のAs混合物厚の算出
        /// </summary>
        public static decimal 表基層のAs厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Does the same asphalt sum as the view-model overload, but on a detail supplied by
            // the caller, so no restoration-type resolution takes place.
            decimal result = 0;

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                // The test is exact equality with "As", so a type such as "As改質" or "as" does not
                // count as asphalt here.
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault())
                {
                    result += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault())
                {
                    result += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault())
                {
                    result += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault())
                {
                    result += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault())
                {
                    result += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ == "As").FirstOrDefault())
                {
                    result += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }

            // The same factor of 1000 keeps this overload's result on the same scale as the other
            // overload, so callers can use the two results interchangeably.
            return result / 1000;
        }

        /// <summary>
        /// 表層・基層の無筋・有筋セメントコンクリート厚の算出
        /// </summary>
        private static decimal 表基層の無筋有筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // This accumulator covers plain and reinforced concrete together. A single substring
            // test selects both kinds rather than naming each type.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                // Unlike the asphalt check, the type is first converted to a string and then
                // tested with a case-sensitive substring match, so any type containing "Co", such
                // as "無筋Co" or "有筋Co", qualifies. A layer with no matching cache entry is still
                // skipped.
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault())
                {
                    result += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault())
                {
                    result += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault())
                {
                    result += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault())
                {
                    result += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault())
                {
                    result += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault())
                {
                    result += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }

            // Divides by 1000 like the asphalt methods, so concrete and asphalt thicknesses come
            // out on the same scale.
            return result / 1000;
        }
    }
}
