/*
 * Builds the ordered list of subgrade excavation rows and matching soil-disposal rows for open-cut
 * manhole repair, using the calculation parameters and one input row. It first gets the existing
 * pavement thickness, and it returns an empty list when that thickness reaches the excavation
 * depth. Otherwise the repair range code picks the bands that are measured. Code 0 uses a single
 * band. Code 1 uses bands A and B. Code 2 uses A, B and C. Each band's height comes from the
 * depth, the pavement thickness and the frame, mortar form, adjustment block and side block
 * heights. Every excavation row is followed by a disposal row with the same volume, the formula
 * text, the formula with numbers filled in, and unit-price data looked up for that row.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// 人孔補修工開削_掘削計算実行サービス
    /// </summary>
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 掘削工_路床掘削の計算
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            // Rows are appended in a fixed order: for each band, the excavation row comes first
            // and its disposal row second. Range codes other than 0, 1 or 2 match no branch, so
            // the list comes back empty.
            var 掘削工List = new List<掘削工_路床掘削>();

            // The thickness depends on both the pavement composition and the restoration method.
            // Every band height below is measured against this value.
            var 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧方法CODE);

            // When the pavement is at least as thick as the depth, nothing lies below it to dig.
            // The list then returns with no rows for any range code. For example, depth 0.500 and
            // pavement 0.500 give an empty result.
            if (既設舗装厚 >= 計算諸元.掘削深)
            {
                return 掘削工List;
            }

            // Range code 0 digs one band from the bottom of the pavement down to the full
            // excavation depth.
            if (item.補修範囲CODE == 0)
            {
                // The excavation price depends only on the price class. The disposal price is
                // looked up under the subgrade name together with the price, construction and
                // disposal-method codes.
                var 単価_掘削工 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                var 単価_発生土処分工 = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

                // 掘削工
                decimal 掘削工_掘削量 = 0;
                // The first string holds the formula in words and the second holds the same
                // formula with the values substituted. Both are joined into the row's combined
                // formula with a newline between them.
                var 計算式_掘削工 = "";
                var 式_掘削工 = "";

                // The subgrade area is used only when restoration is full and both
                // main-restoration excavation dimensions are nonzero. If either dimension is 0, or
                // the method differs, area A is used instead. The height is the same in both
                // cases.
                if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
                {
                    // Height is depth minus pavement. For example, depth 1.200 and pavement 0.200
                    // pass a height of 1.000 together with the subgrade area.
                    掘削工_掘削量 = 計算Util.体積計算(計算諸元.掘削面積_路床, 計算諸元.掘削深 - 既設舗装厚);
                    計算式_掘削工 = "掘削面積(路床)×(掘削深－既設舗装厚)";
                    式_掘削工 = $"{計算諸元.掘削面積_路床.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // This is the fallback with area A. Its height is the same
                    // depth-minus-pavement value used in the other branch.
                    掘削工_掘削量 = 計算Util.体積計算(計算諸元.掘削面積A, 計算諸元.掘削深 - 既設舗装厚);
                    計算式_掘削工 = "掘削面積×(掘削深－既設舗装厚)";
                    式_掘削工 = $"{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量.ConvertTo3DP_Str_計算用()}";
                }

                // The key is the band-A excavation key and the disposal row uses the band-A
                // disposal key, although the type label carries no band letter.
                掘削工List.Add(new 掘削工_路床掘削()
                {
                    Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工A,
                    タイプ = $"路床掘削{Environment.NewLine}掘削工",
                    計算式_文字 = 計算式_掘削工,
                    計算式_数式 = 式_掘削工,
                    式 = $"{計算式_掘削工}{Environment.NewLine}{式_掘削工}",
                    計算値 = 掘削工_掘削量.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_掘削工.単位,
                    単価 = 単価_掘削工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_掘削工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_掘削工.CIVILコード
                });

                // 土砂処分の計算
                掘削工List.Add(new 掘削工_路床掘削()
                {
                    Key = CommonConst.計算Key.路床掘削工_土砂処分A,
                    タイプ = "土砂処分",
                    計算式_文字 = "発生土処分工＝路床掘削量",
                    計算式_数式 = string.Empty,
                    式 = "発生土処分工＝路床掘削量",
                    計算値 = 掘削工_掘削量.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_発生土処分工.単位,
                    単価 = 単価_発生土処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_発生土処分工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_発生土処分工.CIVILコード
                });
            }
            else if (item.補修範囲CODE == 1)
            {
                // 当該箇所所がプラスとなるかどうか
                if (計算諸元.既設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 - 既設舗装厚 > 0)
                {
                    // Range code 1 takes this branch only when the top band's height is positive.
                    // That height is frame plus mortar form plus adjustment block, minus pavement.
                    // Band A then covers that height and band B covers the rest down to the depth.
                    // For example, frame 0.150, form 0.050, block 0.100 and pavement 0.200 give A
                    // a height of 0.100. With depth 1.200, B gets 1.200－0.300＝0.900, so A plus B
                    // equals depth minus pavement.
                    var 掘削工_掘削量A = 計算Util.体積計算(計算諸元.掘削面積A, (計算諸元.既設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高) - 既設舗装厚);
                    // These lookups take the same arguments as the band-B lookups further down, so
                    // the A and B rows get the same unit-price data.
                    var 単価_掘削工A = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                    var 単価_発生土処分工A = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                    var 計算式_掘削工A = "";
                    var 式_掘削工A = "";

                    // Only the displayed text changes here. The volume was already computed with
                    // the mortar term included, and that term adds nothing when it is zero, so
                    // dropping it from the text keeps the text consistent with the value.
                    if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                    {
                        // モルタル型枠がないとき
                        計算式_掘削工A = "掘削面積A×((既設鉄枠高+調整ﾌﾞﾛｯｸ高)－既設舗装厚)";
                        式_掘削工A = $"{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}×(" +
                            $"({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()})－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量A.ConvertTo3DP_Str_計算用()}";
                    }
                    else
                    {
                        // モルタル型枠があるとき
                        計算式_掘削工A = "掘削面積A×((既設鉄枠高+ﾓﾙﾀﾙ型枠高+調整ﾌﾞﾛｯｸ高)－既設舗装厚)";
                        式_掘削工A = $"{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}×(" +
                            $"({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()})" +
                            $"－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量A.ConvertTo3DP_Str_計算用()}";
                    }

                    // This row is the band-A excavation row. Its disposal row follows immediately
                    // and carries the same three-decimal volume.
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工A,
                        タイプ = $"路床掘削A{Environment.NewLine}掘削工",
                        計算式_文字 = 計算式_掘削工A,
                        計算式_数式 = 式_掘削工A,
                        式 = $"{計算式_掘削工A}{Environment.NewLine}{式_掘削工A}",
                        計算値 = 掘削工_掘削量A.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_掘削工A.単位,
                        単価 = 単価_掘削工A.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_掘削工A.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_掘削工A.CIVILコード
                    });

                    // 土砂処分A
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_土砂処分A,
                        タイプ = "土砂処分",
                        計算式_文字 = "発生土処分工＝路床掘削量A",
                        計算式_数式 = string.Empty,
                        式 = "発生土処分工＝路床掘削量A",
                        計算値 = 掘削工_掘削量A.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_発生土処分工A.単位,
                        単価 = 単価_発生土処分工A.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_発生土処分工A.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_発生土処分工A.CIVILコード
                    });

                    // 掘削工B
                    var 掘削工_掘削量B = 計算Util.体積計算(計算諸元.掘削面積B, 計算諸元.掘削深 - (計算諸元.既設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高));
                    // Band B's height subtracts the full top stack (frame, form, block) from the
                    // depth instead of subtracting the pavement, because band A has already
                    // covered the soil between the pavement and the bottom of that stack.
                    var 単価_掘削工B = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                    var 単価_発生土処分工B = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                    var 計算式_掘削工B = "";
                    var 式_掘削工B = "";

                    // As with band A, a mortar height of zero or less only removes the term from
                    // the text. The volume above is unchanged.
                    if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                    {
                        // モルタル型枠がないとき
                        計算式_掘削工B = "掘削面積B×(掘削深-(既設鉄枠高+調整ﾌﾞﾛｯｸ高))";
                        式_掘削工B = $"{計算諸元.掘削面積B.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()}))＝{掘削工_掘削量B.ConvertTo3DP_Str_計算用()}";
                    }
                    else
                    {
                        // モルタル型枠があるとき
                        計算式_掘削工B = "掘削面積B×(掘削深-(既設鉄枠高+ﾓﾙﾀﾙ型枠高+調整ﾌﾞﾛｯｸ高))";
                        式_掘削工B = $"{計算諸元.掘削面積B.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()}))＝{掘削工_掘削量B.ConvertTo3DP_Str_計算用()}";
                    }

                    // The band-B keys differ from the band-A keys, so both bands can sit in the
                    // same list without sharing a key.
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工B,
                        タイプ = $"路床掘削B{Environment.NewLine}掘削工",
                        計算式_文字 = 計算式_掘削工B,
                        計算式_数式 = 式_掘削工B,
                        式 = $"{計算式_掘削工B}{Environment.NewLine}{式_掘削工B}",
                        計算値 = 掘削工_掘削量B.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_掘削工B.単位,
                        単価 = 単価_掘削工B.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_掘削工B.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_掘削工B.CIVILコード
                    });

                    // 土砂処分B
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_土砂処分B,
                        タイプ = "土砂処分",
                        計算式_文字 = "発生土処分工＝路床掘削量B",
                        計算式_数式 = string.Empty,
                        式 = "発生土処分工＝路床掘削量B",
                        計算値 = 掘削工_掘削量B.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_発生土処分工B.単位,
                        単価 = 単価_発生土処分工B.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_発生土処分工B.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_発生土処分工B.CIVILコード
                    });
                }
                else
                {
                    // The top stack does not reach below the pavement, so band A would have zero
                    // or negative height and is skipped. Band B then covers everything from the
                    // pavement bottom to the depth. For example, frame 0.100, block 0.050, no form
                    // and pavement 0.200 give 0.150－0.200 < 0, so B's height is depth－0.200.
                    var 掘削工_掘削量B = 計算Util.体積計算(計算諸元.掘削面積B, 計算諸元.掘削深 - 既設舗装厚);
                    var 単価_掘削工B = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                    var 単価_発生土処分工B = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                    var 計算式_掘削工B = "掘削面積B×(掘削深-既設舗装厚))";
                    // The filled-in formula substitutes area B, depth and pavement thickness in
                    // the same order as the text formula.
                    var 式_掘削工B = $"{計算諸元.掘削面積B.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量B.ConvertTo3DP_Str_計算用()}";

                    // Only band-B rows are added on this path, so the list holds two rows for this
                    // case.
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工B,
                        タイプ = $"路床掘削B{Environment.NewLine}掘削工",
                        計算式_文字 = 計算式_掘削工B,
                        計算式_数式 = 式_掘削工B,
                        式 = $"{計算式_掘削工B}{Environment.NewLine}{式_掘削工B}",
                        計算値 = 掘削工_掘削量B.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_掘削工B.単位,
                        単価 = 単価_掘削工B.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_掘削工B.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_掘削工B.CIVILコード
                    });

                    // 土砂処分B
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_土砂処分B,
                        タイプ = "土砂処分",
                        計算式_文字 = "発生土処分工＝路床掘削量B",
                        計算式_数式 = string.Empty,
                        式 = "発生土処分工＝路床掘削量B",
                        計算値 = 掘削工_掘削量B.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_発生土処分工B.単位,
                        単価 = 単価_発生土処分工B.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_発生土処分工B.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_発生土処分工B.CIVILコード
                    });
                }
            }
            else if (item.補修範囲CODE == 2)
            {
                // Range code 2 uses the same positivity test as code 1. Band A and its disposal
                // row are added only when the top stack extends below the pavement. Bands B and C
                // below are added in either case.
                if (計算諸元.既設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 - 既設舗装厚 > 0)
                {
                    // The height is the same frame + form + block − pavement sum that was just
                    // tested, so it is always positive here.
                    var 掘削工_掘削量A = 計算Util.体積計算(計算諸元.掘削面積A, 計算諸元.既設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 - 既設舗装厚);
                    var 単価_掘削工A = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                    var 単価_発生土処分工A = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                    var 計算式_掘削工A = "";
                    var 式_掘削工A = "";

                    // The volume was already computed with the mortar term, so the form height
                    // only controls whether that term appears in the text.
                    if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                    {
                        // モルタル型枠がないとき
                        計算式_掘削工A = "掘削面積A×((既設鉄枠高＋調整ﾌﾞﾛｯｸ高)－既設舗装厚)";
                        式_掘削工A = $"{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}×(" +
                            $"({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()})－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量A.ConvertTo3DP_Str_計算用()}";
                    }
                    else
                    {
                        // モルタル型枠があるとき
                        計算式_掘削工A = "掘削面積A×((既設鉄枠高＋ﾓﾙﾀﾙ型枠高＋調整ﾌﾞﾛｯｸ高)－既設舗装厚)";
                        式_掘削工A = $"{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}×(" +
                            $"({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()})" +
                            $"－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削工_掘削量A.ConvertTo3DP_Str_計算用()}";
                    }
                    // The band-A rows, when present, come before all band-B and band-C rows in the
                    // list.
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工A,
                        タイプ = $"路床掘削A{Environment.NewLine}掘削工",
                        計算式_文字 = 計算式_掘削工A,
                        計算式_数式 = 式_掘削工A,
                        式 = $"{計算式_掘削工A}{Environment.NewLine}{式_掘削工A}",
                        計算値 = 掘削工_掘削量A.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_掘削工A.単位,
                        単価 = 単価_掘削工A.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_掘削工A.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_掘削工A.CIVILコード
                    });

                    // 土砂処分A
                    掘削工List.Add(new 掘削工_路床掘削()
                    {
                        Key = CommonConst.計算Key.路床掘削工_土砂処分A,
                        タイプ = "土砂処分",
                        計算式_文字 = "発生土処分工＝路床掘削量A",
                        計算式_数式 = string.Empty,
                        式 = "発生土処分工＝路床掘削量A",
                        計算値 = 掘削工_掘削量A.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_発生土処分工A.単位,
                        単価 = 単価_発生土処分工A.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_発生土処分工A.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_発生土処分工A.CIVILコード
                    });
                }
                // 掘削工B
                var 掘削工_掘削量B = 計算Util.体積計算(計算諸元.掘削面積B, 計算諸元.側塊高);
                // In this range the band-B volume computed just above is area B times the side
                // block height alone. No pavement or depth enters it, so the value is the same
                // whether or not band A was added.
                var 単価_掘削工B = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                var 単価_発生土処分工B = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                var 計算式_掘削工B = "掘削面積B×側塊高";
                // The filled-in formula shows area B, side block height and the resulting volume.
                var 式_掘削工B = $"{計算諸元.掘削面積B.ConvertTo3DP_Str_計算用()}×{計算諸元.側塊高.ConvertTo3DP_Str_計算用()}＝{掘削工_掘削量B.ConvertTo3DP_Str_計算用()}";

                掘削工List.Add(new 掘削工_路床掘削()
                {
                    Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工B,
                    タイプ = $"路床掘削B{Environment.NewLine}掘削工",
                    計算式_文字 = 計算式_掘削工B,
                    計算式_数式 = 式_掘削工B,
                    式 = $"{計算式_掘削工B}{Environment.NewLine}{式_掘削工B}",
                    計算値 = 掘削工_掘削量B.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_掘削工B.単位,
                    単価 = 単価_掘削工B.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_掘削工B.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_掘削工B.CIVILコード
                });

                // The band-B disposal row repeats the band-B volume, as every disposal row does
                // for its band.
                掘削工List.Add(new 掘削工_路床掘削()
                {
                    Key = CommonConst.計算Key.路床掘削工_土砂処分B,
                    タイプ = "土砂処分",
                    計算式_文字 = "発生土処分工＝路床掘削量B",
                    計算式_数式 = string.Empty,
                    式 = "発生土処分工＝路床掘削量B",
                    計算値 = 掘削工_掘削量B.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_発生土処分工B.単位,
                    単価 = 単価_発生土処分工B.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_発生土処分工B.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_発生土処分工B.CIVILコード
                });

                // 掘削工C
                var 掘削工_掘削量C = 計算Util.体積計算(計算諸元.掘削面積C, 計算諸元.掘削深 - (計算諸元.既設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 + 計算諸元.側塊高));
                // The band-C volume just above spans from below the side block to the depth: depth
                // minus (frame + form + block + side block). For example, 0.150, 0.050, 0.100 and
                // 0.300 with depth 1.200 give 0.600. Like band B, it does not subtract the
                // pavement thickness.
                var 単価_掘削工C = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
                var 単価_発生土処分工C = 単価Util.単価情報の取得_発生土処分工(CommonConst.NAME.路床, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                var 計算式_掘削工C = "";
                var 式_掘削工C = "";

                // A mortar height of zero or less only removes the term from the displayed text.
                // The volume above already includes it.
                if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                {
                    // モルタル型枠がないとき
                    計算式_掘削工C = "掘削面積C×(掘削深-(既設鉄枠高+調整ﾌﾞﾛｯｸ高+側塊高))";
                    式_掘削工C = $"{計算諸元.掘削面積C.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()}＋{計算諸元.側塊高.ConvertTo3DP_Str_計算用()}))＝{掘削工_掘削量C.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // モルタル型枠があるとき
                    計算式_掘削工C = "掘削面積C×(掘削深-(既設鉄枠高+ﾓﾙﾀﾙ型枠高+調整ﾌﾞﾛｯｸ高+側塊高))";
                    式_掘削工C = $"{計算諸元.掘削面積C.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－({計算諸元.既設鉄枠高.ConvertTo3DP_Str_計算用()}＋{item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()}＋{計算諸元.側塊高.ConvertTo3DP_Str_計算用()}))＝{掘削工_掘削量C.ConvertTo3DP_Str_計算用()}";
                }

                // The band-C rows are always the last two entries for range code 2.
                掘削工List.Add(new 掘削工_路床掘削()
                {
                    Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工C,
                    タイプ = $"路床掘削C{Environment.NewLine}掘削工",
                    計算式_文字 = 計算式_掘削工C,
                    計算式_数式 = 式_掘削工C,
                    式 = $"{計算式_掘削工C}{Environment.NewLine}{式_掘削工C}",
                    計算値 = 掘削工_掘削量C.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_掘削工C.単位,
                    単価 = 単価_掘削工C.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_掘削工C.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_掘削工C.CIVILコード
                });

                // The band-C disposal row uses the band-C disposal key and the same band-C volume.
                掘削工List.Add(new 掘削工_路床掘削()
                {
                    Key = CommonConst.計算Key.路床掘削工_土砂処分C,
                    タイプ = "土砂処分",
                    計算式_文字 = "発生土処分工＝路床掘削量C",
                    計算式_数式 = string.Empty,
                    式 = "発生土処分工＝路床掘削量C",
                    計算値 = 掘削工_掘削量C.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_発生土処分工C.単位,
                    単価 = 単価_発生土処分工C.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_発生土処分工C.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_発生土処分工C.CIVILコード
                });
            }

            // The list may be empty here if the range code matched none of 0, 1 or 2.
            return 掘削工List;
        }
    }
}
