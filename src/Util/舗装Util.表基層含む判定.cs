/*
 * Decides which materials a pavement structure's surface and base layers use, by looking up each
 * of the six layer codes (表層1–2 and 基層1–4) in CacheDataStore.舗装List and testing that entry's タイプ.
 * Each of the four predicates runs the same lookup and differs only in the type test: substring
 * "As", substring "Co", exact "Co", or substring "Co有筋". Together they let callers tell asphalt
 * from concrete layers, and plain "Co" from "Co有筋".
 */
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {
        /// <summary>
        /// True when at least one of the six layer codes maps to a cached pavement entry whose タイプ,
        /// as a string, contains "As".
        /// </summary>
        private static bool Is表基層にAs含む(舗装構成DataModel 舗装構成詳細)
        {
            // Only the first cached entry with a matching コード is tested; a code with no match
            // gives FirstOrDefault's default of false, so that layer is treated as not asphalt.
            var is表層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("As")).FirstOrDefault();
            var is表層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("As")).FirstOrDefault();
            var is基層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("As")).FirstOrDefault();
            var is基層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("As")).FirstOrDefault();
            var is基層3_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("As")).FirstOrDefault();
            var is基層4_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("As")).FirstOrDefault();

            // The non-short-circuit | evaluates all six flags, but every lookup has already run
            // above, so the result is the same as ||.
            if(is表層1_As|is表層2_As|is基層1_As|is基層2_As|is基層3_As|is基層4_As)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Substring test on "Co", so a タイプ of "Co" or "Co有筋" both make this true. For example, one
        /// base layer typed "Co有筋" and the rest typed "As" returns true here and also from
        /// Is表基層にAs含む.
        /// </summary>
        private static bool Is表基層にCo含む(舗装構成DataModel 舗装構成詳細)
        {
            // The is…_As variables here hold the "Co" results. An unknown code counts as false, as
            // in the asphalt check.
            var is表層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();
            var is表層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();
            var is基層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();
            var is基層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();
            var is基層3_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();
            var is基層4_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co")).FirstOrDefault();

            if (is表層1_As | is表層2_As | is基層1_As | is基層2_As | is基層3_As | is基層4_As)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Exact match rather than substring: a layer counts only when its タイプ equals "Co". A layer
        /// typed "Co有筋" therefore gives true from Is表基層にCo含む but false here.
        /// </summary>
        private static bool Is表基層に無筋Co含む(舗装構成DataModel 舗装構成詳細)
        {
            // Compares タイプ directly with ==, without the ConvertToString call the other three
            // predicates use.
            var is表層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ == ("Co")).FirstOrDefault();
            var is表層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ == ("Co")).FirstOrDefault();
            var is基層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ == ("Co")).FirstOrDefault();
            var is基層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ == ("Co")).FirstOrDefault();
            var is基層3_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ == ("Co")).FirstOrDefault();
            var is基層4_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ == ("Co")).FirstOrDefault();

            if (is表層1_As | is表層2_As | is基層1_As | is基層2_As | is基層3_As | is基層4_As)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True when any of the six layers has a タイプ containing "Co有筋". This test and the exact
        /// "Co" test in Is表基層に無筋Co含む never both match the same layer.
        /// </summary>
        private static bool Is表基層に有筋Co含む(舗装構成DataModel 舗装構成詳細)
        {
            var is表層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co有筋")).FirstOrDefault();
            var is表層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co有筋")).FirstOrDefault();
            var is基層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co有筋")).FirstOrDefault();
            var is基層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co有筋")).FirstOrDefault();
            var is基層3_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co有筋")).FirstOrDefault();
            var is基層4_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.ConvertToString().Contains("Co有筋")).FirstOrDefault();

            if (is表層1_As | is表層2_As | is基層1_As | is基層2_As | is基層3_As | is基層4_As)
            {
                return true;
            }

            return false;
        }

    }
}
