/*
 * Builds the priced line items for a cave-in survey cross-section: pavement cutting, subgrade and
 * crushed-stone excavation, backfill, and breaking of block and base concrete. Each method reads
 * deduction amounts from the survey view model as strings and converts them to decimals. It
 * computes a quantity from the cross-section parameters and fetches unit-price master records
 * through the 単価Util lookups. It then returns a new list of entries carrying a Key, the formula in
 * words and in numbers, the computed value, the unit, the price code and name, and the price and
 * construction classifications. The methods share no state and can be called in any order. Where a
 * method adds a second entry for disposal or transport, that entry reuses the first entry's
 * quantity.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.CommonConst;
using static 精算システム_維持補修.Util.単価Util;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// Declares no fields, so every method works only from its arguments and the price lookups it
    /// calls.
    /// </summary>
    public class 陥没調査断面計算BaseService : Service.計算実行.断面計算BaseService
    {
        /// <summary>
        /// 共通_計上なし_舗装版切断工タイプの設定
        /// </summary>
        /// <param name="item">陥没調査断面ViewModel</param>
        /// <param name="計算諸元">本管路断面共通</param>
        /// <param name="ブロック厚"></param>
        /// <param name="基礎Co厚"></param>
        /// <returns></returns>
        public List<舗装版切断工> 共通_計上なし_舗装版切断工List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.取付管_本管断面Base 計算諸元, string ブロック厚, string 基礎Co厚)
        {
            // Always holds exactly one cutting entry on return.
            List<舗装版切断工> result = new List<舗装版切断工>();
            //---------------------------------
            //切断量計算
            //---------------------------------
            decimal dec共通_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            //切断量＝（掘削延長×2）－共通_掘削埋戻_切断控除長
            decimal dec切断量計算 = 計算諸元.掘削延長.延長計算(2) - dec共通_切断控除長;

            // The cut depth used for price selection is ブロック厚 combined with 基礎Co厚 via 合算, both
            // parsed from strings. Inputs of "0.100" and "0.150" would look up the Co cutting
            // price for a combined thickness of 0.250.
            decimal dec切断工の厚み = ブロック厚.ConvertToDecimal().合算(基礎Co厚.ConvertToDecimal());
            // The price record is chosen by cut type "Co", that thickness and the price
            // classification. Its 単位, 単価コード and CIVILコード are read below without a null check.
            Model.EntityDataModel.Master.単価EntityDataModel 切断工単価 = 単価情報の取得_舗装切断工("Co", dec切断工の厚み, item.単価区分CODE);

            //---------------------------------
            //式生成
            //---------------------------------

            //掘削延長×2－控除長
            string str数式文字 = "掘削延長×2－控除長";
            //6.42×2－0.30＝12.54m
            string str数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{dec共通_切断控除長.ConvertTo3DP_Str_計算用()}＝{dec切断量計算.ConvertTo3DP_Str_計算用()}";

            // 計算値 keeps the real cut length, but 清算値 is fixed at "0". 式 appends a note built from
            // the road-surface name saying the item is not counted. The quantity is therefore
            // shown for reference but settles to nothing.
            result.Add(new 舗装版切断工()
            {
                Key = 計算Key.舗装版切断工_Co切断舗装版切断工
                , タイプ = $"Co切断{Environment.NewLine }舗装版切断工"
                , 計算式_文字 = str数式文字
                , 計算式_数式 = str数式
                , 式 = $"{str数式文字}{Environment.NewLine }{str数式} ※{item.路面状況CODE.取付管路面状況名称の取得()}の為計上しない。"
                , 計算値 = dec切断量計算.ConvertTo3DP_Str_計算用()
                , 清算値 = "0"
                , 単位 = 切断工単価.単位
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , 単価 = 切断工単価.単価コード
                , 単価名称 = 切断工単価.CIVILコード.単価名称の取得()
                , CIVILコード = 切断工単価.CIVILコード
            });
            // The cut length is 掘削延長 doubled minus the deduction. For example, 6.420 and 0.300
            // give 12.540.
            return result;
        }
        /// <summary>
        /// 共通_計上あり_舗装版切断工タイプの設定
        /// </summary>
        /// <param name="item">陥没調査断面ViewModel</param>
        /// <param name="計算諸元">本管路断面共通</param>
        /// <param name="ブロック厚"></param>
        /// <param name="基礎Co厚"></param>
        /// <returns></returns>
        public List<舗装版切断工> 共通_計上あり_舗装版切断工List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.取付管_本管断面Base 計算諸元, string ブロック厚, string 基礎Co厚)
        {
            // This counted variant shares its Key and cut-length formula with the non-counted one,
            // but differs in price selection and settlement.
            List<舗装版切断工> result = new List<舗装版切断工>();
            //---------------------------------
            //切断量計算
            //---------------------------------
            decimal dec共通_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            // The cut type is held in a variable because it feeds both the price lookup and the
            // タイプ label.
            string str切断種類 = $"Co";

            // The price lookup uses a fixed thickness of 0.15 rather than the block and base
            // thicknesses. Those two parameters are accepted but not read in this method.
            Model.EntityDataModel.Master.単価EntityDataModel 切断工単価 = 単価情報の取得_舗装切断工(str切断種類, 0.15m, item.単価区分CODE);

            //切断量＝（掘削延長×2）－共通_掘削埋戻_切断控除長
            decimal dec切断量計算 = 計算諸元.掘削延長.延長計算(2) - dec共通_切断控除長;

            //---------------------------------
            //式生成
            //---------------------------------

            string str数式文字 = "掘削延長×2－控除長";
            // The deduction in the numeric formula comes from StrConvertTo3DP_Str on the raw input
            // string. The non-counted variant instead formats the converted decimal.
            string str数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{ item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str() }＝{ dec切断量計算.ConvertTo3DP_Str_計算用()}";

            // 清算値 is not assigned here, unlike the non-counted variant that sets it to "0".
            result.Add(new 舗装版切断工()
            {
                Key = 計算Key.舗装版切断工_Co切断舗装版切断工
                , タイプ = $"{str切断種類 }切断{Environment.NewLine}舗装版切断工"
                , 計算式_文字 = str数式文字
                , 計算式_数式 = str数式
                , 式 = $"{ str数式文字 }{Environment.NewLine}{ str数式}"
                , 計算値 = dec切断量計算.ConvertTo3DP_Str_計算用()
                , 単位 = 切断工単価.単位
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , 単価 = 切断工単価.単価コード
                , 単価名称 = 切断工単価.CIVILコード.単価名称の取得()
                , CIVILコード = 切断工単価.CIVILコード
            });
            // Returns a single counted cutting entry.
            return result;
        }

        /// <summary>
        /// 共通_掘削工_路床掘削Listを作成します。
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 共通_掘削工_路床掘削List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.取付管_本管断面Base 計算諸元)
        {
            // Filled with two entries, excavation first and disposal second, both with the same
            // volume.
            List<掘削工_路床掘削> result = new List<掘削工_路床掘削>();

            //---------------------------------
            //数量・式計算
            //---------------------------------

            decimal dec掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // The volume is 掘削面積 times the full 平均掘削深, minus the subgrade deduction. For example,
            // area 3.000 and depth 1.200 give 3.600, and a deduction of 0.100 leaves 3.500.
            // Nothing prevents a negative result when the deduction is larger.
            decimal dec路床掘削量 = 計算諸元.掘削面積.体積計算(計算諸元.平均掘削深) - dec掘削控除量;

            Model.EntityDataModel.Master.単価EntityDataModel 単価_路床掘削工 = 単価情報の取得_路床_掘削工(item.単価区分CODE);
            // The disposal price is chosen by the material "路床" together with the price
            // classification, the construction classification and the disposal method code.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_発生土処分 = 単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            //式表示用
            string 式文字 = $"掘削面積×平均掘削深－掘削控除量";
            // The numeric formula prints each operand to three decimals, so the shown operands may
            // not reproduce the result exactly when the inputs carry more digits.
            string 式数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{dec掘削控除量.ConvertTo3DP_Str_計算用()}＝{dec路床掘削量.ConvertTo3DP_Str_計算用()}";

            // This is the excavation entry, priced with the subgrade excavation rate.
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工
                , タイプ = $"路床掘削{Environment.NewLine}掘削工"
                , 計算式_文字 = 式文字
                , 計算式_数式 = 式数式
                , 式 = $"{ 式文字 }{Environment.NewLine}{ 式数式}"
                , 計算値 = dec路床掘削量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_路床掘削工.単位
                , 単価 = 単価_路床掘削工.単価コード
                , 単価名称 = 単価_路床掘削工.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_路床掘削工.CIVILコード
            });

            // The disposal quantity equals the excavation volume. Its 計算式_数式 is left empty because
            // the formula in words already states that equality.
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分
                , タイプ = $"発生土処分"
                , 計算式_文字 = $"発生土処分工＝路床掘削量"
                , 計算式_数式 = string.Empty
                , 式 = $"発生土処分工＝路床掘削量"
                , 計算値 = dec路床掘削量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_発生土処分.単位
                , 単価 = 単価_発生土処分.単価コード
                , 単価名称 = 単価_発生土処分.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_発生土処分.CIVILコード
            });

            // Returns the excavation and disposal pair.
            return result;
        }

        /// <summary>
        /// The non-block backfill uses 埋戻面積 times the full average depth minus the backfill
        /// deduction. A transport entry for improved soil follows with the same volume.
        /// </summary>
        public List<埋戻工> 共通_埋戻工List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.取付管_本管断面Base 計算諸元)
        {
            // Filled with two entries, backfill first and transport second.
            List<埋戻工> result = new List<埋戻工>();

            //---------------------------------
            //数量・式計算
            //---------------------------------
            decimal dec埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            // For example, area 2.800 and depth 1.200 give 3.360, and a deduction of 0.060 leaves
            // 3.300.
            decimal dec埋戻量 = 計算諸元.埋戻面積.体積計算(計算諸元.平均掘削深) - dec埋戻控除量;

            Model.EntityDataModel.Master.単価EntityDataModel 単価_埋戻工 = 単価情報の取得_埋戻工(item.単価区分CODE);
            // The transport price depends on the price classification, the construction
            // classification and the transport method code from the view model.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_改良土運搬 = 単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            //式表示用
            string 式文字 = $"埋戻面積×平均掘削深－埋戻控除量";
            // As in the counted cutting method, the deduction shown here is formatted from the
            // input string, not from the parsed decimal.
            string 式数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{dec埋戻量.ConvertTo3DP_Str_計算用()}";

            // This is the backfill entry, priced with the backfill rate.
            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工
                , タイプ = $"埋戻{Environment.NewLine}埋戻工"
                , 計算式_文字 = 式文字
                , 計算式_数式 = 式数式
                , 式 = $"{ 式文字 }{Environment.NewLine}{ 式数式}"
                , 計算値 = dec埋戻量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_埋戻工.単位
                , 単価 = 単価_埋戻工.単価コード
                , 単価名称 = 単価_埋戻工.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_埋戻工.CIVILコード
            });

            // The transport entry sets no タイプ, so it carries whatever the class gives that
            // property by default.
            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工
                , 計算式_文字 = $"埋戻運搬工＝埋戻工"
                , 計算式_数式 = string.Empty
                , 式 = $"埋戻運搬工＝埋戻工"
                , 計算値 = dec埋戻量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_改良土運搬.単位
                , 単価 = 単価_改良土運搬.単価コード
                , 単価名称 = 単価_改良土運搬.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_改良土運搬.CIVILコード
            });
            // Returns the backfill and transport pair.
            return result;
        }

        /// <summary>
        /// 共通_ブロック系_舗装版破砕工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <param name="路面状況タイプ">ブロック端部の処理で必要になる</param>
        /// <returns></returns>
        public List<舗装版破砕工> 共通_ブロック系_舗装版破砕工List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.ブロック系断面Base 計算諸元, 取付管_路面状況 路面状況タイプ)
        {
            // Holds either a block-removal entry or a breaking-and-disposal pair, followed always
            // by the base-concrete breaking and disposal pair.
            List<舗装版破砕工> result = new List<舗装版破砕工>();

            //---------------------------------
            //数量・計算式
            //---------------------------------
            Model.EntityDataModel.Master.単価EntityDataModel 単価_コンクリートこわし工 = 単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            // Both price records are fetched before the branch. The concrete-breaking and Co
            // disposal prices serve both the block and the base-concrete items.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_アスコン処分 = 単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

            //-----ブロック周りの舗装版的部分-----
            if (計算諸元.ブロック施工タイプ.Equals(0))
            {
                // When ブロック施工タイプ is 0, the blocks are removed rather than broken. The quantity is
                // then the excavation width alone, with no volume and an empty numeric formula.
                string str計算式 = $"取外工＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}";
                string str数式 = string.Empty;

                // Starts as null. Every branch of the switch assigns it, so it is set before the
                // entry below reads its fields.
                Model.EntityDataModel.Master.単価EntityDataModel 単価_ブロック取外工 = null;
                // 路面状況タイプ only matters in this branch. L形側溝 and 植栽ブロック each get their own removal
                // price, and every other surface falls back to the general block-removal price.
                switch (路面状況タイプ)
                {
                    case 取付管_路面状況.L形側溝:
                        単価_ブロック取外工 = 単価情報の取得_L型側溝ブロック取外工(item.単価区分CODE);
                        break;
                    case 取付管_路面状況.植栽ブロック:
                        単価_ブロック取外工 = 単価情報の取得_植栽ブロック取外工(item.単価区分CODE);
                        break;
                    default:
                        単価_ブロック取外工 = 単価情報の取得_ブロック取外工(item.単価区分CODE);
                        break;
                }

                // The removal entry's 式 is only the single-line text, with no second line.
                result.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.ブロック取外工
                    , タイプ = $"ブロック取外"
                    , 計算式_文字 = str計算式
                    , 計算式_数式 = str数式
                    , 式 = $"{str計算式}"
                    , 計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用()
                    , 単位 = 単価_ブロック取外工.単位
                    , 単価 = 単価_ブロック取外工.単価コード
                    , 単価名称 = 単価_ブロック取外工.CIVILコード.単価名称の取得()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , CIVILコード = 単価_ブロック取外工.CIVILコード
                });
            }
            else
            {
                //Coボリューム
                decimal dec体積q = 計算諸元.ブロック面積.体積計算(計算諸元.ブロック厚);

                string str式文字 = $"ブロック面積×ブロック厚";
                // For any other construction type, the block volume is ブロック面積 times ブロック厚. For
                // example, 2.000 × 0.080 gives 0.160, which is used for both the breaking and the
                // disposal entries.
                string str式数式 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()}＝{dec体積q.ConvertTo3DP_Str_計算用()}";

                // This breaking entry uses the concrete-breaking price looked up before the
                // branch.
                result.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Coこわしコンクリートこわし工
                    , タイプ = $"Coこわし{Environment.NewLine}コンクリートこわし工"
                    , 計算式_文字 = str式文字
                    , 計算式_数式 = str式数式
                    , 式 = $"{ str式文字 }{Environment.NewLine}{ str式数式}"
                    , 計算値 = dec体積q.ConvertTo3DP_Str_計算用()
                    , 単位 = 単価_コンクリートこわし工.単位
                    , 単価 = 単価_コンクリートこわし工.単価コード
                    , 単価名称 = 単価_コンクリートこわし工.CIVILコード.単価名称の取得()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , CIVILコード = 単価_コンクリートこわし工.CIVILコード
                });
                // Disposal of the broken block uses the Co disposal price and the same volume.
                result.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工
                    , タイプ = $"Co処分"
                    , 計算式_文字 = $"アスコン等処分工＝Coこわし量"
                    , 計算式_数式 = string.Empty
                    , 式 = $"アスコン等処分工＝Coこわし量"
                    , 計算値 = dec体積q.ConvertTo3DP_Str_計算用()
                    , 単位 = 単価_アスコン処分.単位
                    , 単価 = 単価_アスコン処分.単価コード
                    , 単価名称 = 単価_アスコン処分.CIVILコード.単価名称の取得()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , CIVILコード = 単価_アスコン処分.CIVILコード
                });
            }

            //-----基礎Coこわしコンクリートこわし工-----
            //Coボリューム
            decimal dec体積t = 計算諸元.ブロック面積.体積計算(計算諸元.基礎Co厚);

            // This runs after the branch for every construction type. The base-concrete volume is
            // ブロック面積 times 基礎Co厚; for example, 2.000 × 0.100 gives 0.200.
            string str基礎Co厚判定式文字 = $"ブロック面積×基礎Co厚";
            string str基礎Co厚判定式数式 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}＝{dec体積t.ConvertTo3DP_Str_計算用()}";

            // The base breaking entry has its own Key but reuses the concrete-breaking price.
            result.Add(new 舗装版破砕工()
            {
                Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工
                , タイプ = $"基礎Coこわし{Environment.NewLine}コンクリートこわし工"
                , 計算式_文字 = str基礎Co厚判定式文字
                , 計算式_数式 = str基礎Co厚判定式数式
                , 式 = $"{ str基礎Co厚判定式文字}{Environment.NewLine}{ str基礎Co厚判定式数式}"
                , 計算値 = dec体積t.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_コンクリートこわし工.単位
                , 単価 = 単価_コンクリートこわし工.単価コード
                , 単価名称 = 単価_コンクリートこわし工.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_コンクリートこわし工.CIVILコード
            });
            // The base disposal entry has a Key separate from the block disposal, so both can
            // appear in the same list.
            result.Add(new 舗装版破砕工()
            {
                Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工
                , タイプ = $"Co処分"
                , 計算式_文字 = $"アスコン等処分工＝Coこわし量"
                , 計算式_数式 = string.Empty
                , 式 = $"アスコン等処分工＝Coこわし量"
                , 計算値 = dec体積t.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_アスコン処分.単位
                , 単価 = 単価_アスコン処分.単価コード
                , 単価名称 = 単価_アスコン処分.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_アスコン処分.CIVILコード
            });

            // Returns three or four entries, depending on whether the blocks were removed or
            // broken.
            return result;
        }
        /// <summary>
        /// 共通_ブロック系_掘削工_砕石掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路盤掘削_砕石> 共通_ブロック系_掘削工_砕石掘削List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.ブロック系断面Base 計算諸元)
        {
            // Stays empty when there is no crushed-stone layer.
            List<掘削工_路盤掘削_砕石> result = new List<掘削工_路盤掘削_砕石>();

            //数量０なら計算しない
            if (計算諸元.砕石厚 == 0)
            {
                //データは返す
                return result;
            }


            // The crushed-stone volume is ブロック面積 times 砕石厚. For example, 2.000 × 0.150 gives
            // 0.300.
            var dec砕石体積 = 計算諸元.ブロック面積.体積計算(計算諸元.砕石厚);
            decimal dec砕石掘削量 = dec砕石体積;

            // Despite its variable name, this record is the crushed-stone excavation price, not
            // the subgrade one.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_路床掘削工 = 単価情報の取得_砕石_掘削工(item.単価区分CODE);
            // The disposal price is chosen with the material "砕石" instead of "路床".
            Model.EntityDataModel.Master.単価EntityDataModel 単価_発生土処分 = 単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            //式表示用
            string 式文字 = $"ブロック面積×砕石厚";
            string 式数式 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}＝{ dec砕石体積.ConvertTo3DP_Str_計算用()}";

            result.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_掘削工
                , タイプ = $"砕石掘削{Environment.NewLine}掘削工"
                , 計算式_文字 = 式文字
                , 計算式_数式 = 式数式
                , 式 = $"{ 式文字 }{Environment.NewLine}{ 式数式}"
                , 計算値 = dec砕石掘削量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_路床掘削工.単位
                , 単価 = 単価_路床掘削工.単価コード
                , 単価名称 = 単価_路床掘削工.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_路床掘削工.CIVILコード
            });

            // 計算式_数式 carries the area-times-thickness numeric string, while 式 shows only the
            // equality in words.
            result.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_砕石処分
                , タイプ = $"砕石処分"
                , 計算式_文字 = $"発生土処分工＝砕石掘削量"
                , 計算式_数式 = 式数式
                , 式 = $"発生土処分工＝砕石掘削量"
                , 計算値 = dec砕石体積.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_発生土処分.単位
                , 単価 = 単価_発生土処分.単価コード
                , 単価名称 = 単価_発生土処分.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_発生土処分.CIVILコード
            });
            // Returns the excavation and disposal pair.
            return result;
        }
        /// <summary>
        /// 共通_ブロック系_掘削工_路床掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 共通_ブロック系_掘削工_路床掘削List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.ブロック系断面Base 計算諸元)
        {
            // Filled with two entries, subgrade excavation and disposal.
            List<掘削工_路床掘削> result = new List<掘削工_路床掘削>();

            //---------------------------------
            //数量・計算式
            //---------------------------------
            //控除量
            decimal dec掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            // Subtracts 総厚 from the average depth before multiplying, so only the depth below the
            // block-side layers is measured. For example, area 2.500, depth 1.200 and 総厚 0.300
            // give 2.500 × 0.900 = 2.250, and a deduction of 0.050 leaves 2.200.
            decimal dec路床掘削量 = 計算諸元.掘削面積.体積計算(計算諸元.平均掘削深 - 計算諸元.総厚) - dec掘削控除量;

            Model.EntityDataModel.Master.単価EntityDataModel 単価_路床掘削工 = 単価情報の取得_路床_掘削工(item.単価区分CODE);
            Model.EntityDataModel.Master.単価EntityDataModel 単価_発生土処分 = 単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            //式表示用
            string 式文字 = $"掘削面積×(平均掘削深－{ item.路面状況CODE.取付管路面状況名称の取得() }総厚)－掘削控除量";
            // The formula in words inserts the road-surface name before 総厚. The numeric formula
            // repeats the subtraction inside parentheses.
            string 式数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{dec掘削控除量.ConvertTo3DP_Str_計算用()}＝{dec路床掘削量.ConvertTo3DP_Str_計算用()}";

            // Same Key and タイプ as the non-block subgrade entry, so the two variants produce
            // interchangeable records.
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工
                , タイプ = $"路床掘削{Environment.NewLine}掘削工"
                , 計算式_文字 = 式文字
                , 計算式_数式 = 式数式
                , 式 = $"{ 式文字 }{Environment.NewLine}{ 式数式}"
                , 計算値 = dec路床掘削量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_路床掘削工.単位
                , 単価 = 単価_路床掘削工.単価コード
                , 単価名称 = 単価_路床掘削工.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_路床掘削工.CIVILコード
            });

            // Disposal reuses the reduced subgrade volume.
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分
                , タイプ = $"発生土処分"
                , 計算式_文字 = $"発生土処分工＝路床掘削量"
                , 計算式_数式 = string.Empty
                , 式 = $"発生土処分工＝路床掘削量"
                , 計算値 = dec路床掘削量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_発生土処分.単位
                , 単価 = 単価_発生土処分.単価コード
                , 単価名称 = 単価_発生土処分.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_発生土処分.CIVILコード
            });
            // Returns the excavation and disposal pair.
            return result;
        }
        /// <summary>
        /// 共通_ブロック系_埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<埋戻工> 共通_ブロック系_埋戻工List作成(Model.ViewModel.陥没調査.陥没調査断面ViewModel item, Model.ViewModel.計算実行.計算諸元データ.ブロック系断面Base 計算諸元)
        {
            // Filled with two entries, backfill and transport.
            List<埋戻工> result = new List<埋戻工>();

            //---------------------------------
            //数量・計算式
            //---------------------------------
            //控除量
            decimal dec埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            // As with subgrade excavation, 総厚 is taken off the depth first. For example, area
            // 2.400, depth 1.200 and 総厚 0.300 give 2.160, and a deduction of 0.040 leaves 2.120.
            decimal dec埋戻量 = 計算諸元.埋戻面積.体積計算(計算諸元.平均掘削深 - 計算諸元.総厚) - dec埋戻控除量;

            Model.EntityDataModel.Master.単価EntityDataModel 単価_埋戻工 = 単価情報の取得_埋戻工(item.単価区分CODE);
            // The transport price depends on the transport method code, as in the non-block
            // backfill.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_改良土運搬 = 単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            //式表示用
            string 式文字 = $"埋戻面積×(平均掘削深－{ item.路面状況CODE.取付管路面状況名称の取得() }総厚)－埋戻控除量";
            // The deduction shown here is formatted from the input string rather than the parsed
            // decimal.
            string 式数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{dec埋戻量.ConvertTo3DP_Str_計算用()}";

            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工
                , タイプ = $"埋戻{Environment.NewLine}埋戻工"
                , 計算式_文字 = 式文字
                , 計算式_数式 = 式数式
                , 式 = $"{ 式文字 }{Environment.NewLine}{ 式数式}"
                , 計算値 = dec埋戻量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_埋戻工.単位
                , 単価 = 単価_埋戻工.単価コード
                , 単価名称 = 単価_埋戻工.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_埋戻工.CIVILコード
            });

            // As in the non-block version, the transport entry sets no タイプ and copies the backfill
            // volume.
            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工
                , 計算式_文字 = $"埋戻運搬工＝埋戻工"
                , 計算式_数式 = string.Empty
                , 式 = $"埋戻運搬工＝埋戻工"
                , 計算値 = dec埋戻量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_改良土運搬.単位
                , 単価 = 単価_改良土運搬.単価コード
                , 単価名称 = 単価_改良土運搬.CIVILコード.単価名称の取得()
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_改良土運搬.CIVILコード
            });
            // Returns the backfill and transport pair.
            return result;
        }
    }
}
