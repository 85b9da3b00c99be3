/*
 * Builds the calculation figures for a gutter section with special excavation and turns them into
 * display rows for the spec list, the road-bed excavation and the backfill. 計算諸元作成 reads the view
 * model's string inputs, converts each with ConvertTo3DP_計算用, and derives areas and thicknesses.
 * Its result must be created first, because the other three methods take it as input. The
 * excavation and backfill methods each subtract a pipe deduction and a user-entered deduction from
 * area times depth. They then emit unit-price rows, a locked "管控除" header row and a locked
 * pipe-deduction row.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.CommonConst;
using static 精算システム_維持補修.Const.単位;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    /// <summary>
    ///     街渠_特殊堀あり（舗装打換をする掘削部分）
    ///     計算Base
    /// </summary>
    public class 街渠_特殊堀あり計算Service : 取付管断面計算BaseService
    {
        /// <summary>
        ///     街渠_特殊堀あり（舗装打換をする掘削部分）
        ///     計算諸元作成
        /// </summary>
        /// <returns></returns>
        public Model.ViewModel.計算実行.計算諸元データ.取付管断面.街渠_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            #region 数値取得　3桁に変換
            // The depth is read from 街渠_特殊堀高, the special-excavation height field, not from a
            // separate depth input.
            var 掘削幅 = 取付管断面vm.街渠_特殊堀幅.ConvertTo3DP_計算用();
            var 掘削深 = 取付管断面vm.街渠_特殊堀高.ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            #endregion 数値取得　3桁に変換
            #region 面積計算
            // 街渠面積 and 復旧面積 are net of the pavement deduction, while 掘削面積 is gross. If 面積計算 gives
            // 2.000 and the deduction is 0.500, both net areas are 1.500 and 掘削面積 stays 2.000.
            var 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill area equals the gross excavation area, so the pavement deduction never
            // reduces backfill.
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            #endregion 面積計算
            #region 厚さ等の計算
            var 前厚 = 取付管断面vm.街渠_前厚.ConvertTo3DP_計算用();
            var 後厚 = 取付管断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // The average is converted again after division, since halving can add digits. For
            // example, 0.150 and 0.250 give 0.200.
            var エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            var 砕石厚 = 取付管断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            var 調整Co厚 = 取付管断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            // Co厚 is the apron average plus the adjustment concrete, and 総厚 adds crushed stone.
            // For example, 0.200 + 0.050 = 0.250 and 0.250 + 0.100 = 0.350.
            var Co厚 = エプロン平均厚 + 調整Co厚;
            var 総厚 = エプロン平均厚 + 調整Co厚 + 砕石厚;
            #endregion 厚さ等の計算

            // The upstream, downstream and average depths are copied from the view model's Cal_
            // fields; none of the areas or thicknesses above use them.
            return
                new Model.ViewModel.計算実行.計算諸元データ.取付管断面.街渠_計算諸元()
                {
                    //面積計算
                    掘削幅 = 掘削幅,
                    掘削延長 = 掘削延長,
                    掘削深 = 掘削深,
                    //計測計算
                    上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                    下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                    平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                    //控除量計算
                    舗装控除面積 = 舗装控除面積,
                    //面積計算
                    街渠面積 = 街渠面積,
                    掘削面積 = 掘削面積,
                    埋戻面積 = 埋戻面積,
                    復旧面積 = 復旧面積,
                    //厚さ等の計算
                    エプロン平均厚 = エプロン平均厚,
                    前厚 = 前厚,
                    後厚 = 後厚,
                    基礎砕石厚 = 砕石厚,
                    調整Co厚 = 調整Co厚,

                    Co厚 = Co厚,
                    総厚 = 総厚,
                    //他
                    ブロック施工タイプ = 取付管断面vm.街渠_ブロック施工タイプCODE,
                };
        }
        /// <summary>
        ///     街渠_特殊堀あり（舗装打換をする掘削部分）
        ///     「計算諸元」
        /// </summary>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成
        (
            取付管断面ViewModel data,
            Model.ViewModel.計算実行.計算諸元データ.取付管断面.街渠_計算諸元 計算諸元
        )
        {
            // Only two rows are rendered: the dimensions in metres and the shared
            // excavation/backfill area. Thicknesses and the net areas are not shown here.
            return
                new List<計算諸元>
                {
                    new 計算諸元()
                    {
                        // Every value goes through ConvertTo3DP_Str_計算用, so the text matches the
                        // figures used in the quantity rows.
                        式=$"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                        単位=長さm,
                    },
                    new 計算諸元()
                    {
                        式=$"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                        単位=面積,
                    },
                };
        }
        /// <summary>
        ///     取付管断面
        ///     【特殊堀あり】
        ///     「掘削工　路床掘削」List作成
        /// </summary>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成
        (
            取付管断面ViewModel item,
            bool 施工単価使用,
            int 既設取付管CODE,
            Model.ViewModel.計算実行.計算諸元データ.取付管断面.街渠_計算諸元 計算諸元
        )
        {
            // Rows are added in a fixed order: excavation, soil disposal, the "管控除" header, then
            // the existing-pipe deduction.
            var list = new List<掘削工_路床掘削>();

            //入力情報から数値取得
            //工事情報施工単価
            var 路床掘削控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, 施工単価使用, false);
            // Passing false as the third argument selects the excavation deduction; the backfill
            // method passes true. The raw 掘削延長 string is passed, not the converted 計算諸元 value.
            var 管控除 = 管控除の計算(路床掘削控除量, item.掘削延長);
            // The user deduction is converted with ConvertToDecimal, not the three-decimal
            // converter used elsewhere.
            var 掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            //路床掘削量　　街渠計算 arrayで吐けるようにしていなかったので、仕方がないのでハードコーディングします。
            var 試算 = 計算諸元.掘削面積 * 計算諸元.掘削深 - 管控除 - 掘削路床控除量;

            //単価情報
            var 掘削工 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // Disposal pricing is looked up under the "路床" category with the unit-price,
            // construction and disposal-method codes.
            var 土砂処分 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // Example: area 2.000 × depth 1.200 = 2.400, minus pipe deduction 0.150, minus 0.050
            // gives 2.200. That same 試算 value fills both the excavation row and the disposal row.
            var tmp_掘削工計算式_文字 = $"掘削面積×掘削深－管控除－掘削控除量";
            var tmp_掘削工計算式_数式 =
                $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{試算.ConvertTo3DP_Str_計算用()}";
            //============================
            //【掘削工】行追加
            //============================
            list.Add
            (
                new 掘削工_路床掘削
                {
                    Key =計算Key.路床掘削工_路床掘削掘削工,
                    タイプ = $"路床掘削{Environment.NewLine}掘削工",
                    計算式_文字 = tmp_掘削工計算式_文字,
                    計算式_数式 = tmp_掘削工計算式_数式,
                    式 = $"{tmp_掘削工計算式_文字}{Environment.NewLine}{tmp_掘削工計算式_数式}",

                    計算値 = 試算.ConvertTo3DP_Str_計算用(),
                    単位 = 掘削工.単位,
                    単価 = 掘削工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(掘削工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 掘削工.CIVILコード
                }
            );
            //============================
            //【発生土処分】行追加
            //============================
            list.Add
            (
                new 掘削工_路床掘削
                {
                    Key = 計算Key.路床掘削工_土砂処分,
                    タイプ = $"発生土処分",
                    計算式_文字 = $"発生土処分工＝路床掘削量",
                    計算式_数式 = string.Empty,
                    式 = $"発生土処分工＝路床掘削量",
                    計算値 = 試算.ConvertTo3DP_Str_計算用(),
                    単位 = 土砂処分.単位,
                    単価 = 土砂処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(土砂処分.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 土砂処分.CIVILコード
                }
            );
            //============================
            //【既設取付管】行追加
            //============================
            var 式 = $"管控除";
            // The header row carries only the locked flag and its text. It has no Key, type, unit
            // or value.
            list.Add
            (
                new 掘削工_路床掘削
                {
                    変更不可行フラグ = true,
                    式 = 式
                }
            );
            //掘削埋戻など
            var tmp_計算式_文字 = $"m当り控除量×掘削延長＝{路床掘削控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            // The numeric formula is left empty because 計算式_文字 already holds the substituted
            // figures. 計算値 is not set, so the deduction appears only in text.
            var tmp_計算式_数式 = string.Empty;
            list.Add
            (
                new 掘削工_路床掘削
                {
                    Key = 計算Key.既設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "既設取付管",
                    計算式_文字 = tmp_計算式_文字,
                    計算式_数式 = tmp_計算式_数式,
                    式 = tmp_計算式_文字,
                    単位 = 体積,
                }
            );

            // The caller receives four rows; only the first two carry unit prices.
            return list;
        }
        /// <summary>
        ///     取付管断面
        ///     【特殊堀あり】
        ///     「埋戻工」List作成
        /// </summary>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成
        (
            取付管断面ViewModel item,
            bool 施工単価使用,
            int 新設取付管CODE,
            Model.ViewModel.計算実行.計算諸元データ.取付管断面.街渠_計算諸元 計算諸元
        )
        {
            // Rows are added in a fixed order: backfill, backfill transport, the "管控除" header,
            // then the new-pipe deduction.
            var list = new List<埋戻工>();

            //入力情報から数値取得

            var 埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用, true);
            // The new-pipe CODE is used with true as the third argument, unlike the excavation
            // method's existing-pipe CODE and false.
            var 管控除 = 管控除の計算(埋戻控除量, item.掘削延長);
            // The user backfill deduction is parsed with ConvertToDecimal for the arithmetic.
            var tmp_共通_掘削埋戻_埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            //埋戻量
            var 試算 = 計算Util.面積計算(計算諸元.埋戻面積, 計算諸元.掘削深) - 管控除 - tmp_共通_掘削埋戻_埋戻控除量;

            //単価情報
            var 埋戻工 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // Transport pricing depends on the improved-soil transport method code. Its quantity
            // is the same 試算 as the backfill row.
            var 改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // Example: 2.000 × 1.200 = 2.400, minus pipe deduction 0.100, minus 0.050 gives 2.250.
            // The displayed user deduction is formatted from the raw string with
            // StrConvertTo3DP_Str, not from the parsed decimal.
            var tmp_埋戻工計算式_文字 = $"埋戻面積×掘削深－管控除－埋戻控除量";
            var tmp_埋戻工計算式_数式 =
                $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{試算.ConvertTo3DP_Str_計算用()}";
            //============================
            //【埋戻工】行追加
            //============================
            list.Add
            (
                new 埋戻工
                {
                    Key = 計算Key.埋戻工_埋戻埋戻工,
                    タイプ = $"埋戻{Environment.NewLine}埋戻工",
                    計算式_文字 = tmp_埋戻工計算式_文字,
                    計算式_数式 = tmp_埋戻工計算式_数式,
                    式 = $"{tmp_埋戻工計算式_文字}{Environment.NewLine}{tmp_埋戻工計算式_数式}",

                    計算値 = 試算.ConvertTo3DP_Str_計算用(),
                    単位 = 埋戻工.単位,
                    単価 = 埋戻工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(埋戻工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 埋戻工.CIVILコード
                }
            );

            //============================
            //【埋戻運搬工】行追加
            //============================
            list.Add
            (
                new 埋戻工
                {
                    Key = 計算Key.埋戻工_埋戻運搬工,
                    計算式_文字 = $"埋戻運搬工＝埋戻工",
                    計算式_数式 = string.Empty,
                    式 = $"埋戻運搬工＝埋戻工",

                    計算値 = 試算.ConvertTo3DP_Str_計算用(),
                    単位 = 改良土運搬工.単位,
                    単価 = 改良土運搬工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(改良土運搬工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 改良土運搬工.CIVILコード
                }
            );
            //============================
            //【管控除】行追加
            //============================
            var 式 = $"管控除";
            // The locked header row has text only, matching the excavation method's header.
            list.Add
            (
                new 埋戻工
                {
                    変更不可行フラグ = true,
                    式 = $"{式}"
                }
            );
            //掘削埋戻など
            var tmp_計算式_文字 = $"m当り控除量×掘削延長＝{埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            // Unlike the existing-pipe row, the new-pipe row has no Key and sets 計算値 to empty
            // explicitly.
            var tmp_計算式_数式 = string.Empty;
            //============================
            //【新設取付管】行追加
            //============================
            list.Add
            (
                new 埋戻工
                {
                    変更不可行フラグ = true,
                    タイプ = "新設取付管",
                    計算式_文字 = tmp_計算式_文字,
                    計算式_数式 = tmp_計算式_数式,
                    式 = tmp_計算式_文字,
                    計算値 = string.Empty,
                    単位 = 体積,
                }
            );

            // The caller receives four rows; only the first two carry unit prices.
            return list;
        }


    }
}
