/*
 * Builds the display rows for a same-day temporary restoration of a box (桝) upper part, in three
 * lists: restoration work and parts (復旧), temporary pavement (仮復旧), and fixed material entries
 * (材料). Each row carries a key, formula text, a quantity string, a unit and a unit price code,
 * looked up through 単価Util from the codes on the input item; 計算諸元 supplies the precomputed widths
 * and areas. Rows are appended in a fixed order that sets their display order. Optional part rows
 * are skipped when their looked-up price entity has CIVILコード "?". The pavement list picks a
 * pavement structure by restoration method, then passes it to Create舗装1cm換算List_仮復旧.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Const;
using Dapper;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using static 精算システム_維持補修.Const.ApplicationSettings;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        #region 復旧工間ツリー作成

        /// <summary>
        /// 復旧補修ListビューModelリストを作成する。
        /// </summary>
        public List<復旧> 復旧List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Rows are appended in the order they should appear, so moving a block changes the
            // displayed tree order.
            var 復旧list = new List<復旧>();

            // fomula is reused by every block and reassigned before each use; kpfomula is set only
            // in the L-gutter branch, where it holds the numeric half of the formula.
            var fomula = "";
            var kpfomula = "";

            // Each lookup runs whether or not its row is emitted; the part lookups return an
            // entity whose CIVILコード is "?" when no price applies to the given code combination,
            // and the blocks below test for that.
            var 汚水桝上部補修工_単価Ent = 単価Util.単価情報の取得_汚水ます上部補修工(item.桝の種類CODE, item.補修範囲CODE, item.単価区分CODE);
            var 人孔蓋_単価Ent = 単価Util.単価情報の取得_ます上部_人孔蓋(item.桝の種類CODE, item.蓋枠再利用CODE, item.鉄枠種類CODE);
            var 人孔蓋枠_単価Ent = 単価Util.単価情報の取得_ます上部_人孔蓋枠(item.桝の種類CODE, item.蓋枠再利用CODE, item.鉄枠種類CODE);
            var 口環_単価Ent = 単価Util.単価情報の取得_ます上部_口環(item.桝の種類CODE, item.異形塊底板再利用CODE);
            var 縁塊_単価Ent = 単価Util.単価情報の取得_ます上部_縁塊(item.桝の種類CODE, item.蓋枠再利用CODE);
            var 異形塊_単価Ent = 単価Util.単価情報の取得_ます上部_異形塊(item.桝の種類CODE, item.補修範囲CODE, item.異形塊底板再利用CODE);
            var 底板_単価Ent = 単価Util.単価情報の取得_ます上部_底板(item.桝の種類CODE, item.異形塊底板再利用CODE);
            var 年号表示キャップ_単価Ent = 単価Util.単価情報の取得_ます上部_年号表示キャップ(item.桝の種類CODE, item.蓋枠再利用CODE);
            var L形側溝設置工_単価Ent = 単価Util.単価情報の取得_L形側溝設置工(item.L形側溝_ブロックCODE, item.単価区分CODE);
            var L形側溝材料_単価Ent = 単価Util.単価情報の取得_L形側溝材料(item.L形側溝_ブロックCODE);

            // The repair work row is always added, with a fixed quantity of 1 and no "?" check,
            // unlike the part rows that follow.
            fomula = "汚水桝上部補修工＝1";
            復旧list.Add(new 復旧()
            {
                Key = CommonConst.計算Key.復旧_汚水桝上部補修工,
                タイプ = "補修工",
                式 = fomula,
                計算式_文字 = fomula,
                計算式_数式 = string.Empty,
                単位 = 汚水桝上部補修工_単価Ent.単位,
                単価 = 汚水桝上部補修工_単価Ent.単価コード,
                計算値 = "1",
                単価名称 = 単価Util.単価名称の取得(汚水桝上部補修工_単価Ent.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 汚水桝上部補修工_単価Ent.CIVILコード,
            });

            // Part rows (lid, frame, ring, year cap, rim block, special block, base plate) share
            // one pattern: skip on "?", otherwise use name plus shape as the formula and a fixed
            // quantity of 1.
            if (人孔蓋_単価Ent.CIVILコード != "?")
            {
                string kind = "";
                // The 単価名称 label for the lid row is "鉄蓋" for the two iron-lid kinds and "蓋" for
                // every other kind.
                if (item.桝の種類CODE == (int)CommonConst.桝の種類.鋳鉄製補修ます || item.桝の種類CODE == (int)CommonConst.桝の種類.鉄蓋ます)
                {
                    kind = "鉄蓋";
                }
                else
                {
                    kind = "蓋";
                }

                // The formula text is the entity's name followed by its shape, passed through
                // string.Format as a single format string.
                fomula = string.Format(人孔蓋_単価Ent.名称 + 人孔蓋_単価Ent.形状);
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_人孔蓋,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 人孔蓋_単価Ent.単位,
                    単価 = 人孔蓋_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = kind,
                    CIVILコード = 人孔蓋_単価Ent.CIVILコード,
                });
            }

            if (人孔蓋枠_単価Ent.CIVILコード != "?")
            {
                fomula = 人孔蓋枠_単価Ent.名称 + 人孔蓋枠_単価Ent.形状;
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_人孔蓋枠,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 人孔蓋枠_単価Ent.単位,
                    単価 = 人孔蓋枠_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = "鉄枠",
                    CIVILコード = 人孔蓋枠_単価Ent.CIVILコード,
                });
            }

            if (口環_単価Ent.CIVILコード != "?")
            {
                fomula = 口環_単価Ent.名称 + 口環_単価Ent.形状;
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_ます上部_口環,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 口環_単価Ent.単位,
                    単価 = 口環_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = "口環",
                    CIVILコード = 口環_単価Ent.CIVILコード,
                });
            }

            if (年号表示キャップ_単価Ent.CIVILコード != "?")
            {
                fomula = 年号表示キャップ_単価Ent.名称 + 年号表示キャップ_単価Ent.形状;
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_ます上部_年号表示キャップ,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 年号表示キャップ_単価Ent.単位,
                    単価 = 年号表示キャップ_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = "年号表示キャップ",
                    CIVILコード = 年号表示キャップ_単価Ent.CIVILコード,
                });
            }


            if (縁塊_単価Ent.CIVILコード != "?")
            {
                fomula = 縁塊_単価Ent.名称 + 縁塊_単価Ent.形状;
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_ます上部_縁塊,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 縁塊_単価Ent.単位,
                    単価 = 縁塊_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = "縁塊",
                    CIVILコード = 縁塊_単価Ent.CIVILコード,
                });
            }

            if (異形塊_単価Ent.CIVILコード != "?")
            {
                fomula = 異形塊_単価Ent.名称 + 異形塊_単価Ent.形状;
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_ます上部_異形塊,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 異形塊_単価Ent.単位,
                    単価 = 異形塊_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = "異形塊",
                    CIVILコード = 異形塊_単価Ent.CIVILコード,
                });
            }

            if (底板_単価Ent.CIVILコード != "?")
            {
                fomula = 底板_単価Ent.名称 + 底板_単価Ent.形状;
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_ます上部_底板,
                    タイプ = "",
                    式 = fomula,
                    計算式_文字 = fomula,
                    計算式_数式 = string.Empty,
                    単位 = 底板_単価Ent.単位,
                    単価 = 底板_単価Ent.単価コード,
                    計算値 = "1",
                    単価名称 = "底板",
                    CIVILコード = 底板_単価Ent.CIVILコード,
                });
            }

            // The L-gutter rows apply only when 桝の種類CODE is 1, 2, 8 or 9 and, below, only when the
            // L-demolition code is 1.
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                if (item.L形側溝_L形こわしCODE == 1)
                {
                    // A label-only header row marked unchangeable; it is added even when both
                    // L-gutter price lookups return "?", so it can stand alone.
                    復旧list.Add(new 復旧()
                    {
                        式 = "L形部",
                        変更不可行フラグ = true
                    });

                    if (L形側溝設置工_単価Ent.CIVILコード != "?")
                    {
                        decimal t = 0;
                        // The width comes from the pavement excavation width for full restoration
                        // and from the plain excavation width otherwise; the L box lid width is
                        // then subtracted. For example, a width of 1.200 and a lid width of 0.500
                        // give t = 0.700.
                        if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                        {
                            t = item.舗装_掘削幅.ConvertTo3DP_計算用() - 計算諸元.L桝蓋幅;
                            fomula = "L形側溝設置工＝掘削幅－L桝蓋幅＝";
                            // The numeric half of the formula is built from the 計算諸元 width fields,
                            // while t is computed from the item's width fields.
                            kpfomula = string.Format("{0}－{1}＝{2}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用(), t.ConvertTo3DP_Str_計算用());
                        }
                        else
                        {
                            t = item.掘削幅.ConvertTo3DP_計算用() - 計算諸元.L桝蓋幅;
                            fomula = "L形側溝設置工＝掘削幅－L桝蓋幅＝";
                            kpfomula = string.Format("{0}－{1}＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用(), t.ConvertTo3DP_Str_計算用());
                        }

                        // 式 joins the word formula and the numeric formula, so the full row reads
                        // like "L形側溝設置工＝掘削幅－L桝蓋幅＝1.200－0.500＝0.700".
                        復旧list.Add(new 復旧()
                        {
                            Key = CommonConst.計算Key.ます上部_L形側溝設置工,
                            タイプ = "",
                            式 = fomula + kpfomula,
                            計算式_文字 = fomula,
                            計算式_数式 = kpfomula,
                            単位 = L形側溝設置工_単価Ent.単位,
                            単価 = L形側溝設置工_単価Ent.単価コード,
                            計算値 = t.ConvertTo3DP_Str_計算用(),
                            単価名称 = 単価Util.単価名称の取得(L形側溝設置工_単価Ent.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = L形側溝設置工_単価Ent.CIVILコード,
                        });
                    }

                    // The L-gutter material row follows the same "?"-skip pattern as the part rows
                    // and has a fixed quantity of 1.
                    if (L形側溝材料_単価Ent.CIVILコード != "?")
                    {
                        fomula = L形側溝材料_単価Ent.名称 + L形側溝材料_単価Ent.形状;
                        復旧list.Add(new 復旧()
                        {
                            Key = CommonConst.計算Key.ます上部_L形側溝材料,
                            タイプ = "",
                            式 = fomula,
                            計算式_文字 = fomula,
                            計算式_数式 = string.Empty,
                            単位 = L形側溝材料_単価Ent.単位,
                            単価 = L形側溝材料_単価Ent.単価コード,
                            計算値 = "1",
                            単価名称 = "L形側溝",
                            CIVILコード = L形側溝材料_単価Ent.CIVILコード,
                        });
                    }
                }
            }

            // One removal and installation row covers both adjustment blocks; a code of 1 or more
            // on either block triggers it.
            if (item.調整ブロック1CODE >= 1 || item.調整ブロック2CODE >= 1)
            {
                string 単価数量 = "1";
                var f1 = "撤去据付工＝" + 単価数量;
                var f2 = string.Empty;

                // The labour price is looked up with block 1's code when it is set, otherwise
                // block 2's. For example, block1 = 0 and block2 = 3 uses 3; when both are set,
                // only block 1's code is used.
                var code = item.調整ブロック1CODE >= 1 ? item.調整ブロック1CODE : item.調整ブロック2CODE;
                var 調整ブロック_撤去据付工_単価Ent = 単価Util.単価情報の取得_調整ブロック撤去据付工(item.単価区分CODE, code);

                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_調整ブロック_撤去据付工,
                    タイプ = "調整ﾌﾞﾛｯｸ",
                    計算式_文字 = f1,
                    計算式_数式 = f2,
                    式 = f1,
                    計算値 = 単価数量,
                    単位 = 調整ブロック_撤去据付工_単価Ent.単位,
                    単価 = 調整ブロック_撤去据付工_単価Ent.単価コード,
                    単価名称 = 単価Util.単価名称の取得(調整ブロック_撤去据付工_単価Ent.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 調整ブロック_撤去据付工_単価Ent.CIVILコード
                });
            }

            // Each set adjustment block then gets its own material row with quantity "1.000" and
            // no "?" check.
            if (item.調整ブロック1CODE >= 1)
            {
                var 調整ブロック_単価Ent1 = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック1CODE);

                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_調整ブロック_ブロック1,
                    計算式_文字 = 単価Util.単価名称の取得(調整ブロック_単価Ent1.CIVILコード),
                    計算式_数式 = string.Empty,
                    式 = 単価Util.単価名称の取得(調整ブロック_単価Ent1.CIVILコード),
                    計算値 = "1.000",
                    単位 = 調整ブロック_単価Ent1.単位,
                    単価 = 調整ブロック_単価Ent1.単価コード,
                    単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                    CIVILコード = 調整ブロック_単価Ent1.CIVILコード,
                });
            }

            if (item.調整ブロック2CODE >= 1)
            {
                var 調整ブロック_単価Ent2 = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック2CODE);

                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_調整ブロック_ブロック2,
                    計算式_文字 = 単価Util.単価名称の取得(調整ブロック_単価Ent2.CIVILコード),
                    計算式_数式 = string.Empty,
                    式 = 単価Util.単価名称の取得(調整ブロック_単価Ent2.CIVILコード),
                    計算値 = "1.000",
                    単位 = 調整ブロック_単価Ent2.単位,
                    単価 = 調整ブロック_単価Ent2.単価コード,
                    単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                    CIVILコード = 調整ブロック_単価Ent2.CIVILコード,
                });
            }


            // The anchor bolt count is a string; the rows are produced only when it converts to a
            // positive decimal.
            if (item.アンカーボルト数.ConvertToDecimal() > 0)
            {
                // The labour row shows the count string exactly as entered, for both its formula
                // and its quantity.
                var t = item.アンカーボルト数;
                var f1 = "ｱﾝｶｰﾎﾞﾙﾄ据付工＝" + t;
                var f2 = string.Empty;

                var アンカーボルト_据付工_単価Ent = 単価Util.単価情報の取得_アンカーボルト据付工(item.単価区分CODE, item.施工区分CODE);
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_アンカーボルト_据付工,
                    タイプ = "ｱﾝｶｰﾎﾞﾙﾄ",
                    計算式_文字 = f1,
                    計算式_数式 = f2,
                    式 = f1,
                    計算値 = t,
                    単位 = アンカーボルト_据付工_単価Ent.単位,
                    単価 = アンカーボルト_据付工_単価Ent.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アンカーボルト_据付工_単価Ent.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アンカーボルト_据付工_単価Ent.CIVILコード,
                });

                // The bolt material row takes the same count, converted to decimal and formatted
                // with ConvertTo3DP_Str_計算用.
                var 数量計算 = item.アンカーボルト数.ConvertToDecimal();
                var アンカーボルト_単価Ent = 単価Util.単価情報の取得_アンカーボルト();
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_アンカーボルト,
                    計算式_文字 = 単価Util.単価名称の取得(アンカーボルト_単価Ent.CIVILコード),
                    計算式_数式 = string.Empty,
                    式 = 単価Util.単価名称の取得(アンカーボルト_単価Ent.CIVILコード),
                    計算値 = 数量計算.ConvertTo3DP_Str_計算用(),
                    単位 = アンカーボルト_単価Ent.単位,
                    単価 = アンカーボルト_単価Ent.単価コード,
                    単価名称 = "ｱﾝｶｰﾎﾞﾙﾄ",
                    CIVILコード = アンカーボルト_単価Ent.CIVILコード,
                });
            }


            //モルタル型枠高計算
            if (item.モルタル型枠高.ConvertToDecimal() > 0)
            {
                // 係数 is the sum shown in 数値: 0.38 + 0.58 = 0.96 for 鋳鉄製補修ます and 0.6 + 0.9 = 1.5
                // for 鉄蓋ます.
                decimal 係数 = 0;
                string 数値 = "";


                switch (item.桝の種類CODE)
                {
                    case (int)CommonConst.桝の種類.鋳鉄製補修ます:
                        係数 = 0.96m;
                        数値 = "(0.38＋0.58)";
                        break;
                    case (int)CommonConst.桝の種類.鉄蓋ます:
                        係数 = 1.5m;
                        数値 = "(0.6＋0.9)";
                        break;
                    // For any other box kind, 係数 stays 0 and 数値 stays empty, so the formula text
                    // starts directly with "×π".
                    default:
                        break;
                }

                // π is turned into a decimal by formatting the double and parsing the text, so its
                // precision is limited to the digits that double.ToString produces. The
                // coefficient and π go to 面積計算, and that result and the mortar height go to 体積計算.
                var モルタル型枠工_計算 = 計算Util.体積計算(計算Util.面積計算(係数, StringExtension.ConvertToDecimal(Math.PI.ToString())), item.モルタル型枠高.ConvertToDecimal());
                var モルタル型枠工_単価Ent = 単価Util.単価情報の取得_モルタル型枠工(item.単価区分CODE, item.モルタル型枠工CODE);
                var モルタル_計算式の文字 = 数値 + "×π×モルタル高";
                // For example, 鋳鉄製補修ます with a height of 0.2 yields the text "(0.38＋0.58)×π×"
                // followed by the formatted height, "＝", and the formatted result.
                var モルタル_計算式の数値 = 数値 + $"×{"π"}×{item.モルタル型枠高.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{モルタル型枠工_計算.ConvertTo3DP_Str_計算用()}";
                復旧list.Add(new 復旧()
                {
                    Key = CommonConst.計算Key.復旧_モルタル型枠工,
                    タイプ = "ﾓﾙﾀﾙ型枠工",
                    計算式_文字 = モルタル_計算式の文字,
                    計算式_数式 = モルタル_計算式の数値,
                    式 = $"{モルタル_計算式の文字}＝{モルタル_計算式の数値}",
                    計算値 = モルタル型枠工_計算.ConvertTo3DP_Str_計算用(),
                    単位 = モルタル型枠工_単価Ent.単位,
                    単価 = モルタル型枠工_単価Ent.単価コード,
                    単価名称 = 単価Util.単価名称の取得(モルタル型枠工_単価Ent.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = モルタル型枠工_単価Ent.CIVILコード,
                });
            }

            return 復旧list;
        }
        #endregion

        #region 復旧工・本復旧間ツリー作成

        /// <summary>
        /// 仮復旧補修ListビューModelリストを作成する。
        /// </summary>
        public List<仮復旧> 仮復旧List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // The first row is a header that is also marked unchangeable; it shows the pavement
            // identifier with the "<<仮復旧>>" tag, and the district and pavement name.
            List<仮復旧> 復旧list = new List<仮復旧>();

            var 工種 = "<<仮復旧>>";
            復旧list.Add(new 仮復旧()
            {
                Key = CommonConst.計算Key.復旧_舗装名称,
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = item.舗装構成.舗装識別番号 + " " + 工種,
                式 = item.舗装構成.地区名 + ":" + item.舗装構成.舗装名称
            });

            // The pavement structure chosen for the item's restoration method is converted to rows
            // by Create舗装1cm換算List_仮復旧. 舗装版破砕面積 is passed both as the third argument and as the
            // last, and the base-course excavation area sits between them.
            復旧list.AddRange(this.Create舗装1cm換算List_仮復旧(item, this.復旧タイプ別_舗装データの取得(item.舗装構成, item.舗装_復旧方法CODE), 計算諸元.舗装版破砕面積
                                                                                    , item.単価区分CODE, item.施工区分CODE, item.舗装_復旧方法CODE, 計算諸元.掘削面積_路盤, 計算諸元.舗装版破砕面積));
            return 復旧list;
        }

        public 舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            // The As直 variants map to the structure without base course first, the As路 variants
            // map to the one with base course first, both 完全復旧 codes map to the permanent
            // structure, and 委託復旧_Co直 maps to the contracted structure.
            switch (復旧タイプコード)
            {
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As路:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case (int)CommonConst.舗装_復旧方法.完全復旧:
                    return vm.舗装構成_本復旧;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤搬入処理:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤搬入処理:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case (int)CommonConst.舗装_復旧方法.委託復旧_Co直:
                    return vm.舗装構成_委託復旧;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直_仮5_路盤再利用:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As路_仮5_路盤再利用:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case (int)CommonConst.舗装_復旧方法.完全復旧_仮5:
                    return vm.舗装構成_本復旧;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直_仮5_路盤再利用なし:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As路_仮5_路盤再利用なし:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5:
                case (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case (int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                // Any code not listed, including unknown values, falls back to the structure
                // without base course first.
                default:
                    return vm.舗装構成_仮復旧_路盤先行なし;
            }
        }
        #endregion

        #region 材料ツリー作成

        /// <summary>
        /// 材料ListビューModelリストを作成する。
        /// </summary>
        public List<材料> 材料List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            var 材料list = new List<材料>();

            // The two code lists are parallel: the first is used when the construction category is
            // 宿舎, and the second for every other category.
            var 汚水マス設置材料宿舎 = new List<string> { "CIVIL-02-001", "CIVIL-02-003", "CIVIL-02-007", "CIVIL-02-009" };
            var 汚水マス設置材料現場 = new List<string> { "CIVIL-02-002", "CIVIL-02-004", "CIVIL-02-008", "CIVIL-02-010" };
            var 汚水マス設置材料ループ = new List<string>();

            if (item.施工区分CODE == (int)CommonConst.施工区分.宿舎)
            {
                汚水マス設置材料ループ = 汚水マス設置材料宿舎;
            }
            else
            {
                汚水マス設置材料ループ = 汚水マス設置材料現場;
            }

            // Each code is looked up by its CIVIL code string, so the rows follow list order.
            foreach (var s in 汚水マス設置材料ループ)
            {
                var Ent = 単価Util.単価情報の取得(s);
                var str = 単価Util.単価名称の取得(Ent.CIVILコード);
                材料list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = str,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単価区分 = str.Contains("緊急") ? 単価区分判定((int)CommonConst.単価区分.緊急工事) : 単価区分判定((int)CommonConst.単価区分.迅速工事),
                    単位 = 単価Util.単位の取得(Ent.CIVILコード),
                    単価 = Ent.単価コード,
                    清算値 = string.Empty,
                    CIVILコード = Ent.CIVILコード,
                });
            }

            // Three auxiliary material codes are always appended after the box materials, with no
            // construction or price category set.
            var 補助工材料リスト = new List<string>();
            補助工材料リスト.Add("CIVIL-03-189");
            補助工材料リスト.Add("CIVIL-03-190");
            補助工材料リスト.Add("CIVIL-03-191");

            foreach (var s in 補助工材料リスト)
            {
                var Ent = 単価Util.単価情報の取得(s);
                材料list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(Ent.CIVILコード),
                    単位 = 単価Util.単位の取得(Ent.CIVILコード),
                    単価 = Ent.単価コード,
                    清算値 = string.Empty,
                    CIVILコード = Ent.CIVILコード,
                });
            }
            return 材料list;
        }
        #endregion

        #region ユーティリティメソッド

        /// <summary>
        /// 復旧舗装1cm換算の計算
        /// </summary>
        private string 復旧用_舗装1cm換算変換(string 舗装厚)
        {
            // Divides the thickness by 10 before formatting with fourth-decimal rounding; for
            // example, "45" becomes 4.5 before formatting.
            return (舗装厚.ConvertToDecimal() / 10).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }
        #endregion

    }
}
