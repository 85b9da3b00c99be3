/*
 * Builds the cost-estimate rows for two work items of a catch basin top repair: backfill with its
 * haul, and concrete breaking with its disposal. Both methods take quantities from the shared 計算諸元
 * and the input item. They fetch unit-price masters through 単価Util and return a new list of rows,
 * each holding formula text, a formatted value and price codes. Some rows are headers or
 * display-only lines flagged 変更不可行フラグ with no value or price, and a priced total row follows them.
 * Neither method writes to any shared state, so they can be called in either order.
 */
namespace 精算システム_維持補修.Service.桝上部計算実行
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using 精算システム_維持補修.Const;
    using 精算システム_維持補修.Model.EntityDataModel.Master;
    using 精算システム_維持補修.Model.ViewModel.桝上部入力;
    using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
    using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
    using 精算システム_維持補修.Service.計算実行;
    using 精算システム_維持補修.Util;
    using 精算システム_維持補修.Util.Extension;
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        #region 埋戻工

        /// <summary>
        /// 埋戻工のListを作成します。
        /// </summary>
        public List<埋戻工> 埋戻工List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Every exit returns this list, so a caller gets an empty list, never null, when
            // nothing applies.
            var List = new List<埋戻工>();

            //埋戻工

            var 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.舗装_復旧方法CODE); //新設舗装厚
            var 掘削深 = item.掘削深.ConvertToDecimal();

            // 新設舗装厚が0の場合は処理しない
            if (新設舗装厚.Equals(decimal.Zero)) return List;


            // All three candidate volumes are computed up front, and the branches below pick which
            // ones to show. If 体積計算 multiplies as the displayed formula shows, an area of 2.000
            // with depth 1.200 and pavement 0.300 gives 2.000 × 0.900 = 1.800. The first volume
            // uses the whole backfill area, the second only the pavement-part area, and the third
            // the L-gutter area below the gutter's total thickness.
            var 埋戻工舗装部Co量 = 計算Util.体積計算(計算諸元.埋戻面積, 掘削深 - 新設舗装厚);
            var 掘削舗装部Co量 = 計算Util.体積計算(計算諸元.舗装部埋戻面積, 掘削深 - 新設舗装厚);
            var 埋戻工LCo量 = 計算Util.体積計算(計算諸元.L形面積, 掘削深 - 計算諸元.L形側溝_総厚);

            // Co量 gathers the backfill total in the branch for types 1, 2, 8 and 9, where it feeds
            // both the total row and the haul row.
            decimal Co量;
            Co量 = 0;

            // The backfill master supplies the unit for every backfill row, even the unpriced
            // ones; the haul master is used only when its CIVILコード is not "?".
            var 舗装部Master = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            var 運搬工Master = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // This default text matches 埋戻工舗装部Co量 and stays in use for basin types other than 1,
            // 2, 8 and 9 unless a deduction replaces it.
            string 工式 = "埋戻面積×（掘削深－新設舗装厚）";
            string 工数式 = "{0}×({1}－{2})＝{3}".F(計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(), 掘削深.ConvertTo3DP_Str_計算用(), 新設舗装厚.ConvertTo3DP_Str_計算用(), 埋戻工舗装部Co量.ConvertTo3DP_Str_計算用());

            // When the excavation is no deeper than the new pavement, no row is added and the list
            // comes back empty.
            if (掘削深 > 新設舗装厚)
            {
                // Types 1, 2, 8 and 9 use the pavement-part area and can split the backfill into
                // pavement and L-gutter parts.
                if (item.桝の種類CODE == 1 ||
                    item.桝の種類CODE == 2 ||
                    item.桝の種類CODE == 8 ||
                    item.桝の種類CODE == 9)
                {
                    工式 = "舗装部埋戻面積×（掘削深－新設舗装厚）";
                    工数式 = "{0}×({1}－{2})＝{3}".F(計算諸元.舗装部埋戻面積.ConvertTo3DP_Str_計算用(), 掘削深.ConvertTo3DP_Str_計算用(), 新設舗装厚.ConvertTo3DP_Str_計算用(), 掘削舗装部Co量.ConvertTo3DP_Str_計算用());

                    // With L-gutter breaking (code 1), the pavement row is only a display line
                    // under a "舗装部" header, with no 計算値 or price; the priced quantity appears on
                    // the total row further down.
                    if (item.L形側溝_L形こわしCODE == 1)
                    {
                        List.Add(new 埋戻工 { 式 = "舗装部", 変更不可行フラグ = true });

                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_舗装部_埋戻埋戻工,
                            タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                            計算式_文字 = 工式,
                            計算式_数式 = 工数式,
                            式 = string.Format("{0}" + Environment.NewLine + "{1}", 工式, 工数式),
                            単位 = 舗装部Master.単位,
                            変更不可行フラグ = true,

                        });
                    }
                    else
                    {
                        // Without L-gutter breaking, this row carries the value and price itself,
                        // and no excavation deduction is taken.
                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_舗装部_埋戻埋戻工,
                            タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                            計算式_文字 = 工式,
                            計算式_数式 = 工数式,
                            計算値 = 掘削舗装部Co量.ConvertTo3DP_Str_計算用(),
                            式 = string.Format("{0}" + Environment.NewLine + "{1}", 工式, 工数式),
                            単位 = 舗装部Master.単位,
                            単価 = 舗装部Master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(舗装部Master.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 舗装部Master.CIVILコード
                        });
                    }
                    // The pavement volume is added in both cases, so the haul row below always
                    // includes it.
                    Co量 += 掘削舗装部Co量;

                    if (item.L形側溝_L形こわしCODE == 1)
                    {
                        // The L-gutter part follows the same pattern: a header, then an unpriced
                        // display line.
                        List.Add(new 埋戻工 { 式 = "L形部", 変更不可行フラグ = true });

                        工式 = "L形部掘削面積×(掘削深－L形側溝総厚)";
                        工数式 = "{0}×({1}－{2})＝{3}".F(計算諸元.L形面積.ConvertTo3DP_Str_計算用(), 計算諸元.掘削深.ConvertTo3DP_Str_計算用(), 計算諸元.L形側溝_総厚.ConvertTo3DP_Str_計算用(), 埋戻工LCo量.ConvertTo3DP_Str_計算用());

                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_L桝部_埋戻埋戻工,
                            タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                            計算式_文字 = 工式,
                            計算式_数式 = 工数式,
                            式 = string.Format("{0}" + Environment.NewLine + "{1}", 工式, 工数式),
                            単位 = 舗装部Master.単位,
                            変更不可行フラグ = true,

                        });

                        // Total = pavement + L-part − 掘削埋戻控除. For example, 1.800 + 0.400 − 0.100 =
                        // 2.100, which both the priced total row and the haul row then show.
                        Co量 += 埋戻工LCo量;

                        // This header row marks where the priced total begins.
                        List.Add(new 埋戻工 { Key = CommonConst.計算Key.埋戻工_計, 式 = "計", 変更不可行フラグ = true });

                        // The deduction is subtracted only in this L-gutter path; when code is not
                        // 1, Co量 is just the pavement volume.
                        Co量 -= 計算諸元.掘削埋戻控除;

                        工式 = "舗装部 ＋ L形部 － 掘削控除量";
                        工数式 = "{0}+{1}－{2}＝{3}".F(掘削舗装部Co量.ConvertTo3DP_Str_計算用(), 埋戻工LCo量.ConvertTo3DP_Str_計算用(), (計算諸元.掘削埋戻控除).ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());

                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_計_埋戻埋戻工,
                            タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                            計算式_文字 = 工式,
                            計算式_数式 = 工数式,
                            式 = string.Format("{0}" + Environment.NewLine + "{1}", 工式, 工数式),
                            計算値 = Co量.ConvertTo3DP_Str_計算用(),
                            単位 = 舗装部Master.単位,
                            単価 = 舗装部Master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(舗装部Master.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 舗装部Master.CIVILコード
                        });
                    }

                    // A CIVILコード of "?" suppresses the haul row. Otherwise the haul quantity
                    // copies the backfill total and shows no arithmetic of its own.
                    if (運搬工Master.CIVILコード != "?")
                    {
                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                            タイプ = "",
                            計算式_文字 = "埋戻運搬工 ＝ 埋戻工",
                            計算式_数式 = string.Empty,
                            式 = "埋戻運搬工 ＝ 埋戻工",
                            計算値 = Co量.ConvertTo3DP_Str_計算用(),
                            単位 = 運搬工Master.単位,
                            単価 = 運搬工Master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(運搬工Master.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 運搬工Master.CIVILコード
                        });
                    }
                }
                else
                {
                    // For other basin types, the deduction applies only when the raw input string
                    // 掘削埋戻控除 is not blank. The amount subtracted comes from 計算諸元, and the formula
                    // text is replaced so the subtraction is shown.
                    if (!string.IsNullOrWhiteSpace(item.掘削埋戻控除))
                    {
                        埋戻工舗装部Co量 = 計算Util.体積計算(計算諸元.埋戻面積, 掘削深 - 新設舗装厚) - 計算諸元.掘削埋戻控除;

                        工式 = "舗装部埋戻面積×（掘削深－新設舗装厚)－掘削埋戻控除量";
                        工数式 = "{0}×({1}－{2})－{3}＝{4}".F(計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(), 掘削深.ConvertTo3DP_Str_計算用(), 新設舗装厚.ConvertTo3DP_Str_計算用(), 計算諸元.掘削埋戻控除.ConvertTo3DP_Str_計算用(), 埋戻工舗装部Co量.ConvertTo3DP_Str_計算用());
                    }

                    // Unlike the branch for types 1, 2, 8 and 9, the backfill row here is also
                    // dropped when its master's CIVILコード is "?". The haul row can still appear on
                    // its own.
                    if (舗装部Master.CIVILコード != "?")
                    {
                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                            タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                            計算式_文字 = 工式,
                            計算式_数式 = 工数式,
                            式 = string.Format("{0}" + Environment.NewLine + "{1}", 工式, 工数式),
                            計算値 = 埋戻工舗装部Co量.ConvertTo3DP_Str_計算用(),
                            単位 = 舗装部Master.単位,
                            単価 = 舗装部Master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(舗装部Master.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 舗装部Master.CIVILコード
                        });
                    }

                    // The haul quantity equals the backfill volume after any deduction taken
                    // above.
                    if (運搬工Master.CIVILコード != "?")
                    {
                        List.Add(new 埋戻工
                        {
                            Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                            タイプ = "",
                            計算式_文字 = "埋戻運搬工 ＝ 埋戻工",
                            計算式_数式 = string.Empty,
                            式 = "埋戻運搬工 ＝ 埋戻工",
                            計算値 = 埋戻工舗装部Co量.ConvertTo3DP_Str_計算用(),
                            単位 = 運搬工Master.単位,
                            単価 = 運搬工Master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(運搬工Master.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 運搬工Master.CIVILコード
                        });
                    }
                }
            }

            return List;
        }
        #endregion

        #region 桝こわし
        /// <summary>
        /// Builds concrete-breaking rows as up to two independent pairs of breaking and disposal
        /// rows: one pair for the basin's own concrete, one for adjustment blocks. The list can
        /// therefore hold zero, two or four rows.
        /// </summary>
        public List<桝こわし> 桝材料CoこわしList作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item )
        {
            var List = new List<桝こわし>();

            //桝こわし

            var 補修桝一覧Master = CacheDataStore.桝上部補修桝一覧List.Where(a => a.桝種類_code.Equals(item.桝の種類CODE)).First();

            var 掘削深 = Convert.ToDecimal(item.掘削深);

            // The same two masters price the basin pair; the adjustment-block pair fetches masters
            // with identical arguments.
            var Co処分Master = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            var ﾊｺﾝ等処分Master = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

            var 工式 = "";
            var 工数式 = "";

            // Co量 stays 0 for any type code not listed below, which leaves out the basin pair.
            decimal Co量;
            Co量 = 0;

            // Types 1/2, 3/5 and 4/6 compute identical sums and differ only in label text;
            // 補修範囲CODE 2 adds 異形塊 to 蓋 and 縁塊.
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2)
            {
                if (item.補修範囲CODE == 2)
                {
                    // Example: 蓋 0.050 + 縁塊 0.120 + 異形塊 0.030 = 0.200.
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量 + 計算諸元.異形塊Coこわし量;
                    工式 = "Coこわし量＝蓋＋縁塊＋異形塊";
                    工数式 = "{0}＋{1}＋{2}＝{3}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.異形塊Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());

                }
                else
                {
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量;
                    工式 = "Coこわし量＝蓋＋縁塊";
                    工数式 = "{0}＋{1}＝{2}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());
                }
            }
            else if (item.桝の種類CODE == 3 || item.桝の種類CODE == 5)
            {
                // Same sums as types 1 and 2; only the label says Co蓋.
                if (item.補修範囲CODE == 2)
                {
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量 + 計算諸元.異形塊Coこわし量;
                    工式 = "Coこわし量＝Co蓋＋縁塊＋異形塊";
                    工数式 = "{0}＋{1}＋{2}＝{3}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.異形塊Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量;
                    工式 = "Coこわし量＝Co蓋＋縁塊";
                    工数式 = "{0}＋{1}＝{2}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());
                }
            }
            else if (item.桝の種類CODE == 4 || item.桝の種類CODE == 6)
            {
                // Same sums again, with the Co蓋 label.
                if (item.補修範囲CODE == 2)
                {
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量 + 計算諸元.異形塊Coこわし量;
                    工式 = "Coこわし量＝Co蓋＋縁塊＋異形塊";
                    工数式 = "{0}＋{1}＋{2}＝{3}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.異形塊Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量;
                    工式 = "Coこわし量＝Co蓋＋縁塊";
                    工数式 = "{0}＋{1}＝{2}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());

                }
            }
            else if (item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                {
                    // Types 8 and 9 ignore 補修範囲CODE and add 底板 instead of 異形塊.
                    Co量 = 計算諸元.蓋Coこわし量 + 計算諸元.縁塊_口環Coこわし量 + 計算諸元.底板Coこわし量;
                    工式 = "Coこわし量＝蓋＋縁塊＋底板";
                    工数式 = "{0}＋{1}＋{2}＝{3}".F(計算諸元.蓋Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.縁塊_口環Coこわし量.ConvertTo3DP_Str_計算用(), 計算諸元.底板Coこわし量.ConvertTo3DP_Str_計算用(), Co量.ConvertTo3DP_Str_計算用());
                }

            }
            // Only a positive total produces rows; a zero or negative sum leaves out both breaking
            // and disposal.
            if (Co量 > 0)
            {
                List.Add(new 桝こわし
                {
                    Key = CommonConst.計算Key.桝こわし_Co処分,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 工式,
                    計算式_数式 = 工数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 工式, 工数式),
                    計算値 = Co量.ConvertTo3DP_Str_計算用(),
                    単位 = Co処分Master.単位,
                    単価 = Co処分Master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Co処分Master.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = Co処分Master.CIVILコード
                });

                // Disposal takes exactly the breaking quantity; only the master and labels differ.
                List.Add(new 桝こわし
                {
                    Key = CommonConst.計算Key.桝こわし_ｱｽｺﾝ等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "ｱｽｺﾝ等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "ｱｽｺﾝ等処分工＝Coこわし量",
                    計算値 = Co量.ConvertTo3DP_Str_計算用(),
                    単位 = ﾊｺﾝ等処分Master.単位,
                    単価 = ﾊｺﾝ等処分Master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(ﾊｺﾝ等処分Master.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = ﾊｺﾝ等処分Master.CIVILコード
                });
            }

            // Block 2 is checked first. When it is set, the block 1 and block 2 volumes are both
            // summed, so 調整ブロック1CODE must also match an entry. Each lookup uses First, which
            // throws if no ID in 人孔調整ブロックList matches.
            if (item.調整ブロック2CODE >= 1)
            {
                // Each volume is rounded before summing, so the displayed sum agrees with its
                // displayed parts. Example: 0.120 + 0.080 = 0.200.
                decimal 調整ブロック1_Co量 = CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE))
                                                                 .First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                decimal 調整ブロック2_Co量 = CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック2CODE))
                                                                 .First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

                decimal 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量 = 調整ブロック1_Co量 + 調整ブロック2_Co量;

                // The numbers are built straight into this text, so the 数式 field stays empty and 式
                // is this single line.
                string 調整ブロック1工式 = "Coこわし量＝{0}＋{1}＝{2}".F(調整ブロック1_Co量.ConvertTo3DP_Str_計算用(), 調整ブロック2_Co量.ConvertTo3DP_Str_計算用(), 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量.ConvertTo3DP_Str_計算用());

                string 調整ブロック1工数式 = "";
                var Co処分調整ブロック1Master = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);

                // These block rows are added whether or not the basin pair above was added.
                List.Add(new 桝こわし
                {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_こわし,
                    タイプ = "人孔調整ﾌﾞﾛｯｸCo" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = 調整ブロック1工式,
                    計算式_数式 = 調整ブロック1工数式,
                    式 = 調整ブロック1工式,
                    計算値 = 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量.ConvertTo3DP_Str_計算用(),
                    単位 = Co処分調整ブロック1Master.単位,
                    単価 = Co処分調整ブロック1Master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Co処分調整ブロック1Master.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = Co処分調整ブロック1Master.CIVILコード
                });

                string 調整ブロック2工式 = "アスコン等処分工＝Coこわし量";
                string 調整ブロック2工数式 = "";

                var ﾊｺﾝ等処分調整ブロック1Master = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                // The block disposal row reuses the summed block volume unchanged.
                List.Add(new 桝こわし
                {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = 調整ブロック2工式,
                    計算式_数式 = 調整ブロック2工数式,
                    式 = 調整ブロック2工式,
                    計算値 = 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量.ConvertTo3DP_Str_計算用(),
                    単位 = ﾊｺﾝ等処分調整ブロック1Master.単位,
                    単価 = ﾊｺﾝ等処分調整ブロック1Master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(ﾊｺﾝ等処分調整ブロック1Master.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = ﾊｺﾝ等処分調整ブロック1Master.CIVILコード
                });
            }
            else if (item.調整ブロック1CODE >= 1)
            {

                // With only block 1 set, its single rounded volume serves as the quantity for both
                // rows.
                var 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量 = CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE))
                                                                 .First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                var 調整ブロック1工式 = "Coこわし量＝" + 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量.ConvertTo3DP_Str_計算用();
                string 調整ブロック1工数式 = "";

                var Co処分調整ブロック1Master = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                List.Add(new 桝こわし
                {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_こわし,
                    タイプ = "人孔調整ﾌﾞﾛｯｸCo" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = 調整ブロック1工式,
                    計算式_数式 = 調整ブロック1工数式,
                    式 = 調整ブロック1工式,
                    計算値 = 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量.ConvertTo3DP_Str_計算用(),
                    単位 = Co処分調整ブロック1Master.単位,
                    単価 = Co処分調整ブロック1Master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Co処分調整ブロック1Master.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = Co処分調整ブロック1Master.CIVILコード
                });

                string 調整ブロック2工式 = "アスコン等処分工＝Coこわし量";
                string 調整ブロック2工数式 = "";

                var ﾊｺﾝ等処分調整ブロック1Master = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                List.Add(new 桝こわし
                {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = 調整ブロック2工式,
                    計算式_数式 = 調整ブロック2工数式,
                    式 = 調整ブロック2工式,
                    計算値 = 調整ブロック1ﾍﾞﾝﾄﾅｲﾄCo量.ConvertTo3DP_Str_計算用(),
                    単位 = ﾊｺﾝ等処分調整ブロック1Master.単位,
                    単価 = ﾊｺﾝ等処分調整ブロック1Master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(ﾊｺﾝ等処分調整ブロック1Master.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = ﾊｺﾝ等処分調整ブロック1Master.CIVILコード
                });
            }
            // Rows come out in a fixed order: the basin breaking and disposal pair first, then any
            // block pair.
            return List;
        }


        #endregion
    }
}
