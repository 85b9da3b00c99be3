/*
 * Computes thicknesses of pavement-composition layers and divides each total by 1000. Each public
 * method takes a view model and a restoration type code and resolves one detail record through
 * 復旧タイプ別の舗装構成詳細の取得, or through its 発生材用 variant. It then either adds fixed thickness fields
 * directly or passes the record to a private helper that sums by layer type. Type-filtered sums
 * look up each layer's name code in CacheDataStore.舗装List. A layer's thickness is added only when
 * the first cached entry with that code has the wanted type, so these results depend on that
 * shared cache being filled.
 */
using System.Linq;

using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {

        /// <summary>
        /// Adds up the thicknesses of surface layers 1–2 and base layers 1–4 whose cached type is
        /// "特B". A layer with a blank name code is skipped before the cache is searched.
        /// </summary>
        private static decimal 表基層の特B厚の取得(舗装構成DataModel 舗装構成詳細)
        {
            var 表基層の特B厚 = decimal.Zero;

            //表層1
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                // FirstOrDefault over the projected bool gives false when no cached entry has this
                // code, so an unknown code adds nothing. When several entries share the code, only
                // the first one's type decides.
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.表層1_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "特B").FirstOrDefault())
                {
                    表基層の特B厚 += 舗装構成詳細.表層1_厚.ConvertToDecimal();
                }
            }

            //表層2
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.表層2_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "特B").FirstOrDefault())
                {
                    表基層の特B厚 += 舗装構成詳細.表層2_厚.ConvertToDecimal();
                }
            }

            //基層1
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.基層1_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "特B").FirstOrDefault())
                {
                    表基層の特B厚 += 舗装構成詳細.基層1_厚.ConvertToDecimal();
                }
            }

            //基層2
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.基層2_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "特B").FirstOrDefault())
                {
                    表基層の特B厚 += 舗装構成詳細.基層2_厚.ConvertToDecimal();
                }
            }

            //基層3
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.基層3_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "特B").FirstOrDefault())
                {
                    表基層の特B厚 += 舗装構成詳細.基層3_厚.ConvertToDecimal();
                }
            }

            //基層4
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.基層4_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "特B").FirstOrDefault())
                {
                    表基層の特B厚 += 舗装構成詳細.基層4_厚.ConvertToDecimal();
                }
            }

            // Example: 表層1_厚 "50" and 基層1_厚 "60", both typed 特B, give 110 / 1000 = 0.11. With no
            // 特B layer the result is 0.
            return 表基層の特B厚 / 1000M;
        }


        /// <summary>
        /// Resolves the detail record for the restoration type and flag, then hands it to
        /// 表基層の無筋有筋Co厚の取得. The flag defaults to false when callers omit it.
        /// </summary>
        public static decimal 表基層のCo厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return 表基層の無筋有筋Co厚の取得(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        /// <summary>
        /// Same resolution step as above; only the helper that receives the record differs.
        /// </summary>
        public static decimal 表基層の無筋Co厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return 表基層の無筋Co厚の取得(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        /// <summary>
        /// Same resolution step; the record goes to the 有筋 helper.
        /// </summary>
        public static decimal 表基層の有筋Co厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return 表基層の有筋Co厚の取得(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        public static decimal 路盤厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            // Adds all four base-course thicknesses whatever their type or name code, unlike the
            // type-filtered sums. Example: 150 + 100 + 0 + 0 gives 250 / 1000 = 0.25.
            return (舗装構成詳細.路盤1_厚.ConvertToDecimal()
                    + 舗装構成詳細.路盤2_厚.ConvertToDecimal()
                    + 舗装構成詳細.路盤3_厚.ConvertToDecimal()
                    + 舗装構成詳細.路盤4_厚.ConvertToDecimal()) / 1000M;
        }

        public static decimal 路盤厚1の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            // Only the first base-course layer is read; layers 2–4 are ignored.
            return 舗装構成詳細.路盤1_厚.ConvertToDecimal() / 1000M;
        }

        public static decimal 遮断砂厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Delegates to the private overload, which counts only layers typed 遮断砂 and reads
            // their stored thicknesses.
            return 遮断砂厚の取得(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        /// <summary>
        /// The four thickness strings come from the caller and replace the stored layer
        /// thicknesses. Whether a layer is sand is still judged from the stored record's name
        /// codes, so each string must line up with the layer of the same number.
        /// </summary>
        public static decimal 遮断砂厚の取得_掘削深考慮(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, string 路盤1厚, string 路盤2厚, string 路盤3厚, string 路盤4厚, bool is本復旧の舗装構成を参照する = false)
        {

            return 遮断砂厚の取得_掘削深考慮(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する), 路盤1厚, 路盤2厚, 路盤3厚, 路盤4厚);

        }


        /// <summary>
        /// Checks each of the four base-course layers in turn and adds its stored thickness when
        /// its cached type is "遮断砂".
        /// </summary>
        private static decimal 遮断砂厚の取得(舗装構成DataModel 舗装構成)
        {
            decimal 遮断砂厚 = decimal.Zero;

            //路盤1
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤1_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤1_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 舗装構成.路盤1_厚.ConvertToDecimal();
                }
            }

            //路盤2
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤2_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤2_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 舗装構成.路盤2_厚.ConvertToDecimal();
                }
            }

            //路盤3
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤3_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤3_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 舗装構成.路盤3_厚.ConvertToDecimal();
                }
            }

            //路盤4
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤4_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤4_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 舗装構成.路盤4_厚.ConvertToDecimal();
                }
            }

            return 遮断砂厚 / 1000M;
        }

        /// <summary>
        /// A layer counts only when its stored name code and the matching supplied string are both
        /// non-blank. A blank supplied string therefore drops that layer even if its code is typed
        /// 遮断砂.
        /// </summary>
        private static decimal 遮断砂厚の取得_掘削深考慮(舗装構成DataModel 舗装構成, string 路盤1厚, string 路盤2厚, string 路盤3厚, string 路盤4厚)
        {
            decimal 遮断砂厚 = decimal.Zero;

            //路盤1
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤1_名称CODE) && !string.IsNullOrWhiteSpace(路盤1厚))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤1_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    // Adds the caller's value, not 舗装構成.路盤1_厚; the remaining layers follow the
                    // same pattern.
                    遮断砂厚 += 路盤1厚.ConvertToDecimal();
                }
            }

            //路盤2
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤2_名称CODE) && !string.IsNullOrWhiteSpace(路盤2厚))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤2_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 路盤2厚.ConvertToDecimal();
                }
            }

            //路盤3
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤3_名称CODE) && !string.IsNullOrWhiteSpace(路盤3厚))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤3_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 路盤3厚.ConvertToDecimal();
                }
            }

            //路盤4
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤4_名称CODE) && !string.IsNullOrWhiteSpace(路盤4厚))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成.路盤4_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "遮断砂").FirstOrDefault())
                {
                    遮断砂厚 += 路盤4厚.ConvertToDecimal();
                }
            }

            // Example: 路盤1 typed 遮断砂 with 路盤1厚 "80", and 路盤2 typed 遮断砂 but 路盤2厚 blank, give 80 /
            // 1000 = 0.08.
            return 遮断砂厚 / 1000M;
        }

        /// <summary>
        /// Resolves the record with the 発生材用 resolver, which takes no 本復旧 flag. It then adds the
        /// base-course layers whose cached type is "路盤発生材".
        /// </summary>
        public static decimal 発生材厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Unlike the other public methods, this record is not passed to a shared helper; the
            // four layer checks are written out here.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得_発生材用(舗装構成vm, 復旧タイプコード);

            decimal 路盤発生材厚 = decimal.Zero;

            //路盤1
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.路盤1_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "路盤発生材").FirstOrDefault())
                {
                    路盤発生材厚 += 舗装構成詳細.路盤1_厚.ConvertToDecimal();
                }
            }

            //路盤2
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.路盤2_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "路盤発生材").FirstOrDefault())
                {
                    路盤発生材厚 += 舗装構成詳細.路盤2_厚.ConvertToDecimal();
                }
            }

            //路盤3
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.路盤3_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "路盤発生材").FirstOrDefault())
                {
                    路盤発生材厚 += 舗装構成詳細.路盤3_厚.ConvertToDecimal();
                }
            }

            //路盤4
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE))
            {
                if (CacheDataStore.舗装List
                    .Where(a => a.コード == 舗装構成詳細.路盤4_名称CODE)
                    .Select(a => a.タイプ.ConvertToString() == "路盤発生材").FirstOrDefault())
                {
                    路盤発生材厚 += 舗装構成詳細.路盤4_厚.ConvertToDecimal();
                }
            }

            // Example: 路盤2_厚 "120" typed 路盤発生材, with the other layers of other types, gives 0.12.
            return 路盤発生材厚 / 1000M;
        }
    }
}
