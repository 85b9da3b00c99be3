/*
 * Builds the calculation-execution screen's view model from one saved input entry, supplies its
 * two combo box sources, and turns sheet tag data back into typed lists. CreateViewModel first has
 * seven section services build fresh models from the saved 桝取本入力. If an earlier 計算実行vm was saved
 * with it, the method then re-applies the saved 清算値 and 復旧_清算値. It also merges the saved material
 * lists of the 桝, 取付管 and 本管 全体 sections into the fresh ones. 桝全体SheetDataConvertToList sorts tags
 * collected from a sheet by type name into the section's lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid.CellTypes;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Util.Extension;
using unvell.ReoGrid;
using System.Data;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using Application = System.Windows.Forms.Application;
using System.Linq.Expressions;
using System.Security.Cryptography;
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 計算実行
    /// </summary>
    public partial class 計算実行Service : BaseService
    {
        #region 公開メソッド

        #region 施工区分のセレクトボックス用

        /// <summary>
        /// コンボボックス取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetComboBoxData施工区分()
        {
            // Reads the entries for code group C027 through ComboBoxUtil; what the second argument
            // changes is decided there.
            return ComboBoxUtil.ListConvertToDic("C027", true);
        }

        /// <summary>
        /// コンボボックス取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetComboBoxData単価区分()
        {
            // Fixed map whose keys 0 to 2 are the values held for the choice, with the short
            // labels shown to the user.
            return new Dictionary<int, string>()
            {
                {0, "緊"}, 
                {1, "迅"}, 
                {2, "舗"}
            };
        }

        #endregion

        #region 初期化処理

        /// <summary>
        /// 画面描画のためのViewModelの作成
        /// </summary>
        /// <returns></returns>
        public 計算実行ViewModel CreateViewModel(入力ListViewTag tag)
        {
            // The tag's Key picks which saved input entry the screen works on.
            桝取本入力ViewModel input = DataStore.入力情報_保存データ呼出()[tag.Key].桝取本入力;

            // Each section is rebuilt by its own service, so every list starts from freshly
            // computed defaults before saved values are layered on top.
            計算実行ViewModel vm = new 計算実行ViewModel()
            {
                桝全体計算vm = _桝全体計算Service.CreateViewModel(input),
                桝断面計算vmList = _桝断面計算Service.CreateViewModel(input),
                取付管全体計算vm = _取付管全体計算Service.CreateViewModel(input),
                取付管断面計算vmList = _取付管断面計算Service.CreateViewModel(input),
                本管全体計算vm = _本管全体計算Service.CreateViewModel(input),
                本管断面計算vmList = _本管断面計算Service.CreateViewModel(input),
                復旧計算vm = _復旧計算Service.CreateViewModel(input)
            };

            // With no earlier calculation saved, the fresh model is returned without any merging.
            if (input.計算実行vm != null)
            {
                // Saved settlement values are applied only when the list is non-null and has at
                // least one item.
                if (input.計算実行vm.清算値 != null && input.計算実行vm.清算値.Any())
                {
                    清算値の設定(input.計算実行vm.清算値, vm);
                }

                //復旧
                if (input.計算実行vm.復旧_清算値 != null && input.計算実行vm.復旧_清算値.Any())
                {
                    復旧清算値の設定(input.計算実行vm.復旧_清算値, vm);
                }

                //各工種の材料list
                var 桝全体材料_対象外材料list = new List<材料>();
                var 取付管全体材料_対象外材料list = new List<材料>();
                var 本管全体材料_対象外材料list = new List<材料>();

                //材料がセットで作成されている物の中に なんちゃら単価? が含まれているのを除く。
                //桝全体
                foreach (var (a, i) in vm.桝全体計算vm.材料List.Select((v, i) => (v, i)))
                {
                    // A fresh material is dropped when the saved list has the same CIVILコード and
                    // the fresh one's デフォルト材料単価フラグ is false. Example: fresh and saved both hold
                    // code X. Fresh X is removed, and saved X is appended later only if it passes
                    // the checks further down; otherwise X drops out entirely.
                    if (input.計算実行vm.桝全体計算vm.材料List.Any(x => x.CIVILコード == a.CIVILコード))
                    {
                        if (!a.デフォルト材料単価フラグ)
                        {
                            桝全体材料_対象外材料list.Add(a);
                        }
                    }
                }
                //三角定規を使って複数選択対象を除く
                foreach (var 対象外材料 in 桝全体材料_対象外材料list)
                {
                    // Removal is done in a separate loop because removing from 材料List while
                    // enumerating it would throw InvalidOperationException.
                    vm.桝全体計算vm.材料List.Remove(対象外材料);
                }

                //取付管全体
                取付管全体材料_対象外材料list = new List<材料>();
                // Same replacement rule as for 桝全体, applied to the 取付管 section.
                foreach (var (a1, i) in vm.取付管全体計算vm.材料List.Select((v, i) => (v, i)))
                {
                    if (input.計算実行vm.取付管全体計算vm.材料List.Any(x => x.CIVILコード == a1.CIVILコード))
                    {
                        if (!a1.デフォルト材料単価フラグ)
                        {
                            取付管全体材料_対象外材料list.Add(a1);
                        }
                    }
                }

                //本管全体
                本管全体材料_対象外材料list = new List<材料>();
                foreach (var (a2, i) in vm.本管全体計算vm.材料List.Select((v, i) => (v, i)))
                {
                    // Same replacement rule again, for the 本管 section.
                    if (input.計算実行vm.本管全体計算vm.材料List.Any(x => x.CIVILコード == a2.CIVILコード))
                    {
                        if (!a2.デフォルト材料単価フラグ)
                        {
                            本管全体材料_対象外材料list.Add(a2);
                        }
                    }
                }

                //三角定規を使って複数選択対象を除く
                foreach (var 対象外材料 in 取付管全体材料_対象外材料list)
                {
                    vm.取付管全体計算vm.材料List.Remove(対象外材料);
                }
                foreach (var 対象外材料 in 本管全体材料_対象外材料list)
                {
                    vm.本管全体計算vm.材料List.Remove(対象外材料);
                }

                // truelist gathers saved materials to append; delete_detaultlist gathers fresh
                // entries that a saved substitute supersedes.
                var 桝全体材料_truelist = new List<材料>();
                var 桝全体材料_delete_detaultlist = new List<材料>();
                //取付管全体
                var 取付管全体材料_truelist = new List<材料>();
                var 取付管全体材料_delete_detaultlist = new List<材料>();
                //本管全体
                var 本管全体材料_truelist = new List<材料>();
                var 本管全体材料_delete_detaultlist = new List<材料>();

                //桝全体
                foreach (var (a, i) in input.計算実行vm.桝全体計算vm.材料List.Select((v, i) => (v, i)))
                {
                    //キーの入れ替えを行っている場合
                    foreach (var 対象外材料 in vm.桝全体計算vm.材料List.Where(x => x.CIVILコード != a.CIVILコード && x.CIVILコード == a.デフォルト材料CIVILコード && a.デフォルト材料単価フラグ))
                    {
                        // A saved material with the flag set and a CIVILコード different from its
                        // デフォルト材料CIVILコード supersedes the fresh entry holding that default code.
                        // That fresh entry is queued for removal.
                        桝全体材料_delete_detaultlist.Add(対象外材料);
                    }

                    // The delete list is never cleared between saved items, so entries from
                    // earlier iterations are removed again. List.Remove returns false for an item
                    // already gone, so the repeats change nothing.
                    foreach (var 対象外材料 in 桝全体材料_delete_detaultlist)
                    {
                        vm.桝全体計算vm.材料List.Remove(対象外材料);
                    }
                    if (!a.デフォルト材料単価フラグ)
                    {
                        // A saved material without the flag is carried over only if its 清算値 or 計算値
                        // converts to a non-zero decimal and its 単価 is not "?".
                        if (a.清算値.ConvertToDecimal() != 0 || a.計算値.ConvertToDecimal() != 0)
                        {
                            if (a.単価 != "?")
                            {
                                // 式 is replaced by the name 単価Util gives for the code, and 単価名称 is
                                // cleared.
                                a.式 = $"{単価Util.単価名称の取得(a.CIVILコード)}";
                                a.単価名称 = string.Empty;
                                桝全体材料_truelist.Add(a);
                            }
                        }
                    }
                }

                if (桝全体材料_truelist.Any())
                {
                    // Carried-over saved materials go after all remaining fresh entries, so they
                    // appear at the end of the list.
                    vm.桝全体計算vm.材料List.AddRange(桝全体材料_truelist);
                }

                //取付管全体計算
                foreach (var (a1, i) in input.計算実行vm.取付管全体計算vm.材料List.Select((v, i) => (v, i)))
                {
                    //キーの入れ替えを行っている場合
                    foreach (var 対象外材料 in vm.取付管全体計算vm.材料List.Where(x => x.CIVILコード != a1.CIVILコード && x.CIVILコード == a1.デフォルト材料CIVILコード && a1.デフォルト材料単価フラグ))
                    {
                        // Same substitute handling as the 桝全体 loop, for 取付管; the delete list again
                        // accumulates across saved items.
                        取付管全体材料_delete_detaultlist.Add(対象外材料);
                    }

                    foreach (var 対象外材料 in 取付管全体材料_delete_detaultlist)
                    {
                        vm.取付管全体計算vm.材料List.Remove(対象外材料);
                    }
                    if (!a1.デフォルト材料単価フラグ)
                    {
                        if (a1.清算値.ConvertToDecimal() != 0 || a1.計算値.ConvertToDecimal() != 0)
                        {
                            if (a1.単価 != "?")
                            {
                                // As for 桝全体, the 式 takes the unit price name and 単価名称 is emptied
                                // before the material is queued.
                                a1.式 = $"{単価Util.単価名称の取得(a1.CIVILコード)}";
                                a1.単価名称 = string.Empty;
                                取付管全体材料_truelist.Add(a1);
                            }
                        }
                    }
                }

                if (取付管全体材料_truelist.Any())
                {
                    // Kept saved 取付管 materials are appended after the remaining fresh ones.
                    vm.取付管全体計算vm.材料List.AddRange(取付管全体材料_truelist);
                }

                //本管全体計算
                foreach (var (a2, i) in input.計算実行vm.本管全体計算vm.材料List.Select((v, i) => (v, i)))
                {
                    //キーの入れ替えを行っている場合
                    foreach (var 対象外材料 in vm.本管全体計算vm.材料List.Where(x => x.CIVILコード != a2.CIVILコード && x.CIVILコード == a2.デフォルト材料CIVILコード && a2.デフォルト材料単価フラグ))
                    {
                        // Same substitute handling for 本管.
                        本管全体材料_delete_detaultlist.Add(対象外材料);
                    }

                    foreach (var 対象外材料 in 本管全体材料_delete_detaultlist)
                    {
                        vm.本管全体計算vm.材料List.Remove(対象外材料);
                    }

                    if (!a2.デフォルト材料単価フラグ)
                    {
                        if (a2.清算値.ConvertToDecimal() != 0 || a2.計算値.ConvertToDecimal() != 0)
                        {
                            if (a2.単価 != "?")
                            {
                                // Same carry-over rewrite for 本管 materials.
                                a2.式 = $"{単価Util.単価名称の取得(a2.CIVILコード)}";
                                a2.単価名称 = string.Empty;
                                本管全体材料_truelist.Add(a2);
                            }
                        }
                    }
                }

                if (本管全体材料_truelist.Any())
                {
                    // Kept saved 本管 materials are appended last.
                    vm.本管全体計算vm.材料List.AddRange(本管全体材料_truelist);
                }
            }
            // The returned model holds fresh section data plus any saved values and materials
            // merged in above.
            return vm;
        }
        #endregion

        #region 各データをList<>に変換する

        /// <summary>
        /// Rebuilds the three typed lists of a 桝全体 model from its SheetData, replacing whatever
        /// lists the model held before.
        /// </summary>
        public void 桝全体SheetDataConvertToList(桝全体計算ViewModel vm)
        {
            // CollectTag gathers the tags from the sheet data; the lines below rely on each tag's
            // Data exposing a TypeName.
            var tagList = CollectTag(vm.SheetData);

            // Tags are picked by TypeName matching the class name and then cast. If TypeName
            // matched but Data were another type, the cast would throw InvalidCastException. Tags
            // with any other TypeName are ignored.
            vm.桝設置工List = tagList.Where(a => a.Data.TypeName.Equals(nameof(桝設置工))).Select(a => ((桝設置工)a.Data)).ToList();
            vm.山留工List = tagList.Where(a => a.Data.TypeName.Equals(nameof(山留工))).Select(a => ((山留工)a.Data)).ToList();
            vm.材料List = tagList.Where(a => a.Data.TypeName.Equals(nameof(材料))).Select(a => ((材料)a.Data)).ToList();
        }

        #endregion

        #endregion
    }
}
