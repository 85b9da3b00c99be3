/*
 * Builds the quantity rows for main-pipe cross-section estimates: pavement cutting, block and
 * base-concrete breaking, crushed-stone and subgrade excavation with spoil disposal, backfill with
 * transport, pipe removal and pipe laying. Each row carries a text formula, a numeric formula, a
 * three-decimal value and unit-price data looked up through 単価Util. The excavation and backfill
 * builders first call a 管控除 helper, which appends pipe-deduction rows to a list and returns their
 * summed volume; that sum is then subtracted from the area × depth volume. Block-type variants
 * also subtract the pavement total thickness from the depth. Pipe records come from
 * CacheDataStore.管List, and reroute entries come from the view model's serialized 布設替取付管List.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.ApplicationSettings;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 計算データ = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
using タイプ計算データ = 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.計算諸元データ;
using 計算Key = 精算システム_維持補修.Const.CommonConst.計算Key;
using 本管_路面状況 = 精算システム_維持補修.Const.CommonConst.本管_路面状況;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    /// <summary>
    /// Holds no fields. The builders read only their arguments, CacheDataStore and the price
    /// utilities, and rely on the inherited helpers 単価区分判定, 施工区分判定, Deserialize布設替取付管 and 管控除の計算
    /// from 断面計算BaseService.
    /// </summary>
    public class 本管断面計算BaseService : 断面計算BaseService
    {
        /// <summary>
        /// 共通舗装版切断工List 作成 本管計上なし
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <param name="ブロック厚"></param>
        /// <param name="基礎Co厚"></param>
        /// <returns></returns>
        public List<舗装版切断工> 共通_計上なし_舗装版切断工List作成(本管断面ViewModel item, 計算データ.取付管_本管断面Base 計算諸元, string ブロック厚, string 基礎Co厚)
        {
            // Returns a single Co cutting row. The cut length is computed and shown, but 清算値 is
            // fixed at "0" and a note naming the road surface is appended to 式, so the row is
            // listed with a zero settled value.
            var 舗装版切断工list = new List<舗装版切断工>();

            // The deduction length is user input held as a string; ConvertToDecimal turns it into
            // the number subtracted below.
            decimal 切断控除長 = StringExtension.ConvertToDecimal(item.共通_掘削埋戻_切断控除長);

            // Cut length follows the displayed formula 掘削延長×2－控除長. For example, 掘削延長 3.000 and 控除長
            // 0.500 give 6.000 − 0.500 = 5.500.
            decimal 切断延長計 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 切断控除長;
            // The cut depth passed to the price lookup is block thickness plus base concrete
            // thickness. For example, "0.100" and "0.150" give 0.250, which 単価情報の取得_舗装切断工 receives
            // together with the "Co" type.
            decimal 本管厚 = 計算Util.合算(StringExtension.ConvertToDecimal(ブロック厚), StringExtension.ConvertToDecimal(基礎Co厚));
            var 単価 = 単価Util.単価情報の取得_舗装切断工("Co", 本管厚, item.単価区分CODE);
            string 計算式_文字 = "掘削延長×2－控除長";
            string 計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{切断控除長.ConvertTo3DP_Str_計算用()}＝{切断延長計.ConvertTo3DP_Str_計算用()}";
            // When 工種名の取得 does not recognise 路面状況CODE it returns an empty string, so the note then
            // reads "※の為計上しない。".
            舗装版切断工list.Add(new 舗装版切断工()
            {
                Key = 計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = "Co切断" + System.Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式 + $" ※{工種名の取得(item.路面状況CODE)}の為計上しない。",
                計算値 = 切断延長計.ConvertTo3DP_Str_計算用(),
                清算値 = "0",
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                CIVILコード = 単価.CIVILコード
            });
            return 舗装版切断工list;
        }

        /// <summary>
        /// 共通舗装版切断工List 作成 本管計上あり
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <param name="ブロック厚"></param>
        /// <param name="基礎Co厚"></param>
        /// <returns></returns>
        public List<舗装版切断工> 共通_計上あり_舗装版切断工List作成(本管断面ViewModel item, 計算データ.取付管_本管断面Base 計算諸元, string ブロック厚, string 基礎Co厚)
        {
            // Produces the same single Co cutting row as the 計上なし builder. It differs only in that
            // 清算値 is not assigned and no non-counting note is added to 式.
            var 舗装版切断工list = new List<舗装版切断工>();

            decimal 切断控除長 = StringExtension.ConvertToDecimal(item.共通_掘削埋戻_切断控除長);

            string 工種 = "Co";
            // Here the thickness sum applies ConvertTo3DP_計算用 to each string and uses plain
            // decimal addition instead of 計算Util.合算.
            var 単価 = (単価Util.単価情報の取得_舗装切断工(工種, ブロック厚.ConvertTo3DP_計算用() + 基礎Co厚.ConvertTo3DP_計算用(), item.単価区分CODE));
            decimal 切断延長計 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 切断控除長;
            string 計算式_文字 = "掘削延長×2－控除長";
            // The deduction in the numeric formula is printed from the original input string via
            // StrConvertTo3DP_Str, while the result is printed from the parsed decimal.
            string 計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{切断延長計.ConvertTo3DP_Str_計算用()}";
            舗装版切断工list.Add(new 舗装版切断工()
            {
                Key = 計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = 工種 + "切断" + System.Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 切断延長計.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                CIVILコード = 単価.CIVILコード
            });
            return 舗装版切断工list;
        }


        /// <summary>
        ///  掘削工_路床掘削List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="既設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 共通_掘削工_路床掘削List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, int 新設本管CODE, 計算データ.取付管_本管断面Base 計算諸元, bool is本管基礎掘削あり)
        {
            List<掘削工_路床掘削> 路床掘削_list = new List<掘削工_路床掘削>();
            // This helper must run before the volume is computed. It appends the 管控除 header, one
            // row per deducted pipe and, when several parts exist, a total row to 路床掘削_list, and
            // it returns the summed deduction volume used in the formula below.
            decimal 管控除管長 = 共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設本管CODE, 計算諸元, 路床掘削_list, is本管基礎掘削あり);

            //管情報の取得
            var 本管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);
            //MM→M変換
            var 管基礎厚 = 本管 == null ? 0 : 本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            // The excavation deduction entered by the user is subtracted after the pipe deduction
            // in both branches.
            decimal 掘削控除量 = StringExtension.ConvertToDecimal(item.共通_掘削埋戻_掘削路床控除量);
            decimal 路床掘削量;
            // Two price lookups are made: subgrade excavation by price category, and spoil
            // disposal for "路床", which also depends on the construction category and the chosen
            // disposal method.
            var 単価_掘削工_路床 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            var 単価_処分工_路床 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            string 計算式_文字;
            string 計算式_数式;
            // With base excavation, the depth is reduced by the new main pipe's base height. That
            // height is 0 when 新設本管CODE is not in the cached pipe list, so both branches then give
            // the same volume.
            if (is本管基礎掘削あり)
            {
                // Example: 掘削面積 2.000, 平均掘削深 1.500, 管基礎厚 0.100, 管控除 0.300 and 掘削控除量 0.050 give
                // 2.000×1.400－0.300－0.050＝2.450.
                路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.平均掘削深 - 管基礎厚)) - 管控除管長 - 掘削控除量;
                計算式_文字 = "掘削面積×(平均掘削深－管基礎厚)－管控除－掘削控除量";
                計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除管長.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                // Without base excavation the full average depth is used, so the same inputs give
                // 2.000×1.500－0.300－0.050＝2.650.
                路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深) - 管控除管長 - 掘削控除量;
                計算式_文字 = "掘削面積×平均掘削深－管控除－掘削控除量";
                計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管控除管長.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
            }
            // Inserting at index 0, and at index 1 below, puts the excavation and disposal rows
            // ahead of the deduction rows the helper already appended. The sheet therefore shows
            // the volume first and its deduction breakdown after it.
            路床掘削_list.Insert(0, new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + System.Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_掘削工_路床.単位,
                単価 = 単価_掘削工_路床.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_掘削工_路床.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_掘削工_路床.CIVILコード
            });

            // The disposal quantity is the excavation volume itself; only its unit price comes
            // from the separate 発生土処分工 lookup.
            路床掘削_list.Insert(1, new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_処分工_路床.単位,
                単価 = 単価_処分工_路床.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_処分工_路床.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_処分工_路床.CIVILコード
            });
            return 路床掘削_list;
        }

        /// <summary>
        /// 共通埋戻工List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is複数断面"></param>
        /// <param name="合計掘削延長"></param>
        /// <param name="本管補修延長"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public List<埋戻工> 共通_埋戻工List作成(本管断面ViewModel item, bool is複数断面, decimal 合計掘削延長, string 本管補修延長, bool is施工単価使用, int 新設取付管CODE, int 既設本管CODE, int 新設本管CODE, 計算データ.取付管_本管断面Base 計算諸元, bool is本管基礎掘削あり)
        {
            List<埋戻工> 埋戻工List = new List<埋戻工>();
            // Besides the pipe codes, this helper receives is複数断面, 合計掘削延長 and 本管補修延長, which it
            // uses to split the main pipe length into an existing part and a new part. Its rows
            // land in 埋戻工List before the backfill rows are inserted at the front.
            decimal 管控除管長 = 共通_埋戻工_管控除List作成(item, is複数断面, 合計掘削延長, 本管補修延長, is施工単価使用, 新設取付管CODE, 既設本管CODE, 新設本管CODE, 計算諸元, 埋戻工List, is本管基礎掘削あり);

            //管情報の取得
            var 本管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);
            //MM→M変換
            var 管基礎厚 = 本管 == null ? 0 : 本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            decimal 埋戻量;
            var 単価_埋戻工 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);
            // The transport price depends on the selected improved-soil transport method as well
            // as on the price and construction categories.
            var 単価_運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);
            string 計算式_文字;
            string 計算式_数式;
            // As in excavation, the base-excavation branch shortens the depth by the new main
            // pipe's base height, which is 0 when the pipe is not cached.
            if (is本管基礎掘削あり)
            {
                // Example: 埋戻面積 1.800, 平均掘削深 1.500, 管基礎厚 0.100, 管控除 0.400 and 埋戻控除量 0 give
                // 1.800×1.400－0.400－0＝2.120.
                埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, (計算諸元.平均掘削深 - 管基礎厚)) - 管控除管長 - StringExtension.ConvertToDecimal(item.共通_掘削埋戻_埋戻控除量);
                計算式_文字 = "埋戻面積×(平均掘削深－管基礎厚)－管控除－埋戻控除量";
                計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除管長.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深) - 管控除管長 - StringExtension.ConvertToDecimal(item.共通_掘削埋戻_埋戻控除量);
                計算式_文字 = "埋戻面積×平均掘削深－管控除－埋戻控除量";
                計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管控除管長.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";

            }
            // Inserting at 0 and 1 keeps the backfill and transport rows above the deduction rows
            // already in the list.
            埋戻工List.Insert(0, new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + System.Environment.NewLine + "埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_埋戻工.単位,
                単価 = 単価_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_埋戻工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_埋戻工.CIVILコード
            });
            // The transport quantity equals the backfill volume; this row sets no タイプ label.
            埋戻工List.Insert(1, new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_運搬工.単位,
                単価 = 単価_運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_運搬工.CIVILコード
            });

            return 埋戻工List;
        }

        /// <summary>
        /// 共通ブロック系_舗装版破砕工List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <param name="路面状況タイプ"></param>
        /// <returns></returns>        
        public List<舗装版破砕工> 共通_ブロック系_舗装版破砕工List作成(本管断面ViewModel item, 計算データ.ブロック系断面Base 計算諸元, 本管_路面状況 路面状況タイプ)
        {
            var 舗装版破砕工list = new List<舗装版破砕工>();

            // The breaking and Co disposal prices are looked up once and shared by the block rows
            // and the base-concrete rows further down.
            var 単価こわし = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            var 単価アスコン等処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
            decimal こわし量;
            string 計算式_文字;
            string 計算式_数式;
            string 工種;
            // ブロック施工タイプ 0 is the removal case. It produces a single removal row measured by
            // excavation width instead of block breaking and disposal rows. Any other value breaks
            // and disposes of the block volume.
            if (計算諸元.ブロック施工タイプ.Equals(0))
            {
                // 取外しの場合は、「取外量＝掘削幅」となる為、面積から掘削幅に変更
                bool is植栽ブロック = 路面状況タイプ == 本管_路面状況.植栽ブロック;
                bool is側溝ブロック = 路面状況タイプ == 本管_路面状況.L形側溝;
                string タイプ = string.Format("ブロック取外");
                string 計算式_文字1 = string.Format("取外工＝{0}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());
                string 計算式_数式1 = string.Empty;
                // L形側溝 is checked before 植栽ブロック; every other surface type falls through to the
                // generic block removal price.
                var 単価ブロック取外工 =
                    is側溝ブロック
                    ? 単価Util.単価情報の取得_L型側溝ブロック取外工(item.単価区分CODE)
                    :
                    is植栽ブロック
                    ? 単価Util.単価情報の取得_植栽ブロック取外工(item.単価区分CODE)
                    : 単価Util.単価情報の取得_ブロック取外工(item.単価区分CODE);
                舗装版破砕工list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.ブロック取外工,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字1,
                    計算式_数式 = 計算式_数式1,
                    式 = 計算式_文字1,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 単価ブロック取外工.単位,
                    単価 = 単価ブロック取外工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価ブロック取外工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価ブロック取外工.CIVILコード
                });
            }
            else
            {
                // Block breaking volume is ブロック面積×ブロック厚, for example 1.200×0.080＝0.096. The
                // disposal row below reports the same volume.
                こわし量 = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.ブロック厚);
                計算式_文字 = "ブロック面積×ブロック厚";
                計算式_数式 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()}＝{こわし量.ConvertTo3DP_Str_計算用()}";
                工種 = "Co";
                舗装版破砕工list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = 工種 + "こわし" + System.Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                    計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                    単価 = 単価こわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価こわし.CIVILコード),
                    単位 = 単価こわし.単位,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価こわし.CIVILコード
                });

                舗装版破砕工list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                    単位 = 単価アスコン等処分.単位,
                    単価 = 単価アスコン等処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価アスコン等処分.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価アスコン等処分.CIVILコード
                });
            }

            // Base concrete breaking and its disposal are added after both branches, so a removal
            // section still yields breaking rows for its base concrete. For example,
            // 1.200×0.100＝0.120.
            decimal 基礎co量 = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.基礎Co厚);

            計算式_文字 = "ブロック面積×基礎Co厚";
            計算式_数式 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}＝{基礎co量.ConvertTo3DP_Str_計算用()}";

            舗装版破砕工list.Add(new 舗装版破砕工
            {
                Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                タイプ = "基礎Coこわし" + System.Environment.NewLine + "コンクリートこわし工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 基礎co量.ConvertTo3DP_Str_計算用(),
                単価 = 単価こわし.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価こわし.CIVILコード),
                単位 = 単価こわし.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価こわし.CIVILコード
            });

            // This row uses a different Key from the block's Co disposal row, so the two disposal
            // quantities remain separate entries even though both carry the タイプ "Co処分".
            舗装版破砕工list.Add(new 舗装版破砕工
            {
                Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工,
                タイプ = $"Co処分",
                計算式_文字 = "アスコン等処分工＝Coこわし量",
                計算式_数式 = string.Empty,
                式 = "アスコン等処分工＝Coこわし量",
                計算値 = 基礎co量.ConvertTo3DP_Str_計算用(),
                単位 = 単価アスコン等処分.単位,
                単価 = 単価アスコン等処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価アスコン等処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価アスコン等処分.CIVILコード
            });


            return 舗装版破砕工list;
        }

        /// <summary>
        /// 共通ブロック系_掘削工_砕石掘削List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路盤掘削_砕石> 共通_ブロック系_掘削工_砕石掘削List作成(本管断面ViewModel item, 計算データ.ブロック系断面Base 計算諸元)
        {
            var 掘削工_list = new List<掘削工_路盤掘削_砕石>();

            // A crushed-stone thickness of zero returns an empty list, so sections without a stone
            // layer get no stone excavation or disposal rows.
            if (計算諸元.砕石厚 == 0) { return 掘削工_list; }

            // Example: ブロック面積 1.200 × 砕石厚 0.100 = 0.120. The same figure is used for both the
            // excavation row and the disposal row.
            decimal 砕石掘削量 = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.砕石厚);
            decimal 砕石量 = 砕石掘削量;

            var 単価_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            var 単価_処分工 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            string 計算式_文字 = "ブロック面積×砕石厚";
            string 計算式_数式 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}＝{砕石掘削量}";

            掘削工_list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + System.Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_掘削工.単位,
                単価 = 単価_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_掘削工.CIVILコード
            });

            // The disposal row reuses the excavation's numeric formula and reports 砕石量, which
            // equals 砕石掘削量.
            掘削工_list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = 計算式_数式,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 砕石量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_処分工.単位,
                単価 = 単価_処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_処分工.CIVILコード
            });

            return 掘削工_list;
        }



        /// <summary>
        /// 共通_ブロック系_路床掘削_管控除List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="既設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="list"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public decimal 共通_ブロック系_路床掘削_管控除List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, 計算データ.ブロック系断面Base 計算諸元, List<掘削工_路床掘削> list, bool is本管基礎掘削あり)
        {
            // A header row with only 式 "管控除" and no quantity is appended first, so the deduction
            // rows that follow appear under it.
            list.Add(new 掘削工_路床掘削
            {
                変更不可行フラグ = true,
                式 = "管控除",
            });

            // sb_product collects the component labels and sbMValue the matching values. At the
            // end, the label text is tested for "＋" to decide whether a total row is needed.
            StringBuilder sb_product = new StringBuilder(item.同時補修取付管CODE == 1 && 既設取付管CODE != -1 ? "既設取付管＋既設本管" : "既設本管");
            StringBuilder sbMValue = new StringBuilder();

            decimal MValueSum = 0;

            /*①既設取付管のm当り掘削・埋戻控除量（×掘削幅/2）*/
            //布設替等により既設取付管が無い場合は不要
            if (item.同時補修取付管CODE == 1 && 既設取付管CODE != -1)
            {
                // The third argument is false here for the existing lateral; the backfill helpers
                // pass true for the new lateral.
                var 既設取付管_m当り掘削控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, is施工単価使用, false);
                // The lateral deduction is the per-metre volume × half the excavation width. For
                // example, 0.200 × (1.000 × 0.5) = 0.100.
                var m当り控除掘削幅2 = 計算Util.積算(既設取付管_m当り掘削控除量, 計算Util.積算(計算諸元.掘削幅, 0.5m));
                string 既設取付管_計算式_文字 = $"m当り控除量×掘削幅/2＝{既設取付管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}/2＝{m当り控除掘削幅2.ConvertTo3DP_Str_計算用()}";
                string 既設取付管_計算式_数式 = string.Empty;

                // Values are appended as raw decimals; only the final total appended after the
                // loop is formatted to three decimals.
                sbMValue.Append(m当り控除掘削幅2);
                MValueSum += m当り控除掘削幅2;

                list.Add(new 掘削工_路床掘削
                {
                    Key = 計算Key.既設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "既設取付管",
                    計算式_文字 = 既設取付管_計算式_文字,
                    計算式_数式 = 既設取付管_計算式_数式,
                    式 = 既設取付管_計算式_文字,
                    単位 = 単位.体積
                });
            }


            /*②既設本管のm当り掘削・埋戻控除量（×掘削延長）*/
            var 既設本管_m当り掘削控除量 = 管Util.本管_m当り掘削埋戻控除量の取得(既設本管CODE, is本管基礎掘削あり);
            // The existing main deduction is passed to 管控除の計算 together with the view model's 掘削延長
            // string; the formula text prints 計算諸元.掘削延長.
            var 既設本管控除値 = 管控除の計算(既設本管_m当り掘削控除量, item.掘削延長);

            string 既設本管_計算式_文字 = $"m当り控除量×掘削延長＝{既設本管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{既設本管控除値.ConvertTo3DP_Str_計算用()}";
            string 既設本管_計算式_数式 = string.Empty;

            // A leading "＋" is added only when the lateral value precedes this one, which keeps
            // the numeric chain in step with the labels in sb_product.
            sbMValue.Append(item.同時補修取付管CODE == 1 && 既設取付管CODE != -1 ? $"＋{既設本管控除値}" : $"{既設本管控除値}");

            MValueSum += 既設本管控除値;

            list.Add(new 掘削工_路床掘削
            {
                Key = 計算Key.既設本管_管控除,
                変更不可行フラグ = true,
                タイプ = "既設本管",
                計算式_文字 = 既設本管_計算式_文字,
                計算式_数式 = 既設本管_計算式_数式,
                式 = 既設本管_計算式_文字,
                単位 = 単位.体積
            });


            /*③既設布設替のm当り掘削控除量（×延長）*/

            var 既設布設替取付管List = Deserialize布設替取付管(item.布設替取付管List);
            if (既設布設替取付管List.Any())
            {
                // Each reroute entry adds one row labelled 既設布設替1, 既設布設替2 and so on (zero-based
                // index plus one), and extends the labels, the value chain and the running total.
                foreach (var (value, index) in 既設布設替取付管List.Select((value, index) => (value, index)))
                {
                    // Existing reroute pipes take the excavation per-metre value, while the
                    // backfill helpers take the 埋戻 per-metre value for new ones.
                    var 既設布設替_m当り掘削控除量 = 管Util.本管_掘削_m当り掘削控除量の取得(value.Id);
                    // The entry length is rounded through ConvertTo3DP_計算用. For example, 0.150 per
                    // metre × 2.000 gives 0.300.
                    decimal old = value.Length.ConvertTo3DP_計算用();
                    var 既設布設替控除値 = 計算Util.積算(既設布設替_m当り掘削控除量, old);
                    string 既設布設替_計算式_文字 = $"m当り控除量×延長＝{既設布設替_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{old.ConvertTo3DP_Str_計算用()}＝{既設布設替控除値.ConvertTo3DP_Str_計算用()}";
                    string 既設布設替_計算式_数式 = string.Empty;

                    list.Add(new 掘削工_路床掘削
                    {
                        変更不可行フラグ = true,
                        Key = 計算Key.既設布設替_管控除,
                        タイプ = $"既設布設替{index + 1}",
                        計算式_文字 = 既設布設替_計算式_文字,
                        計算式_数式 = 既設布設替_計算式_数式,
                        式 = 既設布設替_計算式_文字,
                        単位 = 単位.体積
                    });

                    MValueSum += 既設布設替控除値;
                    sb_product.Append($"＋既設布設替{index + 1}");
                    sbMValue.Append($"＋{既設布設替控除値}");
                }
            }

            // Closes the numeric chain with the formatted total, for example
            // "0.100＋0.600＋0.300＝1.000".
            sbMValue.Append("＝" + MValueSum.ConvertTo3DP_Str_計算用());

            // A 管控除計 total row is added only when the labels hold at least two parts. A lone 既設本管,
            // with no lateral and no reroutes, yields no total row.
            if (sb_product.ToString().Contains("＋"))
            {
                list.Add(new 掘削工_路床掘削
                {
                    変更不可行フラグ = true,
                    Key = 計算Key.管控除合計,
                    タイプ = "管控除計",
                    計算式_文字 = sb_product.ToString(),
                    計算式_数式 = sbMValue.ToString(),
                    式 = sb_product.ToString() + Environment.NewLine + sbMValue.ToString()
                });
            }

            // The returned sum includes every deduction appended above; the caller subtracts it
            // from its excavation volume.
            return MValueSum;
        }

        /// <summary>
        /// 共通_ブロック系_埋戻工_管控除List 作成
        /// </summary>
        /// <param name="item"></param>       
        /// <param name="is施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="管控除List"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public decimal 共通_ブロック系_埋戻工_管控除List作成(本管断面ViewModel item, bool is施工単価使用, int 新設取付管CODE, int 新設本管CODE, 計算データ.ブロック系断面Base 計算諸元, List<埋戻工> 管控除List, bool is本管基礎掘削あり)
        {
            // The labels start empty when there is no new lateral; 新設本管 is then appended without a
            // leading "＋".
            StringBuilder sb_product = new StringBuilder(item.同時補修取付管CODE == 1 && 新設取付管CODE != -1 ? "新設取付管" : "");
            StringBuilder sbMValue = new StringBuilder();
            decimal MValueSum = 0;

            /*前提事項 数式作成の為の、初期化*/
            管控除List.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            /*①新設取付管のm当り掘削・埋戻控除量（×掘削幅/2）*/
            if (item.同時補修取付管CODE == 1 && 新設取付管CODE != -1)
            {
                var 新設取付管_m当り掘削控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, is施工単価使用, true);
                // The new lateral deduction is the per-metre volume × excavation width × 0.5,
                // computed the same way as the existing lateral in excavation.
                decimal 新設取付管控除値 = 計算Util.積算(新設取付管_m当り掘削控除量, 計算Util.積算(計算諸元.掘削幅, 0.5m));

                string 新設取付管_計算式_文字 = $"m当り控除量×掘削幅/2＝{新設取付管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}/2＝{新設取付管控除値.ConvertTo3DP_Str_計算用()}";
                string 新設取付管_計算式_数式 = string.Empty;

                sbMValue.Append($"{新設取付管控除値}");

                管控除List.Add(new 埋戻工
                {
                    Key = 計算Key.新設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "新設取付管",
                    計算式_文字 = 新設取付管_計算式_文字,
                    計算式_数式 = 新設取付管_計算式_数式,
                    式 = 新設取付管_計算式_文字,
                    単位 = 単位.体積
                });

                MValueSum += 新設取付管控除値;
            }

            /*②新設取付管延長は、掘削工_路床の②で対応する為、②なし*/


            /*③新設本管のm当り掘削・埋戻控除量（×掘削延長）*/

            var 管 = 管Util.本管_m当り掘削埋戻控除量の取得(新設本管CODE, is本管基礎掘削あり);
            // In the block variant, only the new main pipe is deducted, over the full excavation
            // length. Unlike 共通_埋戻工_管控除List作成, there is no split between existing and new main
            // pipe.
            var 管控除 = 管控除の計算(管, item.掘削延長);

            string 新設本管_計算式_文字 = $"m当り控除量×掘削延長＝{管.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            string 新設本管_計算式_数式 = string.Empty;

            sb_product.Append(item.同時補修取付管CODE == 1 && 新設取付管CODE != -1 ? "＋新設本管" : "新設本管");
            sbMValue.Append(item.同時補修取付管CODE == 1 && 新設取付管CODE != -1 ? $"＋{管控除}" : $"{管控除}");
            MValueSum += 管控除;

            管控除List.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                Key = 計算Key.新設本管_管控除,
                タイプ = "新設本管",
                計算式_文字 = 新設本管_計算式_文字,
                計算式_数式 = 新設本管_計算式_数式,
                式 = 新設本管_計算式_文字,
                単位 = 単位.体積
            });

            /*④新設布設替の　m当り埋戻控除量（×長さ）*/
            var 新設布設替取付管List = Deserialize布設替取付管(item.布設替取付管List);
            if (新設布設替取付管List.Any())
            {
                foreach (var (value, index) in 新設布設替取付管List.Select((value, index) => (value, index)))
                {
                    // New reroute pipes take the 埋戻 per-metre deduction value from 管Util.
                    decimal 新設布設替_m当り埋戻控除量 = 管Util.本管_埋戻_m当り掘削控除量の取得(value.Id);
                    var b = value.Length.ConvertTo3DP_計算用();
                    var 新設布設替控除値 = 計算Util.積算(新設布設替_m当り埋戻控除量, b);

                    string 新設布設替_計算式_文字 = $"m当り控除量×延長＝{新設布設替_m当り埋戻控除量.ConvertTo3DP_Str_計算用()}×{b.ConvertTo3DP_Str_計算用()}＝{新設布設替控除値.ConvertTo3DP_Str_計算用()}";
                    string 新設布設替_計算式_数式 = string.Empty;

                    管控除List.Add(new 埋戻工
                    {
                        変更不可行フラグ = true,
                        Key = 計算Key.既設布設替_管控除,
                        タイプ = $"新設布設替{index + 1}",
                        計算式_文字 = 新設布設替_計算式_文字,
                        計算式_数式 = 新設布設替_計算式_数式,
                        式 = 新設布設替_計算式_文字,
                        単位 = 単位.体積
                    });

                    MValueSum += 新設布設替控除値;
                    sb_product.Append($"＋新設布設替{index + 1}");
                    sbMValue.Append($"＋{新設布設替控除値}");
                }
            }


            sbMValue.Append("＝" + MValueSum.ConvertTo3DP_Str_計算用());

            // With no new lateral and no reroutes, the labels are just 新設本管, so no total row is
            // added.
            if (sb_product.ToString().Contains("＋"))
            {
                管控除List.Add(new 埋戻工
                {
                    変更不可行フラグ = true,
                    Key = 計算Key.管控除合計,
                    タイプ = "管控除計",
                    計算式_文字 = sb_product.ToString(),
                    計算式_数式 = sbMValue.ToString(),
                    式 = sb_product.ToString() + Environment.NewLine + sbMValue.ToString()
                });
            }
            // The caller subtracts this sum from the block backfill volume.
            return MValueSum;
        }


        /// <summary>
        /// 共通_路床掘削_管控除List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="既設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="list"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public decimal 共通_路床掘削_管控除List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, タイプ計算データ.Base計算諸元 計算諸元, List<掘削工_路床掘削> list, bool is本管基礎掘削あり)
        {
            list.Add(new 掘削工_路床掘削
            {
                変更不可行フラグ = true,
                式 = "管控除",
            });

            StringBuilder sb_product = new StringBuilder(item.同時補修取付管CODE == 1 && 既設取付管CODE != -1 ? "既設取付管＋既設本管" : "既設本管");
            StringBuilder sbMValue = new StringBuilder();

            decimal MValueSum = 0;

            // A non-blank excavation width on the view model takes precedence over 計算諸元.掘削幅 in the
            // lateral deduction calculation.
            var 掘削幅_str = string.IsNullOrWhiteSpace(item.掘削幅) ? 計算諸元.掘削幅 : item.掘削幅.ConvertTo3DP_計算用();
            /*①既設取付管のm当り掘削・埋戻控除量（×掘削幅/2）*/
            //布設替等により既設取付管が無い場合は不要
            if (item.同時補修取付管CODE == 1 && 既設取付管CODE != -1)
            {
                var 既設取付管_m当り掘削控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, is施工単価使用, false);
                var m当り控除掘削幅2 = 計算Util.積算(既設取付管_m当り掘削控除量, 計算Util.積算(掘削幅_str, 0.5m));
                string 既設取付管_計算式_文字 = $"m当り控除量×掘削幅/2＝{既設取付管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}/2＝{m当り控除掘削幅2.ConvertTo3DP_Str_計算用()}";
                string 既設取付管_計算式_数式 = string.Empty;

                sbMValue.Append(m当り控除掘削幅2);
                MValueSum += m当り控除掘削幅2;

                list.Add(new 掘削工_路床掘削
                {
                    Key = 計算Key.既設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "既設取付管",
                    計算式_文字 = 既設取付管_計算式_文字,
                    計算式_数式 = 既設取付管_計算式_数式,
                    式 = 既設取付管_計算式_文字,
                    単位 = 単位.体積
                });
            }

            /*②既設本管のm当り掘削・埋戻控除量（×掘削延長）*/
            var 既設本管_m当り掘削控除量 = 管Util.本管_m当り掘削埋戻控除量の取得(既設本管CODE, is本管基礎掘削あり);
            var 既設本管控除値 = 管控除の計算(既設本管_m当り掘削控除量, item.掘削延長);

            string 既設本管_計算式_文字 = $"m当り控除量×掘削延長＝{既設本管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{既設本管控除値.ConvertTo3DP_Str_計算用()}";
            string 既設本管_計算式_数式 = string.Empty;

            // The "＋" prefix depends on whether sbMValue already holds the lateral value. The
            // result matches the lateral condition the block variant tests explicitly.
            sbMValue.Append(sbMValue.Length == 0 ? $"{既設本管控除値}" : $"＋{既設本管控除値}");

            MValueSum += 既設本管控除値;

            list.Add(new 掘削工_路床掘削
            {
                Key = 計算Key.既設本管_管控除,
                変更不可行フラグ = true,
                タイプ = "既設本管",
                計算式_文字 = 既設本管_計算式_文字,
                計算式_数式 = 既設本管_計算式_数式,
                式 = 既設本管_計算式_文字,
                単位 = 単位.体積
            });


            /*③既設布設替のm当り掘削控除量（×延長）*/

            var 既設布設替取付管List = Deserialize布設替取付管(item.布設替取付管List);
            if (既設布設替取付管List.Any())
            {
                // Reroute handling matches the block variant: one row per entry, and the labels,
                // values and total are each extended.
                foreach (var (value, index) in 既設布設替取付管List.Select((value, index) => (value, index)))
                {
                    var 既設布設替_m当り掘削控除量 = 管Util.本管_掘削_m当り掘削控除量の取得(value.Id);
                    decimal old = value.Length.ConvertTo3DP_計算用();
                    var 既設布設替控除値 = 計算Util.積算(既設布設替_m当り掘削控除量, old);
                    string 既設布設替_計算式_文字 = $"m当り控除量×延長＝{既設布設替_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{old.ConvertTo3DP_Str_計算用()}＝{既設布設替控除値.ConvertTo3DP_Str_計算用()}";
                    string 既設布設替_計算式_数式 = string.Empty;

                    list.Add(new 掘削工_路床掘削
                    {
                        変更不可行フラグ = true,
                        Key = 計算Key.既設布設替_管控除,
                        タイプ = $"既設布設替{index + 1}",
                        計算式_文字 = 既設布設替_計算式_文字,
                        計算式_数式 = 既設布設替_計算式_数式,
                        式 = 既設布設替_計算式_文字,
                        単位 = 単位.体積
                    });

                    MValueSum += 既設布設替控除値;
                    sb_product.Append($"＋既設布設替{index + 1}");
                    sbMValue.Append($"＋{既設布設替控除値}");
                }
            }

            sbMValue.Append("＝" + MValueSum.ConvertTo3DP_Str_計算用());

            // A total row appears only when a lateral or at least one reroute joined 既設本管 in the
            // labels.
            if (sb_product.ToString().Contains("＋"))
            {
                list.Add(new 掘削工_路床掘削
                {
                    変更不可行フラグ = true,
                    Key = 計算Key.管控除合計,
                    タイプ = "管控除計",
                    計算式_文字 = sb_product.ToString(),
                    計算式_数式 = sbMValue.ToString(),
                    式 = sb_product.ToString() + Environment.NewLine + sbMValue.ToString()
                });
            }

            // The sum covers the lateral, the existing main and all reroutes, and is subtracted by
            // 共通_掘削工_路床掘削List作成.
            return MValueSum;
        }

        /// <summary>
        /// 共通_埋戻工_管控除List 作成
        /// </summary>
        /// <param name="item"></param>        
        /// <param name="is複数断面"></param>
        /// <param name="合計掘削延長"></param>
        /// <param name="本管補修延長"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="list"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public decimal 共通_埋戻工_管控除List作成(本管断面ViewModel item, bool is複数断面, decimal 合計掘削延長, string 本管補修延長, bool is施工単価使用, int 新設取付管CODE, int 既設本管CODE, int 新設本管CODE, タイプ計算データ.Base計算諸元 計算諸元, List<埋戻工> list, bool is本管基礎掘削あり)
        {
            // The labels start with both main-pipe parts; "既設本管＋" is removed later when its
            // deduction is not positive.
            StringBuilder sb_product = new StringBuilder(item.同時補修取付管CODE == 1 && 新設取付管CODE != -1 ? "新設取付管＋既設本管＋新設本管" : "既設本管＋新設本管");
            StringBuilder sbMValue = new StringBuilder();
            decimal MValueSum = 0;

            /*前提事項 数式作成の為の、初期化*/
            list.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            /*①新設取付管のm当り掘削・埋戻控除量（×掘削幅/2）*/
            if (item.同時補修取付管CODE == 1 && 新設取付管CODE != -1)
            {
                // A third argument of true requests the new-lateral per-metre value.
                var 新設取付管_m当り掘削控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, is施工単価使用, true);
                var 新設取付管控除値 = 計算Util.積算(新設取付管_m当り掘削控除量, 計算Util.積算(計算諸元.掘削幅, 0.5m));
                string 新設取付管_計算式_文字 = $"m当り控除量×掘削幅/2＝{新設取付管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}/2＝{新設取付管控除値.ConvertTo3DP_Str_計算用()}";
                string 新設取付管_計算式_数式 = string.Empty;
                sbMValue.Append($"{新設取付管控除値}");
                list.Add(new 埋戻工
                {
                    Key = 計算Key.新設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "新設取付管",
                    計算式_文字 = 新設取付管_計算式_文字,
                    計算式_数式 = 新設取付管_計算式_数式,
                    式 = 新設取付管_計算式_文字,
                    単位 = 単位.体積
                });
                MValueSum += 新設取付管控除値;
            }

            /*②既設本管のm当り掘削・埋戻控除量（×余裕長）*/
            decimal 余裕長 = 0.00m;
            // 余裕長 is the excavation length beyond the repair length, halved when several sections
            // share it. For example, 合計掘削延長 12.000 and 本管補修延長 "10.000" give 1.000 with is複数断面 and
            // 2.000 without.
            if (is複数断面)
            {
                余裕長 = 計算Util.減算(合計掘削延長, 本管補修延長.ConvertTo3DP_計算用()) / 2;
            }
            else
            {
                余裕長 = 計算Util.減算(合計掘削延長, 本管補修延長.ConvertTo3DP_計算用());
            }

            var 既設本管_m当り掘削控除量 = 管Util.本管_m当り掘削埋戻控除量の取得(既設本管CODE, is本管基礎掘削あり);
            // The existing main is deducted only over 余裕長, which is passed as a string rounded at
            // the fourth decimal.
            var 既設本管控除値 = 管控除の計算(既設本管_m当り掘削控除量, 余裕長.ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入));

            string 既設本管_計算式_文字 = $"m当り控除量×余裕長＝{既設本管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{余裕長.ConvertTo3DP_Str_計算用()}＝{既設本管控除値.ConvertTo3DP_Str_計算用()}";
            string 既設本管_計算式_数式 = string.Empty;

            // A zero or negative deduction adds no row and drops "既設本管＋" from the labels. This
            // happens, for example, when the total excavation length equals the repair length.
            if (既設本管控除値 > 0)
            {
                sbMValue.Append(item.同時補修取付管CODE == 1 && 新設取付管CODE != -1 ? $"＋{既設本管控除値}" : $"{既設本管控除値}");

                MValueSum += 既設本管控除値;

                list.Add(new 埋戻工
                {
                    Key = 計算Key.既設本管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "既設本管",
                    計算式_文字 = 既設本管_計算式_文字,
                    計算式_数式 = 既設本管_計算式_数式,
                    式 = 既設本管_計算式_文字,
                    単位 = 単位.体積
                });
            }
            else
            {
                sb_product.Replace("既設本管＋", "");
            }

            /*③新設本管のm当り掘削・埋戻控除量（×（掘削延長－余裕長））*/
            var 新設本管_m当り掘削控除量 = 管Util.本管_m当り掘削埋戻控除量の取得(新設本管CODE, is本管基礎掘削あり);
            // The new main covers the rest of the excavation. For example, item.掘削延長 5.000 minus
            // 余裕長 1.000 gives 4.000, which is then multiplied by the new main's per-metre value.
            var 掘削値 = StringExtension.ConvertToDecimal(item.掘削延長) - 余裕長;
            var 新設本管控除値 = 管控除の計算(新設本管_m当り掘削控除量, 掘削値.ConvertTo3DP_Str_計算用());
            string 新設本管_計算式_文字 = $"m当り控除量×(掘削延長－余裕長)＝{新設本管_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{余裕長.ConvertTo3DP_Str_計算用()})＝{新設本管控除値.ConvertTo3DP_Str_計算用()}";

            string 新設本管_計算式_数式 = string.Empty;

            sbMValue.Append($"＋{新設本管控除値}");
            MValueSum += 新設本管控除値;

            list.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                Key = 計算Key.新設本管_管控除,
                タイプ = "新設本管",
                計算式_文字 = 新設本管_計算式_文字,
                計算式_数式 = 新設本管_計算式_数式,
                式 = 新設本管_計算式_文字,
                単位 = 単位.体積
            });

            /*④新設布設替のm当り掘削・埋戻控除量（×延長）*/
            var 新設布設替取付管List = Deserialize布設替取付管(item.布設替取付管List);
            if (新設布設替取付管List.Any())
            {
                foreach (var (value, index) in 新設布設替取付管List.Select((value, index) => (value, index)))
                {
                    // New reroute pipes use the 埋戻 per-metre lookup, as in the block variant.
                    decimal 新設布設替_m当り掘削控除量 = 管Util.本管_埋戻_m当り掘削控除量の取得(value.Id);
                    decimal old = value.Length.ConvertTo3DP_計算用();
                    var 新設布設替控除値 = 計算Util.積算(新設布設替_m当り掘削控除量, old);
                    string 新設布設替_計算式_文字 = $"m当り控除量×延長＝{新設布設替_m当り掘削控除量.ConvertTo3DP_Str_計算用()}×{old.ConvertTo3DP_Str_計算用()}＝{新設布設替控除値.ConvertTo3DP_Str_計算用()}";
                    string 新設布設替_計算式_数式 = string.Empty;

                    list.Add(new 埋戻工
                    {
                        変更不可行フラグ = true,
                        Key = 計算Key.既設布設替_管控除,
                        タイプ = $"新設布設替{index + 1}",
                        計算式_文字 = 新設布設替_計算式_文字,
                        計算式_数式 = 新設布設替_計算式_数式,
                        式 = 新設布設替_計算式_文字,
                        単位 = 単位.体積
                    });

                    MValueSum += 新設布設替控除値;
                    sb_product.Append($"＋新設布設替{index + 1}");
                    sbMValue.Append($"＋{新設布設替控除値}");
                }
            }
            sbMValue.Append("＝" + MValueSum.ConvertTo3DP_Str_計算用());

            // Given the initial labels, this test fails only when "既設本管＋" was removed and there is
            // neither a new lateral nor any reroute.
            if (sb_product.ToString().Contains("＋"))
            {
                list.Add(new 埋戻工
                {
                    変更不可行フラグ = true,
                    Key = 計算Key.管控除合計,
                    タイプ = "管控除計",
                    計算式_文字 = sb_product.ToString(),
                    計算式_数式 = sbMValue.ToString(),
                    式 = sb_product.ToString() + Environment.NewLine + sbMValue.ToString()

                });
            }

            // The sum combines the new lateral, the positive existing-main part, the new-main part
            // and all reroutes.
            return MValueSum;
        }

        /// <summary>
        /// 管撤去List 作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<管撤去> 共通_管撤去List作成(本管断面ViewModel data)
        {
            // Produces two rows for each reroute entry that has a length and is not a 鉄Co pipe: a
            // concrete breaking row and a Co disposal row with the same volume.
            List<管撤去> list = new List<管撤去>();

            foreach (var (value, index) in Deserialize布設替取付管(data.布設替取付管List).Select((value, index) => (value, index)))
            {
                // Entries with a blank length produce no rows.
                if (string.IsNullOrWhiteSpace(value.Length)) { continue; }
                // Pipes of type "鉄Co" produce no removal rows. An Id not found in 管List is
                // treated as a pipe of another type.
                if (CacheDataStore.管List.Where(a => a.ID == value.Id).FirstOrDefault()?.タイプ == "鉄Co")
                {
                    continue;
                }
                else
                {
                    decimal old = value.Length.ConvertTo3DP_計算用();
                    var m当り = 管Util.本管_埋戻_m当り掘削控除量の取得(value.Id);
                    // The breaking volume is the per-metre 埋戻 deduction × pipe length. For
                    // example, 0.050 × 3.000 gives 0.150.
                    var こわし量 = 計算Util.体積計算(m当り, old);
                    string 計算式_文字1 = $"ｍ当り控除量×管長";
                    string 計算式_数式1 = $"{m当り}×{old}＝{こわし量}";
                    var こわしtanka = 単価Util.単価情報の取得_コンクリートこわし工(data.単価区分CODE, data.施工区分CODE);

                    list.Add(new 管撤去
                    {
                        Key = 計算Key.管撤去_Coこわし工,
                        タイプ = $"既設布設替{index + 1}" + Environment.NewLine + "コンクリートこわし工",
                        計算式_文字 = 計算式_文字1,
                        計算式_数式 = 計算式_数式1,
                        式 = 計算式_文字1 + Environment.NewLine + 計算式_数式1,
                        計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                        単位 = こわしtanka.単位,
                        単価 = こわしtanka.単価コード,
                        単価名称 = 単価Util.単価名称の取得(こわしtanka.CIVILコード),
                        単価区分 = 単価区分判定(data.単価区分CODE),
                        施工区分 = 施工区分判定(data.施工区分CODE),
                        CIVILコード = こわしtanka.CIVILコード
                    });

                    var 処分tanka = 単価Util.単価情報の取得_アスコン等処分工("Co", data.単価区分CODE, data.施工区分CODE);

                    // The disposal row has an empty タイプ and repeats the breaking volume computed
                    // just above.
                    list.Add(new 管撤去
                    {
                        Key = 計算Key.管撤去_アスコン等処分工,
                        タイプ = string.Empty,
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                        単位 = 処分tanka.単位,
                        単価 = 処分tanka.単価コード,
                        単価名称 = 単価Util.単価名称の取得(処分tanka.CIVILコード),
                        単価区分 = 単価区分判定(data.単価区分CODE),
                        施工区分 = 施工区分判定(data.施工区分CODE),
                        CIVILコード = 処分tanka.CIVILコード
                    });

                }
            }
            return list;
        }


        /// <summary>
        /// 管布設工List 作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="is本管単独"></param>        
        /// <param name="本管掘削幅"></param>
        /// <returns></returns>
        public List<管布設> 共通_管布設List作成(本管断面ViewModel data, int 新設取付管CODE, bool is本管単独, string 本管掘削幅)
        {
            List<管布設> list = new List<管布設>();
            // -1 means there is no new lateral. An empty list is returned, so no laying rows are
            // produced even when reroute entries exist.
            if (新設取付管CODE == -1)
            {
                return list;
            }
            var 新設布設替取付管List = Deserialize布設替取付管(data.布設替取付管List);

            //他管種の可能性がある為、B1の有無は関係なく布設替があれば、取付管布設工を表示する

            if (is本管単独 && 新設布設替取付管List.Any() && data.同時補修取付管CODE == 1)
            {
                // The 取付管布設 row is added only for a main-only section with reroute entries and
                // 同時補修取付管CODE 1. The width comes from the view model when filled, otherwise from
                // 本管掘削幅; for example, "0.800" gives 0.800/2 = 0.400.
                var 掘削幅 = string.IsNullOrWhiteSpace(data.掘削幅) ? 本管掘削幅.ConvertTo3DP_計算用() : data.掘削幅.ConvertTo3DP_計算用();
                decimal 値 = 計算Util.Divide(掘削幅, 2);
                string 計算式_文字 = $"管布設工＝掘削幅/2＝{掘削幅}/2＝{値}";
                string 計算式_数式 = string.Empty;

                // The price uses the cached record of the first reroute entry. Any() above
                // guarantees that First() has an element, but FirstOrDefault passes null when that
                // Id is not cached.
                var 単価_新設本管布設工 = 単価Util.単価情報の取得_布設替_取付管布設工(CacheDataStore.管List.Where(a => a.ID == 新設布設替取付管List.First().Id).FirstOrDefault(), data.単価区分CODE);

                list.Add(new 管布設
                {
                    Key = 計算Key.管布設工,
                    タイプ = "取付管布設",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                    計算値 = 値.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_新設本管布設工.単位,
                    単価 = 単価_新設本管布設工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_新設本管布設工.CIVILコード),
                    単価区分 = 単価区分判定(data.単価区分CODE),
                    施工区分 = 施工区分判定(data.施工区分CODE),
                    CIVILコード = 単価_新設本管布設工.CIVILコード
                });
            }

            // Each reroute entry with a length adds a laying row whose value is the length itself,
            // keyed by its position through Get布設替計算Key.
            foreach (var (value, index) in 新設布設替取付管List.Select((value, index) => (value, index)))
            {
                if (string.IsNullOrWhiteSpace(value.Length)) { continue; }
                // old is the cached pipe record for the entry, or null when its Id is absent; it
                // selects the laying price.
                var old = CacheDataStore.管List.Where(a => a.ID == value.Id).FirstOrDefault();
                decimal 布設延長 = value.Length.ConvertTo3DP_計算用();

                string 計算式_文字 = $"取付管布設工＝管長＝{布設延長}";
                string 計算式_数式 = string.Empty;

                var 単価 = 単価Util.単価情報の取得_布設替_取付管布設工(old, data.単価区分CODE);

                list.Add(new 管布設
                {
                    Key = Get布設替計算Key(index),
                    タイプ = $"布設替{index + 1}布設",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                    計算値 = 布設延長.ConvertTo3DP_Str_計算用(),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    単価区分 = 単価区分判定(data.単価区分CODE),
                    施工区分 = 施工区分判定(data.施工区分CODE),
                    CIVILコード = 単価.CIVILコード
                });
            }
            return list;
        }

        /// <summary>
        /// Maps a zero-based reroute position to a key: index 0 gives 布設替1 and index 19 gives
        /// 布設替20. Any other index also returns 布設替1.
        /// </summary>
        private 計算Key Get布設替計算Key(int index)
        {
            switch (index)
            {
                case 0: return 計算Key.布設替1;
                case 1: return 計算Key.布設替2;
                case 2: return 計算Key.布設替3;
                case 3: return 計算Key.布設替4;
                case 4: return 計算Key.布設替5;
                case 5: return 計算Key.布設替6;
                case 6: return 計算Key.布設替7;
                case 7: return 計算Key.布設替8;
                case 8: return 計算Key.布設替9;
                case 9: return 計算Key.布設替10;
                case 10: return 計算Key.布設替11;
                case 11: return 計算Key.布設替12;
                case 12: return 計算Key.布設替13;
                case 13: return 計算Key.布設替14;
                case 14: return 計算Key.布設替15;
                case 15: return 計算Key.布設替16;
                case 16: return 計算Key.布設替17;
                case 17: return 計算Key.布設替18;
                case 18: return 計算Key.布設替19;
                case 19: return 計算Key.布設替20;
                default: return 計算Key.布設替1;
            }
        }

        /// <summary>
        /// 掘削工_路床掘削List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="既設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 共通_ブロック系_掘削工_路床掘削List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, int 新設本管CODE, 計算データ.ブロック系断面Base 計算諸元, bool is本管基礎掘削あり)
        {
            List<掘削工_路床掘削> 路床掘削_list = new List<掘削工_路床掘削>();
            // Deduction rows go into a separate list and are appended after the excavation and
            // disposal rows, giving the same order the non-block builder gets by inserting at the
            // front.
            List<掘削工_路床掘削> 管控除List = new List<掘削工_路床掘削>();
            decimal 管控除管長 = 共通_ブロック系_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設本管CODE, 計算諸元, 管控除List, is本管基礎掘削あり);

            //管情報の取得
            var 本管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);
            decimal 管基礎厚 = 本管 == null ? 0 : 本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            decimal 掘削控除量 = StringExtension.ConvertToDecimal(item.共通_掘削埋戻_掘削路床控除量);
            decimal 路床掘削量;
            // This builder uses the 本管路床 excavation price, whereas 共通_掘削工_路床掘削List作成 uses
            // 単価情報の取得_路床_掘削工.
            var 単価_掘削工_路床 = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);
            var 単価_処分工_路床 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            string 計算式_文字;
            string 計算式_数式;
            // Block sections subtract 総厚 from the average depth in both branches; the formula text
            // labels it with the road surface name from 工種名の取得.
            if (is本管基礎掘削あり)
            {
                // Example: 2.000×(1.500－0.300－0.100)－0.300－0.050＝1.850, where 総厚 is 0.300 and 管基礎厚
                // is 0.100.
                路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.平均掘削深 - 計算諸元.総厚 - 管基礎厚)) - 管控除管長 - 掘削控除量;
                計算式_文字 = $"掘削面積×(平均掘削深－{工種名の取得(item.路面状況CODE)}総厚－管基礎厚)－管控除－掘削控除量";
                計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()}－{管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除管長.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                // Without base excavation, the same inputs give
                // 2.000×(1.500－0.300)－0.300－0.050＝2.050.
                路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.平均掘削深 - 計算諸元.総厚)) - 管控除管長 - 掘削控除量;
                計算式_文字 = $"掘削面積×(平均掘削深－{工種名の取得(item.路面状況CODE)}総厚)－管控除－掘削控除量";
                計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{管控除管長.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";

            }

            路床掘削_list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + System.Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_掘削工_路床.単位,
                単価 = 単価_掘削工_路床.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_掘削工_路床.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_掘削工_路床.CIVILコード
            });

            路床掘削_list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_処分工_路床.単位,
                単価 = 単価_処分工_路床.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_処分工_路床.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_処分工_路床.CIVILコード
            });

            路床掘削_list.AddRange(管控除List);

            return 路床掘削_list;
        }

        /// <summary>
        /// 埋戻工List 作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public List<埋戻工> 共通_ブロック系_埋戻工List作成(本管断面ViewModel item, bool is施工単価使用, int 新設取付管CODE, int 新設本管CODE, 計算データ.ブロック系断面Base 計算諸元, bool is本管基礎掘削あり)
        {
            List<埋戻工> 埋戻工List = new List<埋戻工>();
            List<埋戻工> 管控除List = new List<埋戻工>();

            // The helper fills 管控除List and returns the deduction sum. Those rows are appended
            // after the backfill and transport rows at the end of this method.
            decimal 管控除管長 = 共通_ブロック系_埋戻工_管控除List作成(item, is施工単価使用, 新設取付管CODE, 新設本管CODE, 計算諸元, 管控除List, is本管基礎掘削あり);

            //管情報の取得
            var 本管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);
            decimal 管基礎厚 = 本管 == null ? 0 : 本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            decimal 埋戻量;
            var 単価_埋戻工 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);
            var 単価_運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);
            string 計算式_文字;
            string 計算式_数式;
            if (is本管基礎掘削あり)
            {
                // Example: 1.800×(1.500－0.300－0.100)－0.400－0＝1.580, where 総厚 is 0.300 and 管基礎厚 is
                // 0.100.
                埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, (計算諸元.平均掘削深 - 計算諸元.総厚 - 管基礎厚)) - 管控除管長 - StringExtension.ConvertToDecimal(item.共通_掘削埋戻_埋戻控除量);
                計算式_文字 = $"埋戻面積×(平均掘削深－{工種名の取得(item.路面状況CODE)}総厚－管基礎厚)－管控除－埋戻控除量";
                計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()}－{管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除管長.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                // Without base excavation, only 総厚 is removed from the depth:
                // 1.800×1.200－0.400－0＝1.760.
                埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, (計算諸元.平均掘削深 - 計算諸元.総厚)) - 管控除管長 - StringExtension.ConvertToDecimal(item.共通_掘削埋戻_埋戻控除量);
                計算式_文字 = $"埋戻面積×(平均掘削深－{工種名の取得(item.路面状況CODE)}総厚)－管控除－埋戻控除量";
                計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{管控除管長.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";

            }
            埋戻工List.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + System.Environment.NewLine + "埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + System.Environment.NewLine + 計算式_数式,
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_埋戻工.単位,
                単価 = 単価_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_埋戻工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_埋戻工.CIVILコード
            });
            埋戻工List.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_運搬工.単位,
                単価 = 単価_運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_運搬工.CIVILコード
            });

            // Deduction rows follow the backfill and transport rows, matching the excavation
            // list's order.
            埋戻工List.AddRange(管控除List);

            return 埋戻工List;


        }


        /// <summary>
        /// 路面状況の名称を返す
        /// </summary>
        /// <param name="路面状況Code"></param>
        /// <returns></returns>
        private string 工種名の取得(int 路面状況Code)
        {
            // Supplies the display name used in formula text and in the non-counting note. Codes
            // outside the eleven listed surface types return an empty string.
            switch (路面状況Code)
            {
                case (int)本管_路面状況.舗装_歩: return "舗装(歩)";
                case (int)本管_路面状況.舗装_車: return "舗装(車)";
                case (int)本管_路面状況.街渠: return "街渠";
                case (int)本管_路面状況.L形側溝: return "L形側溝";
                case (int)本管_路面状況.境界ブロック: return "境界ブロック";
                case (int)本管_路面状況.歩道止石: return "歩道止石";
                case (int)本管_路面状況.植栽ブロック: return "植栽ブロック";
                case (int)本管_路面状況.U字溝: return "U字溝";
                case (int)本管_路面状況.植樹帯: return "植樹帯";
                case (int)本管_路面状況.土砂堀: return "土砂堀";
                case (int)本管_路面状況.特殊堀: return "特殊堀";
                default: return string.Empty;
            }
        }
    }
}
