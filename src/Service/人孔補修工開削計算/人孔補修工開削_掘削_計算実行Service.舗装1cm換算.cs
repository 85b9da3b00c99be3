/*
 * Builds the 舗装1cm換算 section of the pavement restoration tables for manhole repair excavation,
 * turning one 舗装構成DataModel into display rows. For 即日復旧, a header row comes first. Up to ten
 * pavement layer rows follow (表層1–2, 基層1–4, 路盤1–4), each combining a thickness converted by
 * 復旧用_舗装1cm換算変換, a value and formula text from base-class helpers, and unit price data from
 * 単価Util. Up to ten 瀝青材 spray rows then follow, each valued by area alone. 仮復旧 reuses the 即日復旧
 * builder with a single area and copies every row, so both tables share the same keys and order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// 人孔補修工掘削の計算を行う
    /// </summary>
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        #region 表計算用メソッド　即日復旧


        /// <summary>
        /// Rows come out in a fixed order: the header, then pavement layers from 表層1 down to 路盤4,
        /// then spray rows in that same layer order. 復旧面積表基層 feeds every 表層 and 基層 row and 復旧面積路盤
        /// feeds every 路盤 row. For example, if only 表層1 and 路盤1 have name codes and both find a
        /// price, the result holds three rows: the header and those two layers.
        /// </summary>
        private List<即日復旧> Create舗装1cm換算List_即日復旧(舗装構成DataModel dm, decimal 復旧面積表基層, decimal 復旧面積路盤, int 単価区分コード, int 施工区分コード, int 復旧方法CODE, int 補修範囲CODE)
        {
            // The list is never empty on return, because the header row is added before any layer
            // is checked.
            List<即日復旧> result = new List<即日復旧>();
            // The header row is flagged as both a header and not editable. It carries only the
            // section title in タイプ, with no Key, value or price data.
            result.Add(new 即日復旧()
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = string.Format("<<舗装1cm換算>>"),
            });
            #region 表層1
            // A null, empty or whitespace name code means the layer is absent, so it gets no row.
            // For 表層 and 基層 layers, the thickness is not checked here.
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                // The thickness text becomes a 1cm-based value with three decimals; a thickness of
                // "50" yields 5 at three decimals.
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.表層1_厚);
                // The value is derived from the name code, the 表基層 area and the converted
                // thickness. The formula text on the next line receives these same inputs plus the
                // finished value, so the displayed formula and its result stay consistent.
                string 計算値 = this.復旧用_計算値(dm.表層1_名称CODE, 復旧面積表基層, 換算値);
                // 復旧方法CODE and 補修範囲CODE reach only the formula text; they are not passed into the
                // value computation above.
                string 計算式_文字 = this.復旧用計算式の作成(dm.表層1_名称CODE, 復旧面積表基層, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                // The price lookup uses the layer's name code together with the price and work
                // category codes that are shared by every row in this table.
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);
                // If no price is set for this code, the whole row is dropped, even though its
                // value and formula were already built.
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    // 計算式_数式 stays empty and 式 repeats the text formula. 単価区分 and 施工区分 are display
                    // texts derived from the category codes, and 単価名称 is looked up from the
                    // CIVILコード.
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_表層1,
                        タイプ = "表層",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 表層2
            // 表層2 follows the same steps as 表層1, with the same 表基層 area, and differs only in its
            // Key.
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                // The thickness is converted exactly as for every other layer.
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.表層2_厚);
                string 計算値 = this.復旧用_計算値(dm.表層2_名称CODE, 復旧面積表基層, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.表層2_名称CODE, 復旧面積表基層, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                // This row is likewise skipped when no price is set.
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_表層2,
                        タイプ = "表層",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 基層1
            // 基層 rows 1 to 4 repeat the 表層 pattern and also use 復旧面積表基層, so 表層 and 基層 share one
            // area. Their タイプ is "基層".
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                // 基層1's own thickness is converted here.
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.基層1_厚);
                string 計算値 = this.復旧用_計算値(dm.基層1_名称CODE, 復旧面積表基層, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.基層1_名称CODE, 復旧面積表基層, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                // As with 表層, an unpriced 基層 layer produces no row.
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層1,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 基層2
            // 基層2 follows the same rule and the same area, with Key 舗装復旧_基層2.
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.基層2_厚);
                string 計算値 = this.復旧用_計算値(dm.基層2_名称CODE, 復旧面積表基層, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.基層2_名称CODE, 復旧面積表基層, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層2,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 基層3
            // 基層3 follows the same rule and the same area, with Key 舗装復旧_基層3.
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.基層3_厚);
                string 計算値 = this.復旧用_計算値(dm.基層3_名称CODE, 復旧面積表基層, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.基層3_名称CODE, 復旧面積表基層, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層3,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 基層4
            // 基層4 is the last layer that uses the 表基層 area.
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.基層4_厚);
                string 計算値 = this.復旧用_計算値(dm.基層4_名称CODE, 復旧面積表基層, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.基層4_名称CODE, 復旧面積表基層, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層4,
                        タイプ = "基層",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 路盤1
            // 路盤 rows need both a name code and a non-blank thickness, which is stricter than the
            // name-only check used for 表層 and 基層.
            if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) && !string.IsNullOrWhiteSpace(dm.路盤1_厚))
            {
                // 厚さが指示されていない場合は項目も表に表示しない。
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.路盤1_厚);
                // 路盤 values use 復旧面積路盤 instead of the 表基層 area. In the 仮復旧 table both areas are
                // the same value, so the distinction only matters for 即日復旧.
                string 計算値 = this.復旧用_計算値(dm.路盤1_名称CODE, 復旧面積路盤, 換算値);
                // The formula text is also built from the 路盤 area, so it matches the value above.
                string 計算式_文字 = this.復旧用計算式の作成(dm.路盤1_名称CODE, 復旧面積路盤, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 単価区分コード, 施工区分コード);
                // An unpriced 路盤 layer is also left out of the table.
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    // The row shape is the same as for the upper layers; only Key and タイプ differ.
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤1,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 路盤2
            // 路盤2 applies the same two-field check and the 路盤 area.
            if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE) && !string.IsNullOrWhiteSpace(dm.路盤2_厚))
            {
                // 厚さが指示されていない場合は項目も表に表示しない。
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.路盤2_厚);
                // The value uses 復旧面積路盤, as for 路盤1.
                string 計算値 = this.復旧用_計算値(dm.路盤2_名称CODE, 復旧面積路盤, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.路盤2_名称CODE, 復旧面積路盤, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 単価区分コード, 施工区分コード);
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤2,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 路盤3
            // 路盤3 applies the same two-field check and the 路盤 area.
            if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE) && !string.IsNullOrWhiteSpace(dm.路盤3_厚))
            {
                // 厚さが指示されていない場合は項目も表に表示しない。
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.路盤3_厚);
                // The value uses 復旧面積路盤.
                string 計算値 = this.復旧用_計算値(dm.路盤3_名称CODE, 復旧面積路盤, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.路盤3_名称CODE, 復旧面積路盤, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 単価区分コード, 施工区分コード);
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤3,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion
            #region 路盤4
            // 路盤4 is the last pavement layer row; spray rows follow after it.
            if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE) && !string.IsNullOrWhiteSpace(dm.路盤4_厚))
            {
                // 厚さが指示されていない場合は項目も表に表示しない。
                string 換算値 = this.復旧用_舗装1cm換算変換(dm.路盤4_厚);
                // The value uses 復旧面積路盤.
                string 計算値 = this.復旧用_計算値(dm.路盤4_名称CODE, 復旧面積路盤, 換算値);
                string 計算式_文字 = this.復旧用計算式の作成(dm.路盤4_名称CODE, 復旧面積路盤, 換算値, 計算値, 復旧方法CODE, 補修範囲CODE);
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 単価区分コード, 施工区分コード);
                if (dmT.CIVILコード != Util.単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_路盤4,
                        タイプ = "路盤",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = string.Empty,
                        式 = 計算式_文字,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = dmT.単位,
                        単価 = dmT.単価コード,
                        単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                        CIVILコード = dmT.CIVILコード,
                    });
                }
            }
            #endregion

            #region 表層1
            // Spray rows begin here. Each layer with a non-empty 瀝青材CODE adds one row, with Keys
            // 瀝青材散布工1 to 10 assigned in layer order from 表層1 to 路盤4. These rows do not depend on
            // the layer's name code or thickness.
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // The row's タイプ comes from the material code, rather than from a fixed label as on
                // the pavement rows.
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                // The formula builder gets the area and the two codes but no thickness. Its last
                // argument is true for 表層 and 基層 spray rows and false for 路盤 spray rows.
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積表基層, 復旧方法CODE, 補修範囲CODE, true);
                // Spray rows keep no numeric formula.
                string 瀝青材料計算式_数式 = string.Empty;
                // Unlike the pavement rows, this lookup result is not compared with 単価設定なし, so the
                // row is added whatever price data comes back.
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                // 計算値 is the 表基層 area itself, formatted to three decimals. When the CIVILコード
                // starts with "CIVIL-03", 単価区分 and 施工区分 are left empty; otherwise they are filled
                // from the category codes, as on the pavement rows.
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工1,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積表基層.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 表層2
            // 表層2's spray row uses the 表基層 area and passes true to the formula builder.
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積表基層, 復旧方法CODE, 補修範囲CODE, true);
                string 瀝青材料計算式_数式 = string.Empty;
                // Its price lookup is keyed by the material code, not the layer name code.
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工2,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積表基層.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 基層1
            // 基層1's spray row also uses the 表基層 area and passes true.
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積表基層, 復旧方法CODE, 補修範囲CODE, true);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工3,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積表基層.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 基層2
            // 基層2's spray row uses the 表基層 area and Key 瀝青材散布工4.
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積表基層, 復旧方法CODE, 補修範囲CODE, true);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工4,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    計算値 = 復旧面積表基層.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 基層3
            // 基層3's spray row uses the 表基層 area and passes true.
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積表基層, 復旧方法CODE, 補修範囲CODE, true);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工5,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積表基層.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 基層4
            // 基層4's spray row is the last one that uses the 表基層 area.
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積表基層, 復旧方法CODE, 補修範囲CODE, true);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工6,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積表基層.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 路盤1
            // 路盤 spray rows use 復旧面積路盤 for both the formula and the value, and pass false to the
            // formula builder.
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                // The false flag is what separates 路盤 spray formulas from 表層 and 基層 spray
                // formulas.
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積路盤, 復旧方法CODE, 補修範囲CODE, false);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工7,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積路盤.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 路盤2
            // 路盤2's spray row follows the 路盤1 pattern, with Key 瀝青材散布工8.
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積路盤, 復旧方法CODE, 補修範囲CODE, false);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工8,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積路盤.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 路盤3
            // 路盤3's spray row follows the 路盤1 pattern, with Key 瀝青材散布工9.
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積路盤, 復旧方法CODE, 補修範囲CODE, false);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工9,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積路盤.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            #region 路盤4
            // 路盤4's spray row closes the table with Key 瀝青材散布工10.
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                string 瀝青材料タイプ = Util.舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                string 瀝青材料計算式_文字 = this.瀝青材散布工計算式の作成(復旧面積路盤, 復旧方法CODE, 補修範囲CODE, false);
                string 瀝青材料計算式_数式 = string.Empty;
                単価EntityDataModel dmT = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工10,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = 瀝青材料計算式_文字,
                    計算式_数式 = 瀝青材料計算式_数式,
                    式 = 瀝青材料計算式_文字,
                    計算値 = 復旧面積路盤.ConvertTo3DP_Str_計算用(),
                    単価区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = (dmT.CIVILコード.StartsWith("CIVIL-03")) ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = dmT.単位,
                    単価 = dmT.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(dmT.CIVILコード),
                    CIVILコード = dmT.CIVILコード,
                });
            }
            #endregion
            // Row order is insertion order, and the 仮復旧 builder keeps it unchanged.
            return result;
        }

        /// <summary>
        /// 仮復旧の舗装1cm換算: the same rows as 即日復旧, with one 復旧面積 for every layer.
        /// </summary>
        private List<仮復旧> Create舗装1cm換算List_仮復旧(人孔補修工開削入力DataModel item, 舗装構成DataModel dm, decimal 復旧面積, int 単価区分コード, int 施工区分コード, int 復旧方法CODE, int 補修範囲CODE)
        {
            // All filtering, value computation and price lookup happen in the 即日復旧 builder.
            // Passing 復旧面積 as both areas makes 表層, 基層 and 路盤 rows use the same area. Each row is
            // then copied field by field into a new 仮復旧, so the result has the same count, order,
            // Keys and flags as the 即日復旧 list would for that area.
            return Create舗装1cm換算List_即日復旧(dm, 復旧面積, 復旧面積, 単価区分コード, 施工区分コード, 復旧方法CODE, 補修範囲CODE)
                .Select(a => new 仮復旧()
                {
                    Key = a.Key,
                    ヘッダー行フラグ = a.ヘッダー行フラグ,
                    変更不可行フラグ = a.変更不可行フラグ,
                    タイプ = a.タイプ,
                    計算式_文字 = a.計算式_文字,
                    計算式_数式 = a.計算式_数式,
                    式 = a.式,
                    計算値 = a.計算値,
                    単価区分 = a.単価区分,
                    施工区分 = a.施工区分,
                    単位 = a.単位,
                    単価 = a.単価,
                    単価名称 = a.単価名称,
                    CIVILコード = a.CIVILコード,
                }).ToList();
        }

        /// <summary>
        /// Converts a layer thickness from text into the 1cm-based figure used in every pavement
        /// row's value and formula.
        /// </summary>
        private string 復旧用_舗装1cm換算変換(string 舗装厚)
        {
            // The text is parsed to decimal and divided by 10. The result is rounded half up at
            // the fourth decimal and formatted to three places. For example, "35" gives 3.5, shown
            // with three decimals, and "12.346" gives 1.2346, which rounds to 1.235.
            return (舗装厚.ConvertToDecimal() / 10M).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }

        #endregion
    }
}
