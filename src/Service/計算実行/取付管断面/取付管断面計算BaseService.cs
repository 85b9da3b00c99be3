/*
 * Builds the rows of a cost-calculation sheet for a 取付管 section. Each public method takes the
 * screen item and a 計算諸元 set, computes one quantity group, looks up the matching unit price
 * through 単価Util, and returns a fresh list of row objects. Each row carries a key, a type label, a
 * worded formula, the same formula with numbers, the value as a string and the price fields. Most
 * work rows are followed by a companion row (soil disposal, improved-soil haulage or concrete
 * disposal) that reuses the same computed quantity. The excavation and backfill builders add
 * pipe-deduction rows only when the per-metre deduction is non-zero, and the ブロック系 variants
 * subtract 総厚 from the average depth where the others use the full depth.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.CommonConst;
using 計算諸元データ = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;

namespace 精算システム_維持補修.Service.計算実行.取付管断面 {
    /// <summary>
    /// Declares no fields of its own; every method reads only its arguments and the results of the
    /// helper lookups it calls, and returns a newly created list.
    /// </summary>
    public class 取付管断面計算BaseService : 断面計算BaseService {

        /// <summary>
        /// 共通：舗装版切断工　計上なしList作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 共通_計上なし_舗装版切断工List作成(
            精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item,
            計算諸元データ.取付管_本管断面Base 計算諸元, string ブロック厚, string 基礎Co厚) {

            // Builds a one-row list for a Co cutting item that is shown but not charged. The
            // length is still computed and displayed, but 清算値 is forced to "0" and 式 gets a note
            // naming the surface type from 工種名の取得.
            var 　舗装版切断工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工>();

            // The deduction arrives as a string on the item and is parsed here, so the arithmetic
            // below works in decimal.
            var 共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            // Cut length is 延長計算 of the excavation length with factor 2, minus the input
            // deduction, and the label below reads it as 掘削延長×2. Following that label, a length of
            // 3 with a deduction of 0.5 gives 3×2−0.5 = 5.5. The result is not clamped, so a
            // deduction larger than the doubled length yields a negative length.
            var 計算式_切断長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 共通_掘削埋戻_切断控除長;
            // The price lookup key combines the block thickness and the base concrete thickness,
            // both parsed from strings, through 計算Util.合算.
            var 合算_Co = 計算Util.合算(ブロック厚.ConvertToDecimal(), 基礎Co厚.ConvertToDecimal());
            // The price record supplies the unit, price code and CIVILコード for the row, and the
            // price name is looked up again from that CIVILコード.
            var 舗装版切断工単価 = 単価Util.単価情報の取得_舗装切断工("Co", 合算_Co, item.単価区分CODE);

            var 計算項目名_切断長 = "掘削延長×2－控除長";
            // The displayed formula formats the excavation length, the deduction and the result
            // from the same decimals used in the arithmetic, so the text and 計算値 agree.
            var 計算式表記_切断長 = string.Format("{0}×2－{1}＝{2}",
                                          計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                          共通_掘削埋戻_切断控除長.ConvertTo3DP_Str_計算用(),
                                          計算式_切断長.ConvertTo3DP_Str_計算用()
            );

            //Ｃｏ切断舗装版切断工
            舗装版切断工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工() {
                Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = "Co切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算項目名_切断長,
                計算式_数式 = 計算式表記_切断長,
                式 = string.Format("{0}" + Environment.NewLine + "{1} ※{2}の為計上しない。",
                                        計算項目名_切断長,
                                        計算式表記_切断長,
                                        工種名の取得(item.路面状況CODE)
                    ),
                計算値 = 計算式_切断長.ConvertTo3DP_Str_計算用(),
                清算値 = "0",
                単位 = 舗装版切断工単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 舗装版切断工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(舗装版切断工単価.CIVILコード),
                CIVILコード = 舗装版切断工単価.CIVILコード
            });

            // The list always holds exactly one row.
            return 舗装版切断工List;
        }

        /// <summary>
        /// 共通：舗装版切断工　計上あり作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 共通_計上あり_舗装版切断工List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, 計算諸元データ.取付管_本管断面Base 計算諸元, string ブロック厚, string 基礎Co厚) {

            // Produces the same Co cutting row as the uncharged version, but without 清算値 and
            // without the note in 式. It also differs in how the thickness key and the displayed
            // deduction are converted.
            var 　舗装版切断工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工>();

            var 共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            var 計算式_切断型 = "Co";
            // Here the thickness key is the plain decimal sum of the values ConvertTo3DP_計算用
            // returns for each string, instead of 計算Util.合算 on ConvertToDecimal values.
            var 舗装版切断工単価 = 単価Util.単価情報の取得_舗装切断工(計算式_切断型,　
                ブロック厚.ConvertTo3DP_計算用() + 基礎Co厚.ConvertTo3DP_計算用(),
                item.単価区分CODE);
            var 計算式_切断長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 共通_掘削埋戻_切断控除長;

            var 計算項目名_切断長 = "掘削延長×2－控除長";
            // The deduction shown in the text is formatted straight from the input string with
            // StrConvertTo3DP_Str. The arithmetic uses the ConvertToDecimal value, so the text and
            // the calculation come from two separate conversions of the same string.
            var 計算式表記_切断長 = string.Format("{0}×2－{1}＝{2}",
                                          計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                          item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str(),
                                          計算式_切断長.ConvertTo3DP_Str_計算用()
            );

            //Ｃｏ切断舗装版切断工
            舗装版切断工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工() {
                Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = 計算式_切断型 + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算項目名_切断長,
                計算式_数式 = 計算式表記_切断長,
                式 = string.Format("{0}" + Environment.NewLine + "{1}",
                                        計算項目名_切断長,
                                        計算式表記_切断長
                    ),
                計算値 = 計算式_切断長.ConvertTo3DP_Str_計算用(),
                単位 = 舗装版切断工単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 舗装版切断工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(舗装版切断工単価.CIVILコード),
                CIVILコード = 舗装版切断工単価.CIVILコード
            });

            // Always a single row.
            return 舗装版切断工List;
        }

        /// <summary>
        /// 共通：掘削工　路床掘削掘削工List作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削> 共通_掘削工_路床掘削List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, Boolean 施工単価使用, int 既設取付管CODE, 計算諸元データ.取付管_本管断面Base 計算諸元) {

            // Builds the subgrade excavation row, its soil-disposal row and, when an existing pipe
            // has a non-zero per-metre deduction, two pipe-deduction rows.
            var 　掘削工_路床掘削List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削>();

            // The existing pipe's per-metre deduction comes from 取付管Util with the third argument
            // false. The backfill builders pass true for the new pipe, so the two lookups differ
            // in that flag and in the code passed.
            decimal 既設_ｍ当り掘削控除量 = 精算システム_維持補修.Util.取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, 施工単価使用, false);
            // The total pipe deduction is derived from the per-metre value and item.掘削延長, while
            // the detail row built further down prints 計算諸元.掘削延長.
            decimal 既設取付管控除量 = 管控除の計算(既設_ｍ当り掘削控除量, item.掘削延長);
            var 共通_掘削埋戻_掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // Volume is 体積計算(excavation area, average depth), minus the pipe deduction, minus the
            // input deduction. If 体積計算 multiplies as the label states, area 2, depth 1.5, pipe 0.1
            // and deduction 0.2 give 2×1.5−0.1−0.2 = 2.7. Negative results are not clamped.
            decimal 計算式_路床掘削 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深) - 既設取付管控除量 - 共通_掘削埋戻_掘削路床控除量;
            var 路床掘削工単価 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // The disposal price uses the "路床" key plus the price class, construction class and
            // disposal-method codes from the item.
            var 発生土処分工単価 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            var 計算項目名_路床掘削 = "掘削面積×平均掘削深－管控除－掘削控除量";
            var 計算式表記_路床掘削 = string.Format("{0}×{1}－{2}－{3}＝{4}",
                                              計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                                              計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                              既設取付管控除量.ConvertTo3DP_Str_計算用(),
                                              共通_掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用(),
                                              計算式_路床掘削.ConvertTo3DP_Str_計算用()
                                              );

            // With a zero per-metre value, the worded formula and its numbers drop the 管控除 term.
            // 計算式_路床掘削 is not recomputed, so only the text changes.
            if (既設_ｍ当り掘削控除量 == 0) {
                計算項目名_路床掘削 = "掘削面積×平均掘削深－掘削控除量";
                計算式表記_路床掘削 = string.Format("{0}×{1}－{2}＝{3}",
                                             計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                                             計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                              共通_掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用(),
                                              計算式_路床掘削.ConvertTo3DP_Str_計算用()
                                             );
            }

            var 　路床掘削工 = new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算項目名_路床掘削,
                計算式_数式 = 計算式表記_路床掘削,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_路床掘削, 計算式表記_路床掘削),
                計算値 = 計算式_路床掘削.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削工単価.単位,
                単価 = 路床掘削工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削工単価.CIVILコード
            };
            掘削工_路床掘削List.Add(路床掘削工);


            // The disposal row reuses the excavation volume, so both rows always show the same
            // 計算値.
            var 計算式_発生土処分 = 計算式_路床掘削;

            //発生土処分工
            掘削工_路床掘削List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 計算式_発生土処分.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工単価.単位,
                単価 = 発生土処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価.CIVILコード
            });


            // The deduction rows are appended under the same zero test that switched the text
            // above. The first is a header row holding only 式 and the locked flag; the second has
            // a key, label and volume unit but no 計算値.
            if (既設_ｍ当り掘削控除量 != 0) {
                //================================================================================================
                //管控除
                掘削工_路床掘削List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                    変更不可行フラグ = true,
                    式 = "管控除",

                });

                // The label and numbers are packed into one string. For example, 0.05 per metre
                // over 3 m gives m当り控除量×掘削延長＝0.05×3＝0.15 (digits as ConvertTo3DP_Str_計算用 renders
                // them).
                var 計算式表記_m当り控除量 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}",
                    既設_ｍ当り掘削控除量.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    既設取付管控除量.ConvertTo3DP_Str_計算用());
                // 計算式_数式 of the detail row is set from this empty string, so in this method only
                // 計算式_文字 and 式 carry the deduction text.
                var 計算式_文字 = string.Empty;
                掘削工_路床掘削List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                    Key = 計算Key.既設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "既設取付管",
                    計算式_文字 = 計算式表記_m当り控除量,
                    計算式_数式 = 計算式_文字,
                    式 = 計算式表記_m当り控除量,
                    単位 = 精算システム_維持補修.Const.単位.体積

                });
            }
            // Row order is excavation, then disposal, then the optional header and detail rows, so
            // the list holds two or four rows.
            return 掘削工_路床掘削List;
        }


        /// <summary>
        /// 共通：埋戻工　埋戻工List作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工> 共通_埋戻工List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, Boolean 施工単価使用, int 新設取付管CODE, 計算諸元データ.取付管_本管断面Base 計算諸元) {

            // Builds the backfill row, its improved-soil haulage row and, when the new pipe's
            // per-metre deduction is non-zero, the two pipe-deduction rows.
            var 　埋戻工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工>();

            // The new pipe's per-metre value is fetched with the flag true.
            decimal 新設_ｍ当り掘削控除量 = 精算システム_維持補修.Util.取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用, true);
            // A code of -1 replaces the lookup result with the fixed 0.021. Because that is
            // non-zero, this case always gets the deduction text and the deduction rows below.
            if (新設取付管CODE == -1) {
                新設_ｍ当り掘削控除量 = 0.021m;
            }
            // The deduction length is item.掘削延長, the same source the excavation builders use.
            decimal 新設取付管控除量 = 管控除の計算(新設_ｍ当り掘削控除量, item.掘削延長);
            // Backfill volume uses 埋戻面積 with the same average depth as excavation, minus the
            // new-pipe deduction and the item's backfill deduction parsed from its string. For
            // example, 1.8×1.5−0.021×3−0 = 2.637 under the multiply reading of the labels.
            decimal 計算式_埋戻工 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深) - 新設取付管控除量 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 埋戻工単価 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // The haulage price depends on the price class, construction class and haulage-method
            // codes.
            var 改良土運搬工単価 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            var 計算項目名_埋戻工 = "埋戻面積×平均掘削深－管控除－埋戻控除量";
            var 計算式表記_埋戻工 = string.Format("{0}×{1}－{2}－{3}＝{4}",
                                           計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                                           計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                           新設取付管控除量.ConvertTo3DP_Str_計算用(),
                                           item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str(),
                                           計算式_埋戻工.ConvertTo3DP_Str_計算用());

            // This only changes the text; the volume above already includes whatever 管控除の計算
            // returned.
            if (新設_ｍ当り掘削控除量 == 0) {
                計算項目名_埋戻工 = "埋戻面積×平均掘削深－埋戻控除量";
                計算式表記_埋戻工 = string.Format("{0}×{1}－{2}＝{3}",
                                           計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                                           計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                           item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str(),
                                           計算式_埋戻工.ConvertTo3DP_Str_計算用());
            }

            //==============================================================================
            //埋戻工埋戻
            埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 計算項目名_埋戻工,
                計算式_数式 = 計算式表記_埋戻工,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_埋戻工, 計算式表記_埋戻工),
                計算値 = 計算式_埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工単価.CIVILコード
            });

            //改良土運搬工
            埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 計算式_埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工単価.単位,
                単価 = 改良土運搬工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工単価.CIVILコード
            });

            // The deduction rows appear only for a non-zero per-metre value, which includes every
            // -1 code because of the override above.
            if (新設_ｍ当り掘削控除量 != 0) {
                //================================================================================================
                //管控除
                埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                    変更不可行フラグ = true,
                    式 = "管控除",

                });

                var 計算項目名_m当り控除量 = "m当り控除量×掘削延長";
                // Unlike the excavation builders, this row keeps the label in 計算式_文字 and the
                // numbers in 計算式_数式, and joins both with a newline in 式.
                var 計算式表記_m当り控除量 = string.Format("{0}×{1}＝{2}",
                    新設_ｍ当り掘削控除量.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    新設取付管控除量.ConvertTo3DP_Str_計算用()
                    );

                埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                    Key = 計算Key.新設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "新設取付管",
                    計算式_文字 = 計算項目名_m当り控除量,
                    計算式_数式 = 計算式表記_m当り控除量,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_m当り控除量, 計算式表記_m当り控除量),
                    単位 = 精算システム_維持補修.Const.単位.体積
                });
            }
            // The haulage row has no タイプ set, so its label depends on the row type's default.
            return 埋戻工List;
        }


        /// <summary>
        /// 共通：舗装版破砕工　Coこわしコンクリートこわし工List作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工> 共通_ブロック系_舗装版破砕工List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, 計算諸元データ.ブロック系断面Base 計算諸元, CommonConst.取付管_路面状況 路面状況タイプ) {

            // Returns three rows when ブロック施工タイプ equals 0 (removal plus the two base concrete rows)
            // and four otherwise (Co breaking, its disposal, and the two base concrete rows).
            var 　舗装版破砕工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工>();

            // Both prices are fetched before the branch because the breaking and disposal prices
            // are also used for the base concrete rows added in every case.
            var 舗装版破砕工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            var アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

            // Type 0 charges only a removal row. Any other value charges Co breaking of the block
            // layer plus its disposal.
            if (計算諸元.ブロック施工タイプ.Equals(0)) {
                //残存ブロック施工タイプが0の場合は残存取り外し工を計上する。

                var 計算項目名_取り外し工 = string.Format("取外工＝{0}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());
                // The removal row has no numeric formula; its text is only 取外工＝width.
                var 計算式_取り外し工 = string.Empty;

                単価EntityDataModel 取外工単価;
                // The removal price depends on the surface type. L形側溝 and 植栽ブロック have their own
                // lookups, and every other surface falls through to the generic block removal
                // price.
                switch (路面状況タイプ) {
                    case CommonConst.取付管_路面状況.L形側溝:
                        //残存L形側溝取り外し
                        取外工単価 = 単価Util.単価情報の取得_L型側溝ブロック取外工(item.単価区分CODE);
                        break;

                    case CommonConst.取付管_路面状況.植栽ブロック:
                        //路面状況が植栽ブロック施工タイプが0の場合は植栽残地取外し工を採用する
                        取外工単価 = 単価Util.単価情報の取得_植栽ブロック取外工(item.単価区分CODE);
                        break;

                    default:
                        //残存歩車道取外し
                        取外工単価 = 単価Util.単価情報の取得_ブロック取外工(item.単価区分CODE);
                        break;
                }

                // The removal quantity is the excavation width itself, not a volume, formatted the
                // same way as the other values.
                舗装版破砕工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工 {
                    Key = CommonConst.計算Key.ブロック取外工,
                    タイプ = "ブロック取外",
                    計算式_文字 = 計算項目名_取り外し工,
                    計算式_数式 = 計算式_取り外し工,
                    式 = 計算項目名_取り外し工,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 取外工単価.単位,
                    単価 = 取外工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(取外工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 取外工単価.CIVILコード
                });
            }
            else {
                // Co breaking volume is block area × block thickness, for example 1.2 × 0.15 =
                // 0.18 under the multiply reading. The disposal row that follows reuses this
                // value.
                var 計算式_Coこわし = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.ブロック厚);
                var 計算項目名_Coブロック = "ブロック面積×ブロック厚";
                var 計算式_Coブロック = string.Format("{0}×{1}＝{2}",
                    計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                    計算諸元.ブロック厚.ConvertTo3DP_Str_計算用(),
                    計算式_Coこわし.ConvertTo3DP_Str_計算用()
                    );

                //Coこわしコンクリートこわし工呼び出し
                舗装版破砕工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工 {
                    Key = CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算項目名_Coブロック,
                    計算式_数式 = 計算式_Coブロック,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_Coブロック, 計算式_Coブロック),
                    計算値 = 計算式_Coこわし.ConvertTo3DP_Str_計算用(),
                    単位 = 舗装版破砕工単価.単位,
                    単価 = 舗装版破砕工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装版破砕工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 舗装版破砕工単価.CIVILコード
                });

                //Ｃｏこわしコンクリートこわし工アスコン等処分工呼び出し
                舗装版破砕工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工 {
                    Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算式_Coこわし.ConvertTo3DP_Str_計算用(),
                    単位 = アスコン等処分工単価.単位,
                    単価 = アスコン等処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン等処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アスコン等処分工単価.CIVILコード
                });
            }


            decimal 計算式_Co基礎Coこわし量;
            string 計算項目名_Co基礎Coブロック;
            string 計算式_Co基礎Coブロック;

            // Base concrete breaking is added whichever branch ran. Its volume is block area ×
            // base concrete thickness, and it is followed by its own disposal row under a separate
            // key.
            計算式_Co基礎Coこわし量 = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.基礎Co厚);
            計算項目名_Co基礎Coブロック = "ブロック面積×基礎Co厚";
            計算式_Co基礎Coブロック = string.Format("{0}×{1}＝{2}",
                計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用(),
                計算式_Co基礎Coこわし量.ConvertTo3DP_Str_計算用()
                );

            //基礎Coこわしコンクリートこわし工呼び出し
            舗装版破砕工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工 {
                Key = CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                タイプ = "基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
                計算式_文字 = 計算項目名_Co基礎Coブロック,
                計算式_数式 = 計算式_Co基礎Coブロック,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_Co基礎Coブロック, 計算式_Co基礎Coブロック),
                計算値 = 計算式_Co基礎Coこわし量.ConvertTo3DP_Str_計算用(),
                単位 = 舗装版破砕工単価.単位,
                単価 = 舗装版破砕工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(舗装版破砕工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 舗装版破砕工単価.CIVILコード
            });

            //Ｃｏこわしコンクリートこわし工アスコン等処分工呼び出し
            舗装版破砕工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工 {
                Key = CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工,
                タイプ = "Co処分",
                計算式_文字 = "アスコン等処分工＝Coこわし量",
                計算式_数式 = string.Empty,
                式 = "アスコン等処分工＝Coこわし量",
                計算値 = 計算式_Co基礎Coこわし量.ConvertTo3DP_Str_計算用(),
                単位 = アスコン等処分工単価.単位,
                単価 = アスコン等処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスコン等処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = アスコン等処分工単価.CIVILコード

            });

            // Returns the three- or four-row list described above.
            return 舗装版破砕工List;
        }

        /// <summary>
        /// 共通：掘削工　砕石掘削掘削工List作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> 共通_ブロック系_掘削工_砕石掘削List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, 計算諸元データ.ブロック系断面Base 計算諸元) {

            // Builds gravel-layer excavation and its disposal row from the block area and gravel
            // thickness.
            var 　掘削工_路盤掘削_砕石List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石>();

            // A zero gravel thickness returns an empty list, so no gravel excavation or gravel
            // disposal appears on the sheet.
            if (計算諸元.砕石厚 == 0) {
                return 掘削工_路盤掘削_砕石List;
            }

            // Gravel volume is block area × gravel thickness. 計算式_砕石 holds the same value for the
            // disposal row.
            var 計算式_砕石掘削 = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.砕石厚);
            var 計算式_砕石 = 計算式_砕石掘削;
            var 砕石掘削工単価 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            var 発生土処分工単価 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            var 計算項目名 = "ブロック面積×砕石厚";
            // The result in this text is the decimal itself, not passed through
            // ConvertTo3DP_Str_計算用 like the two operands, so its digits follow the decimal's own
            // formatting. This same text is also copied into the disposal row's 計算式_数式.
            var 計算式 = string.Format("{0}×{1}＝{2}",
                                     計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                                     計算諸元.砕石厚.ConvertTo3DP_Str_計算用(),
                                     計算式_砕石掘削
                                     );
            //============================================================================
            var 　砕石掘削工 = new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石 {
                Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算項目名,
                計算式_数式 = 計算式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名, 計算式),
                計算値 = 計算式_砕石掘削.ConvertTo3DP_Str_計算用(),
                単位 = 砕石掘削工単価.単位,
                単価 = 砕石掘削工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(砕石掘削工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 砕石掘削工単価.CIVILコード
            };
            掘削工_路盤掘削_砕石List.Add(砕石掘削工);


            //===========================================================================
            //発生土処分工
            掘削工_路盤掘削_砕石List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石 {
                Key = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = 計算式,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 計算式_砕石.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工単価.単位,
                単価 = 発生土処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価.CIVILコード
            });

            // Two rows whenever the gravel thickness is non-zero.
            return 掘削工_路盤掘削_砕石List;
        }

        /// <summary>
        /// ブロック系　掘削工　路床掘削掘削工List作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削> 共通_ブロック系_掘削工_路床掘削List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, Boolean 施工単価使用, int 既設取付管CODE, 計算諸元データ.ブロック系断面Base 計算諸元) {

            // Block-surface version of subgrade excavation: the same row layout as
            // 共通_掘削工_路床掘削List作成, but the depth excludes the surface layers.
            var 　掘削工_路床掘削List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削>();

            decimal 既設_ｍ当り掘削控除量 = 精算システム_維持補修.Util.取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, 施工単価使用, false);
            decimal 既設取付管控除量 = 管控除の計算(既設_ｍ当り掘削控除量, item.掘削延長);
            var 共通_掘削埋戻_掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // Depth is 平均掘削深 − 総厚, so only soil below the surface layers counts. Depth 1.2 with 総厚
            // 0.3 gives 0.9, and area 2 then gives 1.8 before deductions. A 総厚 larger than the
            // depth makes the product negative, and nothing clamps it.
            decimal 計算式_路床掘削 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.平均掘削深 - 計算諸元.総厚)) - 既設取付管控除量 - 共通_掘削埋戻_掘削路床控除量;
            var 路床掘削工単価 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            var 発生土処分工単価 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // The label names the surface from 工種名の取得. For a code outside 0–10 the name is empty
            // and the label reads just 総厚.
            var 計算項目名_路床掘削 = string.Format("掘削面積×(平均掘削深－{0}総厚)－管控除－掘削控除量", 工種名の取得(item.路面状況CODE));

            var 計算式表記_路床掘削 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}",
                                              計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                                              計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                              計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                              既設取付管控除量.ConvertTo3DP_Str_計算用(),
                                              共通_掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用(),
                                              計算式_路床掘削.ConvertTo3DP_Str_計算用()
                                              );

            // This only changes the text; 計算式_路床掘削 is not recomputed.
            if (既設_ｍ当り掘削控除量 == 0) {
                計算項目名_路床掘削 = string.Format("掘削面積×(平均掘削深－{0}総厚)－掘削控除量", 工種名の取得(item.路面状況CODE));

                計算式表記_路床掘削 = string.Format("{0}×({1}－{2})－{3}＝{4}",
                                             計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                                             計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                             計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                              共通_掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用(),
                                              計算式_路床掘削.ConvertTo3DP_Str_計算用()
                                             );
            }


            var 　路床掘削工 = new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                Key = 精算システム_維持補修.Const.CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算項目名_路床掘削,
                計算式_数式 = 計算式表記_路床掘削,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_路床掘削, 計算式表記_路床掘削),
                計算値 = 計算式_路床掘削.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削工単価.単位,
                単価 = 路床掘削工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削工単価.CIVILコード
            };
            掘削工_路床掘削List.Add(路床掘削工);

            // Disposal again equals the excavation volume.
            var 計算式_発生土処分 = 計算式_路床掘削;

            //発生土処分工
            掘削工_路床掘削List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 計算式_発生土処分.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工単価.単位,
                単価 = 発生土処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価.CIVILコード
            });

            //================================================================================================

            if (既設_ｍ当り掘削控除量 != 0) {
                //管控除
                掘削工_路床掘削List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                    変更不可行フラグ = true,
                    式 = "管控除",

                });

                // Same packed label-and-numbers format as the non-block excavation builder, with
                // an empty 計算式_数式.
                var 計算式表記_m当り控除量 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}",
                    既設_ｍ当り掘削控除量.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    既設取付管控除量.ConvertTo3DP_Str_計算用()
                    );
                var 計算式_文字 = string.Empty;
                掘削工_路床掘削List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削 {
                    Key = 計算Key.既設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "既設取付管",
                    計算式_文字 = 計算式表記_m当り控除量,
                    計算式_数式 = 計算式_文字,
                    式 = 計算式表記_m当り控除量,
                    単位 = 精算システム_維持補修.Const.単位.体積
                });

            }

            // Two or four rows in the same order as the non-block version.
            return 掘削工_路床掘削List;

        }


        /// <summary>
        /// 埋戻工　埋戻工List作成
        /// </summary>
        public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工> 共通_ブロック系_埋戻工List作成(精算システム_維持補修.Model.ViewModel.桝取本入力.取付管断面ViewModel item, Boolean 施工単価使用, int 新設取付管CODE, 計算諸元データ.ブロック系断面Base 計算諸元) {

            // Block-surface version of backfill, using 平均掘削深 − 総厚 as the depth.
            var 　埋戻工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工>();


            // The new pipe is looked up with the flag true.
            decimal 新設_ｍ当り掘削控除量 = 精算システム_維持補修.Util.取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用, true);
            // A code of -1 forces 0.021, exactly as in 共通_埋戻工List作成, so that code always gets the
            // deduction rows.
            if (新設取付管CODE == -1) {
                新設_ｍ当り掘削控除量 = 0.021m;
            }
            decimal 新設取付管控除量 = 管控除の計算(新設_ｍ当り掘削控除量, item.掘削延長);
            // Volume is 埋戻面積 × (平均掘削深 − 総厚), minus the new-pipe deduction, minus the parsed input
            // deduction. Area 1.8, depth 1.2 and 総厚 0.3 give 1.62 before deductions.
            decimal 計算式_埋戻工 = 計算Util.体積計算(計算諸元.埋戻面積, (計算諸元.平均掘削深 - 計算諸元.総厚)) - 新設取付管控除量 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 埋戻工単価 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            var 改良土運搬工単価 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // The surface name enters the label the same way as in the block excavation builder.
            var 計算項目名_埋戻工 = string.Format("埋戻面積×(平均掘削深－{0}総厚)－管控除－埋戻控除量", 工種名の取得(item.路面状況CODE));
            var 計算式表記_埋戻工 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}",
                                           計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                                           計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                           計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                           新設取付管控除量.ConvertTo3DP_Str_計算用(),
                                           item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str(),
                                           計算式_埋戻工.ConvertTo3DP_Str_計算用()
                                           );

            // This only changes the text, not the value.
            if (新設_ｍ当り掘削控除量 == 0) {
                計算項目名_埋戻工 = string.Format("埋戻面積×(平均掘削深－{0}総厚)－埋戻控除量", 工種名の取得(item.路面状況CODE));

                計算式表記_埋戻工 = string.Format("{0}×({1}－{2})－{3}＝{4}",
                                           計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                                           計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                                           計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                           item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str(),
                                           計算式_埋戻工.ConvertTo3DP_Str_計算用());
            }


            //埋戻工埋戻
            埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 計算項目名_埋戻工,
                計算式_数式 = 計算式表記_埋戻工,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算項目名_埋戻工, 計算式表記_埋戻工),
                計算値 = 計算式_埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工単価.CIVILコード
            });

            //================================================================================================
            //改良土運搬工
            埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 計算式_埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工単価.単位,
                単価 = 改良土運搬工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工単価.CIVILコード
            });

            // Unlike 共通_埋戻工List作成, the detail row here follows the excavation pattern: combined
            // text in 計算式_文字 and 式, and an empty 計算式_数式.
            if (新設_ｍ当り掘削控除量 != 0) {
                //管控除
                埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                    変更不可行フラグ = true,
                    式 = "管控除",

                });

                var 計算式表記_m当り控除量 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}",
                    新設_ｍ当り掘削控除量.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    新設取付管控除量.ConvertTo3DP_Str_計算用()
                    );
                var 計算式_文字 = string.Empty;

                埋戻工List.Add(new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工 {
                    Key = 計算Key.新設取付管_管控除,
                    変更不可行フラグ = true,
                    タイプ = "新設取付管",
                    計算式_文字 = 計算式表記_m当り控除量,
                    計算式_数式 = 計算式_文字,
                    式 = 計算式表記_m当り控除量,
                    単位 = 精算システム_維持補修.Const.単位.体積

                });

            }

            // Returns backfill and haulage rows, then the optional header and detail rows.
            return 埋戻工List;

        }


        /// <summary>
        /// 工種名の取得
        /// </summary>
        private string 工種名の取得(int 路面状況Code) {
            // Maps the surface code to the surface name that appears in formula labels and in the
            // uncharged-cutting note.
            switch (路面状況Code) {
                case 0:
                    return "舗装(歩)";
                case 1:
                    return "舗装(車)";
                case 2:
                    return "街渠";
                case 3:
                    return "L形側溝";
                case 4:
                    return "境界ブロック";
                case 5:
                    return "歩道止石";
                case 6:
                    return "植栽ブロック";
                case 7:
                    return "U字溝";
                case 8:
                    return "植樹帯";
                case 9:
                    return "土砂堀";
                case 10:
                    return "特殊堀";
                // Any other code yields an empty string, so callers get a label without a surface
                // name rather than an error.
                default:
                    return "";
            }

        }
    }
}
