/*
 * Builds the deduction text shown in pavement tally results, and collects, for each tally input,
 * the work-type entries whose settlement values must be saved. Five helpers turn a data model's
 * deduction slots into strings joined by "－". Within a section, the name builder and the area
 * builder test the same area field, so their segments line up one to one. 清算値保存データ作成 walks every
 * calculation row of the run view model and filters each section list to entries that carry a
 * settlement value or a changed formula or unit price. It stores those entries in a dictionary and
 * puts that dictionary on the run view model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Dapper;

using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        //------仮復旧面積------
        private string 仮復旧面積_舗装控除面積作成(舗装集計入力_仮復旧面積DataModel dm)
        {
            // Each filled area slot adds "－" plus the area formatted by StrConvertTo3DP_Str, in
            // slot order 1 to 5. Blank or whitespace slots are skipped without leaving a gap. For
            // example, slots 1 and 3 set to "1.5" and "2" give "－", formatted 1.5, "－", formatted
            // 2. When no slot is filled, the result is an empty string.
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積1.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積2.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積3.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積4.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積5.StrConvertTo3DP_Str());
            }
            return sb.ToString();
        }
        //------路盤復旧容積------
        private string 路盤復旧_路盤控除名称作成(舗装集計入力_路盤復旧DataModel dm)
        {
            StringBuilder sb = new StringBuilder();
            // The test is on the area slot, not the name. A slot with an area but a blank name
            // still adds a lone "－", and a name without an area adds nothing. This keeps the
            // segments here matching those of 路盤復旧_路盤控除面積作成.
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称1);
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称2);
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称3);
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称4);
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称5);
            }
            return sb.ToString();
        }
        private string 路盤復旧_路盤控除面積作成(舗装集計入力_路盤復旧DataModel dm)
        {
            // Uses the same slot test as the name builder above, so the nth "－" segment here is
            // the area for the nth name segment there.
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積1.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積2.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積3.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積4.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.路盤控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積5.StrConvertTo3DP_Str());
            }
            return sb.ToString();
        }
        //------舗装復旧容積------
        private string 舗装復旧_舗装控除名称作成(舗装集計入力_舗装復旧DataModel dm)
        {
            StringBuilder sb = new StringBuilder();
            // As in the roadbed version, each name is picked by its area slot, so it pairs with
            // the segments of 舗装復旧_舗装控除面積作成 below.
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称1);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称2);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称3);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称4);
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称5);
            }
            return sb.ToString();
        }
        private string 舗装復旧_舗装控除面積作成(舗装集計入力_舗装復旧DataModel dm)
        {
            // Filled slots become "－" plus the formatted area, in slot order. The result is an
            // empty string when every slot is blank.
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積1.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積2.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積3.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積4.StrConvertTo3DP_Str());
            }
            if (!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積5.StrConvertTo3DP_Str());
            }
            return sb.ToString();
        }
        //------街きょ面積------
        private string 街きょ_舗装控除名称作成(舗装集計入力_街きょ面積DataModel dm)
        {
            StringBuilder sb = new StringBuilder();
            // This model has a single deduction, so the result is either empty or exactly one "－"
            // segment. As in the numbered versions, the name is appended only when the area is
            // filled.
            if (!string.IsNullOrWhiteSpace(dm.舗装控除面積))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除名称);
            }
            return sb.ToString();
        }
        private string 街きょ_舗装控除面積作成(舗装集計入力_街きょ面積DataModel dm)
        {
            StringBuilder sb = new StringBuilder();
            // Gives "－" plus the formatted area, or an empty string when the area is blank. Its
            // output pairs with 街きょ_舗装控除名称作成.
            if (!string.IsNullOrWhiteSpace(dm.舗装控除面積))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除面積.StrConvertTo3DP_Str());
            }
            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計入力１件毎の（実行時だけ）作られるデータ構造
        /// </summary>
        /// <param name="vm"></param>
        public void 清算値保存データ作成(舗装集計入力ViewModel vm)
        {
            // Tuple keys compare on all four parts. The same 計算Key and name can appear under
            // different inputs or sections, but a repeat within one input and section makes Add
            // throw.
            var calcs = new Dictionary<(string, string, CommonConst.計算Key, string), 工種データ>();//舗装集計入力ID、階層名、計算キー、工種名で主キー作成する

            // Without a run view model nothing is collected, and 舗装集計清算値 keeps whatever it held
            // before.
            if (vm.舗装集計計算実行vm == null)
            {
                return;
            }
            // Each calculation row is handled on its own, and its 舗装集計入力ID as the first key part
            // keeps its entries apart from other rows.
            foreach(舗装集計計算DataModel calc in vm.舗装集計計算実行vm.計算DataList)
            {
                try
                {
                    // An entry is kept if it has a non-blank 清算値 or if either change flag equals
                    // true. Entries whose Key is 計算Key.Min are always dropped, whatever their
                    // values.
                    foreach (var 工種 in calc.仮復旧部_掘削工_路盤_砕石_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "仮復旧部", 工種.Key, 工種.TypeName), 工種);
                }
                catch(Exception)
                {
                    // An exception in this section, such as a duplicate key from Add, is only
                    // logged. Entries added before it stay, the rest of this list is skipped, and
                    // the next section still runs; every section below behaves the same way.
                    LogService.OutputDebugLog($@"Error:清算値保存データ 仮復旧部 掘削工_路盤_砕石_掘削");
                }
                try
                {
                    foreach (var 工種 in calc.仮復旧部_舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "仮復旧部", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 仮復旧部 舗装版破砕工");
                }
                try
                {
                    foreach (var 工種 in calc.影響範囲部_掘削工_路盤_砕石List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "影響範囲部", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 影響範囲部 掘削工_路盤_砕石");
                }
                try
                {
                    foreach (var 工種 in calc.影響範囲部_掘削工_路盤_遮断砂List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "影響範囲部", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 影響範囲部 掘削工_路盤_遮断砂");
                }
                try
                {
                    foreach (var 工種 in calc.影響範囲部_舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "影響範囲部", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 影響範囲部 舗装版破砕工");
                }
                try
                {
                    // Keys here use the fixed section name with no row number, unlike the 街きょ面積
                    // section below.
                    foreach (var (工種, DataNo) in calc.舗装復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min).Select((value, index) => (value, index)))
                        calcs.Add((calc.舗装集計入力ID, "舗装復旧", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 舗装復旧");
                }
                try
                {
                    foreach (var 工種 in calc.舗装版切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "舗装版切断工", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 舗装版切断工");
                }
                try
                {
                    // DataNo is folded into the section name, so rows 1 and 2 give separate keys
                    // such as 街きょ面積1 and 街きょ面積2, even for the same 計算Key and type name.
                    foreach (var 工種 in calc.街きょ面積List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, $@"街きょ面積{工種.DataNo}", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 街きょ面積");
                }
                try
                {
                    foreach (var 工種 in calc.関連補修工事List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ == true || a.単価変更フラグ == true) && a.Key != CommonConst.計算Key.Min))
                        calcs.Add((calc.舗装集計入力ID, "関連補修工事", 工種.Key, 工種.TypeName), 工種);
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog($@"Error:清算値保存データ 関連補修工事");
                }
                try
                {
                    // Added work types use a looser rule: only a non-blank 清算値 counts, and Min
                    // keys are not excluded. The fourth key part is CIVILコード instead of TypeName.
                    foreach (var 工種 in calc.追加工種List.Where(a => !string.IsNullOrWhiteSpace(a.清算値)))
                        calcs.Add((calc.舗装集計入力ID, "追加工種", 工種.Key, 工種.CIVILコード), 工種);
                }
                catch (Exception)
                {
                    // A failure here is logged, and the loop still moves on to the next
                    // calculation row.
                    LogService.OutputDebugLog($@"Error:清算値保存データ 追加工種");
                }
            }
            // The new dictionary replaces the previous one as a whole, so entries from an earlier
            // run are not merged in. It is assigned even when some sections were cut short by an
            // exception.
            vm.舗装集計計算実行vm.舗装集計清算値 = calcs;
        }
    }
}
