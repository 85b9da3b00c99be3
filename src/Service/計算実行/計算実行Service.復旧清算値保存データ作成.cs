/*
 * Gathers the restoration-calculation rows that have a settlement value, a changed formula or a
 * changed unit price into one dictionary and stores it back on the view model. The 仮復旧 and 即日復旧
 * lists are walked the same way. A header row starts a new formula prefix and row counter, a
 * formula-only row sets a suffix and advances the counter, and any other row is saved under
 * (TypeName, prefix+suffix, counter). 材料 rows are added last under (TypeName, CIVILコード, 0). A
 * failure on one list row is logged and that row skipped, while any other failure is logged and
 * the result is not assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Service.Log;
using Dapper;
using Microsoft.Win32;
using Newtonsoft.Json;
using OfficeOpenXml;
using unvell.ReoGrid;
using static 精算システム_維持補修.Model.ViewModel.計算実行.計算実行ViewModel;
using 工種データ = 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.工種データ;
namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 計算実行Service : BaseService
    {
        /// <summary>
        /// 復旧 清算値保存データ作成
        /// </summary>
        public void 復旧清算値保存データ作成(計算実行ViewModel  計算実行vm)
        {
            try { 
                if (計算実行vm == null)
                {
                    return;
                }
                // Keys must be unique. Add throws on a repeat, the per-row catch logs it, and that
                // row is dropped without its counter advancing.
                Dictionary<(string taypeName, string civilCD, int no), 工種データ> 保存データ = new Dictionary<(string taypeName, string civilCD, int no), 工種データ>();
                int no = 1;
                string 式前半 = "";
                string 式後半 = "";
                foreach (var item in 計算実行vm.復旧計算vm.仮復旧List ?? Enumerable.Empty<仮復旧>())
                {
                    try
                    {
                        if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && !string.IsNullOrWhiteSpace(item.タイプ))
                        {
                            // Restarting the counter at 1 and clearing the suffix makes numbering
                            // and keys begin again under each header.
                            式前半 = item.タイプ + item.式;
                            no = 1;
                            式後半 = "";
                            continue;
                        }
                        else if (!item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && string.IsNullOrWhiteSpace(item.タイプ))
                        {
                            if (string.IsNullOrWhiteSpace(式後半))
                            {
                                // Only the first formula row after a header sets the suffix, e.g.
                                // 式 "B(2)x" gives "B(2)". Later formula rows only advance the
                                // counter.
                                式後半 = item.式.Split(')')[0] + ")";
                            }
                            no++;
                            continue;
                        }
                        else
                        {
                            // Every non-header row advances no, whether it is saved or not, so no
                            // is the row's position after its header. For a header, then a formula
                            // row, then a data row, the data row's key number is 2.
                            if (!string.IsNullOrWhiteSpace(item.清算値) || item.計算式変更フラグ || item.単価変更フラグ)
                            {
                                保存データ.Add((item.TypeName, 式前半 + 式後半, no), item);
                                no++;
                            }
                            else
                            {
                                no++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogService.OutputDebugLog("Error:復旧清算値保存 仮復旧 " + 式前半);
                    }
                } 
                // Reset so 即日復旧 keys do not inherit the prefix, suffix or count left by the last
                // 仮復旧 header.
                式前半 = "";
                式後半 = "";
                no = 1;
                foreach (var item in 計算実行vm.復旧計算vm.即日復旧List ?? Enumerable.Empty<即日復旧>())
                {
                    try
                    {
                        if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && !string.IsNullOrWhiteSpace(item.タイプ))
                        {
                            式前半 = item.タイプ + item.式;
                            no = 1;
                            式後半 = "";
                            continue;
                        }
                        else if (!item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && string.IsNullOrWhiteSpace(item.タイプ))
                        {
                            if (string.IsNullOrWhiteSpace(式後半))
                            {
                                式後半 = item.式.Split(')')[0] + ")";
                            }
                            no++;
                            continue;
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(item.清算値) || item.計算式変更フラグ || item.単価変更フラグ)
                            {
                                保存データ.Add((item.TypeName, 式前半 + 式後半, no), item);
                                no++;
                            }
                            else
                            {
                                no++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogService.OutputDebugLog("Error:復旧清算値保存 即日復旧 " + 式前半);
                    }
                }
                // All 材料 rows share number 0 and use CIVILコード in place of the formula. Only the
                // first row for each TypeName and code is kept.
                no = 0;
                // Unchanged rows are filtered out, and so are rows whose Key converts to 0.
                foreach (var item in (計算実行vm.復旧計算vm.材料List ?? Enumerable.Empty<材料>()).Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && (int)(a).Key != 0))
                {
                    // This loop has no per-row catch, so a throw here reaches the outer catch and
                    // the assignment below is skipped.
                    if (!保存データ.ContainsKey((item.TypeName, item.CIVILコード, no)))
                    {
                        保存データ.Add((item.TypeName, item.CIVILコード, no), item);
                    }
                }
                // The whole previous result is replaced, not merged.
                計算実行vm.復旧_清算値 = 保存データ;
            }catch(Exception ex)
            {
                LogService.OutputDebugLog("Error:復旧清算値保存 " + ex.Message);
            }
        }
    }
}
