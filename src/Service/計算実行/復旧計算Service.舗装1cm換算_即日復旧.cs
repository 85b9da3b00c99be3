/*
 * Builds the rows of the "<<舗装1cm換算>>" section of a same-day restoration (即日復旧) calculation from
 * one pavement composition and a total restoration area. A fixed header row comes first. Then each
 * layer that has a name code gets a row: surfaces 表層1–2, bases 基層1–4, and roadbeds 路盤1–4 when is街渠
 * is false. Each layer row's value and formula text come from the shared 復旧用 helpers, and the row
 * is added only when a unit price is set. Last, each layer's non-empty 瀝青材 code adds a spraying
 * row whose value is the restoration area itself. Rows keep this fixed order, which is the order
 * the caller receives them in.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 復旧計算Service : 計算BaseService
    {
        /// <summary>
        /// 即日復旧の1cm換算リスト作成
        /// </summary>
        private List<即日復旧> Create舗装1cm換算List_即日復旧(舗装構成DataModel dm, decimal 復旧面積合計
            , int 単価区分コード, int 施工区分コード, bool is街渠 = false, int 復旧タイプコード = 0
            , IBase取付管本管断面ViewModel vm = null)
        {
            // The list is filled in a fixed order: header, then layer rows, then asphalt rows.
            // Nothing is sorted afterwards, so the order of the blocks below is the order the rows
            // are shown in.
            var result = new List<即日復旧>();

            // This header row is added before any check, so the result is never empty. If dm names
            // no layer and no 瀝青材 code, the method returns just this one row. Both flags are set
            // so the row is treated as a heading that cannot be edited.
            result.Add(new 即日復旧() { ヘッダー行フラグ = true, 変更不可行フラグ = true, タイプ = "<<舗装1cm換算>>" });

            // A name code that is null, empty or only spaces counts as no layer. In that case
            // nothing is computed, no price is looked up and no row is added. The same test guards
            // every layer block below.
            if (false == string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                //表層1
                var 表層1cm変換 = this.復旧用_舗装1cm換算変換(dm.表層1_厚);
                // The layer thickness first goes through the 1cm conversion helper. That converted
                // figure, the layer's name code and the total area then produce the row's 計算値.
                var 計算結果1 = this.復旧用_計算値(dm.表層1_名称CODE, 復旧面積合計, 表層1cm変換);
                // The formula text is built from the same three inputs plus the result just
                // computed. This way the text shown to the user always ends in the value stored in
                // 計算値, so the two must be computed in this order.
                var 計算式1 = this.復旧用計算式の作成(dm.表層1_名称CODE, 復旧面積合計, 表層1cm変換, 計算結果1);
                // The unit price is looked up by the layer's name code together with both
                // classification codes. The value and formula are computed before this lookup, so
                // that work is done even when the row is later dropped.
                単価EntityDataModel 表層1単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);
                // When the lookup's CIVILコード equals 単価Util.単価設定なし, the layer gets no row at all.
                // For example, a 表層1 with a name code but no price for the given 単価区分コード and
                // 施工区分コード yields nothing here, and the next block runs.
                if (表層1単価.CIVILコード != 単価Util.単価設定なし)
                {
                    // 計算式_文字 and 式 both hold the same formula text, while 計算式_数式 stays empty. 単価
                    // receives the price record's 単価コード, not an amount. 単価区分 and 施工区分 are the
                    // display results of the two 判定 helpers for the codes passed in.
                    result.Add(new 即日復旧()
                    {
                        タイプ = "表層",
                        計算式_文字 = 計算式1,
                        計算式_数式 = string.Empty,
                        式 = 計算式1,
                        計算値 = 計算結果1,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 表層1単価.単位,
                        単価 = 表層1単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(表層1単価.CIVILコード),
                        CIVILコード = 表層1単価.CIVILコード
                    });
                }
            }

            // Same steps as 表層1, using the 表層2 fields. Both surface rows carry the タイプ "表層", so
            // two surface rows differ only in their formula text and price fields.
            if (false == string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                //表層2
                var 表層2cm変換 = this.復旧用_舗装1cm換算変換(dm.表層2_厚);
                var 計算結果2 = this.復旧用_計算値(dm.表層2_名称CODE, 復旧面積合計, 表層2cm変換);
                var 計算式2 = this.復旧用計算式の作成(dm.表層2_名称CODE, 復旧面積合計, 表層2cm変換, 計算結果2);
                単価EntityDataModel 表層2単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                if (表層2単価.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        タイプ = "表層",
                        計算式_文字 = 計算式2,
                        計算式_数式 = string.Empty,
                        式 = 計算式2,
                        計算値 = 計算結果2,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 表層2単価.単位,
                        単価 = 表層2単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(表層2単価.CIVILコード),
                        CIVILコード = 表層2単価.CIVILコード
                    });
                }
            }

            // The four base layers follow the same pattern with the タイプ "基層". They are checked in
            // the order 1, 2, 3, 4, and each is skipped on its own when its name code is blank or
            // it has no price.
            if (false == string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                //基層1
                var 基層1cm変換 = this.復旧用_舗装1cm換算変換(dm.基層1_厚);
                var 計算結果3 = this.復旧用_計算値(dm.基層1_名称CODE, 復旧面積合計, 基層1cm変換);
                var 計算式3 = this.復旧用計算式の作成(dm.基層1_名称CODE, 復旧面積合計, 基層1cm変換, 計算結果3);
                単価EntityDataModel 基層1単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                if (基層1単価.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式3,
                        計算式_数式 = string.Empty,
                        式 = 計算式3,
                        計算値 = 計算結果3,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 基層1単価.単位,
                        単価 = 基層1単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(基層1単価.CIVILコード),
                        CIVILコード = 基層1単価.CIVILコード
                    });
                }
            }

            // This is the second base layer and follows the same name-code and price checks as
            // 基層1.
            if (false == string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                //基層2
                var 基層2cm変換 = this.復旧用_舗装1cm換算変換(dm.基層2_厚);
                var 計算結果4 = this.復旧用_計算値(dm.基層2_名称CODE, 復旧面積合計, 基層2cm変換);
                var 計算式4 = this.復旧用計算式の作成(dm.基層2_名称CODE, 復旧面積合計, 基層2cm変換, 計算結果4);
                単価EntityDataModel 基層2単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                if (基層2単価.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式4,
                        計算式_数式 = string.Empty,
                        式 = 計算式4,
                        計算値 = 計算結果4,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 基層2単価.単位,
                        単価 = 基層2単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(基層2単価.CIVILコード),
                        CIVILコード = 基層2単価.CIVILコード
                    });
                }
            }

            // This is the third base layer and follows the same name-code and price checks as 基層1.
            if (false == string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                //基層3
                var 基層3cm変換 = this.復旧用_舗装1cm換算変換(dm.基層3_厚);
                var 計算結果5 = this.復旧用_計算値(dm.基層3_名称CODE, 復旧面積合計, 基層3cm変換);
                var 計算式5 = this.復旧用計算式の作成(dm.基層3_名称CODE, 復旧面積合計, 基層3cm変換, 計算結果5);
                単価EntityDataModel 基層3単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                if (基層3単価.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式5,
                        計算式_数式 = string.Empty,
                        式 = 計算式5,
                        計算値 = 計算結果5,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 基層3単価.単位,
                        単価 = 基層3単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(基層3単価.CIVILコード),
                        CIVILコード = 基層3単価.CIVILコード
                    });
                }
            }

            // This is the fourth base layer and follows the same name-code and price checks as
            // 基層1.
            if (false == string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                //基層4
                var 基層4cm変換 = this.復旧用_舗装1cm換算変換(dm.基層4_厚);
                var 計算結果6 = this.復旧用_計算値(dm.基層4_名称CODE, 復旧面積合計, 基層4cm変換);
                var 計算式6 = this.復旧用計算式の作成(dm.基層4_名称CODE, 復旧面積合計, 基層4cm変換, 計算結果6);
                単価EntityDataModel 基層4単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                if (基層4単価.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(new 即日復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式6,
                        計算式_数式 = string.Empty,
                        式 = 計算式6,
                        計算値 = 計算結果6,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 基層4単価.単位,
                        単価 = 基層4単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(基層4単価.CIVILコード),
                        CIVILコード = 基層4単価.CIVILコード
                    });
                }
            }

            // is街渠 defaults to false, so callers that omit it get the roadbed rows. When it is
            // true, all four 路盤 blocks are skipped even if dm has 路盤 name codes and thicknesses
            // filled in.
            if (!is街渠)
            {
                //街渠は路盤が無い

                if (false == string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    //路盤1
                    var 路盤1cm変換 = this.復旧用_舗装1cm換算変換(dm.路盤1_厚);
                    var 計算結果7 = this.復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 路盤1cm変換);
                    var 計算式7 = this.復旧用計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 路盤1cm変換, 計算結果7);
                    単価EntityDataModel 路盤1単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 単価区分コード, 施工区分コード);
                    if (路盤1単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式7,
                            計算式_数式 = string.Empty,
                            式 = 計算式7,
                            計算値 = 計算結果7,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 路盤1単価.単位,
                            単価 = 路盤1単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤1単価.CIVILコード),
                            CIVILコード = 路盤1単価.CIVILコード
                        });
                    }
                }

                if (false == string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    //路盤2
                    var 路盤2cm変換 = this.復旧用_舗装1cm換算変換(dm.路盤2_厚);
                    var 計算結果8 = this.復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 路盤2cm変換);
                    var 計算式8 = this.復旧用計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 路盤2cm変換, 計算結果8);
                    単価EntityDataModel 路盤2単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 単価区分コード, 施工区分コード);
                    if (路盤2単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式8,
                            計算式_数式 = string.Empty,
                            式 = 計算式8,
                            計算値 = 計算結果8,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 路盤2単価.単位,
                            単価 = 路盤2単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤2単価.CIVILコード),
                            CIVILコード = 路盤2単価.CIVILコード
                        });
                    }
                }

                if (false == string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    //路盤3
                    var 路盤3cm変換 = this.復旧用_舗装1cm換算変換(dm.路盤3_厚);
                    var 計算結果9 = this.復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 路盤3cm変換);
                    var 計算式9 = this.復旧用計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 路盤3cm変換, 計算結果9);
                    単価EntityDataModel 路盤3単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 単価区分コード, 施工区分コード);
                    if (路盤3単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式9,
                            計算式_数式 = string.Empty,
                            式 = 計算式9,
                            計算値 = 計算結果9,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 路盤3単価.単位,
                            単価 = 路盤3単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤3単価.CIVILコード),
                            CIVILコード = 路盤3単価.CIVILコード
                        });
                    }
                }

                if (false == string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    //路盤4
                    var 路盤4cm変換 = this.復旧用_舗装1cm換算変換(dm.路盤4_厚);
                    var 計算結果10 = this.復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 路盤4cm変換);
                    var 計算式10 = this.復旧用計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 路盤4cm変換, 計算結果10);
                    単価EntityDataModel 路盤4単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 単価区分コード, 施工区分コード);
                    if (路盤4単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式10,
                            計算式_数式 = string.Empty,
                            式 = 計算式10,
                            計算値 = 計算結果10,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 路盤4単価.単位,
                            単価 = 路盤4単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤4単価.CIVILコード),
                            CIVILコード = 路盤4単価.CIVILコード
                        });
                    }
                }
            }


            //アスファルト
            //表層
            if (false == string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // The asphalt section tests each of the ten 瀝青材 codes in turn: surface, then base,
                // then roadbed. It uses IsNullOrEmpty, so a code made only of spaces still passes
                // and goes on to the type and price lookups. The row's タイプ comes from 舗装Util for
                // the code, not from a fixed label.
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                // Spraying is measured by area only, so no thickness conversion is involved. For a
                // total area of 12.5, every asphalt row gets this same formula text and the same
                // 計算値 string, formatted from 12.5 by ConvertTo3DP_Str_計算用.
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                // Unlike the layer rows, there is no 単価設定なし check here. Each non-empty 瀝青材 code
                // therefore adds a row, whatever price record the lookup returns.
                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);

                // If the price record's CIVILコード begins with "CIVIL-03", the row's 単価区分 and 施工区分
                // are left as empty strings. Otherwise both are filled by the same 判定 helpers that
                // the layer rows use.
                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            // This is the spraying row for the second surface layer's 瀝青材 code, with the same area
            // value and formula as above.
            if (false == string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            //基層
            if (false == string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                // The base-layer 瀝青材 codes follow, in the order 1 to 4. Each one adds its own
                // area-valued row, so a base layer with a code contributes a row even when its
                // layer row was dropped for lack of a price.
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }
            // This is the spraying row for 基層2's 瀝青材 code.
            if (false == string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            // This is the spraying row for 基層3's 瀝青材 code.
            if (false == string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            // This is the spraying row for 基層4's 瀝青材 code.
            if (false == string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }


            //1
            if (false == string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                // The roadbed 瀝青材 codes are checked here outside the is街渠 block. A 路盤 code that is
                // filled in adds a row whichever value is街渠 has.
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);


                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            //2
            if (false == string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                // This is the spraying row for 路盤2's 瀝青材 code, with the same area value and
                // CIVIL-03 rule as the others.
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            //3
            if (false == string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                // This is the spraying row for 路盤3's 瀝青材 code.
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            //4
            if (false == string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                // This is the spraying row for 路盤4's 瀝青材 code, the last row the method can add.
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                var 計算式_文字 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var m2 = 復旧面積合計.ConvertTo3DP_Str_計算用();

                単価EntityDataModel 瀝青材単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);

                result.Add(new 即日復旧()
                {
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = m2,
                    単価区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード)),
                    施工区分 = (瀝青材単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード)),
                    単位 = 瀝青材単価.単位,
                    単価 = 瀝青材単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(瀝青材単価.CIVILコード),
                    CIVILコード = 瀝青材単価.CIVILコード
                });
            }

            // The returned list holds the header, then the priced layer rows in surface, base and
            // roadbed order, then one spraying row for each non-empty 瀝青材 code in the same layer
            // order.
            return result;
        }
    }
}
