/*
 * Computes quantity rows for a main-pipe trench cut through a planting strip, where a layer of
 * imported soil (客土) sits on top. 計算諸元作成 turns the view model's text inputs into a 植樹帯_計算諸元
 * record, so it must run first; every other method reads that record. Each list method derives a
 * volume, then pairs it with price data from 単価Util to build rows holding the formula in words,
 * the formula with numbers, the 3-decimal value and the price codes. The 客土 rows appear only when
 * the 客土厚 is non-zero, and the subgrade and backfill depths then exclude that layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 計算諸元データ = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    /// <summary>
    /// 本管計算Service（植樹帯用）
    /// </summary>
    public class 本管_植樹帯計算Service : 本管断面計算BaseService
    {
        /// <summary>
        /// 計算諸元データの作成
        /// </summary>
        /// <param name="本管_掘削幅"></param>
        /// <param name="本管断面vm"></param>
        /// <returns></returns>
        public 計算諸元データ.取付管断面.植樹帯_計算諸元 計算諸元作成(string 本管_掘削幅, 本管断面ViewModel 本管断面vm)
        {
            // An excavation width entered on this section wins; if it is blank or whitespace, the
            // 本管_掘削幅 passed in is used. Both go through the same 3-decimal conversion, so the
            // later products work on rounded inputs.
            decimal 掘削幅 = string.IsNullOrWhiteSpace(本管断面vm.掘削幅) ? DecimalExtension.ConvertTo3DP_計算用(本管_掘削幅) : DecimalExtension.ConvertTo3DP_計算用(本管断面vm.掘削幅);
            decimal 掘削延長 = DecimalExtension.ConvertTo3DP_計算用(本管断面vm.掘削延長);
            decimal 客土厚;
            // A 客土厚 of zero is the switch that turns off the 客土 rows in 掘削工_客土掘削List作成 and
            // 客土埋戻工List作成, and it selects the no-客土 formulas in the subgrade and backfill methods.
            客土厚 = DecimalExtension.ConvertTo3DP_計算用(本管断面vm.植樹帯_客土厚);

            // 共通項目
            decimal 舗装控除面積 = DecimalExtension.ConvertTo3DP_計算用(本管断面vm.共通_掘削埋戻_舗装控除面積);
            // The pavement deduction is subtracted here, so this figure matches the one on the
            // calculation sheet. For example, width 0.800 × length 10.000 = 8.000, minus a
            // deduction of 1.500, gives 6.500.
            decimal 舗装版破砕面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;//舗装控除面積を計算書と同じ場所で計算と合わせるため、引くように移動

            // 固有項目
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill uses the full excavation area with no deduction, so 掘削面積 and 埋戻面積 are
            // always equal. The display row built in 計算諸元List作成 prints them as a single formula.
            decimal 埋戻面積 = 掘削面積;
            // The restoration area is the same expression as 舗装版破砕面積; both subtract the pavement
            // deduction.
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            // The three depths are copied from the view model after 3-decimal conversion and are
            // not recomputed here. 平均掘削深 is taken as given, not averaged from the upstream and
            // downstream depths.
            return new 計算諸元データ.取付管断面.植樹帯_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = DecimalExtension.ConvertTo3DP_計算用(本管断面vm.Cal_上流側掘削深),
                下流側掘削深 = DecimalExtension.ConvertTo3DP_計算用(本管断面vm.Cal_下流側掘削深),
                平均掘削深 = DecimalExtension.ConvertTo3DP_計算用(本管断面vm.Cal_平均掘削深),
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 舗装版破砕面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                客土厚 = 客土厚
            };
        }

        /// <summary>
        /// 計算諸元用リストの作成（ページごとの計算過程求積で使用）
        /// </summary>
        /// <param name="計算諸元データ"></param>
        public List<計算諸元> 計算諸元List作成(本管断面ViewModel data, 計算諸元データ.取付管断面.植樹帯_計算諸元 計算諸元)
        {
            // Builds four display lines for the per-page calculation: dimensions, average depth,
            // area and 客土厚. The 本管断面ViewModel argument is not read. The average-depth line shows
            // (upstream + downstream)/2 using the stored 平均掘削深, so the printed result is whatever
            // value was supplied.
            List<計算諸元> list = new List<計算諸元>()
            {
                new 計算諸元(){ 式=$"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",単位=Const.単位.長さm },
                new 計算諸元(){ 式=$"平均掘削深＝（上流側掘削深＋下流側掘削深）/2{Environment.NewLine}（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",単位=Const.単位.長さm },
                new 計算諸元(){ 式=$"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",単位=Const.単位.面積 },
                new 計算諸元(){ 式=$"客土厚＝{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}",単位=Const.単位.長さm }
            };

            return list;
        }

        /// <summary>
        /// 掘削工_客土掘削量の作成
        /// </summary>
        /// <returns></returns>
        public List<客土掘削工> 掘削工_客土掘削List作成(本管断面ViewModel item, 計算諸元データ.取付管断面.植樹帯_計算諸元 計算諸元)
        {
            // An empty list is a valid result. Callers get no rows rather than null when there is
            // no 客土 layer.
            var list = new List<客土掘削工>();

            // 客土厚がない場合、下記は作らない
            if (計算諸元.客土厚 == 0)
            {
                return list;
            }

            // ①客土掘削_掘削工
            // 客土掘削量 = 掘削面積 × 客土厚
            decimal 客土掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.客土厚);
            // The excavation price uses the same main-pipe subgrade excavation lookup as
            // 掘削工_路床掘削List作成, keyed only by 単価区分CODE.
            単価EntityDataModel 客土掘削_掘削工 = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);
            // The disposal price is looked up with the fixed category "路床" plus the 単価区分, 施工区分 and
            // 発生土処分方法 codes.
            単価EntityDataModel 単価_発生土処分工 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            string 客土掘削量_文 = "掘削面積×客土厚";
            // For example, area 8.000 × 客土厚 0.300 gives 2.400 for the 客土 excavation volume.
            string 客土掘削量_数 =
                $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{客土掘削量.ConvertTo3DP_Str_計算用()}";
            // Row ① holds the excavation; row ② then bills the same volume for disposal, so the
            // two values always match.
            list.Add(new 客土掘削工
            {
                Key = CommonConst.計算Key.客土掘削_掘削工,
                タイプ = $"客土掘削{Environment.NewLine}掘削工",
                計算式_文字 = 客土掘削量_文,
                計算式_数式 = 客土掘削量_数,
                式 = $"{客土掘削量_文}{Environment.NewLine}{客土掘削量_数}",
                計算値 = 客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 客土掘削_掘削工.単位,
                単価 = 客土掘削_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(客土掘削_掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 客土掘削_掘削工.CIVILコード
            });

            // ②客土掘削_発生土処分工
            // 発生土処分量 = 客土掘削量
            list.Add(new 客土掘削工
            {
                Key = CommonConst.計算Key.客土掘削_発生土処分工,
                タイプ = $"発生土処分",
                計算式_文字 = $"発生土処分工＝客土掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_発生土処分工.単位,
                単価 = 単価_発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_発生土処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_発生土処分工.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 掘削工_路床掘削の作成
        /// </summary>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, int 新設本管CODE, 計算諸元データ.取付管断面.植樹帯_計算諸元 計算諸元, bool is本管基礎掘削あり)
        {
            // This list is passed into the shared deduction helper below, which can write rows
            // into it before this method adds its own.
            var list = new List<掘削工_路床掘削>();

            decimal 管控除;
            // The returned 管控除 volume is subtracted from the subgrade volume in every branch
            // below.
            管控除 = 共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設本管CODE, 計算諸元, list, is本管基礎掘削あり);

            // The pipe record is found by 新设本管CODE in the cached pipe list; a missing ID gives
            // null rather than an exception.
            管EntityDataModel 新設取付管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);

            // 本管基礎厚
            decimal 本管基礎厚;
            // A null record gives a base thickness of 0. Otherwise the base height in millimetres
            // is converted to metres and rounded to 3 decimals, for example 150 mm becomes 0.150.
            本管基礎厚 = 新設取付管 == null ? decimal.Zero : 新設取付管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            // This deduction is entered by hand and is subtracted last in all four subgrade
            // formulas.
            decimal 掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            単価EntityDataModel 路床掘削掘削工 = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);
            単価EntityDataModel 土砂処分継続用 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            decimal 路床掘削量;
            string 路床掘削量_文字;
            string 路床掘削量_数式;
            // Four formulas arise from two switches: whether a 客土 layer exists, and whether base
            // excavation applies. Each branch sets the value, the worded formula and the numeric
            // formula together, so all three stay consistent.
            if (計算諸元.客土厚 > 0)
            {
                // 路床掘削量 = 掘削面積 × (平均掘削深 - 客土厚 - 本管基礎厚　－ 管基礎厚) - 管控除（管基礎厚は本管または取付管の基礎掘削“あり”の場合のみ考慮する）
                if (is本管基礎掘削あり)
                {
                    // For example, area 8.000 × (depth 1.500 − 客土 0.300 − base 0.100) = 8.800;
                    // minus a pipe deduction of 0.500 and a manual deduction of 0.200 this gives
                    // 8.100.
                    路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.平均掘削深 - 計算諸元.客土厚 - 本管基礎厚)) - 管控除 - 掘削路床控除量;
                    路床掘削量_文字 = "掘削面積×(平均掘削深－客土厚－管基礎厚)－管控除－掘削控除量";
                    路床掘削量_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}－{本管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.客土厚) - 管控除 - 掘削路床控除量;
                    路床掘削量_文字 = "掘削面積×(平均掘削深－客土厚)－管控除－掘削控除量";
                    路床掘削量_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
                }
            }
            else
            {
                // 路床掘削量 = 掘削面積 × (平均掘削深　－ 本管基礎厚　－ 管基礎厚) - 管控除（管基礎厚は本管または取付管の基礎掘削“あり”の場合のみ考慮する）
                if (is本管基礎掘削あり)
                {
                    路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.客土厚 - 本管基礎厚) - 管控除 - 掘削路床控除量;
                    路床掘削量_文字 = "掘削面積×(平均掘削深－管基礎厚)－管控除－掘削控除量";
                    路床掘削量_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{本管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // With no 客土 and no base excavation, the full average depth counts as
                    // subgrade. With the same numbers as above, 8.000 × 1.500 − 0.500 − 0.200 =
                    // 11.300.
                    路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深) - 管控除 - 掘削路床控除量;
                    路床掘削量_文字 = "掘削面積×平均掘削深－管控除－掘削控除量";
                    路床掘削量_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";

                }
            }

            // ①路床掘削_掘削工
            list.Insert(0, new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{Environment.NewLine}掘削工",
                計算式_文字 = 路床掘削量_文字,
                計算式_数式 = 路床掘削量_数式,
                式 = $"{路床掘削量_文字}{Environment.NewLine}{路床掘削量_数式}",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削掘削工.単位,
                単価 = 路床掘削掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削掘削工.CIVILコード
            });

            // ②路床掘削_土砂処分工
            list.Insert(1, new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = $"発生土処分",
                計算式_文字 = $"発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 土砂処分継続用.単位,
                単価 = 土砂処分継続用.単価コード,
                単価名称 = 単価Util.単価名称の取得(土砂処分継続用.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 土砂処分継続用.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 埋戻工_埋戻の作成
        /// </summary>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(本管断面ViewModel item, bool is複数断面, decimal 合計掘削延長, string 本管補修延長, bool is施工単価使用, int 新設取付管CODE, int 既設本管CODE, int 新設本管CODE, 計算諸元データ.取付管断面.植樹帯_計算諸元 計算諸元, bool is本管基礎掘削あり)
        {
            // As in the subgrade method, this list goes to the shared backfill deduction helper
            // before the main rows are inserted at the front.
            var list = new List<埋戻工>();

            decimal 管控除;
            // This helper takes more context than the subgrade one: whether there are several
            // sections, the total excavation length and the main-pipe repair length. It returns
            // the pipe volume subtracted below.
            管控除 = 共通_埋戻工_管控除List作成(item, is複数断面, 合計掘削延長, 本管補修延長, is施工単価使用, 新設取付管CODE, 既設本管CODE, 新設本管CODE, 計算諸元, list, is本管基礎掘削あり);

            管EntityDataModel 新設取付管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);

            // 本管基礎厚
            decimal 本管基礎厚;
            // The base thickness is derived exactly as in 掘削工_路床掘削List作成, from the pipe record
            // found by 新設本管CODE, and is 0 when no record matches.
            本管基礎厚 = 新設取付管 == null ? decimal.Zero : 新設取付管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            単価EntityDataModel 埋戻埋戻工 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);
            // The transport price depends on the 改良土運搬方法 code as well as the price and works
            // categories.
            単価EntityDataModel 改良土運搬運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            decimal 埋戻工量;
            string 埋戻工量_文字;
            string 埋戻工量_数式;
            // The branching mirrors the subgrade volume but uses 埋戻面積 and the backfill deduction.
            // Since the two areas are equal, the subgrade and backfill volumes differ only by the
            // subtracted deductions.
            if (計算諸元.客土厚 > 0)
            {
                // 埋戻工量 = 埋戻面積 × (平均掘削深　－ 客土厚　－ 本管基礎厚) - 管控除量（本管基礎厚は本管または取付管の基礎掘削“あり”の場合のみ考慮する）
                if (is本管基礎掘削あり)
                {
                    // The backfill deduction is parsed from text at each use. In the numeric
                    // formula it is formatted straight from the string with StrConvertTo3DP_Str,
                    // not from the parsed decimal.
                    埋戻工量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.客土厚 - 本管基礎厚) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
                    埋戻工量_文字 = "埋戻面積×(平均掘削深－客土厚－管基礎厚)－管控除－埋戻控除量";
                    埋戻工量_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}－{本管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    埋戻工量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.客土厚) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
                    埋戻工量_文字 = "埋戻面積×(平均掘削深－客土厚)－管控除－埋戻控除量";
                    埋戻工量_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工量.ConvertTo3DP_Str_計算用()}";
                }
            }
            else
            {
                // 埋戻工量 = 埋戻面積 × (平均掘削深　－ 本管基礎厚) - 管控除量（本管基礎厚は本管または取付管の基礎掘削“あり”の場合のみ考慮する）
                if (is本管基礎掘削あり)
                {
                    // For example, 8.000 × (1.500 − 0.100) = 11.200; minus a pipe deduction of
                    // 0.400 and a backfill deduction of 0.300 this gives 10.500.
                    埋戻工量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 本管基礎厚) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
                    埋戻工量_文字 = "埋戻面積×(平均掘削深－管基礎厚)－管控除－埋戻控除量";
                    埋戻工量_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{本管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    埋戻工量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
                    埋戻工量_文字 = "埋戻面積×平均掘削深－管控除－埋戻控除量";
                    埋戻工量_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工量.ConvertTo3DP_Str_計算用()}";

                }
            }

            // ①埋戻_埋戻工
            list.Insert(0, new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = 埋戻工量_文字,
                計算式_数式 = 埋戻工量_数式,
                式 = $"{埋戻工量_文字}{Environment.NewLine}{埋戻工量_数式}",
                計算値 = 埋戻工量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻埋戻工.単位,
                単価 = 埋戻埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻埋戻工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻埋戻工.CIVILコード
            });

            // ②埋戻運搬工
            list.Insert(1, new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻工量.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬運搬工.単位,
                単価 = 改良土運搬運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬運搬工.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 客土埋戻工の作成
        /// </summary>
        /// <returns></returns>
        public List<客土埋戻工> 客土埋戻工List作成(本管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 計算諸元データ.取付管断面.植樹帯_計算諸元 計算諸元)
        {
            // The 施工単価使用 and 新設取付管CODE arguments are not read; only the item's codes and the 計算諸元
            // record drive the result.
            var list = new List<客土埋戻工>();

            // 客土厚がない場合、下記は作らない
            if (計算諸元.客土厚 == 0)
            {
                return list;
            }

            // ①客土埋戻工
            // 客土埋戻量 = 客土厚 × 埋戻面積
            decimal 客土埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.客土厚);
            // 客土 backfill uses the same main-pipe backfill and improved-soil transport prices as
            // 埋戻工List作成, so the 客土 rows and the backfill rows price at the same rates.
            単価EntityDataModel 客土埋戻_埋戻工 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);
            単価EntityDataModel 改良土運搬_運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            string 客土埋戻量_文 = $"埋戻面積×客土厚";
            // For example, area 8.000 × 客土厚 0.300 = 2.400. This equals the 客土 excavation volume
            // because both areas are the same.
            string 客土埋戻量_数 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{客土埋戻量.ConvertTo3DP_Str_計算用()}";

            list.Add(new 客土埋戻工
            {
                Key = CommonConst.計算Key.客土埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = 客土埋戻量_文,
                計算式_数式 = 客土埋戻量_数,
                式 = $"{客土埋戻量_文}{Environment.NewLine}{客土埋戻量_数}",
                計算値 = 客土埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 客土埋戻_埋戻工.単位,
                単価 = 客土埋戻_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(客土埋戻_埋戻工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 客土埋戻_埋戻工.CIVILコード
            });

            // ②客土埋戻_埋戻運搬工
            // 埋戻運搬量 = 客土埋戻量
            list.Add(new 客土埋戻工
            {
                Key = CommonConst.計算Key.客土埋戻_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 客土埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬_運搬工.単位,
                単価 = 改良土運搬_運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬_運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬_運搬工.CIVILコード
            });

            return list;
        }

    }
}
