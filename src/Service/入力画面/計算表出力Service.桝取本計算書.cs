/*
 * Turns the computed rows held in a 計算実行ViewModel into a flat sequence of 計算表計算書DataModel entries,
 * grouped by aggregate unit-price key. Keys are sorted once. For each key the method walks a fixed
 * sequence of lists: the 桝 whole-level lists, every 桝 section, the 取付管 whole-level lists and
 * sections, the 本管 whole-level lists and sections, then the three 復旧 lists. Every row whose
 * CIVILコード, 施工区分 and 単価区分 equal the key is passed to Create計算表計算書DataModel with a work-category
 * label and a group label. The only state is a local list appended in visit order, so output order
 * is key order first and scan order second.
 */
using Dapper;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Util;
using System.Collections.Generic;
using System.Linq;
using excel = 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using vm = 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        /// <summary>
        /// The tuple parts are, in order, the CIVILコード, the 施工区分 string and the 単価区分 string that
        /// rows are matched against. A null argument, sub-view-model or list throws, except
        /// 既設取付管CoこわしList, which is tested first. An empty key set yields an empty sequence. Rows
        /// whose triple is not in the set never reach the result, whatever their values.
        /// </summary>
        private IEnumerable<excel.計算表計算書DataModel> Create計算書DataModel(vm.計算実行ViewModel 計算実行vm, HashSet<(string, string, string)> 集計単価KeyList)
        {
            // The list is filled here and returned whole, so the sequence is complete when the
            // method returns. Its order is exactly the order of the Add calls below.
            List<excel.計算表計算書DataModel> dataModelList = new List<excel.計算表計算書DataModel>();
            // Keys are sorted by the value 単価Util.単価コードの取得 returns for the CIVILコード, then by the
            // 施工区分 string, then by the 単価区分 string. For example, two keys sharing a CIVILコード with
            // 施工区分 "2" and "1" come out with "1" first. The set holds each triple once and a row
            // carries one triple, so a row matches at most one key and is added at most once per
            // list it sits in. Each key rescans every list, so the work grows with the number of
            // keys times the number of rows.
            foreach (var item in 集計単価KeyList.OrderBy(a => 単価Util.単価コードの取得(a.Item1)).ThenBy(a => a.Item2).ThenBy(a => a.Item3))
            {

                // 桝全体
                if (計算実行vm.桝全体計算vm.桝設置工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    // CIVILコード is compared directly, but 施工区分 and 単価区分 are compared through
                    // ConvertToString. A key therefore matches only when its second and third
                    // parts equal exactly the strings ConvertToString produces for the row; a key
                    // formatted any other way matches nothing. Where yields every matching row, so
                    // one key can add several 桝設置工 rows, one per match, in list order.
                    foreach (var value in 計算実行vm.桝全体計算vm.桝設置工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        // Every 桝全体 row is labelled 桝補修工 and the fixed group 桝全体. The key strings
                        // passed in already equal the row's own values after ConvertToString.
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", "桝全体"));
                    }
                }
                // 山留工 rows use the same key match but are then filtered by value, unlike the 桝設置工
                // and 材料 lists around them.
                if (計算実行vm.桝全体計算vm.山留工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.桝全体計算vm.山留工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        // A 山留工 row is skipped only when both 計算値 and 清算値 convert to decimal zero.
                        // If either is non-zero the row is kept; for example, 計算値 0 with 清算値 1.5
                        // still produces an entry. The same rule is applied to the 取付管 and 本管 山留工
                        // lists below and to no other list.
                        if (value.計算値.ConvertToDecimal() == 0 && value.清算値.ConvertToDecimal() == 0)
                            continue;
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", "桝全体"));
                    }
                }
                // 材料 rows have no zero filter, so a matching row is output even when all its
                // values are zero.
                if (計算実行vm.桝全体計算vm.材料List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.桝全体計算vm.材料List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", "桝全体"));
                    }
                }

                // 断面
                foreach (var (value断面, index断面) in 計算実行vm.桝断面計算vmList
                        .Select((value断面, index断面) => (value断面, index断面)))
                {
                    // Sections are visited in list order, and within a section the lists are read
                    // in the fixed order below. For one key, all rows of the first section
                    // therefore precede those of the second. An empty 桝断面計算vmList adds nothing.
                    var v = value断面;
                    if (v.桝接続工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        // A 桝 section's 桝接続工 rows come before its excavation rows for the same
                        // key.
                        foreach (var value in v.桝接続工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            // Section rows are labelled 桝補修工 plus the name 名称Util.桝路面状況名称の取得
                            // returns for the section's 路面状況 cast to int. Rows from sections with
                            // the same 路面状況 share a group label, while whole-level rows use the
                            // fixed text 桝全体.
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // The three 掘削工 lists (砕石, 遮断砂, 路床) are read separately, in this order. A key
                    // present in more than one of them gives one entry per matching row in each.
                    if (v.掘削工_路盤_砕石_掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路盤_遮断砂_掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路盤_遮断砂_掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路床掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路床掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // This is the section's own 復旧List, separate from the 復旧計算vm lists at the end.
                    // Its rows take the 桝補修工 category and the road-surface name, not 仮復旧 or 即日復旧.
                    if (v.復旧List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.復旧List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // Straight cutting (舗装版切断工) and oblique cutting (舗装版切断工_斜め切断工) are separate
                    // lists, so their rows stay separate entries even under the same key.
                    if (v.舗装版切断工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版切断工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版切断工_斜め切断工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版破砕工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版破砕工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.埋戻工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.埋戻工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // 桝こわし and 桝基礎工 are read only from 桝 sections; the 取付管 and 本管 section
                    // sequences contain no such lists.
                    if (v.桝こわしList.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.桝こわしList.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.桝基礎工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.桝基礎工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // 管布設 is the last list of a 桝 section. The 取付管 section sequence does not read
                    // 管布設, while the 本管 sequence reads it near its end.
                    if (v.管布設List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.管布設List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "桝補修工", 名称Util.桝路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                }

                //取付管全体
                if (計算実行vm.取付管全体計算vm.取付管占有延長List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    // 取付管 whole-level rows are labelled 取付管補修工 and the fixed group 取付管全体,
                    // following every 桝 section row of the same key.
                    foreach (var value in 計算実行vm.取付管全体計算vm.取付管占有延長List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", "取付管全体"));
                    }
                }
                // This is the only list tested for null before Any. The && stops Any from running
                // on a null 既設取付管CoこわしList, which is then treated as having no rows.
                if (計算実行vm.取付管全体計算vm.既設取付管CoこわしList != null && 計算実行vm.取付管全体計算vm.既設取付管CoこわしList.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    // Rows from this list come after the 取付管占有延長 rows of the same key and carry
                    // the same labels.
                    foreach (var value in 計算実行vm.取付管全体計算vm.既設取付管CoこわしList.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", "取付管全体"));
                    }
                }
                if (計算実行vm.取付管全体計算vm.取付管布設工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    // 取付管布設工 rows follow the 既設取付管Coこわし rows of the same key in the output.
                    foreach (var value in 計算実行vm.取付管全体計算vm.取付管布設工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", "取付管全体"));
                    }
                }
                // The same both-zero skip as the 桝 山留工 list: a row whose 計算値 and 清算値 both convert
                // to zero is dropped.
                if (計算実行vm.取付管全体計算vm.山留工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.取付管全体計算vm.山留工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        if (value.計算値.ConvertToDecimal() == 0 && value.清算値.ConvertToDecimal() == 0)
                            continue;
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", "取付管全体"));
                    }
                }
                // This whole-level 桝接続工List is separate from the per-section 桝接続工 lists. Its rows
                // take the fixed 取付管全体 label instead of a road-surface name.
                if (計算実行vm.取付管全体計算vm.桝接続工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.取付管全体計算vm.桝接続工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", "取付管全体"));
                    }
                }
                // 取付管 材料 rows close the 取付管全体 group and, like the 桝 材料 list, are not filtered for
                // zero values.
                if (計算実行vm.取付管全体計算vm.材料List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.取付管全体計算vm.材料List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", "取付管全体"));
                    }
                }

                // 断面
                foreach (var (value断面, index断面) in 計算実行vm.取付管断面計算vmList
                        .Select((value断面, index断面) => (value断面, index断面)))
                {
                    // 取付管 sections follow the pattern of the 桝 section loop, but group names come
                    // from 名称Util.取付管路面状況名称の取得. The 路面状況 number is therefore looked up through the
                    // 取付管 naming routine, not the 桝 one.
                    var v = value断面;
                    if (v.L形側溝設置工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.L形側溝設置工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // L形側溝設置工, アスコン等処分工 and コンクリートこわし工 open the 取付管 and 本管 section sequences and
                    // are never read from 桝 sections.
                    if (v.アスコン等処分工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.アスコン等処分工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.コンクリートこわし工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.コンクリートこわし工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // A section's 桝接続工 rows carry that section's road-surface name, while the
                    // whole-level 桝接続工 rows above carry 取付管全体. The same key can yield both kinds.
                    if (v.桝接続工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.桝接続工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路盤_砕石_掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路盤_遮断砂_掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路盤_遮断砂_掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路床掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路床掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.復旧List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.復旧List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版切断工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版切断工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版切断工_斜め切断工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版破砕工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版破砕工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.埋戻工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.埋戻工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // 客土埋戻工 and 客土掘削工 close the 取付管 section sequence. 本管 sections read them too; 桝
                    // sections do not.
                    if (v.客土埋戻工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.客土埋戻工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.客土掘削工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.客土掘削工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "取付管補修工", 名称Util.取付管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                }

                // 本管全体
                if (計算実行vm.本管全体計算vm.山留工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    // 本管 whole-level rows are labelled 本管補修工 and 本管全体. Here 山留工 is read first,
                    // unlike in the 桝 and 取付管 groups, and keeps the same both-zero skip.
                    foreach (var value in 計算実行vm.本管全体計算vm.山留工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        if (value.計算値.ConvertToDecimal() == 0 && value.清算値.ConvertToDecimal() == 0)
                            continue;
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", "本管全体"));
                    }
                }
                // The 本管全体 sequence has no 桝接続工 or 占有延長 list. 基礎掘削 and then 基礎工 follow 山留工.
                if (計算実行vm.本管全体計算vm.本管基礎掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.本管全体計算vm.本管基礎掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", "本管全体"));
                    }
                }
                if (計算実行vm.本管全体計算vm.本管基礎工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.本管全体計算vm.本管基礎工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", "本管全体"));
                    }
                }
                // 本管布設工 precedes 既設本管Coこわし here. This is the reverse of the 取付管 group, where Coこわし
                // precedes 布設工, so the two groups list these rows in opposite order.
                if (計算実行vm.本管全体計算vm.本管布設工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.本管全体計算vm.本管布設工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", "本管全体"));
                    }
                }
                // 既設本管CoこわしList has no null test before Any, so it must be non-null when this
                // method runs.
                if (計算実行vm.本管全体計算vm.既設本管CoこわしList.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.本管全体計算vm.既設本管CoこわしList.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", "本管全体"));
                    }
                }
                // 本管 材料 rows end the 本管全体 group and are not filtered for zero values.
                if (計算実行vm.本管全体計算vm.材料List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                {
                    foreach (var value in 計算実行vm.本管全体計算vm.材料List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", "本管全体"));
                    }
                }

                // 断面
                foreach (var (value断面, index断面) in 計算実行vm.本管断面計算vmList
                        .Select((value断面, index断面) => (value断面, index断面)))
                {
                    // 本管 sections read the 取付管 section sequence plus 管布設 and 管撤去 at the end. Group
                    // names come from 名称Util.本管路面状況名称の取得 for the section's 路面状況 cast to int.
                    var v = value断面;
                    if (v.L形側溝設置工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.L形側溝設置工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.アスコン等処分工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.アスコン等処分工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.コンクリートこわし工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.コンクリートこわし工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.桝接続工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.桝接続工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路盤_砕石_掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路盤_遮断砂_掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路盤_遮断砂_掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.掘削工_路床掘削List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.掘削工_路床掘削List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.復旧List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.復旧List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版切断工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版切断工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版切断工_斜め切断工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.舗装版破砕工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.舗装版破砕工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.埋戻工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.埋戻工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.客土埋戻工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.客土埋戻工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    if (v.客土掘削工List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.客土掘削工List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // 管布設 in 本管 sections comes after the 客土 lists, so its rows follow the 客土 rows
                    // of the same section and key.
                    if (v.管布設List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.管布設List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                    // 管撤去 is read only in 本管 sections and is the last section list before the 復旧
                    // block.
                    if (v.管撤去List.Any(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                    {
                        foreach (var value in v.管撤去List.Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3))
                        {
                            dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, value, "本管補修工", 名称Util.本管路面状況名称の取得((int)v.路面状況)));
                        }
                    }
                }

                // 復旧
                foreach (var (value仮復旧, index仮復旧) in 計算実行vm.復旧計算vm.仮復旧List
                        .Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3)
                        .Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.計算値))
                        .Select((value仮復旧, index仮復旧) => (value仮復旧, index仮復旧)))
                {
                    // 復旧 rows are matched and filtered in one query with no Any gate. A row is
                    // kept when 清算値 or 計算値 holds any non-whitespace text. For example, 計算値 "" with
                    // 清算値 null is dropped, while 計算値 "0" is kept, because this test checks for
                    // text rather than a zero value as the 山留工 filter does.
                    var v = value仮復旧;
                    // 仮復旧 rows get 仮復旧 as the category and an empty group label, since they are
                    // not tied to a section or a whole-level group.
                    dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, v, "仮復旧", ""));
                }
                // 即日復旧 rows follow all 仮復旧 rows of the same key and use the same text filter.
                foreach (var (value即日復旧, index即日復旧) in 計算実行vm.復旧計算vm.即日復旧List
                        .Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3)
                        .Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.計算値))
                        .Select((value即日復旧, index即日復旧) => (value即日復旧, index即日復旧)))
                {
                    var v = value即日復旧;
                    dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, v, "即日復旧", ""));
                }
                // 復旧 材料 rows come last for each key, after every 仮復旧 and 即日復旧 row, so they are the
                // final entries before the next key's rows begin.
                foreach (var (value材料, index材料) in 計算実行vm.復旧計算vm.材料List
                        .Where(a => a.CIVILコード == item.Item1 && a.施工区分.ConvertToString() == item.Item2 && a.単価区分.ConvertToString() == item.Item3)
                        .Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.計算値))
                        .Select((value材料, index材料) => (value材料, index材料)))
                {
                    var v = value材料;
                    // 復旧 材料 rows get an empty category and an empty group label; string.Empty and
                    // "" are the same value.
                    dataModelList.Add(Create計算表計算書DataModel(item.Item1, item.Item2, item.Item3, v, string.Empty, ""));
                }
            }
            // The filled list is returned. It is empty when the key set was empty or no row
            // matched any key.
            return dataModelList;
        }
    }
}
