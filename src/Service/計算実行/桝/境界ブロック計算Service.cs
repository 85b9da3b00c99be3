/*
 * Works out quantities for a boundary-block pit section and returns them as line items that carry
 * a display formula, a computed value and unit-price data looked up through 単価Util. 計算諸元作成 has to
 * run first. It reads the section view model and produces a 境界ブロック_計算諸元 holding width, depth,
 * length, several areas and the total block thickness. Each List作成 method then takes that object,
 * usually together with the same view model, and builds one category of work items. The block
 * construction type code picks which demolition rows are produced and whether a block material row
 * is added.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.桝
{
    /// <summary>
    /// 境界ブロック計算
    /// </summary>
    public class 境界ブロック計算Service : 断面計算BaseService
    {
        /// <summary>
        /// 境界ブロック用計算諸元
        /// </summary>
        /// <param name="公ます_掘削幅"></param>
        /// <param name="桝掘削深"></param>
        /// <param name="公ます断面vm"></param>
        /// <returns></returns>
        public 境界ブロック_計算諸元 計算諸元作成(string 公ます_掘削幅, string 桝掘削深, 桝断面ViewModel 公ます断面vm)
        {
            // [境界ブロック]の場合
            // 》 公ます掘削幅が入力値の場合はそちらを優先使用とする。
            // 》 公ます掘削幅が０の場合、桝取本取付け掘削幅を使用する。
            decimal 掘削幅 = string.IsNullOrWhiteSpace(公ます断面vm.掘削幅) ? 公ます_掘削幅.ConvertTo3DP_計算用() : 公ます断面vm.掘削幅.ConvertTo3DP_計算用();
            // 掘削深：微調整対応
            // [境界ブロック]の場合
            // 》 公ます掘削深が入力値の場合はそちらを優先使用とする。
            // 》 公ます掘削深が０の場合、桝取本取付け掘削深を使用する。
            decimal 掘削深 = string.IsNullOrWhiteSpace(公ます断面vm.掘削深) ? 桝掘削深.ConvertTo3DP_計算用() : 公ます断面vm.掘削深.ConvertTo3DP_計算用();
            // The excavation length has no fallback parameter, unlike width and depth, so a blank
            // value here depends entirely on how ConvertTo3DP_計算用 treats it.
            decimal 掘削延長 = 公ます断面vm.掘削延長.ConvertTo3DP_計算用();
            // The pavement deduction area is subtracted from both the block area and the
            // restoration area, but not from the excavation or backfill areas.
            decimal 共通_掘削埋戻_舗装控除面積 = 公ます断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // Block area is the excavation area minus the pavement deduction. The formula text
            // gives it as width × length − deduction, so width 0.5, length 1.2 and deduction 0.1
            // give 0.6 − 0.1 = 0.5. Nothing prevents a negative area when the deduction exceeds
            // width × length.
            decimal ブロック面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 共通_掘削埋戻_舗装控除面積;
            // Excavation area and backfill area take identical inputs, so both fields always hold
            // the same value.
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // 埋戻面積は、掘削面積と同じ。
            decimal 埋戻面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // 復旧面積は、ブロック面積と同じ
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 共通_掘削埋戻_舗装控除面積;
            // Total thickness is block thickness + base concrete thickness + crushed-stone
            // thickness, for example 0.15 + 0.10 + 0.10 = 0.35. The subgrade and backfill methods
            // subtract it from the excavation depth.
            decimal 総厚 = 公ます断面vm.境界ブロック_ブロック厚.ConvertTo3DP_計算用() + 公ます断面vm.境界ブロック_基礎Co厚.ConvertTo3DP_計算用() + 公ます断面vm.境界ブロック_砕石厚.ConvertTo3DP_計算用();

            //  計算諸元{掘削幅・掘削延長・掘削深}
            境界ブロック_計算諸元 計算諸元 = new 境界ブロック_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削深 = 掘削深,
                掘削延長 = 掘削延長,
                埋戻面積 = 埋戻面積,
                掘削面積 = 掘削面積,
                復旧面積 = 復旧面積,
                ブロック面積 = ブロック面積,
                総厚 = 総厚
            };
            // Every List作成 method below reads its width, length, depth, areas and total thickness
            // from this returned object, not from the view model.
            return 計算諸元;
        }
        /// <summary>
        /// 境界ブロック用の計算用諸元[List]
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(桝断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // The list holds display-only rows in a fixed order: dimensions, block area,
            // excavation area, restoration area and total thickness. Only the restoration-area row
            // carries a Key and a value for later use.
            List<計算諸元> リスト = new List<計算諸元>();
            // This parses the raw deduction string with ConvertToDecimal, not ConvertTo3DP_計算用.
            // The rows below recompute the area results from width and length instead of reading
            // 計算諸元.ブロック面積 or 復旧面積.
            decimal 共通_掘削埋戻_舗装控除面積 = item.共通_掘削埋戻_舗装控除面積.ConvertToDecimal();

            // 掘削幅
            リスト.Add(new 計算諸元()
            {

                式 = string.Format("掘削幅＝{0} 掘削延長＝{1} 掘削深＝{2}"
                , 計算諸元.掘削幅.ConvertTo3DP_Str_計算用()
            , 計算諸元.掘削延長.ConvertTo3DP_Str_計算用()
            , 計算諸元.掘削深.ConvertTo3DP_Str_計算用())
                ,
                単位 = 単位.長さm,
            });

            // ブロック面積
            リスト.Add(new 計算諸元()
            {
                式 = string.Format("ﾌﾞﾛｯｸ面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + "{0}×{1}－{2}＝{3}",
            計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
            計算諸元.掘削延長.ConvertTo3DP_Str_計算用()
            , item.共通_掘削埋戻_舗装控除面積.StrConvertTo3DP_Str()
            , (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - 共通_掘削埋戻_舗装控除面積).ConvertTo3DP_Str_計算用())
            ,
                単位 = 単位.面積,
            });

            // 掘削面積
            リスト.Add(new 計算諸元()
            {
                式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長＝{0}×{1}＝{2}",
           計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
           計算諸元.掘削延長.ConvertTo3DP_Str_計算用()
           , (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長)).ConvertTo3DP_Str_計算用())
                ,
                単位 = 単位.面積,
            });

            // 復旧面積
            リスト.Add(new 計算諸元()
            {
                Key = 計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - 共通_掘削埋戻_舗装控除面積).ConvertTo3DP_Str_計算用(),
                式 = string.Format("復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + "{0}×{1}－{2}＝{3}",
            計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
            計算諸元.掘削延長.ConvertTo3DP_Str_計算用()
            , item.共通_掘削埋戻_舗装控除面積.StrConvertTo3DP_Str()
            , (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - 共通_掘削埋戻_舗装控除面積).ConvertTo3DP_Str_計算用())
            ,
                単位 = 単位.面積,
            });

            // 境界ブロック総厚
            リスト.Add(new 計算諸元()
            {
                式 = string.Format("境界ブロック  ブロック厚＝{0} 基礎Co厚＝{1} 基礎砕石厚＝{2}" + Environment.NewLine + "総厚＝{3}",

                item.境界ブロック_ブロック厚.StrConvertTo3DP_Str(),
                item.境界ブロック_基礎Co厚.StrConvertTo3DP_Str(),
                item.境界ブロック_砕石厚.StrConvertTo3DP_Str(),
                計算諸元.総厚.ConvertTo3DP_Str_計算用()
                )
                ,
                単位 = 単位.長さm,
            });
            // The thickness row shows the three input strings as entered, while the total comes
            // from 計算諸元.総厚 as computed in 計算諸元作成.
            return リスト;
        }


        /// <summary>
        /// 舗装切断工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<舗装版切断工> 舗装切断工List作成(桝断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // Always returns exactly one row. It is computed and displayed, but its settlement
            // value is fixed at zero.
            List<舗装版切断工> リスト = new List<舗装版切断工>();
            // The cut deduction length is subtracted from twice the excavation length, since both
            // long sides are cut.
            decimal 共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            // 計算使用用の集計舗装版切断工幅
            decimal 計算Util_集舗装版切断工幅 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 共通_掘削埋戻_切断控除長;
            // 設置単価取得
            単価EntityDataModel 舗装版切断工単価EDM = 単価Util.単価情報の取得_舗装切断工("Co", 計算Util_集舗装版切断工幅, item.単価区分CODE);
            // The formula text says 掘削延長×2－控除長. For length 1.2 and deduction 0.4 it gives 2.4 −
            // 0.4 = 2.0.
            string 表示式 = "掘削延長×2－控除長";
            // The computed length is also passed to the unit-price lookup, so the chosen price
            // record can depend on it.
            string 計算式 = string.Format("{0}×2－{1}＝{2}",
                                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                                item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str(),
                                                計算Util_集舗装版切断工幅.ConvertTo3DP_Str_計算用());
            // 清算値 is "0" and the formula carries the note that boundary blocks are not counted.
            // The cutting quantity therefore shows up for reference but settles at nothing.
            リスト.Add(new 舗装版切断工()
            {

                Key = 計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = "Co切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 表示式,
                計算式_数式 = 計算式,
                式 = 表示式 + Environment.NewLine + 計算式 + " ※境界ブロックの為計上しない。",
                計算値 = 計算Util_集舗装版切断工幅.ConvertTo3DP_Str_計算用(),
                清算値 = "0",
                単位 = 舗装版切断工単価EDM.単位,
                単価 = 舗装版切断工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(舗装版切断工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 舗装版切断工単価EDM.CIVILコード
            });

            // Single-element list for the concrete-cut row.
            return リスト;

        }

        /// <summary>
        /// 舗装版破砕工
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<舗装版破砕工> 舗装版破砕工List作成(桝断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // The row set depends on the construction type code. Code 0 produces three rows:
            // removal, base concrete demolition and its disposal. Any other code produces four
            // rows: block demolition, disposal, base concrete demolition and disposal.
            List<舗装版破砕工> リスト = new List<舗装版破砕工>();

            // 単価取得
            単価EntityDataModel こわし単価EDM = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            // One disposal price record, looked up with "Co", is shared by every disposal row in
            // both branches; only their Keys differ.
            単価EntityDataModel アスコン等処分工EDM = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
            // The removal price is looked up for every call, even though only the code-0 branch
            // uses it.
            単価EntityDataModel 取外工単価EDM = 単価Util.単価情報の取得_ブロック取外工(item.単価区分CODE);

            // Code 0 removes the existing block rather than breaking it, so only the base concrete
            // is demolished. Block thickness plays no part in this branch.
            if (item.境界ブロック_ブロック施工タイプCODE.Equals(0))
            {
                // Block removal is measured by excavation width, not by area or volume.
                string 取外工式 = string.Format("取外工＝{0}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());
                // The numeric formula is left empty because the value is the width itself and
                // involves no arithmetic.
                string 取外工計算式 = string.Empty;
                // The removal row uses the removal price record fetched above.
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.ブロック取外工,
                    タイプ = "ブロック取外",
                    計算式_文字 = 取外工式,
                    計算式_数式 = 取外工計算式,
                    式 = 取外工式,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 取外工単価EDM.単位,
                    単価 = 取外工単価EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(取外工単価EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 取外工単価EDM.CIVILコード
                });
                // こわし工
                decimal こわし量 = 計算Util.体積計算(計算諸元.ブロック面積, item.境界ブロック_基礎Co厚.ConvertToDecimal());
                // Base concrete demolition volume is block area × base concrete thickness. For
                // block area 0.5 and thickness 0.10 it is 0.05.
                string こわし工表示式 = "ブロック面積×基礎Co厚";
                // The thickness shown is the input string formatted by StrConvertTo3DP_Str, while
                // the volume uses the value from ConvertToDecimal.
                string こわし工計算式 = string.Format("{0}×{1}＝{2}",
                    計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                    item.境界ブロック_基礎Co厚.StrConvertTo3DP_Str(),
                    こわし量.ConvertTo3DP_Str_計算用());
                // The disposal row that follows reuses the same demolition volume, so both rows
                // always show equal values.
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                    タイプ = "基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = こわし工表示式,
                    計算式_数式 = こわし工計算式,
                    式 = こわし工表示式 + Environment.NewLine + こわし工計算式,
                    計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                    単位 = こわし単価EDM.単位,
                    単価 = こわし単価EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(こわし単価EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = こわし単価EDM.CIVILコード
                });
                // 処分
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                    単位 = アスコン等処分工EDM.単位,
                    単価 = アスコン等処分工EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン等処分工EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アスコン等処分工EDM.CIVILコード
                });
            }
            else
            {
                // こわし工
                decimal こわし量 = 計算Util.体積計算(計算諸元.ブロック面積, item.境界ブロック_ブロック厚.ConvertToDecimal());
                // For codes other than 0, the block itself is broken. Its volume is block area ×
                // block thickness, for example 0.5 × 0.15 = 0.075.
                string こわし工表示式 = "ブロック面積×ブロック厚";
                // Same display layout as the base concrete row, but with the block thickness
                // input.
                string こわし工計算式 = string.Format("{0}×{1}＝{2}",
                    計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                    item.境界ブロック_ブロック厚.StrConvertTo3DP_Str(),
                    こわし量.ConvertTo3DP_Str_計算用());
                // This demolition row has a different Key from the code-0 rows, so downstream code
                // that looks rows up by Key sees block and base demolition separately.
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ブロックこわしコンクリートこわし工,
                    タイプ = "ブロックこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = こわし工表示式,
                    計算式_数式 = こわし工計算式,
                    式 = こわし工表示式 + Environment.NewLine + こわし工計算式,
                    計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                    単位 = こわし単価EDM.単位,
                    単価 = こわし単価EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(こわし単価EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = こわし単価EDM.CIVILコード
                });

                // 処分
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ブロックこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                    単位 = アスコン等処分工EDM.単位,
                    単価 = アスコン等処分工EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン等処分工EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アスコン等処分工EDM.CIVILコード
                });

                // こわし工
                decimal 基礎Coこわし量 = 計算Util.体積計算(計算諸元.ブロック面積, item.境界ブロック_基礎Co厚.ConvertToDecimal());
                // In this branch, the base concrete demolition uses the same Key and formula as in
                // the code-0 branch, so code 0 and code 1 share this row's identity.
                string Coこわし工表示式 = "ブロック面積×基礎Co厚";
                // The base concrete volume is computed separately from the block volume, and each
                // gets its own disposal row.
                string Coこわし工計算式 = string.Format("{0}×{1}＝{2}",
                    計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                    item.境界ブロック_基礎Co厚.StrConvertTo3DP_Str(),
                    基礎Coこわし量.ConvertTo3DP_Str_計算用());
                // Both demolition rows in this branch use the same demolition price record. Only
                // the volume and the Key set them apart.
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                    タイプ = "基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = Coこわし工表示式,
                    計算式_数式 = Coこわし工計算式,
                    式 = Coこわし工表示式 + Environment.NewLine + Coこわし工計算式,
                    計算値 = 基礎Coこわし量.ConvertTo3DP_Str_計算用(),
                    単位 = こわし単価EDM.単位,
                    単価 = こわし単価EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(こわし単価EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = こわし単価EDM.CIVILコード
                });

                // 処分
                リスト.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 基礎Coこわし量.ConvertTo3DP_Str_計算用(),
                    単位 = アスコン等処分工EDM.単位,
                    単価 = アスコン等処分工EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン等処分工EDM.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アスコン等処分工EDM.CIVILコード
                });
            }
            // The list holds three or four rows, depending on the branch taken.
            return リスト;
        }

        /// <summary>
        /// 掘削工_砕石掘削工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削工List作成(桝断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // Always returns two rows: crushed-stone excavation and its disposal, in that order.
            List<掘削工_路盤掘削_砕石> リスト = new List<掘削工_路盤掘削_砕石>();
            // The crushed-stone thickness is read from the view model here, not derived from
            // 計算諸元.総厚.
            decimal 境界ブロック_砕石厚_ = item.境界ブロック_砕石厚.ConvertToDecimal();
            // 砕石掘削
            decimal 砕石掘削量 = 計算Util.体積計算(計算諸元.ブロック面積, 境界ブロック_砕石厚_);
            // 砕石管理単価
            単価EntityDataModel 砕石掘削工単価EDM = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            // The disposal price depends on the surplus-soil disposal method code as well as the
            // price and construction categories. "砕石" selects the crushed-stone material.
            単価EntityDataModel 発生土処分工単価EDM = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // Volume is block area × crushed-stone thickness. Block area 0.5 with thickness 0.10
            // gives 0.05.
            string 計算Util_集砕石掘削_表示式 = "ブロック面積×砕石厚";
            // The thickness shown is the parsed decimal, not the raw input string as in the other
            // methods.
            string 計算Util_集砕石掘削_計算式 = string.Format("{0}×{1}＝{2}",
            計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
  境界ブロック_砕石厚_.ConvertTo3DP_Str_計算用(), 砕石掘削量.ConvertTo3DP_Str_計算用());



            // Index 0 on an empty list works like Add. It is written this way to match the methods
            // that insert ahead of rows added earlier.
            リスト.Insert(0, new 掘削工_路盤掘削_砕石()
            {

                Key = 計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算Util_集砕石掘削_表示式,
                計算式_数式 = 計算Util_集砕石掘削_計算式,
                式 = 計算Util_集砕石掘削_表示式 + Environment.NewLine + 計算Util_集砕石掘削_計算式,
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = "",
                単位 = 砕石掘削工単価EDM.単位,
                単価 = 砕石掘削工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(砕石掘削工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 砕石掘削工単価EDM.CIVILコード
            });

            // Disposal volume equals the excavation volume, so the two rows always carry the same
            // value.
            リスト.Insert(1, new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = 発生土処分工単価EDM.単位,
                単価 = 発生土処分工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価EDM.CIVILコード
            });
            // Two-row list: excavation first, disposal second.
            return リスト;
        }

        /// <summary>
        /// 路床掘削工
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="既設取付管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削工List作成(桝断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, 境界ブロック_計算諸元 計算諸元)
        {
            // The list is passed to the pipe-deduction helper before the main rows exist, so any
            // rows the helper adds sit below the two rows inserted later.
            List<掘削工_路床掘削> リスト = new List<掘削工_路床掘削>();
            // 管種別計算結果
            decimal 集計_管控除 = 桝断面用共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 計算諸元, リスト);


            // This extra subgrade deduction is subtracted after the pipe deduction. Both come
            // straight from input.
            decimal 掘削路床控除 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // 路床掘削量：[(掘削面積)×(掘削深－境界ブロック総厚)]－管控除－掘削路床控除量
            decimal 路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 計算諸元.総厚) - 集計_管控除 - 掘削路床控除;
            // The subgrade excavation price depends only on the price category code.
            単価EntityDataModel 路床掘削工単価EDM = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // "路床" selects the subgrade-soil disposal price. It is combined with the disposal
            // method code just as the crushed-stone case is.
            単価EntityDataModel 発生土処分工単価EDM = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // Depth is reduced by the total block thickness, because that layer is already counted
            // in the block, base and crushed-stone rows. For example, area 0.6, depth 1.0,
            // thickness 0.35, pipe deduction 0.05 and extra deduction 0.02 give 0.6 × 0.65 − 0.05
            // − 0.02 = 0.32. Nothing clamps a negative result.
            string 計算Util_路床掘削_表示式 = "掘削面積×(掘削深－境界ブロック総厚)－管控除－掘削控除量";
            // The six placeholders follow the order of the display formula. Keep both in step if
            // either one changes.
            string 計算Util_路床掘削_計算式 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}",
                計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削深.ConvertTo3DP_Str_計算用(),
                                    計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                    集計_管控除.ConvertTo3DP_Str_計算用(),
                                    掘削路床控除.ConvertTo3DP_Str_計算用(),
                                    路床掘削量.ConvertTo3DP_Str_計算用());

            // Inserting at index 0 keeps the excavation row first, ahead of any rows the
            // pipe-deduction helper added.
            リスト.Insert(0, new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算Util_路床掘削_表示式,
                計算式_数式 = 計算Util_路床掘削_計算式,
                式 = 計算Util_路床掘削_表示式 + Environment.NewLine + 計算Util_路床掘削_計算式,
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = 路床掘削工単価EDM.単位,
                単価 = 路床掘削工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削工単価EDM.CIVILコード
            });

            // Soil disposal goes at index 1 and equals the subgrade excavation volume.
            リスト.Insert(1, new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "土砂処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = 発生土処分工単価EDM.単位,
                単価 = 発生土処分工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価EDM.CIVILコード
            });

            // The first two rows are always excavation and disposal, followed by whatever the
            // helper appended.
            return リスト;

        }

        /// <summary>
        /// 埋戻工
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(桝断面ViewModel item, bool is施工単価使用, int 新設取付管CODE, 境界ブロック_計算諸元 計算諸元)
        {
            // Built in the same order as the subgrade method. The helper gets the list first, then
            // the backfill and transport rows are inserted at the top.
            List<埋戻工> リスト = new List<埋戻工>();
            // 管種別計算結果
            // 埋戻工
            decimal 埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            // <桝共通用：管控除列集計処理>
            decimal 集計_管控除 = 桝用共通_埋戻工_管控除List作成(item, is施工単価使用, 新設取付管CODE, 計算諸元, リスト);
            // 埋戻面積×(掘削深－境界ブロック総厚)－管控除－埋戻控除量
            decimal 埋戻工 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深 - 計算諸元.総厚) - 集計_管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            // 設置単価
            単価EntityDataModel 埋戻工単価EDM = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // Transport price also depends on the improved-soil transport method code.
            単価EntityDataModel 埋戻運搬工単価EDM = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // Backfill mirrors subgrade excavation, using backfill area and the backfill
            // deduction. Backfill area equals excavation area, so with no deductions both
            // quantities come out equal.
            string 計算Util_埋戻工_表示式 = "埋戻面積×(掘削深－境界ブロック総厚)－管控除－埋戻控除量";
            // The displayed deduction is the value parsed into 埋戻控除量, which matches the value
            // subtracted in the backfill calculation.
            string 計算Util_埋戻工_計算式 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}",
                計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削深.ConvertTo3DP_Str_計算用(),
                                    計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                    集計_管控除.ConvertTo3DP_Str_計算用(),
                                    埋戻控除量.ConvertTo3DP_Str_計算用(),
                                    埋戻工.ConvertTo3DP_Str_計算用());

            // The backfill row goes to index 0, above any pipe-deduction rows.
            リスト.Insert(0, new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 計算Util_埋戻工_表示式,
                計算式_数式 = 計算Util_埋戻工_計算式,
                式 = 計算Util_埋戻工_表示式 + Environment.NewLine + 計算Util_埋戻工_計算式,
                計算値 = 埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価EDM.単位,
                単価 = 埋戻工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工単価EDM.CIVILコード
            });
            // The transport row carries the backfill volume unchanged and sets no タイプ, unlike the
            // other rows.
            リスト.Insert(1, new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻運搬工単価EDM.単位,
                単価 = 埋戻運搬工単価EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻運搬工単価EDM.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻運搬工単価EDM.CIVILコード
            });
            // The first two rows are always backfill and transport.
            return リスト;

        }

        /// <summary>
        /// 復旧List作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<復旧> 復旧List作成(桝断面ViewModel data, 境界ブロック_計算諸元 計算諸元)
        {
            // Always starts with the installation row. A second row is added only for construction
            // type code 1.
            List<復旧> リスト = new List<復旧>();
            // 掘削幅
            単価EntityDataModel 境界ブロック設置EDM = 単価Util.単価情報の取得_境界ブロック設置工(data.単価区分CODE);
            // Block installation is measured by excavation width, the same way removal is
            // measured.
            string 表示式 = string.Format("境界ブロック設置工＝掘削幅＝{0}",
                  計算諸元.掘削幅.ConvertTo3DP_Str_計算用());
            // The numeric formula is empty because the value is the width itself.
            string 計算式 = string.Empty;
            // Unlike the pavement cutting row, installation leaves 清算値 empty rather than "0".
            リスト.Add(new 復旧()
            {
                Key = 計算Key.境界ブロック設置工,
                タイプ = "境界ブロック設置工",
                計算式_文字 = 表示式,
                計算式_数式 = 計算式,
                式 = 表示式,
                計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = 境界ブロック設置EDM.単位,
                単価 = 境界ブロック設置EDM.単価コード,
                単価名称 = 単価Util.単価名称の取得(境界ブロック設置EDM.CIVILコード),
                単価区分 = 単価区分判定(data.単価区分CODE),
                施工区分 = 施工区分判定(data.施工区分CODE),
                CIVILコード = 境界ブロック設置EDM.CIVILコード
            });

            // 製品
            if (data.境界ブロック_ブロック施工タイプCODE.Equals(1))
            {
                // ブロックがある場合
                // 材料単価取得
                単価EntityDataModel 材料EDM = 単価Util.単価情報の取得_境界ブロック材料(data.境界ブロック_ブロックCODE);
                // The material row has a fixed quantity of "1", no formula, and no price or
                // construction category. Its price comes from the block code, not from the price
                // category.
                リスト.Add(new 復旧()
                {
                    Key = 計算Key.境界ブロック材料,
                    タイプ = "境界ブロック材料",
                    計算値 = "1",
                    単位 = 材料EDM.単位,
                    単価 = 材料EDM.単価コード,
                    単価名称 = 単価Util.単価名称の取得(材料EDM.CIVILコード),
                    CIVILコード = 材料EDM.CIVILコード
                });
            }

            // The list holds one or two rows, depending on the construction type code.
            return リスト;

        }
    }
}
