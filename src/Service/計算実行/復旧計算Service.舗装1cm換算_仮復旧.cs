/*
 * Builds the temporary-restoration rows for the 舗装1cm換算 method from one pavement composition and
 * one total restoration area. It adds a header row first, then one row per 表層, 基層 and 路盤 layer
 * that has a name code. Each layer row gets a display quantity from the layer thickness, a value
 * and formula text, and a unit price; the row is added only when that price lookup returns a
 * CIVILコード other than 単価設定なし. Roadbed rows change with is街渠: that path picks a restoration code
 * and a lower-layer code and hands them to one of two 街渠 row builders, chosen by Is路盤先行. Rows for
 * 瀝青材 spraying come last, and their quantity is the area itself.
 */
#region using

using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

#endregion

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 復旧計算Service : 計算BaseService
    {
        #region 復旧計算方法

        #region 舗装1cm換算
        /// <summary>
        /// Returns rows in a fixed order: header, 表層1-2, 基層1-4, then roadbed rows, then 瀝青材 rows
        /// for 表層, 基層 and 路盤. is街渠, 復旧タイプコード and vm only affect the roadbed part. 復旧タイプコード is read
        /// only by Is路盤先行, and vm is only passed to the two 街渠 builders, so callers that leave is街渠
        /// false can omit both. The same 単価区分コード and 施工区分コード feed every price lookup and every
        /// 単価区分判定 / 施工区分判定 call in the method.
        /// </summary>
        private List<仮復旧> Create舗装1cm換算List(舗装構成DataModel dm, decimal 復旧面積合計, int 単価区分コード, int 施工区分コード,
            bool is街渠 = false, int 復旧タイプコード = 0,
            IBase取付管本管断面ViewModel vm = null)
        {

            // The header row is added unconditionally, so the result is never empty; a composition
            // with no layer codes yields just this locked header row.
            List<仮復旧> list = new List<仮復旧>();

            //ヘッダーデータ
            list.Add(new 仮復旧
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = "<<舗装1cm換算>>"
            });

            //表層1
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {

                // The steps must run in this order. The thickness is first turned into a display
                // quantity string. 復旧用_計算値 then combines it with the area, and 復旧用計算式の作成 receives
                // the finished 計算値 as well. Swapping these calls would pass an unassigned value
                // into the formula builder.
                string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.表層1_厚);
                string 計算値 = 復旧用_計算値(dm.表層1_名称CODE, 復旧面積合計, 互換性表示用数量);
                string 式 = 復旧用計算式の作成(dm.表層1_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                //単価情報取得

                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);
                // The formula is built before the price check, but a layer whose lookup returns
                // 単価設定なし adds no row at all, so its value is dropped. 計算式_文字 and 式 hold the same
                // formula text, while 計算式_数式 stays empty on every layer row.
                if (単価.CIVILコード != 単価Util.単価設定なし)
                {
                    //計算式データ追加
                    list.Add(new 仮復旧()
                    {
                        タイプ = "表層",
                        計算式_文字 = 式,
                        計算式_数式 = string.Empty,
                        式 = 式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                    });
                }

            }

            //表層2
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {

                // Second surface layer, handled the same way as 表層1. Its row is also labelled
                // "表層", so when both are present the two rows can only be told apart by formula,
                // price and CIVILコード.
                string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.表層2_厚);
                string 計算値 = 復旧用_計算値(dm.表層2_名称CODE, 復旧面積合計, 互換性表示用数量);
                string 式 = 復旧用計算式の作成(dm.表層2_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                //単価情報取得

                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                if (単価.CIVILコード != 単価Util.単価設定なし)
                {
                    //計算式データ追加
                    list.Add(new 仮復旧()
                    {
                        タイプ = "表層",
                        計算式_文字 = 式,
                        計算式_数式 = string.Empty,
                        式 = 式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                    });
                }

            }

            //基層1
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {

                // The 基層 rows follow the surface rows. Each uses its own thickness field (基層n_厚)
                // but the same total area, and is labelled "基層".
                string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.基層1_厚);
                string 計算値 = 復旧用_計算値(dm.基層1_名称CODE, 復旧面積合計, 互換性表示用数量);
                string 式 = 復旧用計算式の作成(dm.基層1_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                //単価情報取得

                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                if (単価.CIVILコード != 単価Util.単価設定なし)
                {
                    //計算式データ追加
                    list.Add(new 仮復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 式,
                        計算式_数式 = string.Empty,
                        式 = 式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                    });
                }
            }

            //基層2
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {

                // 基層2 is tested on its own, not only when 基層1 is set. A gap in the numbering, for
                // example 基層1 blank but 基層2 set, still produces a row for 基層2.
                string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.基層2_厚);
                string 計算値 = 復旧用_計算値(dm.基層2_名称CODE, 復旧面積合計, 互換性表示用数量);
                string 式 = 復旧用計算式の作成(dm.基層2_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                //単価情報取得

                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                if (単価.CIVILコード != 単価Util.単価設定なし)
                {
                    //計算式データ追加
                    list.Add(new 仮復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 式,
                        計算式_数式 = string.Empty,
                        式 = 式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                    });
                }
            }

            //基層3
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {

                // 基層3 goes through the same thickness conversion, value, formula and price check
                // as the other base layers.
                string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.基層3_厚);
                string 計算値 = 復旧用_計算値(dm.基層3_名称CODE, 復旧面積合計, 互換性表示用数量);
                string 式 = 復旧用計算式の作成(dm.基層3_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                //単価情報取得

                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                if (単価.CIVILコード != 単価Util.単価設定なし)
                {
                    //計算式データ追加
                    list.Add(new 仮復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 式,
                        計算式_数式 = string.Empty,
                        式 = 式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                    });
                }
            }

            //基層4
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {

                // 基層4 is the last base layer, and its row is appended just before the roadbed
                // section.
                string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.基層4_厚);
                string 計算値 = 復旧用_計算値(dm.基層4_名称CODE, 復旧面積合計, 互換性表示用数量);
                string 式 = 復旧用計算式の作成(dm.基層4_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                //単価情報取得

                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                if (単価.CIVILコード != 単価Util.単価設定なし)
                {
                    //計算式データ追加
                    list.Add(new 仮復旧()
                    {
                        タイプ = "基層",
                        計算式_文字 = 式,
                        計算式_数式 = string.Empty,
                        式 = 式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                    });
                }
            }

            #region 路盤

            //通常
            if (!is街渠)
            {
                //路盤1
                if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {

                    // In the ordinary path each of 路盤1 to 路盤4 is treated like a surface or base
                    // layer. It gets its own row, labelled "路盤" and based on its own thickness,
                    // when its code is set and a price exists.
                    string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.路盤1_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 互換性表示用数量);
                    string 式 = 復旧用計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                    //単価情報取得

                    単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 単価区分コード, 施工区分コード);
                    if (単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        //計算式データ追加
                        list.Add(new 仮復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 式,
                            計算式_数式 = string.Empty,
                            式 = 式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価.単位,
                            単価 = 単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                            CIVILコード = 単価.CIVILコード,
                        });
                    }
                }

                //路盤2
                if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {

                    // 路盤2 does not depend on 路盤1. Any set of filled roadbed slots produces rows in
                    // slot order.
                    string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.路盤2_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 互換性表示用数量);
                    string 式 = 復旧用計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                    //単価情報取得

                    単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 単価区分コード, 施工区分コード);
                    if (単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        //計算式データ追加
                        list.Add(new 仮復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 式,
                            計算式_数式 = string.Empty,
                            式 = 式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価.単位,
                            単価 = 単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                            CIVILコード = 単価.CIVILコード,
                        });
                    }
                }

                //路盤3
                if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {

                    // 路盤3 follows the same per-layer pattern, including skipping the row when no
                    // price is set.
                    string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.路盤3_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 互換性表示用数量);
                    string 式 = 復旧用計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                    //単価情報取得

                    単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 単価区分コード, 施工区分コード);
                    if (単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        //計算式データ追加
                        list.Add(new 仮復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 式,
                            計算式_数式 = string.Empty,
                            式 = 式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価.単位,
                            単価 = 単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                            CIVILコード = 単価.CIVILコード,
                        });
                    }
                }

                //路盤4
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {

                    // 路盤4 is the last row of the ordinary roadbed path. The 街渠 path below never
                    // reaches these per-layer rows.
                    string 互換性表示用数量 = 復旧用_舗装1cm換算変換(dm.路盤4_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 互換性表示用数量);
                    string 式 = 復旧用計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 互換性表示用数量, 計算値);

                    //単価情報取得

                    単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 単価区分コード, 施工区分コード);
                    if (単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        //計算式データ追加
                        list.Add(new 仮復旧()
                        {
                            タイプ = "路盤",
                            計算式_文字 = 式,
                            計算式_数式 = string.Empty,
                            式 = 式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価.単位,
                            単価 = 単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                            CIVILコード = 単価.CIVILコード,
                        });
                    }
                }
            }
            else
            {
                // In the 街渠 path the roadbed is reduced to two codes. 復旧材名称CODE takes the
                // highest-numbered filled 路盤 slot, and 下層層名称CODE takes a layer below it. Both
                // start empty and stay empty when no 路盤 code is set.
                string 復旧材名称CODE = string.Empty;
                string 下層層名称CODE = string.Empty;

                // With 路盤4 filled, 路盤4 becomes the restoration code, and the lower code first
                // takes the nearest filled slot below it, checking 3, then 2, then 1.
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    復旧材名称CODE = dm.路盤4_名称CODE;
                    if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                    {
                        下層層名称CODE = dm.路盤3_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                    {
                        下層層名称CODE = dm.路盤2_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        下層層名称CODE = dm.路盤1_名称CODE;
                    }

                    // A lower code found in the first pass can then be replaced by 路盤2 or 路盤1 when
                    // 舗装Util.Is発生材 reports that code. 路盤2 is checked before 路盤1, and 路盤3 is never
                    // tested here. Example: 路盤4=A, 路盤3=B, 路盤2=C with C a 発生材 gives restoration A
                    // and lower C; if neither 2 nor 1 is a 発生材, the lower code stays B.
                    if (!string.IsNullOrWhiteSpace(下層層名称CODE))
                    {
                        // When both 路盤2 and 路盤1 are 発生材, this first branch wins, so 路盤2 is chosen.
                        if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE) && 舗装Util.Is発生材(dm.路盤2_名称CODE))
                        {
                            下層層名称CODE = dm.路盤2_名称CODE;

                        }
                        else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) && 舗装Util.Is発生材(dm.路盤1_名称CODE))
                        {
                            下層層名称CODE = dm.路盤1_名称CODE;
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    // With 路盤4 blank and 路盤3 filled, 路盤3 is the restoration code, and the lower
                    // code is 路盤2 if filled, otherwise 路盤1.
                    復旧材名称CODE = dm.路盤3_名称CODE;

                    if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                    {
                        下層層名称CODE = dm.路盤2_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        下層層名称CODE = dm.路盤1_名称CODE;
                    }

                    // In this case only 路盤1 can replace the lower code through the 発生材 check.
                    // Example: 路盤3=A, 路盤2=B, 路盤1=C (発生材) gives lower C rather than B.
                    if (!string.IsNullOrWhiteSpace(下層層名称CODE))
                    {
                        if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) && 舗装Util.Is発生材(dm.路盤1_名称CODE))
                        {
                            下層層名称CODE = dm.路盤1_名称CODE;
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    // With the top filled slot at 路盤2, the lower code is simply 路盤1 when present,
                    // and no 発生材 check is made.
                    復旧材名称CODE = dm.路盤2_名称CODE;

                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        下層層名称CODE = dm.路盤1_名称CODE;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    // When 路盤1 is the only filled slot, both codes are the same 路盤1 code.
                    復旧材名称CODE = dm.路盤1_名称CODE;
                    下層層名称CODE = dm.路盤1_名称CODE;
                }

                // Is路盤先行 picks the builder. The 先行あり builder receives the two codes chosen above.
                // The 先行なし builder ignores them and uses the 路盤1 code and 路盤1 thickness directly.
                if (Is路盤先行(復旧タイプコード))
                {
                    // This guard needs 路盤1 itself to be set. If only higher slots are filled, for
                    // example 路盤3 alone, the chosen codes go unused and the 街渠 path adds no
                    // roadbed rows.
                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        // The builder's rows are appended with AddRange, so they sit after the
                        // base-layer rows and before any 瀝青材 rows. Named arguments pass 復旧材名称CODE
                        // as コード1 and 下層層名称CODE as コード2.
                        list.AddRange(Create路盤_街渠_仮復旧路盤先行ありRowData(
                            dm: dm,
                            舗装名称コード1: 復旧材名称CODE,
                            舗装名称コード2: 下層層名称CODE,
                            復旧面積: 復旧面積合計,
                            単価区分コード: 単価区分コード,
                            施工区分コード: 施工区分コード,
                            vm: vm
                        ));
                    }

                }
                else
                {
                    // The non-先行 builder has the same 路盤1 guard, so an empty 路盤1 means no 街渠
                    // roadbed rows in either branch.
                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        // Only the first roadbed slot is passed here, together with its own
                        // thickness; 路盤2 to 路盤4 do not reach this builder.
                        list.AddRange(Create路盤_街渠_仮復旧路盤先行なしRowData(
                            dm: dm,
                            舗装名称コード: dm.路盤1_名称CODE,
                            路盤厚: dm.路盤1_厚,
                            復旧面積: 復旧面積合計,
                            単価区分コード: 単価区分コード,
                            施工区分コード: 施工区分コード,
                            vm: vm
                        ));
                    }
                }
            }

            #endregion

            #region 瀝青材散布工

            //表層1
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {

                // The spraying rows test their codes with IsNullOrEmpty rather than
                // IsNullOrWhiteSpace, so a code made only of spaces still produces a row. The row
                // label comes from 舗装Util.瀝青材料タイプの取得, not from a fixed string.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                // The quantity is the total area itself, with no thickness conversion. 計算値 here
                // holds the formula text shown to the user, built by appending the formatted area
                // to the fixed prefix. The row's own 計算値 field gets the formatted area alone.
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //表層2
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {

                // Unlike the layer rows, spraying rows are added without the 単価設定なし check, so a
                // row is written even when no price is set. The CIVILコード read by StartsWith must
                // not be null here.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //基層1
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {

                // A CIVILコード that starts with "CIVIL-03" leaves 単価区分 and 施工区分 empty. Any other
                // code gets the labels from 単価区分判定 and 施工区分判定, as in the layer rows.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //基層2
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {

                // Each 瀝青材 slot is tested on its own, so a 基層 spraying row can appear even when
                // that base layer's own row was skipped for lacking a price.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //基層3
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {

                // These spraying rows do not look at the layer's name code, only at its 瀝青材CODE,
                // so a spraying row can exist for a slot whose layer code is blank.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //基層4
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {

                // 基層4 spraying uses the same area-based quantity and the same "CIVIL-03" rule as
                // the other 瀝青材 rows.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            #region 路盤

            //路盤1
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {

                // Roadbed spraying runs whether or not is街渠 is set, so the 街渠 path still gets
                // these rows from the 路盤 瀝青材CODE fields.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //路盤2
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {

                // 路盤2 spraying is independent of the 街渠 code selection above; it reads the 路盤2
                // 瀝青材CODE directly.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //路盤3
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {

                // 路盤3 spraying adds one area-based row whenever its 瀝青材CODE is non-empty.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            //路盤4
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {

                // 路盤4 spraying is the last row the method can add.
                string タイプ = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                string 計算値 = "瀝青材散布工＝復旧面積＝" + 復旧面積合計.ConvertTo3DP_Str_計算用();

                //単価情報取得
                単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);
                //計算式データ追加
                list.Add(new 仮復旧()
                {
                    タイプ = タイプ,
                    計算式_文字 = 計算値,
                    計算式_数式 = string.Empty,
                    式 = 計算値,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード,
                });
            }

            #endregion

            #endregion

            // The caller receives one list with the header first and the other rows in the order
            // described on the method.
            return list;
        }
        #endregion

        #endregion
    }
}
