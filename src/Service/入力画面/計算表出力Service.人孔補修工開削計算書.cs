/*
 * Builds the calculation-sheet rows for manhole open-cut repair by pairing each aggregated
 * unit-price key with every calculation entry in the input. For each pair it scans a fixed
 * sequence of item lists held on two sub-calculations, 掘削埋戻_即日仮復旧計算 and 本復旧計算, and keeps only the
 * items whose code, 施工区分 and 単価区分 equal the key. Each kept item goes through Create計算表計算書DataModel
 * together with the entry's title and a restoration label. Rows come out grouped first by sorted
 * key, then by entry position, then by the order of the list scans.
 */
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        /// <summary>
        /// Returns a fully built List typed as IEnumerable, so nothing is deferred to the caller.
        /// An empty key set or an empty 計算DataList gives an empty result. The HashSet compares
        /// tuples by value, so each key is processed once.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Model.ExcelModel.入力画面.計算表.計算表計算書DataModel> Create計算書DataModel(
            Model.ViewModel.人孔補修工開削.人孔補修工開削入力ViewModel 人孔補修工開削入力,
            System.Collections.Generic.HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 集計単価KeyList)
        {

            var lst = new System.Collections.Generic.List<Model.ExcelModel.入力画面.計算表.計算表計算書DataModel>();
            // A HashSet has no reliable order, so the keys are sorted to fix the row order. The
            // sort runs by the unit-price code that 単価Util derives from CIVILコード, then by the 施工区分
            // string, then by the 単価区分 string.
            foreach (var item in 集計単価KeyList.OrderBy(a => 精算システム_維持補修.Util.単価Util.単価コードの取得(a.CIVILコード)).ThenBy(a => a.施工区分).ThenBy(a => a.単価区分))
            {
                // Select with an index pairs each calculation entry with its position. That
                // position also reads the title from 人孔補修工開削入力DataModel, so that list must line up
                // index for index with 計算DataList. If it is shorter, the lookup at the same index
                // fails.
                foreach (var (value人孔開削, index人孔開削) in 人孔補修工開削入力.人孔補修工開削計算vm.計算DataList.Select((value人孔開削, index人孔開削) => (value人孔開削, index人孔開削)))
                {
                    var タイトル = 人孔補修工開削入力.人孔補修工開削入力DataModel[index人孔開削].タイトル;
                    // The label is reassigned before every row. Items from 掘削埋戻_即日仮復旧計算 lists get
                    // an empty label, and items from 本復旧計算 lists get "本復旧".
                    var 復旧区分 = "";
                    // CIVILコード is compared as stored, while 施工区分 and 単価区分 go through
                    // ConvertToString first because the key holds them as strings. Each matching
                    // item yields exactly one row, so two matching cuts in one entry give two
                    // rows.
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.舗装版切断工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    // The order of these loops sets the row order within one key and entry.
                    // Cutting rows from both sub-calculations come before the diagonal-cut rows,
                    // and those come before the breaking rows. Reordering the blocks reorders the
                    // printed sheet.
                    foreach (var v in value人孔開削.本復旧計算.舗装版切断工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.本復旧計算.舗装版切断工_斜め切断工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    // 本復旧計算 holds breaking items in two separate lists, 仮復旧部 and 影響範囲部, and both
                    // are labelled 本復旧.
                    foreach (var v in value人孔開削.本復旧計算.仮復旧部_舗装版破砕工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.本復旧計算.影響範囲部_舗装版破砕工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    // Only this excavation list has a 本復旧 counterpart. The 遮断砂 and 路床 excavation
                    // lists that follow are read from 掘削埋戻_即日仮復旧計算 alone.
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.本復旧計算.掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.埋戻工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.人孔材料取外工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.復旧List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.人孔内部補修List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.仮復旧List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.即日復旧List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    // 舗装復旧List is read only from 本復旧計算, so these rows always carry the 本復旧 label.
                    foreach (var v in value人孔開削.本復旧計算.舗装復旧List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    // Material items also need a 清算値 that is not the empty string. The other lists
                    // have no such filter, and a null 清算値 still passes because null !=
                    // string.Empty is true.
                    foreach (var v in value人孔開削.掘削埋戻_即日仮復旧計算.材料List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分 && a.清算値 != string.Empty))
                    {
                        復旧区分 = "";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                    // These are the last rows for a given entry. For example, with one key, one
                    // cutting item that matches in entry 0 and one 舗装復旧 item that matches in entry
                    // 1, the result is the entry 0 cutting row with an empty label, then the entry
                    // 1 row labelled 本復旧.
                    foreach (var v in value人孔開削.本復旧計算.材料List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分 && a.清算値 != string.Empty))
                    {
                        復旧区分 = "本復旧";
                        lst.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, v, タイトル, 復旧区分));
                    }
                }
            }

            

            // The list already holds every row in key, entry and list-scan order, and callers
            // receive it in that order.
            return lst;
        }
    }
}
