/*
 * Turns each gutter (街きょ) input row of a pavement-tally item into a flat list of 街きょ display and
 * costing rows, each carrying a formula text, a computed quantity and, where it applies, a
 * unit-price lookup. A single method walks 舗装集計_街きょ面積DataModelList in order, and for every source
 * row it first emits three fixed header rows (area, thickness, extension). It then adds work rows
 * whose presence depends on 計算タイプ ("仮復旧部" or "影響範囲部"), ブロック施工タイプ and the pavement structure.
 * Quantities are scaled by 自己負担率/100 unless Is自己負担のみ holds for the item's rate. Every emitted row
 * carries DataNo set to the source row's position, so rows can be traced back to their input.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {
        //== 本復旧
        /// <summary>タイプリスト作成 街きょ面積List作成</summary>
        private List<街きょ> 街きょ面積List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item, decimal 仮復旧As厚)
        {
            // Rows are appended in a fixed order per source row: area, thickness, extension,
            // optional cutting, optional block removal, optional As breaking and disposal,
            // concrete demolition and Co disposal, crushed-stone excavation and disposal, gutter
            // installation, then block material; an empty input list returns an empty list.
            var ret = new List<街きょ>();


            // Select pairs each input row with its zero-based position, and that position becomes
            // DataNo on every row generated from it.
            foreach (var (item街きょ, index) in item.舗装集計_街きょ面積DataModelList.Select((value, index) => (value, index)))
            {
                //1 (1)街きょ面積の求め方
                var 施工箇所 = item街きょ.施工箇所;
                // A blank 施工箇所 falls back to a label from 計算タイプ: "影響範囲部" keeps that name, and
                // every other value, including an unexpected one, is labelled "仮復旧部".
                if (string.IsNullOrWhiteSpace(施工箇所))
                {
                    施工箇所 = item街きょ.計算タイプ == "影響範囲部" ? "影響範囲部" : "仮復旧部";
                }

                // Both branches start with the same area line (block type, optional deduction
                // name, width, length, area); the non-self-only branch appends a second line
                // showing 街きょ面積×自己負担率/100 and the stored 自己負担面積.
                var 式 = string.Empty;
                // Is自己負担のみ is asked several times per row with the same rate; each time it selects
                // between the unscaled display and the display that also shows the self-burden
                // share.
                if (Is自己負担のみ(item.自己負担率))
                {
                    // The printed numbers come from the stored string fields converted and
                    // formatted to three decimals; the area itself is not recomputed here, only
                    // displayed.
                    式 = $"{item街きょ.ブロックタイプ}" + $" 街きょ面積＝施工延長×施工幅{(string.IsNullOrWhiteSpace(item街きょ.舗装控除名称) ? string.Empty : "－" + item街きょ.舗装控除名称)}" +
                               $"＝{StringExtension.ConvertToDecimal(item街きょ.施工幅).ConvertTo3DP_Str_計算用()}×{StringExtension.ConvertToDecimal(item街きょ.施工延長).ConvertTo3DP_Str_計算用()}" +
                               $"＝{StringExtension.ConvertToDecimal(item街きょ.街きょ面積).ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    式 = $"{item街きょ.ブロックタイプ}" + $" 街きょ面積＝施工延長×施工幅{(string.IsNullOrWhiteSpace(item街きょ.舗装控除名称) ? string.Empty : "－" + item街きょ.舗装控除名称)}" +
                               $"＝{StringExtension.ConvertToDecimal(item街きょ.施工幅).ConvertTo3DP_Str_計算用()}×{StringExtension.ConvertToDecimal(item街きょ.施工延長).ConvertTo3DP_Str_計算用()}" +
                               $"＝{StringExtension.ConvertToDecimal(item街きょ.街きょ面積).ConvertTo3DP_Str_計算用()}" + Environment.NewLine +
                               $"自己負担面積＝{StringExtension.ConvertToDecimal(item街きょ.街きょ面積).ConvertTo3DP_Str_計算用()}×{StringExtension.ConvertToDecimal(item.自己負担率).ConvertTo3DP_Str_計算用()}/100" +
                               $"＝{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}";
                }

                // The first row for each source row is a locked summary: 計算値 is the stored area,
                // and 清算値 holds 自己負担面積 only when the rate is not self-only, otherwise it is empty.
                var mm = new 街きょ()
                {
                    変更不可行フラグ = true,
                    タイプ = $"【{施工箇所}】",
                    式 = 式,
                    計算値 = item街きょ.街きょ面積,
                    清算値 = Is自己負担のみ(item.自己負担率) ? string.Empty : item街きょ.自己負担面積,
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty,
                    DataNo = index
                };
                // This row has no Key or price; it exists for display and for carrying DataNo.
                ret.Add(mm);

                //2 (2)砕石厚・エプロン平均厚の求め方
                var エプロン平均厚 = (StringExtension.ConvertToDecimal(item街きょ.前厚) + StringExtension.ConvertToDecimal(item街きょ.後厚)) / 2;
                // Second locked row: the apron average is (前厚+後厚)/2, e.g. 前厚 0.2 and 後厚 0.1 give
                // (0.2+0.1)/2 = 0.15; the line also shows 調整Co厚 and 砕石厚 without using them in a
                // calculation. エプロン平均厚 is reused later for the demolition volume.
                ret.Add(new 街きょ()
                {
                    変更不可行フラグ = true,
                    タイプ = string.Empty,
                    式 = $"エプロン平均厚＝(前厚＋後厚)/2" +
                           $"＝({StringExtension.ConvertToDecimal(item街きょ.前厚).ConvertTo3DP_Str_計算用()}＋{StringExtension.ConvertToDecimal(item街きょ.後厚).ConvertTo3DP_Str_計算用()})/2" +
                           $"＝{エプロン平均厚.ConvertTo3DP_Str_計算用()}" + Environment.NewLine +
                           $"基礎Co厚＝{StringExtension.ConvertToDecimal(item街きょ.調整Co厚).ConvertTo3DP_Str_計算用()}" +
                           $" 基礎砕石厚＝{StringExtension.ConvertToDecimal(item街きょ.砕石厚).ConvertTo3DP_Str_計算用()}",
                    計算値 = エプロン平均厚.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = Const.単位.長さm,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty,
                    DataNo = index
                });

                //3 (1)街きょ延長の求め方
                var 施工延長 = StringExtension.ConvertToDecimal(item街きょ.施工延長);
                // 施工延長 is a shared local: once the else branch scales it, every later step in this
                // iteration (block removal, demolition, installation) uses the scaled value, not
                // the raw input length.
                var 式_施工延長 = "";
                if (Is自己負担のみ(item.自己負担率))
                {
                    式_施工延長 = $"街きょ延長＝施工延長＝{施工延長.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // Example: 施工延長 10.000 with 自己負担率 "50" becomes 10×50/100 = 5.000; the display
                    // keeps the raw 10.000 and the scaled 5.000 side by side.
                    施工延長 *= (StringExtension.ConvertToDecimal(item.自己負担率) / 100);
                    式_施工延長 = $"街きょ延長＝施工延長＝{StringExtension.ConvertToDecimal(item街きょ.施工延長).ConvertTo3DP_Str_計算用()}" + Environment.NewLine +
                                  $"自己負担延長＝{StringExtension.ConvertToDecimal(item街きょ.施工延長).ConvertTo3DP_Str_計算用()}×{item.自己負担率}/100" +
                                  $"＝{施工延長.ConvertTo3DP_Str_計算用()}";
                }

                // Third locked row: 計算値 is always the raw length from the input string, while 清算値
                // carries the scaled length only outside the self-only case.
                ret.Add(new 街きょ()
                {
                    変更不可行フラグ = true,
                    タイプ = string.Empty,
                    式 = 式_施工延長,
                    計算値 = StringExtension.ConvertToDecimal(item街きょ.施工延長).ConvertTo3DP_Str_計算用(),
                    清算値 = Is自己負担のみ(item.自己負担率) ? string.Empty : 施工延長.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.長さm,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty,
                    DataNo = index
                });

                //仮復旧（Co切断）
                if (item街きょ.計算タイプ == "仮復旧部" && !string.IsNullOrWhiteSpace(item街きょ.切断延長)) //仮復旧部 切断延長
                {
                    // Concrete cutting for the provisional part is emitted only when a cut length
                    // was entered; with no cut length the provisional part gets no cutting row at
                    // all.
                    decimal 計算値;
                    string 計算式_文字;
                    string 計算式_数式;
                    if (Is自己負担のみ(item.自己負担率))
                    {
                        // In the self-only case the entered cut length is used as is and the
                        // numeric-formula text is empty, so 式 ends up as the single-line text
                        // form.
                        計算値 = StringExtension.ConvertToDecimal(item街きょ.切断延長);
                        計算式_文字 = $"舗装切断工＝{計算値.ConvertTo3DP_Str_計算用()}";
                        計算式_数式 = string.Empty;
                    }
                    else
                    {
                        // Otherwise the cut length goes through 計算Util.比率計算 with 自己負担率/100, and
                        // the two-line display shows the text formula and the numeric one, e.g.
                        // 8.000×50/100＝4.000.
                        計算値 = 計算Util.比率計算(StringExtension.ConvertToDecimal(item街きょ.切断延長), StringExtension.ConvertToDecimal(item.自己負担率) / 100);
                        計算式_文字 = $"舗装切断工＝切断入力値×自己負担率/100";
                        計算式_数式 = $"{ StringExtension.ConvertToDecimal(item街きょ.切断延長).ConvertTo3DP_Str_計算用()}×{item.自己負担率}/100＝{計算値.ConvertTo3DP_Str_計算用()}";
                    }

                    // The cutting price is looked up as concrete ("Co") using 前厚 as the thickness,
                    // together with the item's 単価区分CODE.
                    var 切断単価 = 単価Util.単価情報の取得_舗装切断工("Co", StringExtension.ConvertToDecimal(item街きょ.前厚), item.単価区分CODE);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_Co_街きょ_仮復旧部_舗装版切断工,
                        タイプ = "Co切断",
                        式 = Is自己負担のみ(item.自己負担率) ? 計算式_文字 : $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 切断単価.単位,
                        単価 = 切断単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(切断単価.CIVILコード),
                        CIVILコード = 切断単価.CIVILコード,
                        DataNo = index
                    });
                }

                //影響範囲
                if (item街きょ.計算タイプ == "影響範囲部")
                {
                    // Unlike the provisional part, the impact-range part always gets a cutting
                    // row; when 切断延長 is blank the length defaults to twice the 施工幅.
                    decimal 計算値;
                    string 計算式_文字;
                    string 計算式_数式;

                    if (Is自己負担のみ(item.自己負担率))
                    {
                        if (string.IsNullOrWhiteSpace(item街きょ.切断延長))
                        {
                            // Example: 施工幅 1.5 gives a default cut length of 1.5×2 = 3.0 through
                            // 計算Util.延長計算.
                            計算値 = 計算Util.延長計算(DecimalExtension.ConvertTo3DP_計算用(item街きょ.施工幅), 2);
                            計算式_文字 = $"舗装版切断工＝施工幅×2＝{DecimalExtension.ConvertTo3DP_計算用(item街きょ.施工幅)}×2＝{DecimalExtension.ConvertTo3DP_計算用(計算値)}";
                            計算式_数式 = string.Empty;
                        }
                        else
                        {
                            計算値 = StringExtension.ConvertToDecimal(item街きょ.切断延長);
                            計算式_文字 = $"舗装切断工＝{StringExtension.ConvertToDecimal(item街きょ.切断延長).ConvertTo3DP_Str_計算用()}";
                            計算式_数式 = string.Empty;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(item街きょ.切断延長))
                        {
                            // The default length 施工幅×2 is scaled by 自己負担率/100 next, e.g.
                            // 1.5×2×50/100 = 1.5.
                            計算値 = 計算Util.比率計算(計算Util.延長計算(DecimalExtension.ConvertTo3DP_計算用(item街きょ.施工幅), 2), StringExtension.ConvertToDecimal(item.自己負担率) / 100);
                            計算式_文字 = $"舗装版切断工＝施工幅×2×自己負担率/100";
                            計算式_数式 = $"{StringExtension.ConvertToDecimal(item街きょ.施工幅).ConvertTo3DP_Str_計算用()}×2×{item.自己負担率}/100＝{計算値.ConvertTo3DP_Str_計算用()}";
                        }
                        else
                        {
                            // An entered cut length overrides the width-based default and is
                            // scaled the same way as in the provisional-part cutting row.
                            計算値 = 計算Util.比率計算(StringExtension.ConvertToDecimal(item街きょ.切断延長), StringExtension.ConvertToDecimal(item.自己負担率) / 100);
                            計算式_文字 = $"舗装切断工＝切断入力値×自己負担率/100";
                            計算式_数式 = $"{StringExtension.ConvertToDecimal(item街きょ.切断延長).ConvertTo3DP_Str_計算用()}×{item.自己負担率}/100＝{計算値.ConvertTo3DP_Str_計算用()}";
                        }
                    }

                    // Same price lookup as the provisional-part cutting; only the Key differs, so
                    // the two rows can be told apart downstream.
                    var 切断単価 = 単価Util.単価情報の取得_舗装切断工("Co", StringExtension.ConvertToDecimal(item街きょ.前厚), item.単価区分CODE);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_Co_街きょ_影響範囲部_舗装版切断工,
                        タイプ = "Co切断",
                        式 = Is自己負担のみ(item.自己負担率) ? 計算式_文字 : $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 切断単価.単位,
                        単価 = 切断単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(切断単価.CIVILコード),
                        CIVILコード = 切断単価.CIVILコード,
                        DataNo = index
                    });


                }//影響範囲


                //4 影響範囲 ブロック再利用
                if (item街きょ.計算タイプ.Equals("影響範囲部")
                    && item街きょ.ブロック施工タイプ.Equals("再利用"))
                {
                    // The removal quantity is the current 施工延長, which at this point is already
                    // scaled by the self-burden rate when the item is not self-only.
                    var 計算式_文字 = $"取外工＝街きょ延長＝{施工延長.ConvertTo3DP_Str_計算用()}";
                    var 計算式_数式 = string.Empty;
                    // The block master entry is found by matching its 名称 to ブロックタイプ, taking the
                    // first match, and its 取外工単価 selects the unit price.
                    var 街きょブロック = CacheDataStore.街きょList.Where(a => a.名称.Equals(item街きょ.ブロックタイプ)).FirstOrDefault();
                    var 単価 = 単価Util.単価情報の取得(街きょブロック.取外工単価);

                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_ブロック取外工,
                        タイプ = "ブロック取外",
                        式 = 計算式_文字,
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        計算値 = 施工延長.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                        DataNo = index
                    });
                }

                //仮復旧 As破砕・As処分
                if (item街きょ.計算タイプ.Equals("仮復旧部")
                    && 舗装Util.本復旧計算用_仮復旧部_Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE))
                {
                    // This branch runs only for provisional parts whose structure, per 舗装Util, has
                    // asphalt in the surface or base layer; the As thickness comes from the same
                    // structure and 復旧タイプCODE.
                    var As厚 = 舗装Util.本復旧計算用_仮復旧部_As厚の取得(item.舗装構成, item.復旧タイプCODE);

                    // Breaking uses 自己負担面積 directly as the provisional area, in both the self-only
                    // and shared cases, rather than 街きょ面積.
                    var 計算式_文字 = $"As舗装版破砕工＝仮復旧面積＝{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}";
                    var 計算式_数式 = string.Empty;
                    // The breaking price is chosen by material "As", the As thickness, both item
                    // codes, and the 本復旧単独 calculation type.
                    var 単価 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.本復旧単独, false);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_As_街きょ_仮復旧部_舗装版破砕工,
                        タイプ = "As舗装版破砕",
                        式 = 計算式_文字,
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        計算値 = StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                        DataNo = index
                    });

                    // The As disposal volume is area × As thickness, e.g. 4.000 m² × 0.050 =
                    // 0.200, and is priced as asphalt-concrete disposal.
                    var 計算値 = 計算Util.体積計算(StringExtension.ConvertToDecimal(item街きょ.自己負担面積), As厚);
                    var 文字式 = $"仮復旧面積×As厚";
                    var 数値式 = $"{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{計算値.ConvertTo3DP_Str_計算用()}";

                    var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_街きょ_仮復旧部_As処分,
                        タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                        式 = $"{文字式}{Environment.NewLine}{数値式}",
                        計算式_文字 = 文字式,
                        計算式_数式 = 数値式,
                        計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価_アスコン等処分工.単位,
                        単価 = 単価_アスコン等処分工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                        CIVILコード = 単価_アスコン等処分工.CIVILコード,
                        DataNo = index
                    });
                }


                //5 影響範囲 新品施工 or ブロック再利用
                if (item街きょ.計算タイプ.Equals("影響範囲部"))
                {
                    // Any ブロック施工タイプ other than "新品" takes the else branch, so reuse and every
                    // other value share the demolition-without-block formula.
                    if (item街きょ.ブロック施工タイプ.Equals("新品"))
                    {
                        // The four arguments are passed in the order the display text lays them
                        // out: 自己負担面積, the summed apron average and 調整Co厚, the fixed 0.033, and
                        // the current (possibly scaled) 施工延長.
                        var 計算値 = 計算Util.積算の合計(StringExtension.ConvertToDecimal(item街きょ.自己負担面積), エプロン平均厚 + StringExtension.ConvertToDecimal(item街きょ.調整Co厚), 0.033m, 施工延長);
                        var 文字式 = $"街きょ面積×(エプロン平均厚＋調整Co厚)＋0.033×街きょ延長";
                        var 数値式 = $"{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}×({エプロン平均厚}＋{StringExtension.ConvertToDecimal(item街きょ.調整Co厚).ConvertTo3DP_Str_計算用()})" +
                            $"＋0.033×{StringExtension.ConvertToDecimal(item街きょ.施工延長)}＝{計算値.ConvertTo3DP_Str_計算用()}";

                        // Both the demolition row and the Co disposal row below use the same Key
                        // pair as the reuse branch; only the labels and quantity formula differ.
                        var 単価_コンクリートこわし工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                        ret.Add(new 街きょ()
                        {
                            Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_エプロンこわし_コンクリートこわし工,
                            タイプ = $"ブロック＋エプロンこわし{Environment.NewLine}コンクリートこわし工",
                            式 = $"{文字式}{Environment.NewLine}{数値式}",
                            計算式_文字 = 文字式,
                            計算式_数式 = 数値式,
                            計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                            清算値 = string.Empty,
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価_コンクリートこわし工.単位,
                            単価 = 単価_コンクリートこわし工.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価_コンクリートこわし工.CIVILコード),
                            CIVILコード = 単価_コンクリートこわし工.CIVILコード,
                            DataNo = index
                        });

                        // Co disposal takes the same 計算値 as the demolition row just emitted, so
                        // disposed volume always equals the demolished volume.
                        var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                        ret.Add(new 街きょ()
                        {
                            Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_Co処分,
                            タイプ = "Co処分",
                            式 = "アスコン等処分工＝Coこわし量",
                            計算式_文字 = "アスコン等処分工＝Coこわし量",
                            計算式_数式 = string.Empty,
                            計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                            清算値 = string.Empty,
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価_アスコン等処分工.単位,
                            単価 = 単価_アスコン等処分工.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                            CIVILコード = 単価_アスコン等処分工.CIVILコード,
                            DataNo = index
                        });
                    }
                    else //新品施工以外はブロック再利用
                    {
                        // For reuse the volume is only area × (apron average + adjust Co), e.g.
                        // 4.000×(0.15+0.10) = 1.000, with no length-based term.
                        var 計算値 = 計算Util.体積計算(StringExtension.ConvertToDecimal(item街きょ.自己負担面積), (エプロン平均厚 + StringExtension.ConvertToDecimal(item街きょ.調整Co厚)));
                        var 文字式 = $"街きょ面積×(エプロン平均厚＋調整Co厚)";
                        var 数値式 = $"{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}×({エプロン平均厚}＋{StringExtension.ConvertToDecimal(item街きょ.調整Co厚).ConvertTo3DP_Str_計算用()})" +
                                $"＝{計算値.ConvertTo3DP_Str_計算用()}";

                        var 単価_コンクリートこわし工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                        ret.Add(new 街きょ()
                        {
                            Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_エプロンこわし_コンクリートこわし工,
                            タイプ = $"エプロンこわし{Environment.NewLine}コンクリートこわし工",
                            式 = $"{文字式}{Environment.NewLine}{数値式}",
                            計算式_文字 = 文字式,
                            計算式_数式 = 数値式,
                            計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                            清算値 = string.Empty,
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価_コンクリートこわし工.単位,
                            単価 = 単価_コンクリートこわし工.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価_コンクリートこわし工.CIVILコード),
                            CIVILコード = 単価_コンクリートこわし工.CIVILコード,
                            DataNo = index
                        });


                        // As in the new-block branch, disposal repeats the demolition volume under
                        // the Co disposal price.
                        var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                        ret.Add(new 街きょ()
                        {
                            Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_Co処分,
                            タイプ = "Co処分",
                            式 = "アスコン等処分工＝Coこわし量",
                            計算式_文字 = "アスコン等処分工＝Coこわし量",
                            計算式_数式 = string.Empty,
                            計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                            清算値 = string.Empty,
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価_アスコン等処分工.単位,
                            単価 = 単価_アスコン等処分工.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                            CIVILコード = 単価_アスコン等処分工.CIVILコード,
                            DataNo = index
                        });
                    }
                }


                //6 仮復旧 砕石・発生土処分
                if (item街きょ.計算タイプ.Equals("仮復旧部"))
                {
                    // Provisional-part excavation is 自己負担面積×(前厚+調整Co厚−仮復旧As厚); e.g.
                    // 4.000×(0.20+0.10−0.05) = 1.000. 仮復旧As厚 is the method's parameter and is used
                    // only here.
                    var 計算値 = 計算Util.体積計算(StringExtension.ConvertToDecimal(item街きょ.自己負担面積), StringExtension.ConvertToDecimal(item街きょ.前厚) + StringExtension.ConvertToDecimal(item街きょ.調整Co厚) - 仮復旧As厚);
                    var 文字式 = $"街きょ面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚－仮復旧AS厚)";
                    var 数値式 = $"{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}" +
                        $"×({StringExtension.ConvertToDecimal(item街きょ.前厚).ConvertTo3DP_Str_計算用()}＋{StringExtension.ConvertToDecimal(item街きょ.調整Co厚).ConvertTo3DP_Str_計算用()}－{仮復旧As厚.ConvertTo3DP_Str_計算用()})" +
                        $"＝{計算値.ConvertTo3DP_Str_計算用()}";

                    // Excavation is priced only by 単価区分CODE, while the disposal lookup below also
                    // takes 施工区分CODE and 発生土処分方法CODE.
                    var 単価_砕石_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_街きょ_仮復旧部_砕石掘削掘削工,
                        タイプ = $"砕石掘削{Environment.NewLine}掘削工",
                        式 = $"{文字式}{Environment.NewLine}{数値式}",
                        計算式_文字 = 文字式,
                        計算式_数式 = 数値式,
                        計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価_砕石_掘削工.単位,
                        単価 = 単価_砕石_掘削工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_砕石_掘削工.CIVILコード),
                        CIVILコード = 単価_砕石_掘削工.CIVILコード,
                        DataNo = index
                    });

                    // Crushed-stone disposal reuses the excavation volume, so both rows always
                    // carry the same 計算値.
                    var 単価_発生土処分工Hairo = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_街きょ_仮復旧部_砕石処分,
                        タイプ = "砕石処分",
                        式 = $"発生土処分工＝砕石掘削量",
                        計算式_文字 = $"発生土処分工＝砕石掘削量",
                        計算式_数式 = string.Empty,
                        計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価_発生土処分工Hairo.単位,
                        単価 = 単価_発生土処分工Hairo.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_発生土処分工Hairo.CIVILコード),
                        CIVILコード = 単価_発生土処分工Hairo.CIVILコード,
                        DataNo = index
                    });
                }

                //7 影響範囲 砕石・発生土処分
                if (item街きょ.計算タイプ.Equals("影響範囲部"))
                {
                    //本復旧影響範囲 砕石掘削
                    if (!Is路盤先行(item.復旧タイプCODE) && StringExtension.ConvertToDecimal(item街きょ.砕石厚) > 0)
                    {
                        // Reached only when Is路盤先行 is false for the item's 復旧タイプCODE and 砕石厚 is
                        // positive; a zero or blank 砕石厚 emits neither this row nor the disposal
                        // row.
                        var 計算値 = 計算Util.体積計算(StringExtension.ConvertToDecimal(item街きょ.自己負担面積), StringExtension.ConvertToDecimal(item街きょ.砕石厚));
                        var 文字式 = $"街きょ面積×砕石厚";
                        var 数値式 = $"{StringExtension.ConvertToDecimal(item街きょ.自己負担面積).ConvertTo3DP_Str_計算用()}×{StringExtension.ConvertToDecimal(item街きょ.砕石厚).ConvertTo3DP_Str_計算用()}" +
                            $"＝{計算値.ConvertTo3DP_Str_計算用()}";

                        var 単価_砕石_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
                        ret.Add(new 街きょ()
                        {
                            Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_砕石掘削掘削工,
                            タイプ = $"砕石掘削{Environment.NewLine}掘削工",
                            式 = $"{文字式}{Environment.NewLine}{数値式}",
                            計算式_文字 = 文字式,
                            計算式_数式 = 数値式,
                            計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                            清算値 = string.Empty,
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価_砕石_掘削工.単位,
                            単価 = 単価_砕石_掘削工.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価_砕石_掘削工.CIVILコード),
                            CIVILコード = 単価_砕石_掘削工.CIVILコード,
                            DataNo = index
                        });

                        // As in the provisional part, the disposal quantity equals the excavation
                        // quantity just computed.
                        var 単価_発生土処分工Hairo = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
                        ret.Add(new 街きょ()
                        {
                            Key = CommonConst.計算Key.本復旧_街きょ_影響範囲部_砕石処分,
                            タイプ = "砕石処分",
                            式 = $"発生土処分工＝砕石掘削量",
                            計算式_文字 = $"発生土処分工＝砕石掘削量",
                            計算式_数式 = string.Empty,
                            計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                            清算値 = string.Empty,
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価_発生土処分工Hairo.単位,
                            単価 = 単価_発生土処分工Hairo.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価_発生土処分工Hairo.CIVILコード),
                            CIVILコード = 単価_発生土処分工Hairo.CIVILコード,
                            DataNo = index
                        });
                    }
                }


                //街きょ
                {
                    // The installation row is emitted for every source row, whatever its type, and
                    // its quantity is the current 施工延長, scaled when the rate is not self-only.
                    var 計算値 = 施工延長;
                    var 文字式 = $"街きょ設置工＝街きょ延長＝{計算値.ConvertTo3DP_Str_計算用()}";
                    var 数値式 = string.Empty;
                    // The gutter ID is taken from the block master entry whose 名称 matches ブロックタイプ;
                    // FirstOrDefault gives the ID type's default when no name matches, and that
                    // value is passed on to the price lookup.
                    var 街きょID = CacheDataStore.街きょList.Where(a => a.名称.Equals(item街きょ.ブロックタイプ)).Select(a => a.ID).FirstOrDefault();
                    var 単価 = 単価Util.単価情報の取得_街きょ設置工(街きょID, item.単価区分CODE);

                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_街きょ_街きょ復旧,
                        タイプ = "街きょ復旧",
                        式 = 文字式,
                        計算式_文字 = 文字式,
                        計算式_数式 = 数値式,
                        計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード,
                        DataNo = index
                    });
                }


                //街きょ材料 Ver2.1
                if (item街きょ.ブロック施工タイプ.Equals("新品"))
                {
                    // Block material is emitted only for new blocks; its quantity is a ratio,
                    // 1×(計算諸元.自己負担率/100), e.g. 50 gives 0.500, and it is forced to 1 when the
                    // item's rate is self-only.
                    var 比率 = 計算Util.比率計算(1, 計算諸元.自己負担率 / 100);
                    if (Is自己負担のみ(item.自己負担率))
                    {
                        比率 = 1;
                    }

                    // The material unit-price code is read from the block master entry matched by
                    // name, and that code selects the material price.
                    var 材料単価コード = CacheDataStore.街きょList.Where(a => a.名称.Equals(item街きょ.ブロックタイプ)).FirstOrDefault().材料単価コード;
                    var 単価 = 単価Util.単価情報の取得(材料単価コード);
                    ret.Add(new 街きょ()
                    {
                        Key = CommonConst.計算Key.本復旧_街きょ_ブロック材料,
                        タイプ = "ブロック材料",
                        式 = 単価Util.単価名称の取得(単価.CIVILコード),
                        計算式_文字 = 単価Util.単価名称の取得(単価.CIVILコード),
                        計算式_数式 = string.Empty,
                        計算値 = 比率.ConvertTo3DP_Str_計算用(),
                        清算値 = string.Empty,
                        施工区分 = string.Empty,
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = string.Empty,
                        CIVILコード = 単価.CIVILコード,
                        DataNo = index
                    });
                }

            }


            //街きょ面積List作成
            return ret;
        }
    }
}
