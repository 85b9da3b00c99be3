/*
 * Builds the quantity rows for the base-course, subgrade and backfill parts of the calculation.
 * Each method reads thicknesses and codes from the input item and areas and depths from the
 * precomputed 計算諸元, then returns a new list of rows. Each row carries a Key, a type label, a
 * formula in words and in numbers, and the computed value as a string; the base-course rows also
 * carry unit and price data looked up through 単価Util. The crushed-stone and shielding-sand methods
 * choose their area by the same rules and split the base thickness between them: stone takes 路盤厚
 * minus 遮断砂厚, and sand takes 遮断砂厚. The subgrade and backfill methods keep all working values in
 * locals and produce identical volumes under identical conditions.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        /// <summary>
        ///  掘削工(路盤部)List作成(砕石)
        /// </summary>
        protected List<掘削工_路盤掘削_砕石> 掘削工_路盤砕石List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Rows are appended in display order: an optional 舗装部 header, stone excavation, stone
            // disposal, then optionally the L形部 header and its two rows.
            var List = new List<掘削工_路盤掘削_砕石>();

            // Total base thickness is the sum of the four 本復旧 base layer thicknesses divided by
            // 1000. For example, layers 150, 100, 0 and 0 give 0.25. Every later volume and the
            // early return depend on this value.
            var 路盤厚 = (item.舗装_本復旧_路盤1厚.ConvertToDecimal() + item.舗装_本復旧_路盤2厚.ConvertToDecimal() + item.舗装_本復旧_路盤3厚.ConvertToDecimal() + item.舗装_本復旧_路盤4厚.ConvertToDecimal()) / 1000M;
            // Uses the same helper and arguments as 掘削工_路盤_遮断砂_掘削List作成, so the stone quantity
            // here and the sand quantity there split the same layer.
            var 遮断砂厚          = 舗装Util.遮断砂厚の取得_掘削深考慮(item.舗装構成, item.舗装_復旧方法CODE, item.舗装_本復旧_路盤1厚, item.舗装_本復旧_路盤2厚, item.舗装_本復旧_路盤3厚, item.舗装_本復旧_路盤4厚);
            // Thickness of reusable material, subtracted only from the disposal quantities and
            // never from the excavation quantity.
            var 発生材厚          = 舗装Util.発生材厚の取得(item.舗装構成, item.舗装_復旧方法CODE);

            decimal 計算用面積 = default(decimal);
            // The name starts as the breaking-area label, so the non-完全復旧 branch, which sets only
            // the area, still has a matching label for the disposal formula text.
            string 計算用面積名 = "舗装版破砕面積";
            //本復旧の場合は旧舗装体積、仮線は掘削工をかける体積。
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                // Kinds 1, 2, 8 and 9 with the L-shaped gutter broken take the pavement-part base
                // area, as the sand method does. The subgrade and backfill methods below test only
                // 1 and 2.
                if ((item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9) && item.L形側溝_L形こわしCODE == 1) //長方形桝の場合
                {
                    // When the gutter is broken, the pavement part takes its own base area, and
                    // the L形 part gets separate rows further down under the same condition.
                    計算用面積 = 計算諸元.舗装部掘削面積_路盤;
                    計算用面積名 = "舗装部掘削面積(路盤)";
                }
                else
                {
                    // Every other kind, and kinds 1, 2, 8 and 9 with an unbroken gutter, use the
                    // whole base excavation area.
                    計算用面積 = 計算諸元.掘削面積_路盤;
                    計算用面積名 = "掘削面積(路盤)";
                }
            }
            else
            {
                // Any recovery method other than 完全復旧 uses the pavement breaking area, whatever
                // the kind or gutter.
                計算用面積 = 計算諸元.舗装版破砕面積;
            }
            // Excavation covers only the base thickness above the shielding sand. For example,
            // with 路盤厚 0.25 and 遮断砂厚 0.05 the area is taken over a thickness of 0.20.
            decimal 掘削工_数量      = 計算Util.体積計算(計算用面積, (路盤厚 - 遮断砂厚));
            // The L形 part uses its own area and the gutter's stone thickness, independent of 路盤厚
            // and 遮断砂厚.
            decimal L形部掘削工_数量 = 計算Util.体積計算(計算諸元.L形面積, 計算諸元.L形側溝_砕石厚);
            // Disposal also subtracts 発生材厚. When 発生材厚 is zero this equals 掘削工_数量, which is what
            // the text "発生土処分工＝砕石掘削量" below states.
            decimal 砕石処分_数量   = 計算Util.体積計算(計算用面積, (路盤厚 - 遮断砂厚 - 発生材厚));
            // The L形 disposal subtracts only 発生材厚 from the gutter stone thickness; 遮断砂厚 plays no
            // part here.
            decimal L形部砕石処分_数量   = 計算Util.体積計算(計算諸元.L形面積, (計算諸元.L形側溝_砕石厚 - 発生材厚));


            // Both price lookups run before the zero-thickness check, so they run even when the
            // method returns an empty list.
            単価EntityDataModel 単価情報_砕石掘削 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            単価EntityDataModel 単価情報_発生土処分 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);



            // With no base layers there is nothing to excavate or dispose of, so the caller gets
            // an empty list with no L形 rows either, whatever the L形 area.
            if (路盤厚.Equals(0M))
            {
                return List;
            }


            string タイプ計算式文字 = "";
            string タイプ計算式数式 = "";
            // This condition matches the area choice above, so the printed area is the one that
            // went into 掘削工_数量. The unchangeable header row opens the pavement-part group.
            if ( (item.桝の種類CODE == 1 || item.桝の種類CODE == 2
                || item.桝の種類CODE == 8 || item.桝の種類CODE == 9) && item.L形側溝_L形こわしCODE == 1 )
            {
                //舗装部行追加
                List.Add(new 掘削工_路盤掘削_砕石() { 式 = "舗装部", 変更不可行フラグ = true });

                // Within the pavement-part group the area name follows the recovery method, as the
                // area did. Each case has a shorter text without the "－遮断砂厚" term when the sand
                // thickness is zero.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    if (遮断砂厚.Equals(0))
                    {
                        タイプ計算式文字 = "舗装部掘削面積(路盤)×路盤厚";
                        タイプ計算式数式 = string.Format("{0}×{1}＝{2}"
                        , 計算諸元.舗装部掘削面積_路盤.ConvertTo3DP_Str_計算用()
                        , 路盤厚.ConvertTo3DP_Str_計算用()
                        , 掘削工_数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        タイプ計算式文字 = "舗装部掘削面積(路盤)×(路盤厚－遮断砂厚)";
                        タイプ計算式数式 = string.Format("{0}×({1}－{2})＝{3}"
                        , 計算諸元.舗装部掘削面積_路盤.ConvertTo3DP_Str_計算用()
                        , 路盤厚.ConvertTo3DP_Str_計算用()
                        , 遮断砂厚.ConvertTo3DP_Str_計算用()
                        , 掘削工_数量.ConvertTo3DP_Str_計算用());
                    }
                }
                else
                {
                    if (遮断砂厚.Equals(0))
                    {
                        タイプ計算式文字 = "舗装版破砕面積×路盤厚";
                        タイプ計算式数式 = string.Format("{0}×{1}＝{2}"
                        , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                        , 路盤厚.ConvertTo3DP_Str_計算用()
                        , 掘削工_数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        タイプ計算式文字 = "舗装版破砕面積×(路盤厚－遮断砂厚)";
                        タイプ計算式数式 = string.Format("{0}×({1}－{2})＝{3}"
                        , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                        , 路盤厚.ConvertTo3DP_Str_計算用()
                        , 遮断砂厚.ConvertTo3DP_Str_計算用()
                        , 掘削工_数量.ConvertTo3DP_Str_計算用());
                    }
                }
            }
            else if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                // 完全復旧 without the pavement-part split prints the whole base excavation area.
                if (遮断砂厚.Equals(0))
                {
                    タイプ計算式文字 = "掘削面積(路盤)×路盤厚";
                    タイプ計算式数式 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()
                    , 路盤厚.ConvertTo3DP_Str_計算用()
                    , 掘削工_数量.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    タイプ計算式文字 = "掘削面積(路盤)×(路盤厚－遮断砂厚)";
                    タイプ計算式数式 = string.Format("{0}×({1}－{2})＝{3}"
                    , 計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()
                    , 路盤厚.ConvertTo3DP_Str_計算用()
                    , 遮断砂厚.ConvertTo3DP_Str_計算用()
                    , 掘削工_数量.ConvertTo3DP_Str_計算用());
                }
            }
            else
            {
                // The remaining cases print the breaking area, matching the area used for non-完全復旧
                // recovery.
                if (遮断砂厚.Equals(0))
                {
                    タイプ計算式文字 = "舗装版破砕面積×路盤厚";
                    タイプ計算式数式 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 路盤厚.ConvertTo3DP_Str_計算用()
                    , 掘削工_数量.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    タイプ計算式文字 = "舗装版破砕面積×(路盤厚－遮断砂厚)";
                    タイプ計算式数式 = string.Format("{0}×({1}－{2})＝{3}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 路盤厚.ConvertTo3DP_Str_計算用()
                    , 遮断砂厚.ConvertTo3DP_Str_計算用()
                    , 掘削工_数量.ConvertTo3DP_Str_計算用());
                }
            }
            // The excavation row is priced with the crushed-stone excavation lookup. Its 式 joins
            // the word formula and the numeric formula with a line break.
            List.Add(new 掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = タイプ計算式文字,
                計算式_数式 = タイプ計算式数式,
                式 = (string.Format("{0}" + Environment.NewLine + "{1}", タイプ計算式文字, タイプ計算式数式)),
                計算値 = 掘削工_数量.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報_砕石掘削.単位,
                単価 = 単価情報_砕石掘削.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_砕石掘削.CIVILコード),
                単価区分 = this.単価区分判定(item.単価区分CODE),
                施工区分 = this.施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_砕石掘削.CIVILコード,
            });

            // T, l and r hold the disposal row's type label, word formula and numeric formula,
            // chosen by which of the two thicknesses are zero.
            string l, r, T;
            // With no reusable material the disposal equals the excavation quantity, so the row
            // shows a text statement and an empty numeric formula.
            if (発生材厚.Equals(0))
            {
                T    = "砕石処分";
                l = "発生土処分工＝砕石掘削量";
                r = string.Empty;
            }
            else if (遮断砂厚.Equals(0))
            {
                // Sand is zero but reusable material is not, so the formula is the chosen area ×
                // (路盤厚－発生材厚), which matches 砕石処分_数量 with its zero sand term.
                T    = "砕石処分" + Environment.NewLine + "発生土処分工";
                l = 計算用面積名 + "×(路盤厚－発生材厚)";
                r = string.Format("{0}×({1}－{2})＝{3}"
                    , 計算用面積.ConvertTo3DP_Str_計算用()
                    , 路盤厚.ConvertTo3DP_Str_計算用()
                    , 発生材厚.ConvertTo3DP_Str_計算用()
                    , 砕石処分_数量.ConvertTo3DP_Str_計算用());
            }
            else
            {
                // Both thicknesses are nonzero, so the formula subtracts sand and then reusable
                // material from the base thickness, matching 砕石処分_数量.
                T    = "砕石処分" + Environment.NewLine + "発生土処分工";
                l = 計算用面積名 + "×(路盤厚－遮断砂厚－発生材厚)";
                r = string.Format("{0}×({1}－{2}－{3})＝{4}"
                    , 計算用面積.ConvertTo3DP_Str_計算用()
                    , 路盤厚.ConvertTo3DP_Str_計算用()
                    , 遮断砂厚.ConvertTo3DP_Str_計算用()
                    , 発生材厚.ConvertTo3DP_Str_計算用()
                    , 砕石処分_数量.ConvertTo3DP_Str_計算用());
            }

            // The disposal row is priced with the 発生土処分工 lookup for "砕石". Its 式 is the word
            // formula alone only when both 発生材厚 and 遮断砂厚 are zero; otherwise the word and numeric
            // formulas are joined by a line break.
            List.Add(new 掘削工_路盤掘削_砕石
            {
                Key     = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ  = T,
                計算式_文字 = l,
                計算式_数式 = r,
                式      = 発生材厚.Equals(0) && 遮断砂厚.Equals(0) ? l: (string.Format("{0}" + Environment.NewLine + "{1}", l, r)),
                計算値 = 砕石処分_数量.ConvertTo3DP_Str_計算用(),
                単位   = 単価情報_発生土処分.単位,
                単価   = 単価情報_発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_発生土処分.CIVILコード),
                単価区分 = this.単価区分判定(item.単価区分CODE),
                施工区分 = this.施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_発生土処分.CIVILコード,
            });

            // The L形 rows use the same kinds as the pavement-part group and also require the
            // gutter to be broken. In any other case no L形 rows are added.
            if ( (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9))
            {
                if (item.L形側溝_L形こわしCODE == 1)
                {
                    //L形側溝行追加
                    List.Add(new 掘削工_路盤掘削_砕石() { 式 = "L形部", 変更不可行フラグ = true });

                    // The word and numeric formulas are built once here and are placed in the 計算式
                    // fields of both L形 rows below.
                    string L形部掘削工_適用 = "L形部破砕面積×砕石厚";
                    string L形部掘削工_計算式 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.L形面積.ConvertTo3DP_Str_計算用()
                    , 計算諸元.L形側溝_砕石厚.ConvertTo3DP_Str_計算用()
                    , L形部掘削工_数量.ConvertTo3DP_Str_計算用());

                    // The L形 excavation row uses the same crushed-stone excavation price as the
                    // pavement-part row.
                    List.Add(new 掘削工_路盤掘削_砕石
                    {
                        Key = CommonConst.計算Key.路盤砕石掘削工_L形部_砕石掘削掘削工,
                        タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = L形部掘削工_適用,
                        計算式_数式 = L形部掘削工_計算式,
                        式 = string.Format("{0}" + Environment.NewLine + "{1}"
                        , L形部掘削工_適用, L形部掘削工_計算式),
                        計算値 = L形部掘削工_数量.ConvertTo3DP_Str_計算用(),
                        単位 = 単価情報_砕石掘削.単位,
                        単価 = 単価情報_砕石掘削.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報_砕石掘削.CIVILコード),
                        単価区分 = this.単価区分判定(item.単価区分CODE),
                        施工区分 = this.施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価情報_砕石掘削.CIVILコード,
                    });

                    // The cases mirror the pavement-part disposal. With no reusable material the
                    // row shows text only; otherwise it shows the L形 area × (gutter stone
                    // thickness－発生材厚).
                    string L形部l,L形部r;
                    if (発生材厚.Equals(0))
                    {
                        T = "砕石処分";
                        L形部l = "発生土処分工＝砕石掘削量";
                        L形部r = string.Empty;
                    }
                    else if (遮断砂厚.Equals(0))
                    {
                        T = "砕石処分" + Environment.NewLine + "発生土処分工";
                        L形部l = "L形部破砕面積×(砕石厚－発生材厚)";
                        L形部r = string.Format("{0}×({1}－{2})＝{3}"
                            , 計算諸元.L形面積.ConvertTo3DP_Str_計算用()
                            , 計算諸元.L形側溝_砕石厚.ConvertTo3DP_Str_計算用()
                            , 発生材厚.ConvertTo3DP_Str_計算用()
                            , L形部砕石処分_数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        T = "砕石処分" + Environment.NewLine + "発生土処分工";
                        L形部l = "L形部破砕面積×(砕石厚－発生材厚)";
                        L形部r = string.Format("{0}×({1}－{2})＝{3}"
                            , 計算諸元.L形面積.ConvertTo3DP_Str_計算用()
                            , 計算諸元.L形側溝_砕石厚.ConvertTo3DP_Str_計算用()
                            , 発生材厚.ConvertTo3DP_Str_計算用()
                            , L形部砕石処分_数量.ConvertTo3DP_Str_計算用());
                    }

                    // The L形 disposal row uses the same 発生土処分工 price as the pavement-part
                    // disposal. Its value is L形部砕石処分_数量, and its 式 joins L形部l and L形部r with a line
                    // break.
                    List.Add(new 掘削工_路盤掘削_砕石
                    {
                        Key     = CommonConst.計算Key.路盤砕石掘削工_L形部_砕石処分,
                        タイプ  = "砕石処分",
                        計算式_文字 = L形部掘削工_適用,
                        計算式_数式 = L形部掘削工_計算式,
                        式      = (string.Format("{0}" + Environment.NewLine + "{1}"
                                , L形部l , L形部r)),
                        計算値  = L形部砕石処分_数量.ConvertTo3DP_Str_計算用(),
                        単位    = 単価情報_発生土処分.単位,
                        単価    = 単価情報_発生土処分.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報_発生土処分.CIVILコード),
                        単価区分 = this.単価区分判定(item.単価区分CODE),
                        施工区分 = this.施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価情報_発生土処分.CIVILコード,
                    });
                }
            }

            // The result holds two rows when the pavement/L形 split does not apply, and six when it
            // does: two headers and four quantity rows.
            return List;
        }

        /// <summary>
        /// 計算表用　掘削工(路床部)List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        protected List<掘削工_路床掘削> 計算表用_掘削工_路床掘削List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Rows for the calculation table only, with a fixed unit of "m3" and no price fields.
            var List = new List<掘削工_路床掘削>();

            // Same base thickness sum as in the crushed-stone method, divided by 1000.
            var 路盤厚 = (item.舗装_本復旧_路盤1厚.ConvertToDecimal() + item.舗装_本復旧_路盤2厚.ConvertToDecimal() + item.舗装_本復旧_路盤3厚.ConvertToDecimal() + item.舗装_本復旧_路盤4厚.ConvertToDecimal()) / 1000M;

            // Only kinds 1 and 2 with 補修範囲CODE 2 produce rows; any other item returns an empty
            // list.
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2) //長方形桝の場合
            {
                if(item.補修範囲CODE == 2) //桝上部の場合
                {
                    decimal 計算用面積 = default(decimal);
                    string 適用 = "";
                    // Under 完全復旧 the subgrade-part area is used, otherwise the plain pavement-part
                    // excavation area, and the matching word formula is chosen with it.
                    if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        計算用面積 = 計算諸元.舗装部掘削面積_路床;
                        適用 = "舗装部掘削面積(路床)×(掘削深－既設舗装厚)";

                    }
                    else
                    {
                        計算用面積 = 計算諸元.舗装部掘削面積;
                        適用 = "舗装部掘削面積×(掘削深－既設舗装厚)";
                    }
                    // Volume is the area times the excavation depth less 路盤厚. For example, 掘削深
                    // 0.80 with 路盤厚 0.25 gives a thickness of 0.55. A depth below 路盤厚 gives a
                    // negative thickness, which is passed to 体積計算 unchanged.
                    decimal 土砂等運搬処分工数量 = 計算Util.体積計算(計算用面積, (計算諸元.掘削深 - 路盤厚));
                    // The L形 part subtracts the gutter's total thickness instead of 路盤厚 and uses
                    // the L形 area.
                    decimal L形部数量          = 計算Util.体積計算(計算諸元.L形面積, (計算諸元.掘削深 - 計算諸元.L形側溝_総厚));
                    string 計算式     = string.Format("{0}×({1}－{2})＝{3}"
                                , 計算用面積.ConvertTo3DP_Str_計算用()
                                , 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                                , 路盤厚.ConvertTo3DP_Str_計算用()
                                , 土砂等運搬処分工数量.ConvertTo3DP_Str_計算用());

                    // Pavement-part subgrade row; this table adds no header rows.
                    List.Add(new 掘削工_路床掘削
                    {
                        Key      = CommonConst.計算Key.L形桝_舗装部_路床掘削工_計算書出力対象,
                        タイプ   = "路床掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 適用,
                        計算式_数式 = 計算式,
                        式       = (string.Format("{0}" + Environment.NewLine + "{1}", 適用 , 計算式)),
                        単位     = "m3",
                        計算値   = 土砂等運搬処分工数量.ConvertTo3DP_Str_計算用(),
                    });

                    // 適用 and 計算式 are reassigned for the L形 row only after the first row has taken
                    // their values, so that row is unaffected.
                    適用 = "L形部掘削面積×(掘削深－L形側溝総厚)";
                    計算式     = string.Format("{0}×({1}－{2})＝{3}"
                                , 計算諸元.L形面積.ConvertTo3DP_Str_計算用()
                                , 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                                , 計算諸元.L形側溝_総厚.ConvertTo3DP_Str_計算用()
                                , L形部数量.ConvertTo3DP_Str_計算用());

                    // Second and last row, so the list holds exactly these two rows when the
                    // conditions hold.
                    List.Add(new 掘削工_路床掘削
                    {
                        Key      = CommonConst.計算Key.L形桝_L形部_路床掘削工_計算書出力対象,
                        タイプ   = "路床掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 適用,
                        計算式_数式 = 計算式,
                        式       = (string.Format("{0}" + Environment.NewLine + "{1}", 適用, 計算式)),
                        単位     = "m3",
                        計算値   = L形部数量.ConvertTo3DP_Str_計算用(),
                    });
                }
            }

            return List;
        }


        /// <summary>
        /// 計算表用　埋戻工List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        protected List<埋戻工> 計算表用_埋戻工List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Applies the same conditions, areas and depths as the subgrade excavation method, so
            // each backfill value equals the matching excavation value.
            var List = new List<埋戻工>();

            var 路盤厚 = (item.舗装_本復旧_路盤1厚.ConvertToDecimal() + item.舗装_本復旧_路盤2厚.ConvertToDecimal() + item.舗装_本復旧_路盤3厚.ConvertToDecimal() + item.舗装_本復旧_路盤4厚.ConvertToDecimal()) / 1000M;

            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2) //長方形桝の場合
            {
                if(item.補修範囲CODE == 2) //桝上部の場合
                {
                    decimal 計算用面積 = default(decimal);
                    string 適用 = "";
                    if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        計算用面積 = 計算諸元.舗装部掘削面積_路床;
                        適用 = "舗装部掘削面積(路床)×(掘削深－既設舗装厚)";

                    }
                    else
                    {
                        計算用面積 = 計算諸元.舗装部掘削面積;
                        適用 = "舗装部掘削面積×(掘削深－既設舗装厚)";
                    }

                    // Backfill volume over the pavement part is the area times (掘削深 − 路盤厚), the
                    // same figure as the subgrade excavation.
                    decimal 埋戻工数量 = 計算Util.体積計算(計算用面積, (計算諸元.掘削深 - 路盤厚));

                    // L形 backfill covers the L形 area over the depth below the gutter's total
                    // thickness.
                    decimal L形部数量 = 計算Util.体積計算(計算諸元.L形面積, (計算諸元.掘削深 - 計算諸元.L形側溝_総厚));

                    string 計算式     = string.Format("{0}×({1}－{2})＝{3}"
                                , 計算用面積.ConvertTo3DP_Str_計算用()
                                , 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                                , 路盤厚.ConvertTo3DP_Str_計算用()
                                , 埋戻工数量.ConvertTo3DP_Str_計算用());


                    // The unit is fixed to "m3", and these rows carry no price fields.
                    List.Add(new 埋戻工
                    {
                        Key     = CommonConst.計算Key.L形桝_舗装部_埋戻工_計算書出力対象,
                        タイプ   = "埋戻" + Environment.NewLine + "埋戻工",
                        計算式_文字 = 適用,
                        計算式_数式 = 計算式,
                        式      = (string.Format("{0}" + Environment.NewLine + "{1}", 適用, 計算式)),
                        単位    = "m3",
                        計算値  = 埋戻工数量.ConvertTo3DP_Str_計算用(),
                    });

                    // The word formula names an L形 backfill area, but the number printed is the
                    // same 計算諸元.L形面積 used for the excavation row.
                    適用     = "L形部埋戻面積×(掘削深－L形側溝総厚)";
                    計算式   = string.Format("{0}×({1}－{2})＝{3}"
                        , 計算諸元.L形面積.ConvertTo3DP_Str_計算用()
                        , 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                        , 計算諸元.L形側溝_総厚.ConvertTo3DP_Str_計算用()
                        , L形部数量.ConvertTo3DP_Str_計算用());

                    List.Add(new 埋戻工
                    {
                        Key     = CommonConst.計算Key.L形桝_L形部_埋戻工_計算書出力対象,
                        タイプ   = "埋戻" + Environment.NewLine + "埋戻工",
                        計算式_文字 = 適用,
                        計算式_数式 = 計算式,
                        式      = (string.Format("{0}" + Environment.NewLine + "{1}", 適用, 計算式)),
                        単位    = "m3",
                        計算値  = L形部数量.ConvertTo3DP_Str_計算用(),
                    });
                }
            }

            return List;
        }
            /// <summary>
            /// 掘削工(路盤部)遮断砂List作成
            /// </summary>
            public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Yields an excavation row and a disposal row with the same quantity, or an empty
            // list.
            var List = new List<掘削工_路盤掘削_遮断砂>();

            // Same thickness helper and arguments as the crushed-stone method.
            var 遮断砂厚 = 舗装Util.遮断砂厚の取得_掘削深考慮(item.舗装構成, item.舗装_復旧方法CODE, item.舗装_本復旧_路盤1厚, item.舗装_本復旧_路盤2厚, item.舗装_本復旧_路盤3厚, item.舗装_本復旧_路盤4厚);

            // With no sand there is nothing to excavate, so the list is returned before any price
            // lookup. 路盤厚 is not checked in this method.
            if (遮断砂厚.Equals(0))
            {
                return List;
            }

            // Under 完全復旧, kinds 1, 2, 8 and 9 with a broken gutter use the pavement-part base
            // area, and every other kind or gutter state uses the whole base area. Other recovery
            // methods use the breaking area. These are the same choices as in the crushed-stone
            // method.
            decimal 計算用面積 = default(decimal);
            //本復旧の場合は体積、仮線は舗装版破砕体積。
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 )
            {
                if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9) //長方形桝の場合
                {
                    if(item.L形側溝_L形こわしCODE == 1)
                    {
                        計算用面積 = 計算諸元.舗装部掘削面積_路盤;
                    }
                    else
                    {
                        計算用面積 = 計算諸元.掘削面積_路盤;
                    }

                }
                else
                {
                    計算用面積 = 計算諸元.掘削面積_路盤;
                }
            }
            else
            {
                計算用面積 = 計算諸元.舗装版破砕面積;
            }

            // Sand volume is the area times 遮断砂厚 alone. Together with the stone volume, area ×
            // (路盤厚 − 遮断砂厚), the two rows cover the full base thickness.
            decimal 掘削工数量 = 計算Util.体積計算(計算用面積, 遮断砂厚);
            // Prices come from the sand excavation lookup and from the 発生土処分工 lookup keyed with
            // "遮断砂".
            var 単価情報_掘削工 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
            var 単価情報_発生土処分工 = 単価Util.単価情報の取得_発生土処分工("遮断砂",item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            string l = "";
            string r = "";
            // The formula text follows the same branches as the area choice, so the printed area
            // is the one that was multiplied.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 )
            {
                if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9) //長方形桝の場合
                {
                    if(item.L形側溝_L形こわしCODE == 1)
                    {
                        l = "舗装部掘削面積(路盤)×遮断砂厚";
                        r = string.Format("{0}×{1}＝{2}"
                        , 計算諸元.舗装部掘削面積_路盤.ConvertTo3DP_Str_計算用()
                        , 遮断砂厚.ConvertTo3DP_Str_計算用()
                        , 掘削工数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        l = "掘削面積(路盤)×遮断砂厚";
                        r = string.Format("{0}×{1}＝{2}"
                        , 計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()
                        , 遮断砂厚.ConvertTo3DP_Str_計算用()
                        , 掘削工数量.ConvertTo3DP_Str_計算用());
                    }
                }
                else
                {
                    l = "掘削面積(路盤)×遮断砂厚";
                    r = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()
                    , 遮断砂厚.ConvertTo3DP_Str_計算用()
                    , 掘削工数量.ConvertTo3DP_Str_計算用());
                }
            }
            else
            {
                l = "舗装版破砕面積×遮断砂厚";
                r = string.Format("{0}×{1}＝{2}"
                , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                , 遮断砂厚.ConvertTo3DP_Str_計算用()
                , 掘削工数量.ConvertTo3DP_Str_計算用());

            }

            // Excavation row; its 式 joins the word and numeric formulas with a line break.
            List.Add(new 掘削工_路盤掘削_遮断砂
            {
                Key     = CommonConst.計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ  = "遮断砂掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = l,
                計算式_数式 = r,
                式      = (string.Format("{0}" + Environment.NewLine + "{1}", l, r)),
                計算値  = 掘削工数量.ConvertTo3DP_Str_計算用(),
                単位    = 単価情報_掘削工.単位,
                単価    = 単価情報_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_掘削工.CIVILコード),
                単価区分 = this.単価区分判定(item.単価区分CODE),
                施工区分 = this.施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_掘削工.CIVILコード,
            });

            // The disposal quantity is the excavation quantity itself, with no 発生材厚 subtracted.
            // The row therefore shows only a text statement and an empty numeric formula.
            List.Add(new 掘削工_路盤掘削_遮断砂
            {
                Key     = CommonConst.計算Key.遮断砂掘削工_遮断砂処分,
                タイプ  = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式      = ("発生土処分工＝遮断砂掘削量"),
                計算値  = 掘削工数量.ConvertTo3DP_Str_計算用(),
                単位    = 単価情報_発生土処分工.単位,
                単価    = 単価情報_発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_発生土処分工.CIVILコード),
                単価区分 = this.単価区分判定(item.単価区分CODE),
                施工区分 = this.施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_発生土処分工.CIVILコード,
            });

            return List;
        }

    }
}
