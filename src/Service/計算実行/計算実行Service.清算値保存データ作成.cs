/*
 * Gathers the rows of a 計算実行ViewModel that carry a settlement entry, a changed formula or a
 * changed unit price into one dictionary, and stores it on the view model as 清算値. The work runs in
 * six passes in a fixed order: 桝全体, each 桝断面, 取付管全体, each 取付管断面, 本管全体, then each 本管断面. Each row is
 * filed under a three-part key of section, row Key and TypeName. The section part is a fixed
 * string in the three whole-section passes and the section's own ID inside the per-section loops.
 * 材料 rows are filed by CIVILコード instead of TypeName and keep the first row per key, while every
 * other list treats a repeated key as an error.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 計算実行Service: BaseService
    {
        /// <summary>
        /// Builds the set of work items whose settlement value must be saved. An item qualifies
        /// when it has a non-blank 清算値, or its formula or unit price was changed, and its Key is
        /// not 0. Rows with Key 0 are never collected. A null view model returns at once and
        /// changes nothing. A failure while collecting (a repeated key, a missing list) is passed
        /// on to the caller, and the view model keeps its previous 清算値.
        /// </summary>
        public void 清算値保存データ作成(計算実行ViewModel 計算実行vm) {
            if ( 計算実行vm == null ) {
                return;
            }

            // The key is (section, Key, label) and the value is the row itself, typed as 工種データ, so
            // every row class read below must convert to 工種データ. The section part keeps equal
            // Key/TypeName pairs from different sections apart. For example, a 桝接続工 with Key k and
            // TypeName t can sit once under "取付管全体" and once under each 取付管断面ID without clashing.
            Dictionary<(string,  精算システム_維持補修.Const.CommonConst.計算Key, string), 工種データ> 清算値 = new Dictionary<(string, 精算システム_維持補修.Const.CommonConst.計算Key, string), 工種データ>();
            
            // Every Where below applies the same test. IsNullOrWhiteSpace treats null, empty and
            // whitespace-only text alike as blank, so a row whose 清算値 is "  " with both flags
            // false is skipped. A row with an empty 清算値 but 単価変更フラグ set to true is kept.
            try {


                //桝全体計算
                foreach(桝設置工 項目 in 計算実行vm?.桝全体計算vm?.桝設置工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝設置工>()) {
                    // Non-material lists use plain Add. A second row with the same Key and
                    // TypeName in the same section throws, and the catch passes that on to the
                    // caller with nothing saved.
                    清算値.Add(("桝全体", 項目.Key, 項目.TypeName), 項目);
                }
                // This chain is null-conditional down to 山留工List, like the 桝設置工 loop above it, so
                // a null 桝全体計算vm or 山留工List yields no rows here instead of an exception.
                foreach(山留工 項目 in 計算実行vm?.桝全体計算vm?.山留工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<山留工>()) {
                    清算値.Add(("桝全体", 項目.Key, 項目.TypeName), 項目);
                }
                // 材料 rows are keyed by CIVILコード rather than TypeName, so two 材料 rows with the same
                // Key and CIVILコード compete for one slot.
                foreach(材料 項目 in 計算実行vm?.桝全体計算vm.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<材料>()) {
                    // The ContainsKey guard keeps the first row per slot and drops later ones
                    // without throwing. If rows M1 and M2 both have Key k and CIVILコード "C", only
                    // M1 is stored under ("桝全体", k, "C"). Because this loop runs after 桝設置工 and
                    // 山留工, a 材料 whose CIVILコード equals one of their TypeNames under the same Key is
                    // skipped as well.
                    if (!清算値.ContainsKey(("桝全体", 項目.Key, 項目.CIVILコード)) ) {
                        清算値.Add(("桝全体", 項目.Key, 項目.CIVILコード), 項目);
                    }
                }
                
                //桝断面ループ
                foreach (桝断面計算ViewModel 桝断面 in 計算実行vm?.桝断面計算vmList ?? Enumerable.Empty<桝断面計算ViewModel>()) {
                    // Sections are visited in list order, and a null 桝断面計算vmList visits none. Each
                    // section's rows go under its 桝断面ID, so two sections with the same ID share
                    // one key space.
                    foreach(桝接続工 項目 in 桝断面.桝接続工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝接続工>()) {
                        // The slot for a section is shared by all of its lists, not just this one.
                        // A 桝接続工 row and, for example, a 復旧 row in the same 桝断面 with equal Key and
                        // TypeName also make Add throw.
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路盤掘削_砕石 項目 in 桝断面.掘削工_路盤_砕石_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路盤掘削_砕石>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路盤掘削_遮断砂 項目 in 桝断面.掘削工_路盤_遮断砂_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路盤掘削_遮断砂>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路床掘削 項目 in 桝断面.掘削工_路床掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路床掘削>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(復旧 項目 in 桝断面.復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<復旧>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版切断工 項目 in 桝断面.舗装版切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版切断工>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版切断工_斜め切断 項目 in 桝断面.舗装版切断工_斜め切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版切断工_斜め切断>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版破砕工 項目 in 桝断面.舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版破砕工>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(埋戻工 項目 in 桝断面.埋戻工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<埋戻工>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    // In this method, 桝こわし and 桝基礎工 are read for 桝断面 only. The 取付管断面 and 本管断面
                    // loops read L形側溝設置工, アスコン等処分工, コンクリートこわし工, 客土埋戻工 and 客土掘削工 in their place.
                    foreach(桝こわし 項目 in 桝断面.桝こわしList.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝こわし>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(桝基礎工 項目 in 桝断面.桝基礎工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝基礎工>()) {
                        清算値.Add((桝断面.桝断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                }
                


                //取付管全体
                foreach(取付管占有延長 項目 in 計算実行vm?.取付管全体計算vm.取付管占有延長List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<取付管占有延長>()) {
                    清算値.Add(("取付管全体", 項目.Key, 項目.TypeName), 項目);
                }
                foreach(既設取付管Coこわし 項目 in 計算実行vm?.取付管全体計算vm.既設取付管CoこわしList.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<既設取付管Coこわし>()) {
                    清算値.Add(("取付管全体", 項目.Key, 項目.TypeName), 項目);
                }
                // From here to the 材料 loop, the chain starts with "計算実行vm." rather than "?.". The
                // two forms behave alike because the null check at the top has already returned
                // for a null view model.
                foreach(取付管布設工 項目 in 計算実行vm.取付管全体計算vm.取付管布設工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<取付管布設工>()) {
                    清算値.Add(("取付管全体", 項目.Key, 項目.TypeName), 項目);
                }
                // This 山留工List belongs to 取付管全体計算vm and is separate from the one read under 桝全体.
                // Rows with equal Key and TypeName in both lists become two entries, because the
                // first key part is "取付管全体" here and "桝全体" there.
                foreach(山留工 項目 in 計算実行vm.取付管全体計算vm.山留工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<山留工>()) {
                    清算値.Add(("取付管全体", 項目.Key, 項目.TypeName), 項目);
                }
                foreach(桝接続工 項目 in 計算実行vm.取付管全体計算vm.桝接続工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝接続工>()) {
                    清算値.Add(("取付管全体", 項目.Key, 項目.TypeName), 項目);
                }
                // The same first-wins rule as the 桝全体 材料 loop applies, keyed by ("取付管全体", Key,
                // CIVILコード). It runs after the other 取付管全体 lists, so their rows keep a shared slot
                // and the 材料 row is dropped.
                foreach(材料 項目 in 計算実行vm?.取付管全体計算vm.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<材料>()) {
                    if (!清算値.ContainsKey(("取付管全体", 項目.Key, 項目.CIVILコード)) ) {
                        清算値.Add(("取付管全体", 項目.Key, 項目.CIVILコード), 項目);
                    }
                }
                
                //取付管断面
                foreach (取付管断面計算ViewModel 取付管断面 in 計算実行vm?.取付管断面計算vmList ?? Enumerable.Empty<取付管断面計算ViewModel>()) {
                    // Each 取付管断面 is filed under its 取付管断面ID, and a null 取付管断面計算vmList visits no
                    // sections. A section whose lists hold no qualifying rows adds nothing to the
                    // dictionary.
                    foreach(L形側溝設置工 項目 in 取付管断面.L形側溝設置工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<L形側溝設置工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(アスコン等処分工 項目 in 取付管断面.アスコン等処分工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<アスコン等処分工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(コンクリートこわし工 項目 in 取付管断面.コンクリートこわし工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<コンクリートこわし工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(桝接続工 項目 in 取付管断面.桝接続工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝接続工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路盤掘削_砕石 項目 in 取付管断面.掘削工_路盤_砕石_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路盤掘削_砕石>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路盤掘削_遮断砂 項目 in 取付管断面.掘削工_路盤_遮断砂_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路盤掘削_遮断砂>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路床掘削 項目 in 取付管断面.掘削工_路床掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路床掘削>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(復旧 項目 in 取付管断面.復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<復旧>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版切断工 項目 in 取付管断面.舗装版切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版切断工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版切断工_斜め切断 項目 in 取付管断面.舗装版切断工_斜め切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版切断工_斜め切断>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版破砕工 項目 in 取付管断面.舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版破砕工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(埋戻工 項目 in 取付管断面.埋戻工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<埋戻工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    // 客土埋戻工 and 客土掘削工 close the 取付管断面 loop. They are read again for 本管断面 but not
                    // for 桝断面.
                    foreach(客土埋戻工 項目 in 取付管断面.客土埋戻工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<客土埋戻工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(客土掘削工 項目 in 取付管断面.客土掘削工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<客土掘削工>()) {
                        清算値.Add((取付管断面.取付管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                }



                //本管全体
                foreach(既設本管Coこわし 項目 in 計算実行vm?.本管全体計算vm.既設本管CoこわしList.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<既設本管Coこわし>()) {
                    // Slots here begin with "本管全体". A 山留工 row with the same Key and TypeName as
                    // rows in 桝全体 and 取付管全体 is therefore kept as a third, separate entry.
                    清算値.Add(("本管全体", 項目.Key, 項目.TypeName), 項目);
                }
                foreach(本管基礎掘削 項目 in 計算実行vm?.本管全体計算vm.本管基礎掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<本管基礎掘削>()) {
                    清算値.Add(("本管全体", 項目.Key, 項目.TypeName), 項目);
                }
                foreach(本管基礎工 項目 in 計算実行vm?.本管全体計算vm.本管基礎工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<本管基礎工>()) {
                    清算値.Add(("本管全体", 項目.Key, 項目.TypeName), 項目);
                }
                foreach(本管布設工 項目 in 計算実行vm?.本管全体計算vm.本管布設工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<本管布設工>()) {
                    清算値.Add(("本管全体", 項目.Key, 項目.TypeName), 項目);
                }
                foreach(山留工 項目 in 計算実行vm?.本管全体計算vm.山留工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<山留工>()) {
                    清算値.Add(("本管全体", 項目.Key, 項目.TypeName), 項目);
                }
                // This is the third 材料 pass. Its ContainsKey guard works per section, so the same
                // Key and CIVILコード can still appear once under each of "桝全体", "取付管全体" and "本管全体".
                foreach(材料 項目 in 計算実行vm?.本管全体計算vm.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<材料>()) {
                    if (!清算値.ContainsKey(("本管全体", 項目.Key, 項目.CIVILコード)) ) {
                        清算値.Add(("本管全体", 項目.Key, 項目.CIVILコード), 項目);
                    }
                }
                
                //本管断面
                foreach (本管断面計算ViewModel 本管断面 in 計算実行vm?.本管断面計算vmList ?? Enumerable.Empty<本管断面計算ViewModel>()) {
                    // Each 本管断面 is filed under its 本管断面ID. It reads the same lists as 取付管断面 in the
                    // same order, then adds 管布設 and 管撤去 at the end.
                    foreach(L形側溝設置工 項目 in 本管断面.L形側溝設置工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<L形側溝設置工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(アスコン等処分工 項目 in 本管断面.アスコン等処分工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<アスコン等処分工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(コンクリートこわし工 項目 in 本管断面.コンクリートこわし工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<コンクリートこわし工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(桝接続工 項目 in 本管断面.桝接続工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<桝接続工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路盤掘削_砕石 項目 in 本管断面.掘削工_路盤_砕石_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路盤掘削_砕石>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路盤掘削_遮断砂 項目 in 本管断面.掘削工_路盤_遮断砂_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路盤掘削_遮断砂>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(掘削工_路床掘削 項目 in 本管断面.掘削工_路床掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<掘削工_路床掘削>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(復旧 項目 in 本管断面.復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<復旧>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版切断工 項目 in 本管断面.舗装版切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版切断工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版切断工_斜め切断 項目 in 本管断面.舗装版切断工_斜め切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版切断工_斜め切断>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(舗装版破砕工 項目 in 本管断面.舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<舗装版破砕工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(埋戻工 項目 in 本管断面.埋戻工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<埋戻工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(客土埋戻工 項目 in 本管断面.客土埋戻工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<客土埋戻工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    foreach(客土掘削工 項目 in 本管断面.客土掘削工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<客土掘削工>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    // In this method, 管布設 and 管撤去 are read only from 本管断面. They share the
                    // section's key space with every list above, so a 管布設 row and a 管撤去 row with
                    // equal Key and TypeName also throw.
                    foreach(管布設 項目 in 本管断面.管布設List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<管布設>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                    
                    foreach(管撤去 項目 in 本管断面.管撤去List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 0 ) ?? Enumerable.Empty<管撤去>()) {
                        清算値.Add((本管断面.本管断面ID, 項目.Key, 項目.TypeName), 項目);
                    }
                }


            } catch(Exception ) {
                // The bare throw rethrows the original exception with its type and stack trace
                // intact. A repeated key therefore reaches the caller as the ArgumentException
                // raised by Dictionary.Add.
                throw;
            }

            // The new dictionary replaces any earlier 清算値 outright rather than merging with it. A
            // row collected by a previous call but no longer qualifying is absent after this call.
            計算実行vm.清算値 = 清算値;
        }
    }
}
