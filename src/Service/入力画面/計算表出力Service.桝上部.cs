/*
 * Builds the row models for the calculation sheet of the 桝上部 input screen. Create計算諸元DataModel
 * walks each entry of 計算DataList and flattens its formula lists into 計算諸元 rows. Create計算書DataModel
 * loops over the (CIVILコード, 施工区分, 単価区分) keys in sorted order, scans every entry's item lists for
 * items matching each key, and turns each match into a row through Create計算表計算書DataModel. Both
 * methods pair calculation entry i with 桝上部入力DataModel[i] to get the section title, so the two
 * collections must be in the same order and the input side must have an entry at every calculation
 * index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using unvell.ReoGrid;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
    
        /// <summary>
        /// 【計算表用】計算諸元データの作成
        /// </summary>
        private IEnumerable<Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel> Create計算諸元DataModel(Model.ViewModel.桝上部入力.桝上部入力ViewModel 桝上部入力vm)
        {
            // Rows are appended in a fixed order for each entry: temporary-restoration formulas,
            // then 本復旧 formulas, then the 路床掘削 lines, then the 埋戻工 lines. An empty 計算DataList
            // yields an empty result.
            var result = new List<Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel>();
            // The Select projection pairs each calculation entry with its position, and that
            // position is the only link to the matching input entry's title.
            foreach ((var value桝上部計算実行DataModel, var index桝上部計算実行DataModel) in 桝上部入力vm.計算実行vm.計算DataList.Select((value, index) => (value, index)))
            {
                // 掘削埋戻+即日仮復旧
                foreach ((var value断面_計算諸元, var index断面_計算諸元) in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                {
                    // Formula rows from 掘削埋戻_即日仮復旧計算 carry the section title and an empty 路面状況,
                    // which sets them apart from the 本復旧 rows built below.
                    var model = new Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel()
                    {
                        断面の場所 = 桝上部入力vm.桝上部入力DataModel[index桝上部計算実行DataModel].タイトル,
                        断面の路面状況 = "",
                        タイプ = value断面_計算諸元.タイプ,
                        計算式 = value断面_計算諸元.式,
                        単位 = value断面_計算諸元.単位
                    };
                    result.Add(model);
                }
                // 本復旧
                foreach ((var 計算諸元, var index本復旧) in value桝上部計算実行DataModel.本復旧計算.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                {
                    // Same section title as above, but 路面状況 is "本復旧", so each section can list its
                    // temporary formulas and then its permanent-restoration formulas.
                    var model = new Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel()
                    {
                        断面の場所 = 桝上部入力vm.桝上部入力DataModel[index桝上部計算実行DataModel].タイトル,
                        断面の路面状況 = "本復旧",
                        タイプ = 計算諸元.タイプ,
                        計算式 = 計算諸元.式,
                        単位 = 計算諸元.単位
                    };
                    result.Add(model);
                }
                // 掘削工_路床掘削
                foreach (var d in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.計算表用_掘削工_路床掘削List)
                {
                    // Unlike the two loops above, 断面の場所 and 断面の路面状況 are left blank here, so these
                    // rows hold only type, formula and unit.
                    var model = new Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel()
                    {
                        断面の場所 = "",
                        断面の路面状況 = "",
                        タイプ = d.タイプ,
                        計算式 = d.式,
                        単位 = d.単位
                    };
                    result.Add(model);
                }
                // 埋戻工
                foreach (var d in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.計算表用_埋戻工List)
                {
                    // Built the same way as the 路床掘削 rows, with location and surface state blank,
                    // but taken from the 計算表用_埋戻工List.
                    var model = new Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel()
                    {
                        断面の場所 = "",
                        断面の路面状況 = "",
                        タイプ = d.タイプ,
                        計算式 = d.式,
                        単位 = d.単位
                    };
                    result.Add(model);
                }
            }
            // The result is an already-filled list. The return type is IEnumerable, so a caller
            // that enumerates it more than once gets the same rows each time.
            return result;
        }

        /// <summary>
        /// The output is grouped by key first: every matching row for the first key across all
        /// entries, then the second key, and so on. For example, keys A and B with entries 0 and 1
        /// give A/0, A/1, B/0, B/1. A key that matches nothing in any entry adds no rows.
        /// </summary>
        private IEnumerable<Model.ExcelModel.入力画面.計算表.計算表計算書DataModel> Create計算書DataModel(Model.ViewModel.桝上部入力.桝上部入力ViewModel 桝上部入力, HashSet<(string, string, string)> 集計単価KeyList)
        {
            var result = new List<Model.ExcelModel.入力画面.計算表.計算表計算書DataModel>();
            // Keys are sorted first by the code that 単価コードの取得 returns for the CIVILコード, then by
            // 施工区分, then by 単価区分. This fixes the order of the output groups no matter how the
            // HashSet enumerates.
            foreach ((var CIVILコード, var 施工区分, var 単価区分) in 集計単価KeyList.OrderBy(a => 精算システム_維持補修.Util.単価Util.単価コードの取得(a.Item1)).ThenBy(a => a.Item2).ThenBy(a => a.Item3))
            {
                foreach ((var value桝上部計算実行DataModel, var index桝上部計算実行DataModel) in 桝上部入力.計算実行vm.計算DataList.Select((value桝上部, index桝上部) => (value桝上部, index桝上部)))
                {
                    // The title is taken from the input entry at the same index as the calculation
                    // entry, as in Create計算諸元DataModel.
                    var 断面 = 桝上部入力.桝上部入力DataModel[index桝上部計算実行DataModel].タイトル;

                    // Each loop sets 復旧状態 before every Add, so its value never carries over from
                    // one list to the next. Lists under 掘削埋戻_即日仮復旧計算 get "" and lists under 本復旧計算
                    // get "本復旧".
                    var 復旧状態 = "";
                    // 掘削工_舗装版切断工
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.舗装版切断工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        // Every loop uses the same filter. CIVILコード is compared directly, while
                        // 施工区分 and 単価区分 are first turned into strings with ConvertToString. The
                        // key strings must therefore match that conversion exactly, or the item is
                        // skipped.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_舗装版切断工_本復旧
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.舗装版切断工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "本復旧";
                        // The straight cut in 本復旧計算 has the same shape as the one above; only the
                        // source list and the 本復旧 tag differ.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_舗装版切断工_斜め切断
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_舗装版切断工_斜め切断_本復旧
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "本復旧";
                        // The diagonal cut follows the same pattern: the temporary list first,
                        // then its 本復旧 counterpart.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_舗装版破砕工
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 復旧_舗装版破砕工
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.仮復旧部_舗装版破砕工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        // The 仮復旧部 and 影響範囲部 breaking lists both come from 本復旧計算, so both are
                        // tagged 本復旧 even though they are separate lists.
                        復旧状態 = "本復旧";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 復旧_舗装版破砕工 影響範囲部
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.影響範囲部_舗装版破砕工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "本復旧";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_路盤掘削_砕石
                    foreach(var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        // The crushed-stone and cutoff-sand 路盤 excavation lists both come from the
                        // temporary calculation, so both leave 復旧状態 empty.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_路盤掘削_遮断砂
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 掘削工_路床掘削
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 埋戻工
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.埋戻工List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 復旧
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.復旧List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        // 復旧List and 仮復旧List are separate lists, but both sit under 掘削埋戻_即日仮復旧計算,
                        // so both get an empty 復旧状態.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 仮復旧
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.仮復旧List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 桝
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.桝材料CoこわしList.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 舗装復旧
                    // CIVILコードなどが同じデータがあった場合
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.舗装復旧List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "本復旧";
                        // Any number of items in 舗装復旧List can share one key, and each one becomes
                        // its own row instead of being merged.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 路盤砕石掘削
                    // CIVILコードなどが同じデータがあった場合
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.路盤砕石掘削List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        復旧状態 = "本復旧";
                        // This 路盤砕石掘削List belongs to 本復旧計算, unlike the 路盤 excavation lists above,
                        // so its rows are tagged 本復旧.
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 材料
                    // CIVILコードなどが同じデータがあった場合
                    foreach (var v in value桝上部計算実行DataModel.掘削埋戻_即日仮復旧計算.材料List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        // A material item is skipped only when both 計算値 and 清算値 are null, empty or
                        // whitespace. If either holds text, the row is kept. Only the material
                        // lists apply this check.
                        if (string.IsNullOrWhiteSpace(v.計算値) && string.IsNullOrWhiteSpace(v.清算値)) continue;

                        復旧状態 = "";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                    // 材料 本復旧
                    foreach (var v in value桝上部計算実行DataModel.本復旧計算.材料List.Where(a => a.CIVILコード == CIVILコード && a.施工区分.ConvertToString() == 施工区分 && a.単価区分.ConvertToString() == 単価区分))
                    {
                        // The same blank-value skip applies to the 本復旧 material list, so an item
                        // with neither value produces no row.
                        if (string.IsNullOrWhiteSpace(v.計算値) && string.IsNullOrWhiteSpace(v.清算値)) continue;
                        復旧状態 = "本復旧";
                        result.Add(Create計算表計算書DataModel(CIVILコード, 施工区分, 単価区分, v, 断面, 復旧状態));
                    }
                }
            }
            // The rows come out in key order, then entry order, then the fixed sequence of item
            // lists inside each entry.
            return result;
        }
    }
}
