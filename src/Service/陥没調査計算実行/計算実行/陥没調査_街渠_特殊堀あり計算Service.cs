/*
 * 計算諸元作成 turns the dimensions of a street-gutter section with special excavation into a 街渠_計算諸元 of
 * areas and layer thicknesses. The list builders read a Base計算諸元 together with the section view
 * model and return display rows. Each row carries a formula, a quantity and unit-price data,
 * covering the subgrade excavation with soil disposal and the backfill with transport. Prices come
 * from 単価Util lookups keyed by the view model's codes. No state is kept between calls, and every
 * call builds new lists and objects.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// The class has no fields. 単価区分判定 and 施工区分判定 are called unqualified, so they are inherited
    /// from the base class.
    /// </summary>
    public class 陥没調査_街渠_特殊堀あり計算Service : 陥没調査断面計算BaseService
    {
        /// <summary>
        /// 共通ロジックの為、工法分の出力は行わないようにすること。
        /// </summary>
        public 街渠_計算諸元 計算諸元作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel 断面vm)
        {
            // Every input dimension passes through ConvertTo3DP_計算用 before use, so the arithmetic
            // below works on the converted values that the formula strings later print.
            var 掘削幅 = 断面vm.街渠_特殊堀幅.ConvertTo3DP_計算用();
            var 掘削深 = 断面vm.街渠_特殊堀高.ConvertTo3DP_計算用();
            var 掘削延長 = 断面vm.掘削延長.ConvertTo3DP_計算用();

            var 舗装控除面積 = 断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // 街渠面積 and 復旧面積 are both width × length minus the pavement deduction, while 掘削面積 keeps
            // the full product; e.g. 1.200 × 2.000 = 2.400, and minus 0.300 that gives 2.100.
            var 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // 埋戻面積 equals the undeducted 掘削面積, so the backfill quantity is later based on the full
            // excavated area.
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            //基礎工数量
            var 前厚 = 断面vm.街渠_前厚.ConvertTo3DP_計算用();
            var 後厚 = 断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // The average is converted again because halving can add a decimal; e.g. (0.150 +
            // 0.200) / 2 = 0.175.
            var エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            var 基礎砕石厚 = 断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            var 調整Co厚 = 断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            // The layers stack: e.g. apron 0.175 + adjustment 0.050 gives Co厚 0.225, and adding
            // gravel 0.100 gives 総厚 0.325.
            var Co厚 = エプロン平均厚 + 調整Co厚;
            var 総厚 = エプロン平均厚 + 調整Co厚 + 基礎砕石厚;

            // The upstream, downstream and average depths are copied from the view model's Cal_
            // values and are not derived here from 掘削深.
            return new 街渠_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                掘削深 = 掘削深,
                上流側掘削深 = 断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                街渠面積 = 街渠面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                エプロン平均厚 = エプロン平均厚,
                前厚 = 前厚,
                後厚 = 後厚,
                基礎砕石厚 = 基礎砕石厚,
                調整Co厚 = 調整Co厚,
                Co厚 = Co厚,
                総厚 = 総厚,
                ブロック施工タイプ = 断面vm.街渠_ブロック施工タイプCODE,

            };
        }

        /// <summary>
        /// 共通ロジックの為、工法分の出力は行わないようにすること。
        /// </summary>
        public List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel data, Model.ViewModel.計算実行.タイプ.計算諸元データ.Base計算諸元 計算諸元)
        {
            // Two rows are built, the dimensions in the length unit and then the area. The area
            // row prints the stored 掘削面積 rather than recomputing it.
            return new List<Model.ViewModel.計算実行.タイプ.計算諸元>()
            {
                new Model.ViewModel.計算実行.タイプ.計算諸元()
                {
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = Const.単位.長さm,
                },
                new Model.ViewModel.計算実行.タイプ.計算諸元()
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位 = Const.単位.面積,
                }
            };

        }

        #region 掘削
        /// <summary>
        /// 共通ロジックの為、工法分の出力は行わないようにすること。
        /// </summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削> 掘削工_路床掘削List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.タイプ.計算諸元データ.Base計算諸元 計算諸元)
        {
            var retValue = new List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削>();

            // The deduction uses ConvertToDecimal rather than the 3DP conversion, so it is
            // subtracted as read from the view model.
            var 控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            // e.g. 掘削面積 2.400 × 掘削深 0.500 = 1.200, and subtracting a 0.200 deduction gives 1.000.
            var 路床掘削量 = 計算諸元.掘削面積 * 計算諸元.掘削深 - 控除量;

            //掘削工
            var model = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // The disposal price is looked up with the literal "路床" plus the section's 単価区分, 施工区分
            // and 発生土処分方法 codes.
            var model_発生土処分 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            var 計算式_文字 = "掘削面積×掘削深－掘削控除量";
            var 計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";


            // 式 joins the text formula and the numeric formula on two lines, and 計算値 holds the
            // quantity as a converted string.
            retValue.Add(new Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削()
            {
                Key = Const.CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{Environment.NewLine}掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = model.単位,
                単価 = model.単価コード,
                単価名称 = 単価Util.単価名称の取得(model.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = model.CIVILコード,
            });

            //発生土処分工
            retValue.Add(new Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削()
            {
                Key = Const.CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = $"発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = model_発生土処分.単位,
                単価 = model_発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(model_発生土処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = model_発生土処分.CIVILコード,
            });

            // The list holds the excavation row first and the disposal row second, and both carry
            // the same 路床掘削量.
            return retValue;
        }

        #endregion

        #region 埋戻

        /// <summary>
        /// 共通ロジックの為、工法分の出力は行わないようにすること。
        /// </summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.埋戻工> 埋戻工List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.タイプ.計算諸元データ.Base計算諸元 計算諸元)
        {
            // The backfill quantity is 埋戻面積 × 掘削深 minus 埋戻控除量, multiplied through 面積計算; e.g. 2.400
            // × 0.500 = 1.200, and minus 0.150 that gives 1.050.
            var retValue = new List<Model.ViewModel.計算実行.タイプ.断面.埋戻工>();

            //埋戻工
            var 埋戻量 = 計算Util.面積計算(計算諸元.埋戻面積, 計算諸元.掘削深) - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            // The backfill price uses only 単価区分CODE, while the transport price below also uses
            // 施工区分 and 改良土運搬方法.
            var model = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);

            //埋戻運搬工
            var model_運搬 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            var 計算式_文字 = $"埋戻面積×掘削深－埋戻控除量";
            // The printed deduction comes from StrConvertTo3DP_Str applied to the raw string,
            // while the subtraction above used ConvertToDecimal of that same string.
            var 計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";


            retValue.Add(new Model.ViewModel.計算実行.タイプ.断面.埋戻工()
            {
                Key = Const.CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = model.単位,
                単価 = model.単価コード,
                単価名称 = 単価Util.単価名称の取得(model.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = model.CIVILコード,
            });

            retValue.Add(new Model.ViewModel.計算実行.タイプ.断面.埋戻工()
            {
                Key = Const.CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = model_運搬.単位,
                単価 = model_運搬.単価コード,
                単価名称 = 単価Util.単価名称の取得(model_運搬.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = model_運搬.CIVILコード,
            });


            // The list holds the backfill row first and the transport row second, and both use the
            // same 埋戻量.
            return retValue;

        }
        #endregion

    }
}
