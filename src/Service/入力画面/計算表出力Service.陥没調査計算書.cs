/*
 * Builds the rows of the calculation sheet for a cave-in survey run. It walks a set of unit-price
 * keys and, for each key, collects every calculation item whose CIVIL code, 施工区分 and 単価区分 equal
 * that key. Keys are sorted by the unit-price code derived from the CIVIL code, then by the two
 * category strings, so rows come out grouped by key. Within one key, rows follow each survey data
 * model in list order (whole-site items, then each cross-section's work lists), then the shared
 * 仮復旧, 即日復旧 and 材料 lists of the recovery data model. Before the 材料 rows are matched, empty
 * category strings are written back into the caller's recovery material list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using Dapper;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {

        /// <summary>
        /// An item is emitted only when all three of its key parts equal one tuple in 集計単価KeyList,
        /// with the item's categories compared after ConvertToString. Because the keys form a
        /// HashSet, each key is visited once, so an item in a given list is added at most once per
        /// key visit. An empty key set yields an empty list.
        /// </summary>
        private IEnumerable<計算表計算書DataModel> Create計算書DataModel(Model.ViewModel.陥没調査計算実行.陥没調査計算実行ViewModel 計算実行vm, HashSet<(string CIVIL_CODE, string 施工区分, string 単価区分)> 集計単価KeyList)
        {
            // The list keeps insertion order, so the loop nesting below decides the final row
            // order: key first, then survey data model, then cross-section, then work list.
            List<計算表計算書DataModel> 計算表計算書DataModelList_ = new List<計算表計算書DataModel>();

            // 指定された順序で工種単価をグループ化し、計算を行う
            //単価出力
            //（単価コード順位	：工種フォルダ順位	：種別フォルダ順位）

            // 昇順
            foreach (var target in 集計単価KeyList
                        .OrderBy(a => Util.単価Util.単価コードの取得(a.Item1))
                        .ThenBy(a => a.Item2)
                        .ThenBy(a => a.Item3)//単価票に合わせる
                        )
            {
                // 各計算実行DataModelに対して処理を行う
                foreach (var (value計算実行, index計算実行) in 計算実行vm.計算DataModelList.Select((value計算実行, index計算実行) => (value計算実行, index計算実行)))
                {
                    // 陥没調査IDから調査名称を取得
                    var 調査名称 = 名称Util.陥没調査の取得(value計算実行.陥没調査ID);

                    // 全体計算の山留工リストをループ
                    // ①全体

                    // ・山留工
                    if (value計算実行.全体計算.山留工List.Any(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分))
                    {
                        foreach (var value山留工 in value計算実行.全体計算.山留工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分))
                        {
                            // An item is skipped only when both 計算値 and 清算値 convert to zero, so a
                            // zero 計算値 with a nonzero 清算値 still produces a row.
                            if (value山留工.計算値.ConvertToDecimal() == 0.00m && value山留工.清算値.ConvertToDecimal() == 0.00m)
                                continue;

                            // 全体計算の山留工リストの値と一致する計算表計算書DataModelを作成
                            計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, value山留工, 調査名称, "全体項目"));
                        }
                    }

                    // ・材料
                    if (value計算実行.全体計算.材料List.Any(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分))
                    {
                        // Material items are added even when their values are zero or blank,
                        // unlike 山留工 above and the recovery lists below.
                        foreach (var value材料 in value計算実行.全体計算.材料List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分))
                        {
                            // 全体計算の材料リストの値と一致する計算表計算書DataModelを作成
                            計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, value材料, 調査名称, "全体項目"));
                        }
                    }

                    // ②取付管路

                    foreach (var (value断面, index断面) in value計算実行.断面計算.Select((value断面, index断面) => (value断面, index断面)))
                    {

                        // ・L形側溝設置工 ※新規
                        if (value断面.L形側溝設置工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var L形側溝設置工List && L形側溝設置工List.Any())
                        {
                            // The Where is deferred, so the filter runs once for Any and again for
                            // this loop. The `is var` pattern always matches, which leaves Any as
                            // the real condition; the same shape repeats for every list in this
                            // cross-section loop.
                            foreach (var a in L形側溝設置工List)
                            {
                                // Cross-section rows are labelled with the road-surface name
                                // looked up from the cross-section's 路面状況 cast to int, instead of
                                // the fixed "全体項目" label of whole-site rows. Every list in this
                                // loop uses the same label.
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・アスコン等処分工 ※新規
                        if (value断面.アスコン等処分工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var アスコン等処分工List && アスコン等処分工List.Any())
                        {
                            foreach (var a in アスコン等処分工List)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・コンクリートこわし工 ※新規
                        if (value断面.コンクリートこわし工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var コンクリートこわし工List && コンクリートこわし工List.Any())
                        {
                            foreach (var a in コンクリートこわし工List)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・桝接続工 ※新規
                        if (value断面.桝接続工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 桝接続工List && 桝接続工List.Any())
                        {
                            foreach (var a in 桝接続工List)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・掘削工_路盤掘削_砕石 ※新規
                        if (value断面.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 掘削工_路盤掘削_砕石 && 掘削工_路盤掘削_砕石.Any())
                        {
                            foreach (var a in 掘削工_路盤掘削_砕石)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・掘削工_路盤掘削_遮断砂 ※新規
                        if (value断面.掘削工_路盤_遮断砂_掘削List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 掘削工_路盤掘削_遮断砂 && 掘削工_路盤掘削_遮断砂.Any())
                        {
                            foreach (var a in 掘削工_路盤掘削_遮断砂)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・掘削工_路床掘削 ※新規
                        if (value断面.掘削工_路床掘削List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 掘削工_路床掘削 && 掘削工_路床掘削.Any())
                        {
                            foreach (var a in 掘削工_路床掘削)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・復旧
                        if (value断面.復旧List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 復旧 && 復旧.Any())
                        {
                            foreach (var a in 復旧)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・舗装版切断工 ※新規
                        if (value断面.舗装版切断工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 舗装版切断工 && 舗装版切断工.Any())
                        {
                            foreach (var a in 舗装版切断工)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・舗装版切断工_斜め切断 ※新規
                        if (value断面.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 舗装版切断工_斜め切断 && 舗装版切断工_斜め切断.Any())
                        {
                            foreach (var a in 舗装版切断工_斜め切断)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }


                        // ・舗装版破砕工 ※新規
                        if (value断面.舗装版破砕工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 舗装版破砕工 && 舗装版破砕工.Any())
                        {
                            foreach (var a in 舗装版破砕工)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                        // ・埋戻工 ※新規
                        if (value断面.埋戻工List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分)
                            is var 埋戻工 && 埋戻工.Any())
                        {
                            foreach (var a in 埋戻工)
                            {
                                計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, a, 調査名称, 名称Util.取付管路面状況名称の取得((int)value断面.路面状況)));
                            }
                        }

                    }
                }

                // ③仮復旧
                foreach (var (value仮復旧, index仮復旧) in 計算実行vm.復旧計算DataModel.仮復旧List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分).Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.計算値)).Select((value仮復旧, index仮復旧) => (value仮復旧, index仮復旧)))
                {
                    // Unlike the loops above, this runs once per key rather than once per survey
                    // data model. It keeps only items with a non-blank 清算値 or 計算値. The fixed text
                    // "仮復旧" takes the position that holds the survey name elsewhere, and the
                    // section label is empty.
                    計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, value仮復旧, "仮復旧", ""));
                }


                // ④即日復旧

                foreach (var (value即日復旧, index即日復旧) in 計算実行vm.復旧計算DataModel.即日復旧List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分).Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.計算値)).Select((value即日復旧, index即日復旧) => (value即日復旧, index即日復旧)))
                {
                    // Follows the same rule as 仮復旧: one pass per key, items with both values blank
                    // are dropped, and "即日復旧" goes in the name position.
                    計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, value即日復旧, "即日復旧", ""));
                }


                // ⑤撤去工

                foreach (var (value材料, index材料) in 計算実行vm.復旧計算DataModel.材料List.Where(a => a.CIVILコード.StartsWith("CIVIL-03")).Select((value材料, index材料) => (value材料, index材料)))
                {
                    // Every material whose CIVIL code starts with "CIVIL-03" has both category
                    // strings cleared on the shared view model. This happens before the match
                    // below, so such items are compared with the key using their cleared values
                    // instead of their original categories. The clearing repeats for every key and
                    // remains visible to the caller after this method returns.
                    value材料.単価区分 = string.Empty;
                    value材料.施工区分 = string.Empty;
                }

                // This uses the same key match and non-blank value filter as 仮復旧. Because it runs
                // after the clearing loop, CIVIL-03 materials are matched on their cleared
                // categories even for the first key in sort order.
                foreach (var (value材料, index材料) in 計算実行vm.復旧計算DataModel.材料List.Where(a => a.CIVILコード == target.CIVIL_CODE && a.施工区分.ConvertToString() == target.施工区分 && a.単価区分.ConvertToString() == target.単価区分).Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.計算値)).Select((value材料, index材料) => (value材料, index材料)))
                {
                    // Material rows carry an empty name and an empty section label, unlike survey
                    // rows, which carry the survey name from 陥没調査の取得.
                    計算表計算書DataModelList_.Add(Create計算表計算書DataModel(target.CIVIL_CODE, target.施工区分, target.単価区分, value材料, string.Empty, ""));
                }

            }

            // The list is fully built when returned. When there are no keys or no matching items,
            // it is empty rather than null.
            return 計算表計算書DataModelList_;

        }

    }
}
