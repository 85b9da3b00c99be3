/*
 * Builds the rows of the 舗装1cm換算 section for a 仮復旧 calculation of one 桝上部 input. The section has
 * one fixed header row, then one material row per named pavement layer, then one 瀝青材 row per layer
 * that has a 瀝青材 code. Layer codes and 表層/基層 thicknesses come from the 舗装構成DataModel, but 路盤
 * thicknesses come from the 仮復旧 fields of the 桝上部入力DataModel. For each material row, the thickness
 * goes through 復旧用_舗装1cm換算変換; 復旧用_計算値 then gives the quantity string, and 復旧用計算式の作成 builds the
 * formula text from the same inputs plus that quantity. Price data from 単価Util decides whether a
 * material row is kept and fills in its unit, price code and name.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 精算システム_維持補修.Service.計算実行.計算BaseService
    {
        /// <summary>
        /// 1cm換算の 仮復旧をCreateします
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧> Create舗装1cm換算List_仮復旧(桝上部入力DataModel item, 舗装構成DataModel dm, decimal 復旧面積合計, int 単価区分コード, int 施工区分コード, int 復旧方法, decimal 本復旧面積, decimal 舗装部本復旧面積)
        {

            // 表層 and 基層 thicknesses are read from the pavement structure model dm, so every input
            // using the same structure gets the same values here.
            var 表層1_厚 = dm.表層1_厚;
            var 表層2_厚 = dm.表層2_厚;
            var 基層1_厚 = dm.基層1_厚;
            var 基層2_厚 = dm.基層2_厚;
            var 基層3_厚 = dm.基層3_厚;
            var 基層4_厚 = dm.基層4_厚;

            // 路盤 thicknesses are read from the 桝上部 input item's own 仮復旧 fields, not from dm.
            // Changing the 路盤 layers in dm alters which rows appear, but not their thickness.
            var 路盤1_厚 = item.舗装_仮復旧_路盤1厚;
            var 路盤2_厚 = item.舗装_仮復旧_路盤2厚;
            var 路盤3_厚 = item.舗装_仮復旧_路盤3厚;
            var 路盤4_厚 = item.舗装_仮復旧_路盤4厚;

            // Rows are appended in a fixed order: header, 表層1-2, 基層1-4, 路盤1-4, then the ten 瀝青材
            // rows in the same layer order. Callers receive them in that order.
            var Lists = new List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧>();

            // The header row is always added, even when no layer produces a row. The result
            // therefore never has fewer than one entry. Both flags are set on it, and it carries
            // only the section label in タイプ.
            Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = "<<舗装1cm換算>>"
            });

            // 表層1
            if (string.IsNullOrWhiteSpace(dm.表層1_名称CODE) == false)
            {
                // Only the converted thickness reaches the quantity and formula calls, so both see
                // the same 1cm-based figure.
                var 厚 = 復旧用_舗装1cm換算変換(表層1_厚);
                // 表層 quantities always use 復旧面積合計, whatever 復旧方法 is. Only the 路盤 rows switch area.
                var value = 復旧用_計算値(dm.表層1_名称CODE, 復旧面積合計, 厚);
                // The quantity from the line above is passed in, so it must be computed first. The
                // formula text then shows the same number that is stored in 計算値.
                var 計算式_文字_復旧 = 復旧用計算式の作成(dm.表層1_名称CODE, 復旧面積合計, 厚, value);

                // The price lookup is keyed by the layer code together with 単価区分コード and 施工区分コード.
                // The same layer code can therefore yield different price data, or none, under
                // other classifications.
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);

                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし)
                {
                    // Added only when the CIVIL code is not 単価設定なし. A named layer with no price
                    // setting produces no row at all. 計算式_数式 is left empty, and 式 repeats the
                    // formula text.
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_表層1,
                        タイプ = "表層",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 表層2
            if (string.IsNullOrWhiteSpace(dm.表層2_名称CODE) == false)
            {
                // Same steps as 表層1, using the 表層2 code and thickness and stored under key
                // 舗装復旧_表層2. Both surface rows have タイプ "表層".
                var 厚 = 復旧用_舗装1cm換算変換(表層2_厚);
                var value = 復旧用_計算値(dm.表層2_名称CODE, 復旧面積合計, 厚);
                var 計算式_文字_復旧 = 復旧用計算式の作成(dm.表層2_名称CODE, 復旧面積合計, 厚, value);

                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし)
                {
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_表層2,
                        タイプ = "表層",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 基層1
            if (string.IsNullOrWhiteSpace(dm.基層1_名称CODE) == false)
            {
                // 基層1 follows the 表層 pattern with 復旧面積合計 as the area and gets タイプ "基層". A 基層 row
                // is dropped only for a missing code or 単価設定なし, never for a zero quantity.
                var 厚 = 復旧用_舗装1cm換算変換(基層1_厚);
                var value = 復旧用_計算値(dm.基層1_名称CODE, 復旧面積合計, 厚);
                var 計算式_文字_復旧 = 復旧用計算式の作成(dm.基層1_名称CODE, 復旧面積合計, 厚, value);

                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし)
                {
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層1,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 基層2
            if (string.IsNullOrWhiteSpace(dm.基層2_名称CODE) == false)
            {
                // Same steps as 基層1, for the second base layer, under key 舗装復旧_基層2.
                var 厚 = 復旧用_舗装1cm換算変換(基層2_厚);
                var value = 復旧用_計算値(dm.基層2_名称CODE, 復旧面積合計, 厚);
                var 計算式_文字_復旧 = 復旧用計算式の作成(dm.基層2_名称CODE, 復旧面積合計, 厚, value);

                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし)
                {
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層2,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 基層3
            if (string.IsNullOrWhiteSpace(dm.基層3_名称CODE) == false)
            {
                // Same steps as 基層1, for the third base layer, under key 舗装復旧_基層3.
                var 厚 = 復旧用_舗装1cm換算変換(基層3_厚);
                var value = 復旧用_計算値(dm.基層3_名称CODE, 復旧面積合計, 厚);
                var 計算式_文字_復旧 = 復旧用計算式の作成(dm.基層3_名称CODE, 復旧面積合計, 厚, value);

                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし)
                {
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層3,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 基層4
            if (string.IsNullOrWhiteSpace(dm.基層4_名称CODE) == false)
            {
                // Same steps as 基層1, for the fourth base layer, under key 舗装復旧_基層4. This is the
                // last of the 表層/基層 rows.
                var 厚 = 復旧用_舗装1cm換算変換(基層4_厚);
                var value = 復旧用_計算値(dm.基層4_名称CODE, 復旧面積合計, 厚);
                var 計算式_文字_復旧 = 復旧用計算式の作成(dm.基層4_名称CODE, 復旧面積合計, 厚, value);

                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし)
                {
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層4,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }

            // 路盤1
            if (string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) == false)
            {
                // Starts as an empty string and is overwritten on every branch below, so the
                // positivity check further down always parses a result of 復旧用_計算値.
                var value = "";
                var 計算式_文字_復旧 = "";
                // The 路盤 thickness comes from item, not from dm, yet it is converted the same way
                // as the surface layers.
                var 厚 = 復旧用_舗装1cm換算変換(路盤1_厚);

                // 路盤 rows choose their area by recovery method. Under 完全復旧 they use a 本復旧 area.
                // Under any other method they use 復旧面積合計, like the other layers.
                if (復旧方法 == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // 桝の種類CODE 1, 2, 8 and 9 take 舗装部本復旧面積, and any other code takes 本復旧面積. For
                    // example, 完全復旧 with code 8 uses 舗装部本復旧面積, while code 3 uses 本復旧面積.
                    if ((item.桝の種類CODE == 1) || (item.桝の種類CODE == 2) || (item.桝の種類CODE == 8) || (item.桝の種類CODE == 9))
                    {
                        // The area is passed to both the quantity and the formula call, so the
                        // formula text names the same area the quantity was computed from.
                        value = 復旧用_計算値(dm.路盤1_名称CODE, 舗装部本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤1_名称CODE, 舗装部本復旧面積, 厚, value);
                    }
                    else
                    {
                        // Any 桝の種類CODE outside 1, 2, 8 and 9 reaches this branch, including codes
                        // the condition does not list.
                        value = 復旧用_計算値(dm.路盤1_名称CODE, 本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤1_名称CODE, 本復旧面積, 厚, value);
                    }
                }
                else
                {
                    // When 復旧方法 is not 完全復旧, the 路盤 quantity uses the total recovery area, the
                    // same as for 表層 and 基層.
                    value = 復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 厚);
                    計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 厚, value);
                }
                // The price is looked up regardless of the quantity. Whether the row is kept is
                // decided only in the combined check below.
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし && Convert.ToDecimal(value) > 0)
                {
                    // Unlike 表層 and 基層, a 路盤 row also needs a quantity greater than zero. value
                    // must parse as a decimal here, or Convert.ToDecimal throws; for example, a
                    // zero area gives no row even when a price is set.
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤1,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 路盤2
            if (string.IsNullOrWhiteSpace(dm.路盤2_名称CODE) == false)
            {
                // 路盤2 repeats the 路盤1 logic with its own code and thickness, including the area
                // choice by 復旧方法 and 桝の種類CODE.
                var value = "";
                var 計算式_文字_復旧 = "";
                // Thickness taken from item.舗装_仮復旧_路盤2厚.
                var 厚 = 復旧用_舗装1cm換算変換(路盤2_厚);

                if (復旧方法 == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    if ((item.桝の種類CODE == 1) || (item.桝の種類CODE == 2) || (item.桝の種類CODE == 8) || (item.桝の種類CODE == 9))
                    {
                        value = 復旧用_計算値(dm.路盤2_名称CODE, 舗装部本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤2_名称CODE, 舗装部本復旧面積, 厚, value);
                    }
                    else
                    {
                        value = 復旧用_計算値(dm.路盤2_名称CODE, 本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤2_名称CODE, 本復旧面積, 厚, value);
                    }
                }
                else
                {
                    value = 復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 厚);
                    計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 厚, value);
                }
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし && Convert.ToDecimal(value) > 0)
                {
                    // Kept only when priced and the quantity is above zero. Stored under key
                    // 舗装復旧_路盤2 with タイプ "路盤".
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤2,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 路盤3
            if (string.IsNullOrWhiteSpace(dm.路盤3_名称CODE) == false)
            {
                // 路盤3 repeats the 路盤1 logic with its own code and thickness.
                var value = "";
                var 計算式_文字_復旧 = "";
                var 厚 = 復旧用_舗装1cm換算変換(路盤3_厚);

                if (復旧方法 == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    if ((item.桝の種類CODE == 1) || (item.桝の種類CODE == 2) || (item.桝の種類CODE == 8) || (item.桝の種類CODE == 9))
                    {
                        value = 復旧用_計算値(dm.路盤3_名称CODE, 舗装部本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤3_名称CODE, 舗装部本復旧面積, 厚, value);
                    }
                    else
                    {
                        value = 復旧用_計算値(dm.路盤3_名称CODE, 本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤3_名称CODE, 本復旧面積, 厚, value);
                    }
                }
                else
                {
                    value = 復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 厚);
                    計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 厚, value);
                }
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし && Convert.ToDecimal(value) > 0)
                {
                    // Kept only when priced and the quantity is above zero. Stored under key
                    // 舗装復旧_路盤3.
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤3,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }
            // 路盤4
            if (string.IsNullOrWhiteSpace(dm.路盤4_名称CODE) == false)
            {
                // 路盤4 repeats the 路盤1 logic with its own code and thickness. It is the last
                // material row before the 瀝青材 rows.
                var value = "";
                var 計算式_文字_復旧 = "";
                var 厚 = 復旧用_舗装1cm換算変換(路盤4_厚);

                if (復旧方法 == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    if ((item.桝の種類CODE == 1) || (item.桝の種類CODE == 2) || (item.桝の種類CODE == 8) || (item.桝の種類CODE == 9))
                    {
                        value = 復旧用_計算値(dm.路盤4_名称CODE, 舗装部本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤4_名称CODE, 舗装部本復旧面積, 厚, value);
                    }
                    else
                    {
                        value = 復旧用_計算値(dm.路盤4_名称CODE, 本復旧面積, 厚);
                        計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤4_名称CODE, 本復旧面積, 厚, value);
                    }
                }
                else
                {
                    value = 復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 厚);
                    計算式_文字_復旧 = 復旧用計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 厚, value);
                }

                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 単価区分コード, 施工区分コード);
                // CIVIL-設定なし以外のみ追加
                if (舗装単価情報.CIVILコード != 単価Util.単価設定なし && Convert.ToDecimal(value) > 0)
                {
                    // Kept only when priced and the quantity is above zero. Stored under key
                    // 舗装復旧_路盤4.
                    Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤4,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字_復旧,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字_復旧,
                        計算値 = value,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 舗装単価情報.単位,
                        単価 = 舗装単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                        CIVILコード = 舗装単価情報.CIVILコード
                    });
                }
            }


            // 表層1
            if (string.IsNullOrEmpty(dm.表層1_瀝青材CODE) == false)
            {
                // From here, each layer's 瀝青材 code adds its own spraying row. This check skips
                // only null or empty codes, and the row's タイプ comes from the 瀝青材 code through
                // 舗装Util, not from a fixed label.
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                // The 瀝青材 quantity is the recovery area itself, with no thickness. The formula
                // text just states the formatted 復旧面積合計, and the same formatted value becomes 計算値.
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                // The price is looked up with the 瀝青材 code, not the layer name code.
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);

                // A 瀝青材 row is added whenever its code is present, with no 単価設定なし or zero check.
                // For CIVIL codes beginning with "CIVIL-03", 単価区分 and 施工区分 are left empty;
                // otherwise they are filled as for material rows.
                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工1,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // Second surface layer's 瀝青材, stored under key 瀝青材散布工2. Keys 瀝青材散布工1 to 10 follow
            // layer order.
            if (string.IsNullOrEmpty(dm.表層2_瀝青材CODE) == false)
            {
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工2,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 基層1
            if (string.IsNullOrEmpty(dm.基層1_瀝青材CODE) == false)
            {
                // 基層1's 瀝青材 follows the same steps under key 瀝青材散布工3 and also uses 復旧面積合計 as its
                // quantity.
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工3,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 基層2's 瀝青材, stored under key 瀝青材散布工4.
            if (string.IsNullOrEmpty(dm.基層2_瀝青材CODE) == false)
            {
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工4,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 基層3
            if (string.IsNullOrEmpty(dm.基層3_瀝青材CODE) == false)
            {
                // 基層3's 瀝青材, stored under key 瀝青材散布工5.
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工5,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 基層4's 瀝青材, stored under key 瀝青材散布工6.
            if (string.IsNullOrEmpty(dm.基層4_瀝青材CODE) == false)
            {
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工6,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 路盤1
            if (string.IsNullOrEmpty(dm.路盤1_瀝青材CODE) == false)
            {
                // 路盤1's 瀝青材 uses 復旧面積合計 even under 完全復旧, unlike the 路盤1 material row, which may
                // use a 本復旧 area. It is stored under key 瀝青材散布工7.
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工7,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 路盤2's 瀝青材, stored under key 瀝青材散布工8, and always sized by 復旧面積合計.
            if (string.IsNullOrEmpty(dm.路盤2_瀝青材CODE) == false)
            {
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工8,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 路盤3
            if (string.IsNullOrEmpty(dm.路盤3_瀝青材CODE) == false)
            {
                // 路盤3's 瀝青材, stored under key 瀝青材散布工9.
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工9,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }
            // 路盤4's 瀝青材, stored under key 瀝青材散布工10, the last row this method can add.
            if (string.IsNullOrEmpty(dm.路盤4_瀝青材CODE) == false)
            {
                var タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 舗装単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);

                Lists.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工10,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 舗装単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 舗装単価情報.単位,
                    単価 = 舗装単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装単価情報.CIVILコード),
                    CIVILコード = 舗装単価情報.CIVILコード
                });
            }

            // Returns a new list on each call. It holds at least the header row and at most 21
            // rows: 1 header, 10 material and 10 瀝青材.
            return Lists;
        }
    }
}
