/*
 * Sums the thickness of the paving-structure layers that belong to one material type, for three
 * types: plain concrete ("Co"), reinforced concrete ("Co有筋") and "ILB". Each of the three static
 * methods walks the same six slots, surface layers 1–2 and base layers 1–4. For each slot it looks
 * up the slot's code in the cached 舗装List master and adds that slot's thickness only when the
 * master entry's type matches the method's type string exactly. The total is divided by 1000
 * before it is returned. Since a slot's first master entry has a single type, each slot is counted
 * by at most one of the three methods.
 */
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Linq;

namespace 精算システム_維持補修.Util {
    public partial class 舗装Util {
        /// <summary>
        /// Returns the combined thickness, divided by 1000, of every slot whose master type is
        /// exactly "Co". Slots of other types, or with no matching master entry, add nothing, so a
        /// structure with no concrete layers yields 0.
        /// </summary>
        static decimal 表基層の無筋Co厚の取得(舗装構成DataModel 舗装構成詳細) {
            decimal rtn = 0;
            // A blank or whitespace code skips the slot entirely, so a thickness entered without a
            // layer code is ignored.
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) {
                // Only the first master entry with this code decides; when no entry matches,
                // FirstOrDefault yields false and the slot is not counted. The type comparison is
                // exact and case-sensitive, so "co" or "Co有筋" does not match here.
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co")).FirstOrDefault()) {
                    // The slot's own thickness field is added, not a value from the master entry.
                    rtn += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }

            // Base layers 3 and 4 follow the same rule as the slots above; each slot is checked
            // independently, so several concrete layers accumulate.
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }

            // Example: surface layer 1 of 150 and base layer 2 of 100, both typed "Co", sum to
            // 250, and 0.25 is returned.
            return rtn / 1000;
        }

        /// <summary>
        /// Same six-slot walk as the plain-concrete sum, but it matches the type string "Co有筋"
        /// exactly. A slot typed "Co" is therefore left to the other method and not counted twice.
        /// </summary>
        static decimal 表基層の有筋Co厚の取得(舗装構成DataModel 舗装構成詳細) {
            decimal rtn = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) {
                // A missing master entry again yields false through FirstOrDefault, so an unknown
                // code contributes nothing rather than failing.
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co有筋")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co有筋")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co有筋")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co有筋")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co有筋")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("Co有筋")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }

            // The same division by 1000 as the other two methods keeps the three results in one
            // scale, so callers can compare or add them.
            return rtn / 1000;
        }

        /// <summary>
        /// Sums the slots whose master type is exactly "ILB", using the same lookup and skip rules
        /// as the two concrete methods.
        /// </summary>
        static decimal 表基層のILB厚の取得(舗装構成DataModel 舗装構成詳細) {
            decimal rtn = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) {
                if (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE))
                .Select(a => a.タイプ.ConvertToString().Equals("ILB")).FirstOrDefault()) {
                    rtn += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }

            // Example: a single surface layer of 80 typed "ILB" returns 0.08; if no slot is "ILB",
            // the result is 0.
            return rtn / 1000;
        }
    }
}
