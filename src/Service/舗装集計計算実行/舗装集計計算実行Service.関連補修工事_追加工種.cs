/*
 * Builds the line items for a pavement-tally calculation run: demolition, disposal, installation
 * and material rows for one block type, and the merged list of additional work items.
 * Create関連補修工事List picks six calculation keys from the type code. It derives the block and
 * base-concrete volumes as width × extension × thickness and emits its rows in a fixed order.
 * 追加工種List作成 starts from the previous run's rows and re-maps their day/night and price categories
 * to the screen's values. It then merges each screen item into that list by CIVIL code, either
 * updating a matching row or appending a new one. The small helpers at the end build the "－…"
 * deduction text used in formula labels.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using unvell.ReoGrid;
using CommonConst = 精算システム_維持補修.Const.CommonConst;
using 計算実行Type = 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 単価Util = 精算システム_維持補修.Util.単価Util;
using 計算Util = 精算システム_維持補修.Util.計算Util;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using System.Windows.Forms;
using 精算システム_維持補修.Util.Extension;
using unvell.ReoGrid.DataFormat;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// 関連補修工事リストを作成する
        /// </summary>
        /// <returns></returns>
        private List<関連補修工事> Create関連補修工事List(
            string 名称,
            string ブロック名称,
            int 単価区分コード,
            int 施工区分コード,
            string 自己負担延長,
            decimal ブロック幅m,
            decimal ブロック厚m,
            decimal 基礎Co厚m,
            Model.EntityDataModel.Master.単価EntityDataModel 単価情報_設置工,
            Model.EntityDataModel.Master.単価EntityDataModel 単価情報_材料,
            int type)
        {
            // Rows are appended in a fixed order: block demolition, its disposal, the optional
            // base-concrete demolition and disposal, installation, then material.
            List<関連補修工事> list = new List<関連補修工事>();
            CommonConst.計算Key 計算key1;
            CommonConst.計算Key 計算key2;
            CommonConst.計算Key 計算key3;
            CommonConst.計算Key 計算key4;
            CommonConst.計算Key 計算key5;
            CommonConst.計算Key 計算key6;

            // タイプ 250B
            if (type == CommonConst.関連補修工事.タイプ_250B.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_250B_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_250B_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_250B_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_250B_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_250B_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_250B_材料;
            }
            // タイプ 300B
            else if (type == CommonConst.関連補修工事.タイプ_300B.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_300B_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_300B_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_300B_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_300B_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_300B_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_300B_材料;
            }
            // タイプ 350B
            else if (type == CommonConst.関連補修工事.タイプ_350B.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_350B_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_350B_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_350B_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_350B_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_350B_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_350B_材料;
            }
            // タイプ A150×170×200×600
            else if (type == CommonConst.関連補修工事.タイプ_150X170X200X600.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_150X170X200X600_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_150X170X200X600_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_150X170X200X600_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_150X170X200X600_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_150X170X200X600_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_150X170X200X600_材料;
            }
            // タイプ A180×205×250×600
            else if (type == CommonConst.関連補修工事.タイプ_180X205X250X600.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_180X205X250X600_材料;
            }
            // 155用
            else if (type == CommonConst.関連補修工事.タイプ_155用.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_155用_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_155用_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_155用_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_155用_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_155用_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_155用_材料;
            }
            // 205用
            else if (type == CommonConst.関連補修工事.タイプ_205用.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_205用_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_205用_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_205用_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_205用_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_205用_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_205用_材料;
            }
            // タイプ A150×120×600
            else if (type == CommonConst.関連補修工事.タイプ_150X120X600.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_150X120X600_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_150X120X600_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_150X120X600_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_150X120X600_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_150X120X600_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_150X120X600_材料;
            }
            // タイプ 1号 150X180X900
            else if (type == CommonConst.関連補修工事.タイプ_1号_150X180X900.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_1号_150X180X900_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_1号_150X180X900_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_1号_150X180X900_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_1号_150X180X900_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_1号_150X180X900_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_1号_150X180X900_材料;
            }
            // タイプ 2号 150X180X600
            else if (type == CommonConst.関連補修工事.タイプ_2号_150X180X600.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_2号_150X180X600_材料;
            }
            // タイプ 5号 150X180X300
            else if (type == CommonConst.関連補修工事.タイプ_5号_150X180X300.GetHashCode())
            {
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_5号_150X180X300_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_5号_150X180X300_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_5号_150X180X300_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_5号_150X180X300_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_5号_150X180X300_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_5号_150X180X300_材料;
            }
            else
            {
                // Any type code that matches none of the branches above falls back to the 250B
                // keys instead of failing, so the rows are still built but filed under 250B.
                計算key1 = CommonConst.計算Key.関連補修工事_タイプ_250B_ブロックこわし_コンクリートこわし工;
                計算key2 = CommonConst.計算Key.関連補修工事_タイプ_250B_アスコン等処分工_Co処分;
                計算key3 = CommonConst.計算Key.関連補修工事_タイプ_250B_基礎Coこわし_コンクリートこわし工;
                計算key4 = CommonConst.計算Key.関連補修工事_タイプ_250B_基礎Coこわし_コンクリートこわし工_Co処分;
                計算key5 = CommonConst.計算Key.関連補修工事_タイプ_250B_設置工;
                計算key6 = CommonConst.計算Key.関連補修工事_タイプ_250B_材料;
            }

            // The extension arrives as text and is converted to a 3-decimal number before use, as
            // is the thickness, while the width is passed unconverted. For example, 0.3 × 10.5 ×
            // 0.15 is about 0.4725 before any rounding 体積計算 applies.
            decimal ブロック体積m = 計算Util.体積計算(ブロック幅m, 自己負担延長.ConvertTo3DP_計算用(), ブロック厚m.ConvertTo3DP_計算用());
            string ブロック体積文字 = ブロック名称;
            // The numeric formula text embeds the same converted operands and the computed volume,
            // so the displayed expression matches the value stored in 計算値.
            string ブロック体積式 =
                $"ブロック幅×延長×ブロック厚＝{ブロック幅m.ConvertTo3DP_計算用()}×{自己負担延長.ConvertTo3DP_計算用()}×{ブロック厚m.ConvertTo3DP_計算用()}＝{ブロック体積m}";
            // The concrete-demolition unit price is looked up from the price category and the
            // day/night construction category. Its unit, price code and CIVIL code feed the row
            // below.
            var model1 = Util.単価Util.単価情報の取得_コンクリートこわし工(単価区分コード, 施工区分コード);
            // For this row 式 joins the block name and the numeric formula with a line break. The
            // base-concrete row further down stores only the formula.
            list.Add(new 関連補修工事()
            {
                Key = 計算key1,
                タイプ = "ブロックこわし" + Environment.NewLine + "コンクリートこわし工",
                式 = ブロック体積文字 + Environment.NewLine + ブロック体積式,
                計算式_文字 = ブロック体積文字,
                計算式_数式 = ブロック体積式,
                計算値 = ブロック体積m.ConvertTo3DP_Str_計算用(),
                単位 = model1.単位,
                単価区分 =
                    単価区分判定(単価区分コード),
                単価 = model1.単価コード,
                単価名称 =
                    単価Util.単価名称の取得(model1.CIVILコード),
                施工区分 =
                    施工区分判定(施工区分コード),
                CIVILコード = model1.CIVILコード
            });
            // The disposal quantity is defined as the demolition volume itself, so this row reuses
            // ブロック体積m and leaves the numeric formula empty.
            string アスコン等処分工文字 = "アスコン等処分工＝Coこわし量";
            string アスコン等処分工式 = string.Empty;
            // The "Co" argument selects the concrete disposal price rather than another material
            // for アスコン等処分工.
            var model2 = Util.単価Util.単価情報の取得_アスコン等処分工("Co", 単価区分コード, 施工区分コード);
            list.Add(new 関連補修工事()
            {
                Key = 計算key2,
                タイプ = "Co処分",
                式 = アスコン等処分工文字,
                計算値 = ブロック体積m.ConvertTo3DP_Str_計算用(),
                計算式_文字 = アスコン等処分工文字,
                計算式_数式 = アスコン等処分工式,
                単位 = model2.単位,
                単価区分 =
                    単価区分判定(単価区分コード),
                単価 = model2.単価コード,
                単価名称 =
                    単価Util.単価名称の取得(model2.CIVILコード),
                施工区分 =
                    施工区分判定(施工区分コード),
                CIVILコード = model2.CIVILコード
            });


            // Base-concrete demolition and its disposal are emitted only for a positive base
            // thickness. With zero or a negative value, the list has no key3/key4 rows and holds
            // four rows in total instead of six.
            if (基礎Co厚m > 0)
            {
                // Same width × extension × thickness shape as the block volume, but with the
                // base-concrete thickness, using the same 3-decimal conversions.
                decimal 基礎Co体積m = 計算Util.体積計算(ブロック幅m, 自己負担延長.ConvertTo3DP_計算用(), 基礎Co厚m.ConvertTo3DP_計算用());
                string 基礎Co体積文字 = ブロック名称;
                string 基礎Co体積式 =
                    $"ブロック幅×延長×基礎Co厚＝{ブロック幅m.ConvertTo3DP_計算用()}×{自己負担延長.ConvertTo3DP_計算用()}×{基礎Co厚m.ConvertTo3DP_計算用()}＝{基礎Co体積m}";
                var model3 = Util.単価Util.単価情報の取得_コンクリートこわし工(単価区分コード, 施工区分コード);
                list.Add(new 関連補修工事()
                {
                    Key = 計算key3,
                    タイプ = "基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    式 = 基礎Co体積式,
                    計算式_文字 = 基礎Co体積文字,
                    計算式_数式 = 基礎Co体積式,
                    計算値 = 基礎Co体積m.ConvertTo3DP_Str_計算用(),
                    単位 = model3.単位,
                    単価区分 =
                        単価区分判定(単価区分コード),
                    単価 = model3.単価コード,
                    単価名称 =
                        単価Util.単価名称の取得(model3.CIVILコード),
                    施工区分 =
                        施工区分判定(施工区分コード),
                    CIVILコード = model3.CIVILコード
                });
                // As with the block disposal, the disposal quantity equals the base-concrete
                // demolition volume just computed.
                string 調整アスコン処分工文字 = "アスコン等処分工＝Coこわし量";
                string 調整アスコン処分工式 = string.Empty;
                var model4 = Util.単価Util.単価情報の取得_アスコン等処分工("Co", 単価区分コード, 施工区分コード);
                list.Add(new 関連補修工事()
                {
                    Key = 計算key4,
                    タイプ = "Co処分",
                    式 = 調整アスコン処分工文字,
                    計算式_文字 = 調整アスコン処分工文字,
                    計算式_数式 = 調整アスコン処分工式,
                    計算値 = 基礎Co体積m.ConvertTo3DP_Str_計算用(),
                    単位 = model4.単位,
                    単価区分 =
                        単価区分判定(単価区分コード),
                    単価 = model4.単価コード,
                    単価名称 =
                        単価Util.単価名称の取得(model4.CIVILコード),
                    施工区分 =
                        施工区分判定(施工区分コード),
                    CIVILコード = model4.CIVILコード
                });
            }

            // The installation quantity is the extension length itself, not a volume. The text
            // shows that length after the 3-decimal conversion.
            string 設置工文字 = $"{名称}設置工＝掘削幅＝{自己負担延長.ConvertTo3DP_計算用()}";
            string 設置工式 = string.Empty;
            // Unlike the demolition and disposal rows, the installation price comes from the
            // caller's 単価情報_設置工 and is not looked up here.
            list.Add(new 関連補修工事()
            {
                Key = 計算key5,
                タイプ = 名称 + "設置",
                式 = 設置工文字,
                計算式_文字 = 設置工文字,
                計算式_数式 = 設置工式,
                計算値 = 自己負担延長.ConvertTo3DP_計算用().ConvertTo3DP_Str_計算用(),
                単位 = 単価情報_設置工.単位,
                単価区分 =
                    単価区分判定(単価区分コード),
                単価 = 単価情報_設置工.単価コード,
                単価名称 =
                    単価Util.単価名称の取得(単価情報_設置工.CIVILコード),
                施工区分 =
                    施工区分判定(施工区分コード),
                CIVILコード = 単価情報_設置工.CIVILコード
            });
            // The material row always has quantity "1". It sets no price category, construction
            // category or price name, so those stay at the model's defaults.
            list.Add(new 関連補修工事()
            {
                Key = 計算key6,
                タイプ = 名称 + "材料",
                式 = 単価情報_材料.名称 + 単価情報_材料.形状,
                計算値 = "1",
                単位 = 単価情報_材料.単位,
                単価 = 単価情報_材料.単価コード,
                CIVILコード = 単価情報_材料.CIVILコード
            });
            return list;
        }

        #region 追加工種

        /// <summary>
        /// 追加工種リストを作成する
        /// </summary>
        /// <returns></returns>
        private List<追加工種> 追加工種List作成(
            舗装集計計算_計算諸元 計算諸元,
            舗装集計入力DataModel dataModel,
            舗装集計計算DataModel old計算DataList)
        {
            // Builds the additional-work list in three steps: carry over the previous rows, re-map
            // their categories to the screen, then merge the screen items by CIVIL code.
            List<追加工種> list = new List<追加工種>();
            // 前回の計算結果の追加工種を引き継ぐ
            if (old計算DataList != null && old計算DataList.追加工種List.Any())
            {
                // Previous results are carried over only when an earlier calculation exists and
                // has rows. Otherwise the list starts empty and fills from the screen items alone.
                list.AddRange(old計算DataList.追加工種List);
            }

            // 既存データの区分を画面の区分に合わせる
            list.ForEach(既存data =>
            {
                // 自己負担区分はスキップ
                if (!既存data.CIVILコード.StartsWith("CIVIL-03"))
                {
                    int 画面施工区分 = dataModel.施工区分CODE;
                    // Stored text is mapped back to codes: "昼" is 0 and anything else is 1. For
                    // the price category "緊" is 0, "迅" is 1 and any other value, including null,
                    // is 2.
                    int 元施工区分 = 既存data.施工区分 == "昼" ? 0 : 1;
                    int 画面単価区分 = dataModel.単価区分CODE;
                    int 元単価区分 = 既存data.単価区分 == "緊" ? 0 : 既存data.単価区分 == "迅" ? 1 : 2;

                    // A carried-over row is re-priced only if its price was not edited by hand and
                    // both its day/night and its price category differ from the screen. A row that
                    // differs in just one of them is left unchanged.
                    if (既存data.単価変更フラグ == false && 元施工区分 != 画面施工区分 && 元単価区分 != 画面単価区分)
                    {
                        単価Util.is本復旧単独の単価(既存data.CIVILコード);
                        // The lookup returns the applied price category text, the applied
                        // day/night text and the replacement price record, in that order. The row
                        // is rewritten from that record.
                        var ret = Util.単価Util.計算実行用_区分の変更(既存data.CIVILコード, 単価区分判定(画面単価区分), 画面施工区分 == (int)CommonConst.施工区分.昼間 ? "昼" : "夜");
                        int 適用単価区分 = ret.Item1 == "緊" ? 0 : ret.Item1 == "迅" ? 1 : 2;
                        int 適用施工区分コード = ret.Item2 == "夜" ? 1 : 0;

                        既存data.式 = ret.Item3.名称 + ret.Item3.形状;
                        // When the replacement record is CIVIL-03, the price category becomes null
                        // and the construction category becomes an empty string, matching how
                        // CIVIL-03 rows are stored elsewhere.
                        既存data.単価区分 = ret.Item3.CIVILコード.StartsWith("CIVIL-03") ? null : 単価区分判定(適用単価区分);
                        既存data.単価 = ret.Item3.単価コード;
                        既存data.施工区分 = ret.Item3.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(適用施工区分コード);
                        既存data.CIVILコード = ret.Item3.CIVILコード;
                    }
                }
            });

            // Each screen item is resolved to a price record and then either updates an existing
            // row or adds a new one. Matches use list.First, so if a CIVIL code appears more than
            // once only the first row is touched.
            foreach (var item追加工種 in dataModel.舗装集計_追加工種DataModelList)
            {
                // 画面施工区分単価区分CODEから単価情報を取得する
                var 単価情報 = Util.単価Util.単価情報の取得(item追加工種.CIVILコード);
                int 画面施工区分 = dataModel.施工区分CODE;
                string 施工区分 = dataModel.施工区分CODE == (int)CommonConst.施工区分.昼間 ? "昼" : "夜";
                int 画面単価区分 = dataModel.単価区分CODE;
                string 単価区分 = 単価区分判定(画面単価区分);
                var ret = Util.単価Util.計算実行用_区分の変更(item追加工種.CIVILコード, 単価区分, 施工区分);
                int 適用単価区分 = ret.Item1 == "緊" ? 0 : ret.Item1 == "迅" ? 1 : 2;
                int 適用施工区分 = ret.Item2 == "夜" ? 1 : 0;

                // CIVIL-02は形状から施工区分と単価区分を判定する
                if (単価情報.CIVILコード.StartsWith("CIVIL-02"))
                {
                    適用施工区分 = 単価情報.形状.Contains("昼") ? 0 : 1;
                    適用単価区分 = 単価情報.形状.Contains("緊") ? 0 : 単価情報.形状.Contains("迅") ? 1 : 2;
                }
                // 本復旧単独以外は単価情報から取得
                else if (!単価情報.CIVILコード.StartsWith("CIVIL-03") && ret.Item3.CIVILコード != "?")
                {
                    単価情報 = Util.単価Util.単価情報の取得(ret.Item3.CIVILコード);
                }

                // The self-pay label is left empty when the self-pay quantity is blank or the rate
                // is 100. The numbers are pasted in as entered, for example 数量 "20", rate 50 and
                // 自己負担数量 "10" give "自己負担数量＝20×50/100＝10".
                string 自己負担数量単価名称 = string.Empty;
                // 自己負担率が100以外の場合のみ式を作成する
                if (string.IsNullOrWhiteSpace(item追加工種.自己負担数量))
                {
                    自己負担数量単価名称 = string.Empty;
                }
                else if (計算諸元.自己負担率 != 100)
                {
                    自己負担数量単価名称 = $"自己負担数量＝{item追加工種.数量}×{計算諸元.自己負担率}/100＝{item追加工種.自己負担数量}";
                }

                // itemと単価情報のCIVILコードが違って、リスト内にitemのCIVILコードが存在する(単価区分が変更されているから)
                if (item追加工種.CIVILコード != 単価情報.CIVILコード && list.Any(a => a.CIVILコード == item追加工種.CIVILコード))
                {
                    // リストから取得して
                    var t = list.First(a => a.CIVILコード == item追加工種.CIVILコード);

                    // 単価が変更されてる場合
                    if (t.単価変更フラグ)
                    {
                        // 計算値だけ!
                        t.計算値 = item追加工種.自己負担数量;
                        t.単価名称 = 自己負担数量単価名称;
                    }
                    // 単価が変更されてない場合
                    else
                    {
                        // Otherwise the whole row is rebuilt from the resolved record, including
                        // its CIVIL code. A later item with the old screen code then no longer
                        // matches this branch for that row.
                        t.タイプ = string.Empty;
                        t.式 = 単価情報.名称 + 単価情報.形状;
                        t.計算値 = item追加工種.自己負担数量;
                        t.単位 = 単価情報.単位;
                        t.単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03")
                            ? string.Empty
                            : 単価区分判定(適用単価区分);
                        t.単価 = 単価情報.単価コード;
                        t.単価名称 = 自己負担数量単価名称;
                        t.施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(適用施工区分);
                        t.CIVILコード = 単価情報.CIVILコード;
                    }
                }
                //  単価情報のCIVILコードがリスト内に存在する場合
                else if (list.Any(a => a.CIVILコード == 単価情報.CIVILコード))
                {
                    // リストから取得して
                    var t = list.First(a => a.CIVILコード == 単価情報.CIVILコード);

                    // 単価が変更されてる場合
                    if (t.単価変更フラグ)
                    {
                        t.計算値 = item追加工種.自己負担数量;
                        t.単価名称 = 自己負担数量単価名称;
                    }
                    // 単価が変更がない場合
                    else
                    {
                        // The quantity and label are refreshed in both sub-branches. Only an
                        // unedited row also has its categories aligned below.
                        t.計算値 = item追加工種.自己負担数量;
                        t.単価名称 = 自己負担数量単価名称;

                        // 単価情報外の場合は行わない
                        if (!単価情報.CIVILコード.StartsWith("CIVIL-03"))
                        {
                            // 施工区分を変更した場合
                            if (t.施工区分 != 施工区分判定(適用施工区分))
                            {
                                // The day/night and price categories are overwritten only when the
                                // text differs. CIVIL-03 rows are skipped so they keep their blank
                                // categories.
                                t.施工区分 = 施工区分判定(適用施工区分);
                            }
                            // 単価区分を変更した場合
                            if (t.単価区分 != 単価区分判定(適用単価区分))
                            {
                                t.単価区分 = 単価区分判定(適用単価区分);
                            }
                        }
                    }
                }
                else
                {
                    // The new row takes its price, unit and name from the resolved record but
                    // keeps the screen item's own CIVIL code. Whether its categories are blanked
                    // also depends on the screen item's code, not the resolved one.
                    list.Add(new 追加工種()
                    {
                        タイプ = string.Empty,
                        式 = 単価情報.名称 + 単価情報.形状,
                        計算値 = item追加工種.自己負担数量,
                        単位 = 単価情報.単位,
                        単価区分 =
                            item追加工種.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(適用単価区分),
                        単価 = 単価情報.単価コード,
                        単価名称 = 自己負担数量単価名称,
                        施工区分 =
                            item追加工種.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(適用施工区分),
                        CIVILコード = item追加工種.CIVILコード
                    });
                }
            }

            return list;
        }

        #endregion 追加工種

        /// <summary>
        /// Builds the drain-cover deduction label, for example "－A桝蓋控除" for type "A". A null or
        /// blank type yields an empty string, so nothing is appended to the formula.
        /// </summary>
        private string 桝蓋控除名称作成(string 桝タイプ)
        {
            if (string.IsNullOrWhiteSpace(桝タイプ))
            {
                return string.Empty;
            }

            return $"－{桝タイプ}桝蓋控除";
        }

        private string 桝蓋控除面積作成(string 桝蓋控除面積)
        {
            // Only the exact text "0.000" counts as zero, along with null or blank. Any other
            // spelling of zero, such as "0", is still returned with the "－" prefix.
            if (桝蓋控除面積 == "0.000" || string.IsNullOrWhiteSpace(桝蓋控除面積))
            {
                return string.Empty;
            }

            return $"－{桝蓋控除面積}";
        }

        /// <summary>
        /// Adds "－name" for each of the five deduction slots whose area is filled, checked in slot
        /// order. For example, areas in slots 1 and 3 give "－"+名称1+"－"+名称3. The presence of an
        /// area, not of a name, decides inclusion, so a blank name still adds a bare "－".
        /// </summary>
        private string 仮復旧面積_舗装控除名称作成(舗装集計入力_仮復旧面積DataModel dm)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称1);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称2);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称3);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称4);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称5);
            }
            return sb.ToString();
        }
    }
}
