/*
 * Builds the line items of a basin cross-section calculation: basin connection, breaking of the
 * existing basin's concrete, and the basin foundation. Each builder returns a list with zero or
 * one or two items, each carrying a key, a type label, a formula text, a quantity and unit-price
 * data looked up through 単価Util. 桝こわしList作成 fills its quantity through Interpolate, which
 * estimates a concrete volume from the cached basin table by linear interpolation over depth.
 * L桝高の取得 maps a lid code to the lid height of an existing basin row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 桝断面計算　共通情報Service
    /// </summary>
    public class 桝断面計算BaseService : 断面計算BaseService
    {
        /// <summary>
        /// 桝接続工(タイプ桝接続)のリストを返す
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is桝Only">桝単体施工有りもここで取得</param>
        /// <returns></returns>
        public List<桝接続工> 桝接続工List作成(桝断面ViewModel item, bool is桝Only)
        {
            // The list stays empty or holds exactly one item; callers can add it to a model
            // without a null check.
            List<桝接続工> 桝接続工List = new List<桝接続工>();

            // A blank connection count ends the method with an empty list only when is桝Only is
            // false, because in the basin-only case the count is overwritten with "1" below and
            // one row is always produced.
            if (string.IsNullOrWhiteSpace(item.桝_接続口数) && !is桝Only) { return 桝接続工List; }

            string 接続口数 = item.桝_接続口数;

            if (is桝Only) { 接続口数 = "1"; }

            // For a count of "2" the text is "桝接続工＝2", and it fills both 計算式_文字 and 式; the numeric
            // formula field stays empty.
            string 計算文字列 = string.Format("桝接続工＝{0}", 接続口数);
            string 計算数式 = string.Empty;

            // This price lookup takes only 単価区分CODE, while the other builders here also pass
            // 施工区分CODE.
            単価EntityDataModel singleItem = 単価Util.単価情報の取得_ます接続工(item.単価区分CODE);

            // 清算値 is "0" for the basin-only case and empty otherwise; 計算値 repeats the connection
            // count.
            桝接続工List.Add(new 桝接続工()
            {
                // 共通設定
                Key = CommonConst.計算Key.桝接続工_桝接続, // KEY; ユニークな値になるよう設定する
                タイプ = "桝接続",

                // 計算値
                計算式_文字 = 計算文字列, // 計算文字列
                計算式_数式 = 計算数式, // 計算数式
                式 = 計算文字列, // 右から2つ計算文字列と同じになる
                計算値 = 接続口数.ConvertToString(),
                清算値 = is桝Only ? "0" : string.Empty,

                // 単価情報
                単位 = singleItem.単位,
                単価 = singleItem.単価コード,
                単価名称 = 単価Util.単価名称の取得(singleItem.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = singleItem.CIVILコード,
            });

            return 桝接続工List;
        }

        /// <summary>
        /// 桝こわし(ますコンクリートこわし)のリストを返す
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<桝こわし> 桝こわしList作成(桝断面ViewModel item, int 既設桝CODE, int 既設桝蓋CODE, int 新設桝CODE, int 新設桝蓋CODE, decimal 桝掘削深)
        {
            List<桝こわし> 桝こわしList = new List<桝こわし>();

            // The existing basin row is required because its depth and its breaking volumes drive
            // the result; with no row the list is returned empty.
            桝EntityDataModel 既設桝 = 桝Util.桝データの取得(既設桝CODE);

            decimal _桝深 = default;
            if (既設桝 != null)
            {
                _桝深 = 既設桝.桝深;
            }
            else
            {
                return 桝こわしList; // 処理を抜ける
            }

            // 計算値
            decimal Coこわし量 = default;

            // The lid code picks which volume column is read, the iron-lid column or the
            // concrete-lid column; the same comparison is repeated when calling Interpolate.
            if (既設桝蓋CODE == CommonConst.桝蓋.鉄蓋.GetHashCode())
            {
                Coこわし量 = 既設桝.Coこわし鉄蓋.ConvertTo3DP_計算用();
            }
            else
            {
                Coこわし量 = 既設桝.CoこわしCo蓋.ConvertTo3DP_計算用();
            }

            // The zero check uses the table value of this basin's own row, before interpolation,
            // so a basin with no breaking volume for this lid yields no rows at all.
            if (Coこわし量 == decimal.Zero) { return 桝こわしList; } // 処理を抜ける

            // A nonzero excavation depth takes precedence over the table depth; for example 桝掘削深 0
            // with a 桝深 of 0.9 uses 0.9.
            decimal usedValue = (桝掘削深 != 0) ? 桝掘削深 : _桝深;

            // The interpolated value replaces the table value and is what both rows below report,
            // interpolated over all table rows sharing this basin's 名称.
            Coこわし量 = Interpolate(usedValue, 既設桝.名称, 既設桝蓋CODE == CommonConst.桝蓋.鉄蓋.GetHashCode());

            string 計算文字列 = string.Format("Coこわし量＝{0}", Coこわし量);
            string 計算数式 = string.Empty;

            単価EntityDataModel kon = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);

            // Two rows are added in order, breaking and then concrete disposal, with the same
            // 3-decimal quantity.
            桝こわしList.Add(new 桝こわし()
            {
                // 共通設定
                Key = CommonConst.計算Key.桝こわし, // KEY; ユニークな値になるよう設定する
                タイプ = "桝こわし" + Environment.NewLine + "コンクリートこわし工",

                // 計算値
                計算式_文字 = 計算文字列, // 計算文字列
                計算式_数式 = 計算数式, // 計算数式
                式 = 計算文字列, // 右から2つ計算文字列と同じになる
                計算値 = Coこわし量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,

                // 単価情報
                単位 = kon.単位,
                単価 = kon.単価コード,
                単価名称 = 単価Util.単価名称の取得(kon.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = kon.CIVILコード,
            });

            // The disposal quantity is the breaking quantity, so the formula text names it instead
            // of printing a number.
            string 計算文字列1 = "アスコン等処分工＝Coこわし量";
            string 計算数式1 = string.Empty;

            // The "Co" argument selects the concrete class of disposal price.
            単価EntityDataModel asukon = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

            桝こわしList.Add(new 桝こわし()
            {
                // 共通設定
                Key = CommonConst.計算Key.桝こわし_Co処分, // KEY; ユニークな値になるよう設定する
                タイプ = "Co処分",

                // 計算値
                計算式_文字 = 計算文字列1, // 計算文字列
                計算式_数式 = 計算数式1, // 計算数式
                式 = 計算文字列1, // 右から2つ計算文字列と同じになる
                計算値 = Coこわし量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,

                // 単価情報
                単位 = asukon.単位,
                単価 = asukon.単価コード,
                単価名称 = 単価Util.単価名称の取得(asukon.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = asukon.CIVILコード,
            });

            return 桝こわしList;
        }

        /// <summary>
        /// 桝基礎工(タイプ断面_桝基礎工)のⅠ桝とⅡ桝の場合のリストを返す
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<桝基礎工> 桝基礎工List作成(桝断面ViewModel item, int 新設桝CODE)
        {
            List<桝基礎工> 桝基礎工List = new List<桝基礎工>();

            // Small basins get no foundation row; every other new basin gets one row with a fixed
            // quantity of 1.
            if (桝Util.Is小型桝(新設桝CODE)) { return 桝基礎工List; } // 処理を抜ける

            string 計算文字列 = "桝基礎工＝1";
            string 計算数式 = string.Empty;

            単価EntityDataModel singleItem = 単価Util.単価情報の取得_桝基礎工(item.単価区分CODE, item.施工区分CODE);

            桝基礎工List.Add(new 桝基礎工()
            {
                // 共通設定
                Key = CommonConst.計算Key.桝基礎工, // KEY; ユニークな値になるよう設定する
                タイプ = "桝基礎工",

                // 計算値
                計算式_文字 = 計算文字列, // 計算文字列
                計算式_数式 = 計算数式, // 計算数式
                式 = 計算文字列, // 右から2つ計算文字列と同じになる
                計算値 = "1",
                清算値 = string.Empty,

                // 単価情報
                単位 = singleItem.単位,
                単価 = singleItem.単価コード,
                単価名称 = 単価Util.単価名称の取得(singleItem.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = singleItem.CIVILコード,
            });

            return 桝基礎工List;
        }

        /// <summary>
        /// 直線補間 Interpolate関数
        /// </summary>
        /// <param name="depth"></param>
        /// <param name="type"></param>
        /// <param name="is鉄蓋"></param>
        /// <returns></returns>
        public decimal Interpolate(decimal depth, string type, bool is鉄蓋)
        {
            // 型式が一致するデータを抽出し、IDで並び変え
            List<桝EntityDataModel> arr = CacheDataStore.桝List
                                        .Where(a =>a.名称 == type)
                                        .OrderBy(a => a.ID).ToList();

            // Depths below the table's range get the first row's volume (the row with the lowest
            // ID), and depths above it get the last row's volume. An empty table has no arr[0], so
            // it throws here, before any check for a missing type.
            if (depth > arr[arr.Count - 1].桝深)
            {
                return is鉄蓋 ? arr[arr.Count - 1].Coこわし鉄蓋.ConvertToDecimal() : arr[arr.Count - 1].CoこわしCo蓋.ConvertToDecimal();
            }

            // This check comes after the above-range check, so a single-row table with depth equal
            // to its own depth falls through to the exact-match loop.
            if (depth < arr[0].桝深)
            {
                if (!is鉄蓋)
                {
                    return arr[0].CoこわしCo蓋.ConvertToDecimal();
                }

                return arr[0].Coこわし鉄蓋.ConvertToDecimal();
            }

            // An exact match, within 0.0001, returns the unrounded table value, whereas an
            // interpolated result is rounded by ConvertTo3DP_計算用.
            foreach (var data in arr)
            {
                if (Math.Abs(data.桝深 - depth) < 0.0001M)
                {
                    return is鉄蓋 ? data.Coこわし鉄蓋.ConvertToDecimal() : data.CoこわしCo蓋.ConvertToDecimal();
                }
            }

            // 線形補間 (インデックス範囲内に限定)
            for (int i = 0; i < arr.Count - 1; i++)
            {
                // Strict inequalities keep x2 - x1 nonzero; for rows at depth 0.6 with volume 0.10
                // and 0.9 with 0.16, a depth of 0.75 gives 0.10 + 0.06 × 0.15 / 0.3 = 0.13.
                if (depth > arr[i].桝深 && depth < arr[i + 1].桝深)
                {
                    decimal x1 = arr[i].桝深;
                    decimal y1 = is鉄蓋 ? arr[i].Coこわし鉄蓋.ConvertToDecimal() : arr[i].CoこわしCo蓋.ConvertToDecimal();
                    decimal x2 = arr[i + 1].桝深;
                    decimal y2 = is鉄蓋 ? arr[i + 1].Coこわし鉄蓋.ConvertToDecimal() : arr[i + 1].CoこわしCo蓋.ConvertToDecimal();

                    return (y1 + (y2 - y1) * (depth - x1) / (x2 - x1)).ConvertTo3DP_計算用();
                }
            }

            // This is reached only when no pair of adjacent rows brackets the depth, for example
            // when the IDs do not run in depth order. It falls back to the first row, as the
            // below-range case does.
            if (!is鉄蓋)
            {
                return arr[0].CoこわしCo蓋.ConvertToDecimal();
            }

            return arr[0].Coこわし鉄蓋.ConvertToDecimal();
        }

        /// <summary>
        /// 既設桝の桝蓋のH寸法を返す関数
        /// </summary>
        /// <param name="既設桝データ"></param>
        /// <param name="既設桝蓋CODE"></param>
        /// <returns></returns>
        public decimal L桝高の取得(桝EntityDataModel 既設桝データ, int 既設桝蓋CODE)
        {
            // Codes 1, 3 and 4 read the concrete-lid height, 2, 5 and 6 the iron-lid height; -1
            // and any other code return 0 without touching the basin row.
            switch (既設桝蓋CODE)
            {
                case -1:
                    return 0;
                case 1:
                case 3:
                case 4:
                    return 既設桝データ.Co蓋高;
                case 2:
                case 5:
                case 6:
                    return 既設桝データ.鉄蓋高;
                default:
                    return 0;
            }
        }
    }
}
