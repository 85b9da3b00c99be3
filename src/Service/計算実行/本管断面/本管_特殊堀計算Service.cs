/*
 * Computes quantities for a main-pipe section dug as a special excavation, using the section's own
 * width (特殊堀_幅) and height (特殊堀_高). 計算諸元作成 derives the areas, and its result feeds the other three
 * methods. The two quantity methods first call base-class helpers, which append pipe-deduction
 * rows to the list and return the total deduction. The volume is then area × height minus that
 * deduction and a manually entered deduction. The main work row and its disposal or transport row
 * are inserted at the front of the list.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    public class 本管_特殊堀計算Service : 本管断面計算BaseService
    {
        public 特殊堀_計算諸元 計算諸元作成(本管断面ViewModel 本管断面vm)
        {
            decimal 特殊堀_幅 = 本管断面vm.特殊堀_幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 本管断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 特殊堀_高 = 本管断面vm.特殊堀_高.ConvertTo3DP_計算用();

            decimal 舗装控除面積 = 本管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();

            // 舗装版破砕面積 and 復旧面積 are both excavation area minus the paving deduction, while 掘削面積 and
            // 埋戻面積 stay undeducted.
            decimal 舗装版破砕面積 = 計算Util.面積計算(特殊堀_幅, 掘削延長) - 舗装控除面積;
            decimal 掘削面積 = 計算Util.面積計算(特殊堀_幅, 掘削延長);
            decimal 埋戻面積 = 掘削面積;
            decimal 復旧面積 = 計算Util.面積計算(特殊堀_幅, 掘削延長) - 舗装控除面積;

            // 掘削深 is filled with the special-excavation height, not the averaged depth, so every
            // volume in this class uses 特殊堀_高 while the upstream and downstream depths are carried
            // along only as values.
            return new 特殊堀_計算諸元
            {
                掘削幅 = 特殊堀_幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 本管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 本管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                掘削深 = 特殊堀_高,
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 舗装版破砕面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積
            };
        }

        /// <summary>
        /// Returns just two display rows: the dimensions including height, and the shared
        /// excavation/backfill area.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(本管断面ViewModel data, 特殊堀_計算諸元 計算諸元)
        {
            return new List<計算諸元>
            {
                new 計算諸元
                {
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}" +
                    $"  掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.長さm,
                },
                new 計算諸元
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}" +
                            $"＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用() }",
                         単位= 単位.面積
                },
            };
        }

        /// <summary>
        /// The helper call must come first because it both fills 毎集計List with deduction rows and
        /// returns their total. The rows built here are then placed ahead of those entries.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, 特殊堀_計算諸元 計算諸元, bool is本管基礎掘削あり)
        {
            List<掘削工_路床掘削> 毎集計List = new List<掘削工_路床掘削>();

            //管控除
            decimal 管控除 = 共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設本管CODE, 計算諸元, 毎集計List, is本管基礎掘削あり);

            //控除量
            decimal 控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            //路床掘厚
            decimal 路床掘厚 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深) - 管控除 - 控除量;

            //掘削工　路床掘削
            単価EntityDataModel 路床掘削work = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);
            //掘削工　発生土処分工　路床掘削
            単価EntityDataModel 路床掘削発生土処分work = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            //計算式_文字
            string 計算式_文字_路床掘削 = $"掘削面積×掘削深－管控除－掘削控除量";
            // Volume follows the shown formula, for example 6.000×1.500－0.300－0.200＝8.500. Nothing
            // here stops a negative result when the deductions exceed area × height.
            string 計算式_数式_路床掘削 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{控除量.ConvertTo3DP_Str_計算用()}＝{路床掘厚.ConvertTo3DP_Str_計算用()}";

            // Inserting at index 0 and then 1 places the excavation row first and the disposal row
            // second, above the deduction rows the helper already appended.
            毎集計List.Insert(0, new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削" + Environment.NewLine + $"掘削工",
                計算式_文字 = 計算式_文字_路床掘削,
                計算式_数式 = 計算式_数式_路床掘削,
                式 = $"{計算式_文字_路床掘削}" + Environment.NewLine
                        + $"{計算式_数式_路床掘削}",
                計算値 = 路床掘厚.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削work.単位,
                単価 = 路床掘削work.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削work.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削work.CIVILコード,
            });

            // The disposal quantity is the same excavation volume, so a change to 路床掘厚 moves both
            // rows together.
            毎集計List.Insert(1, new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = $"発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 路床掘厚.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削発生土処分work.単位,
                単価 = 路床掘削発生土処分work.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削発生土処分work.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削発生土処分work.CIVILコード,
            });

            return 毎集計List;
        }

        /// <summary>
        /// Mirrors the excavation method for backfill. It passes the multi-section flag, the total
        /// excavation length and the repair length through to the base helper, which works out the
        /// pipe deduction.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(本管断面ViewModel item,
            bool is複数断面, decimal 合計掘削延長,
            string 本管補修延長, bool is施工単価使用, int 新設取付管CODE, int 既設本管CODE, int 新設本管CODE,
            特殊堀_計算諸元 計算諸元, bool is本管基礎掘削あり)
        {
            List<埋戻工> 毎集計List = new List<埋戻工>();

            //管控除
            decimal 管控除 = 共通_埋戻工_管控除List作成(
                item, is複数断面, 合計掘削延長, 本管補修延長, is施工単価使用, 新設取付管CODE, 既設本管CODE, 新設本管CODE, 計算諸元, 毎集計List, is本管基礎掘削あり);

            //埋戻厚
            decimal 埋戻厚 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            //埋戻　掘削
            単価EntityDataModel 埋戻埋戻work = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);
            //埋戻　運搬費
            単価EntityDataModel 埋戻運搬work = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            //計算式_文字
            string 計算式_文字_埋戻埋戻 = $"埋戻面積×掘削深－管控除－埋戻控除量";
            // In the displayed formula the backfill deduction is formatted from its original input
            // string by StrConvertTo3DP_Str, not from a parsed decimal.
            string 計算式_数式_埋戻埋戻 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－" +
                $"{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻厚.ConvertTo3DP_Str_計算用()}";

            // The backfill row goes to index 0 and the transport row to index 1, both ahead of the
            // helper's deduction rows.
            毎集計List.Insert(0, new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻" + Environment.NewLine + $"埋戻工",
                計算式_文字 = 計算式_文字_埋戻埋戻,
                計算式_数式 = 計算式_数式_埋戻埋戻,
                式 = $"{計算式_文字_埋戻埋戻}" + Environment.NewLine
                        + $"{計算式_数式_埋戻埋戻}",
                計算値 = 埋戻厚.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻埋戻work.単位,
                単価 = 埋戻埋戻work.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻埋戻work.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻埋戻work.CIVILコード,
            });

            // The transport quantity copies the backfill volume, and this row sets no タイプ label.
            毎集計List.Insert(1, new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",

                計算値 = 埋戻厚.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻運搬work.単位,
                単価 = 埋戻運搬work.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻運搬work.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻運搬work.CIVILコード,
            });

            return 毎集計List;
        }
    }
}
