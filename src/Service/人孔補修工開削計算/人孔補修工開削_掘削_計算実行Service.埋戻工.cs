/*
 * Builds the backfill line items for the open-cut manhole repair calculation from the calculation
 * parameters and one input record. It first works out the new pavement thickness. It then splits
 * the depth between the bottom of that pavement and 掘削深 into one, two or three horizontal bands,
 * chosen by 補修範囲CODE. Each band gives a pair of 埋戻工 entries: a backfill entry, and an
 * improved-soil haulage entry that reuses the same volume. Each entry carries its unit, price code
 * and price name from 単価Util. Each volume is also written as a formula, once in words and once
 * with the actual numbers.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// The result lists the A pair, then the B pair, then the C pair, as far as each band
        /// applies. Band heights are in metres and are measured from a shared reference, the top of
        /// the new frame stack, which is 新設鉄枠高 + モルタル型枠高 + 調整ブロック高. Any 補修範囲CODE other than 0, 1 or
        /// 2 matches no branch and gives an empty list.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(人孔補修工開削計算_計算諸元 計算諸元,人孔補修工開削入力DataModel item)
        {
            // A new list is made on each call. The method writes no service state.
            List<埋戻工> 埋戻工List = new List<埋戻工>();
            //新設舗装出来形厚(舗装構成毎に算出する厚み(下層路盤表面から舗装頭面(新設)までの厚み))
            decimal 新設舗装厚 = 舗装Util.人孔補修工開削用_復旧時_表基厚の取得(item.舗装構成, item.復旧方法CODE)
                + (item.舗装_右側_路盤1_厚_mm.ConvertToDecimal() + item.舗装_右側_路盤2_厚_mm.ConvertToDecimal() + item.舗装_右側_路盤3_厚_mm.ConvertToDecimal() + item.舗装_右側_路盤4_厚_mm.ConvertToDecimal()) / 1000M;

            // 新設舗装厚 is the surface-plus-base thickness from 舗装Util plus the four right-side
            // roadbed layers, converted from millimetres by dividing by 1000. For example, 0.05 +
            // (100 + 150 + 0 + 0) / 1000 = 0.30. When this reaches or passes 掘削深, there is no
            // depth left to backfill. The method then returns the empty list without looking up
            // any unit price.
            if (新設舗装厚 >= 計算諸元.掘削深)
                return 埋戻工List;

            //全面
            if (item.補修範囲CODE == 0)
            {
                //掘削深から新設舗装厚までの体積
                decimal _埋戻体積 = 計算Util.体積計算(計算諸元.埋戻面積A, 計算諸元.掘削深 - 新設舗装厚);
                // The backfill price depends only on 単価区分CODE. The haulage price also takes
                // 施工区分CODE and 改良土運搬方法CODE. Both lookups are read below without a null check.
                単価EntityDataModel _単価_埋戻 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                //改良土運搬
                単価EntityDataModel _単価_改良土 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                // For 全面, the whole height from the new pavement bottom down to 掘削深 is a single
                // band over 埋戻面積A. For example, 1.20 - 0.30 gives 0.90 m.
                string 計算式_文字 = "埋戻面積×(掘削深－新設舗装厚)";
                // Each operand goes through ConvertTo3DP_Str_計算用, and the text ends with the
                // formatted computed volume. The shown result is therefore the real volume, not a
                // recalculation from the formatted operands.
                string 計算式_数式 = 計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用() + "×(" + 計算諸元.掘削深.ConvertTo3DP_Str_計算用() + "－" + 新設舗装厚.ConvertTo3DP_Str_計算用() + ")＝" + _埋戻体積.ConvertTo3DP_Str_計算用();

                // Only backfill entries set タイプ. The haulage entry after it leaves タイプ unset and
                // copies the same 計算値, so the hauled quantity equals the backfilled one.
                埋戻工List.Add(new 埋戻工
                {
                    Key = CommonConst.計算Key.埋戻工_埋戻埋戻工A,
                    タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                    計算値 = _埋戻体積.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_埋戻.単位,
                    単価 = _単価_埋戻.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_埋戻.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_埋戻.CIVILコード,
                });

                //改良土運搬
                埋戻工List.Add(new 埋戻工
                {
                    Key = CommonConst.計算Key.埋戻工_埋戻運搬工A,
                    計算式_文字 = "埋戻運搬工＝埋戻工",
                    計算式_数式 = string.Empty,
                    式 = "埋戻運搬工＝埋戻工",
                    計算値 = _埋戻体積.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_改良土.単位,
                    単価 = _単価_改良土.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_改良土.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_改良土.CIVILコード,
                });
            }
            //鉄枠まで
            else if (item.補修範囲CODE == 1)
            {
                //計算式Ａは鉄枠まで
                if (計算諸元.新設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal()+ 計算諸元.調整ブロック高 - 新設舗装厚 > 0M)
                {
                    //掘削深から新設鉄枠高まで
                    decimal _埋戻体積Ａ = 計算Util.体積計算(計算諸元.埋戻面積A, 計算諸元.新設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 - 新設舗装厚);
                    // Band A runs from the pavement bottom up to the top of the frame stack. For
                    // example, with a stack of 0.15 + 0.05 + 0.10 = 0.30 and a pavement of 0.25,
                    // band A is 0.05 m high over 埋戻面積A. The test above skips band A when the stack
                    // does not rise above the pavement.
                    単価EntityDataModel _単価_埋戻 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                    //改良土運搬
                    単価EntityDataModel _単価_改良土 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                    // One of the two branches below always overwrites these empty starting values.
                    string 計算式Ａ_文字 = "";
                    string 計算式Ａ_数式 = "";
                    // The mortar height is already part of the volume. This test only decides
                    // whether the text names it, so a zero mortar height does not add an extra
                    // zero term.
                    if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                    {
                        //モルタル型枠高が0以下の時
                        計算式Ａ_文字 = "埋戻面積A×((新設鉄枠高＋調整ﾌﾞﾛｯｸ高)－新設舗装厚)";
                        // Operands appear in the same order as in the word formula, so the two
                        // lines of 式 can be read side by side.
                        計算式Ａ_数式 = 計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用() + "×((" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用() + "＋" 
                            + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()
                            + ")－" + 新設舗装厚.ConvertTo3DP_Str_計算用() + ")＝" + _埋戻体積Ａ.ConvertTo3DP_Str_計算用();
                    }
                    else
                    {
                        //モルタル型枠高が0より大きい時
                        計算式Ａ_文字 = "埋戻面積A×((新設鉄枠高＋ﾓﾙﾀﾙ型枠高＋調整ﾌﾞﾛｯｸ高)－新設舗装厚)";
                        計算式Ａ_数式 = 計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用() + "×((" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用() + "＋" 
                            + item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＋"
                            + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用() + ")－" + 新設舗装厚.ConvertTo3DP_Str_計算用() + ")＝" + _埋戻体積Ａ.ConvertTo3DP_Str_計算用();
                    }

                    // These are the same A keys the 全面 case uses. Only one 補修範囲CODE branch runs,
                    // so the list holds at most one A pair.
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻埋戻工A,
                        タイプ = "埋戻A" + Environment.NewLine + "埋戻工",
                        計算式_文字 = 計算式Ａ_文字,
                        計算式_数式 = 計算式Ａ_数式,
                        式 = 計算式Ａ_文字 + Environment.NewLine + 計算式Ａ_数式,
                        計算値 = _埋戻体積Ａ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_埋戻.単位,
                        単価 = _単価_埋戻.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_埋戻.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_埋戻.CIVILコード,
                    });
                    //改良土運搬
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻運搬工A,
                        計算式_文字 = "埋戻運搬工＝埋戻工",
                        計算式_数式 = string.Empty,
                        式 = "埋戻運搬工＝埋戻工",
                        計算値 = _埋戻体積Ａ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_改良土.単位,
                        単価 = _単価_改良土.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_改良土.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_改良土.CIVILコード,
                    });

                    //計算式B
                    //鉄枠から掘削深
                    decimal _埋戻体積Ｂ = 計算Util.体積計算(計算諸元.埋戻面積B, 計算諸元.掘削深 - (計算諸元.新設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高));
                    // Band B runs from the top of the frame stack down to 掘削深, over 埋戻面積B.
                    // Continuing the example, a 0.30 stack and a 掘削深 of 1.20 give 0.90 m. Bands A
                    // and B together cover 1.20 - 0.25 = 0.95 m, the same height the 全面 case would
                    // use, split across two areas.
                    単価EntityDataModel _単価_埋戻_Ｂ = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                    //改良土運搬
                    単価EntityDataModel _単価_改良土_Ｂ = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                    // The wording depends on the mortar height in the same way as for band A.
                    string 計算式Ｂ_文字 = "";
                    string 計算式Ｂ_数式 = "";
                    if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                    {
                        //モルタル型枠高が0以下の時
                        計算式Ｂ_文字 = "埋戻面積B×(掘削深-(新設鉄枠高＋調整ﾌﾞﾛｯｸ高))";
                        計算式Ｂ_数式 = 計算諸元.埋戻面積B.ConvertTo3DP_Str_計算用() + "×(" + 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                            + "－(" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用()
                            + "＋" + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()
                            + "))" + "＝" + _埋戻体積Ｂ.ConvertTo3DP_Str_計算用();
                    }
                    else
                    {
                        //モルタル型枠高が0より大きい時
                        計算式Ｂ_文字 = "埋戻面積B×(掘削深-(新設鉄枠高＋ﾓﾙﾀﾙ型枠高＋調整ﾌﾞﾛｯｸ高))";
                        計算式Ｂ_数式 = 計算諸元.埋戻面積B.ConvertTo3DP_Str_計算用() + "×(" + 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                            + "－(" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用()
                            + "＋" + item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()
                            + "＋" + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()
                            + "))" + "＝" + _埋戻体積Ｂ.ConvertTo3DP_Str_計算用();
                    }

                    // The B keys identify this pair. The haulage entry again copies the backfill
                    // volume.
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻埋戻工B,
                        タイプ = "埋戻B" + Environment.NewLine + "埋戻工",
                        計算式_文字 = 計算式Ｂ_文字,
                        計算式_数式 = 計算式Ｂ_数式,
                        式 = 計算式Ｂ_文字 + Environment.NewLine + 計算式Ｂ_数式,
                        計算値 = _埋戻体積Ｂ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_埋戻_Ｂ.単位,
                        単価 = _単価_埋戻_Ｂ.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_埋戻_Ｂ.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_埋戻_Ｂ.CIVILコード,
                    });
                    //改良土運搬
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻運搬工B,
                        計算式_文字 = "埋戻運搬工＝埋戻工",
                        計算式_数式 = string.Empty,
                        式 = "埋戻運搬工＝埋戻工",
                        計算値 = _埋戻体積Ｂ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_改良土_Ｂ.単位,
                        単価 = _単価_改良土_Ｂ.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_改良土_Ｂ.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_改良土_Ｂ.CIVILコード,
                    });
                }
                else
                {
                    //計算式B
                    //掘削深から新設舗装厚まで
                    decimal _埋戻体積Ｂ = 計算Util.体積計算(計算諸元.埋戻面積B, 計算諸元.掘削深 - 新設舗装厚);
                    // This branch runs when the frame stack is at or below the pavement bottom,
                    // for example a 0.30 stack under a 0.35 pavement. Band A would then have zero
                    // or negative height. The whole of 掘削深 - 新設舗装厚 goes into band B over 埋戻面積B
                    // instead, for example 1.20 - 0.35 = 0.85 m, and only the B pair is produced.
                    単価EntityDataModel _単価_埋戻_Ｂ = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                    //改良土運搬
                    単価EntityDataModel _単価_改良土_Ｂ = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                    // No stack heights appear in this formula, so its text has one form whatever
                    // the mortar height.
                    string 計算式Ｂ_文字 = "埋戻面積B×(掘削深－新設舗装厚)";
                    string 計算式Ｂ_数式 = 計算諸元.埋戻面積B.ConvertTo3DP_Str_計算用() + "×(" + 計算諸元.掘削深.ConvertTo3DP_Str_計算用() + "－" + 新設舗装厚.ConvertTo3DP_Str_計算用() + ")＝" + _埋戻体積Ｂ.ConvertTo3DP_Str_計算用();

                    // The keys match the B pair of the other branch, so the list holds one B pair
                    // in either outcome.
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻埋戻工B,
                        タイプ = "埋戻B" + Environment.NewLine + "埋戻工",
                        計算式_文字 = 計算式Ｂ_文字,
                        計算式_数式 = 計算式Ｂ_数式,
                        式 = 計算式Ｂ_文字 + Environment.NewLine + 計算式Ｂ_数式,
                        計算値 = _埋戻体積Ｂ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_埋戻_Ｂ.単位,
                        単価 = _単価_埋戻_Ｂ.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_埋戻_Ｂ.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_埋戻_Ｂ.CIVILコード,
                    });
                    //改良土運搬
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻運搬工B,
                        計算式_文字 = "埋戻運搬工＝埋戻工",
                        計算式_数式 = string.Empty,
                        式 = "埋戻運搬工＝埋戻工",
                        計算値 = _埋戻体積Ｂ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_改良土_Ｂ.単位,
                        単価 = _単価_改良土_Ｂ.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_改良土_Ｂ.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_改良土_Ｂ.CIVILコード,
                    });
                }
            }
            //隅角部
            else if (item.補修範囲CODE == 2)
            {

                //計算式Ａは鉄枠まで
                if (計算諸元.新設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 - 新設舗装厚 > 0M)
                {
                    //掘削深から新設鉄枠高まで
                    decimal _埋戻体積Ａ = 計算Util.体積計算(計算諸元.埋戻面積A, 計算諸元.新設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 - 新設舗装厚);
                    // For 隅角部, band A is worked out as in the 鉄枠まで case and is skipped under the
                    // same test. Bands B and C below are built the same way whether or not band A
                    // is added.
                    単価EntityDataModel _単価_埋戻 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                    //改良土運搬
                    単価EntityDataModel _単価_改良土 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                    string 計算式Ａ_文字 = "";
                    string 計算式Ａ_数式 = "";

                    // The mortar height only chooses the wording, as in the 鉄枠まで case.
                    if(item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                    {
                        //モルタル型枠高が0以下の時
                        計算式Ａ_文字 = "埋戻面積A×((新設鉄枠高＋調整ﾌﾞﾛｯｸ高)－新設舗装厚)";
                        計算式Ａ_数式 = 計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用() + "×((" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用() + "＋"
                            + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()
                            + ")－" + 新設舗装厚.ConvertTo3DP_Str_計算用() + ")＝" + _埋戻体積Ａ.ConvertTo3DP_Str_計算用();
                    }
                    else
                    {
                        //モルタル型枠高が0より大きい時
                        計算式Ａ_文字 = "埋戻面積A×((新設鉄枠高＋ﾓﾙﾀﾙ型枠高＋調整ﾌﾞﾛｯｸ高)－新設舗装厚)";
                        計算式Ａ_数式 = 計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用() + "×((" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用() + "＋"
                            + item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＋"
                            + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用() + ")－" + 新設舗装厚.ConvertTo3DP_Str_計算用() + ")＝" + _埋戻体積Ａ.ConvertTo3DP_Str_計算用();
                    }

                    // These are the same A keys as in the other cases, followed by the matching
                    // haulage entry.
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻埋戻工A,
                        タイプ = "埋戻A" + Environment.NewLine + "埋戻工",
                        計算式_文字 = 計算式Ａ_文字,
                        計算式_数式 = 計算式Ａ_数式,
                        式 = 計算式Ａ_文字 + Environment.NewLine + 計算式Ａ_数式,
                        計算値 = _埋戻体積Ａ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_埋戻.単位,
                        単価 = _単価_埋戻.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_埋戻.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_埋戻.CIVILコード,
                    });
                    //改良土運搬
                    埋戻工List.Add(new 埋戻工
                    {
                        Key = CommonConst.計算Key.埋戻工_埋戻運搬工A,
                        計算式_文字 = "埋戻運搬工＝埋戻工",
                        計算式_数式 = string.Empty,
                        式 = "埋戻運搬工＝埋戻工",
                        計算値 = _埋戻体積Ａ.ConvertTo3DP_Str_計算用(),
                        単位 = _単価_改良土.単位,
                        単価 = _単価_改良土.単価コード,
                        単価名称 = 単価Util.単価名称の取得(_単価_改良土.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = _単価_改良土.CIVILコード,
                    });
                }
                //側塊から鉄枠まで
                decimal _埋戻体積Ｂ = 計算Util.体積計算(計算諸元.埋戻面積B, 計算諸元.側塊高);
                // Here band B is the side-block layer. Its height is 側塊高 alone over 埋戻面積B, for
                // example 0.40 m. It does not depend on the pavement, the frame stack or 掘削深.
                単価EntityDataModel _単価_埋戻_Ｂ = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                //改良土運搬
                単価EntityDataModel _単価_改良土_Ｂ = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                // The height is a single parameter, so this text has only one form.
                string 計算式Ｂ_文字 = "埋戻面積B×側塊高";
                string 計算式Ｂ_数式 = 計算諸元.埋戻面積B.ConvertTo3DP_Str_計算用() + "×" + 計算諸元.側塊高.ConvertTo3DP_Str_計算用() + "＝" + _埋戻体積Ｂ.ConvertTo3DP_Str_計算用();
                // This pair is added whether or not band A was. Once the early return is passed, a
                // 隅角部 result always contains the B and C pairs.
                埋戻工List.Add(new 埋戻工
                {
                    Key = CommonConst.計算Key.埋戻工_埋戻埋戻工B,
                    タイプ = "埋戻B" + Environment.NewLine + "埋戻工",
                    計算式_文字 = 計算式Ｂ_文字,
                    計算式_数式 = 計算式Ｂ_数式,
                    式 = 計算式Ｂ_文字 + Environment.NewLine + 計算式Ｂ_数式,
                    計算値 = _埋戻体積Ｂ.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_埋戻_Ｂ.単位,
                    単価 = _単価_埋戻_Ｂ.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_埋戻_Ｂ.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_埋戻_Ｂ.CIVILコード,
                });
                //改良土運搬
                埋戻工List.Add(new 埋戻工
                {
                    Key = CommonConst.計算Key.埋戻工_埋戻運搬工B,
                    計算式_文字 = "埋戻運搬工＝埋戻工",
                    計算式_数式 = string.Empty,
                    式 = "埋戻運搬工＝埋戻工",
                    計算値 = _埋戻体積Ｂ.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_改良土_Ｂ.単位,
                    単価 = _単価_改良土_Ｂ.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_改良土_Ｂ.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_改良土_Ｂ.CIVILコード,
                });

                //側塊から掘削深まで
                decimal _埋戻体積Ｃ = 計算Util.体積計算(計算諸元.埋戻面積C, 計算諸元.掘削深 - (計算諸元.新設鉄枠高 + item.モルタル型枠高_m.ConvertToDecimal() + 計算諸元.調整ブロック高 + 計算諸元.側塊高));
                // Band C is the depth left below the frame stack and the side block, over 埋戻面積C.
                // For example, 1.50 - (0.30 + 0.40) = 0.80 m.
                単価EntityDataModel _単価_埋戻_Ｃ = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
                //改良土運搬
                単価EntityDataModel _単価_改良土_Ｃ = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

                string 計算式Ｃ_文字 = "";
                string 計算式Ｃ_数式 = "";
                // As for bands A and B, the mortar height only affects which wording is used.
                if (item.モルタル型枠高_m.ConvertToDecimal() <= 0)
                {
                    //モルタル型枠高が0以下の時
                    計算式Ｃ_文字 = "埋戻面積C×(掘削深－(新設鉄枠高＋調整ﾌﾞﾛｯｸ高＋側塊高))";
                    計算式Ｃ_数式 = 計算諸元.埋戻面積C.ConvertTo3DP_Str_計算用() + "×(" + 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                        + "－(" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用()
                        + "＋" + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()
                        + "＋" + 計算諸元.側塊高.ConvertTo3DP_Str_計算用()
                        + "))＝" + _埋戻体積Ｃ.ConvertTo3DP_Str_計算用();
                }
                else
                {
                    //モルタル型枠高が0より大きい時
                    計算式Ｃ_文字 = "埋戻面積C×(掘削深－(新設鉄枠高＋ﾓﾙﾀﾙ型枠高＋調整ﾌﾞﾛｯｸ高＋側塊高))";
                    計算式Ｃ_数式 = 計算諸元.埋戻面積C.ConvertTo3DP_Str_計算用() + "×(" + 計算諸元.掘削深.ConvertTo3DP_Str_計算用()
                        + "－(" + 計算諸元.新設鉄枠高.ConvertTo3DP_Str_計算用()
                        + "＋" + item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()
                        + "＋" + 計算諸元.調整ブロック高.ConvertTo3DP_Str_計算用()
                        + "＋" + 計算諸元.側塊高.ConvertTo3DP_Str_計算用()
                        + "))＝" + _埋戻体積Ｃ.ConvertTo3DP_Str_計算用();
                }

                // The C keys are used only in this branch, so a third pair appears only in 隅角部
                // results.
                埋戻工List.Add(new 埋戻工
                {
                    Key = CommonConst.計算Key.埋戻工_埋戻埋戻工C,
                    タイプ = "埋戻C" + Environment.NewLine + "埋戻工",
                    計算式_文字 = 計算式Ｃ_文字,
                    計算式_数式 = 計算式Ｃ_数式,
                    式 = 計算式Ｃ_文字 + Environment.NewLine + 計算式Ｃ_数式,
                    計算値 = _埋戻体積Ｃ.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_埋戻_Ｃ.単位,
                    単価 = _単価_埋戻_Ｃ.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_埋戻_Ｃ.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_埋戻_Ｃ.CIVILコード,
                }) ;
                //改良土運搬
                埋戻工List.Add(new 埋戻工
                {
                    Key = CommonConst.計算Key.埋戻工_埋戻運搬工C,
                    計算式_文字 = "埋戻運搬工＝埋戻工",
                    計算式_数式 = string.Empty,
                    式 = "埋戻運搬工＝埋戻工",
                    計算値 = _埋戻体積Ｃ.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_改良土_Ｃ.単位,
                    単価 = _単価_改良土_Ｃ.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_改良土_Ｃ.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_改良土_Ｃ.CIVILコード,
                });
            }
            // All three branches reach this return, as does any other 補修範囲CODE, which leaves the
            // list empty.
            return 埋戻工List;
        }
    }
}
