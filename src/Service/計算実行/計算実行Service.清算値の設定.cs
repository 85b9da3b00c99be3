/*
 * Restores saved settlement results onto the work-item rows of a 計算実行ViewModel. The results come
 * from a dictionary keyed by a scope string or section ID, a CommonConst.計算Key and a third string.
 * The one method walks the view model in a fixed order: 桝全体 lists, each 桝断面, 取付管全体 lists, each
 * 取付管断面, 本管全体 lists and each 本管断面, building a key for every row and skipping rows with no entry. A
 * matched row takes the entry's 清算値, its formula fields only when 計算式変更フラグ is true, and its seven
 * unit-price fields only when 単価変更フラグ is true. Two exceptions apply: 舗装版切断工 rows keep a current
 * 清算値 of "0", and material rows never take price fields. Rows are changed in place, nothing is
 * returned, and any exception is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid;
using unvell.ReoGrid.Editor.Dialog;
using unvell.ReoGrid.Events;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using unvell.ReoGrid.Interaction;
using unvell.ReoGrid.Core;
using unvell.ReoGrid.Editor;
using System.Dynamic;
using unvell.Common;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体;


namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 計算実行Service : BaseService
    {
        /// <summary>
        /// 取得した清算値を計算実行ViewModelへ反映する
        /// </summary>
        private void 清算値の設定(Dictionary<(string id, CommonConst.計算Key key, string TypeNo), 工種データ> data, 計算実行ViewModel 計算実行vm)
        {
            // The try wraps the whole walk, and its catch rethrows with a bare throw, which keeps
            // the original stack trace. A failure part-way, such as a null list in one of the
            // unguarded loops, stops the walk at that point. Rows updated before the failure keep
            // their new values, because nothing is rolled back.
            try
            {
                // 桝全体設定値
                工種データ tempData;
                //桝全体.清算値計算式の取得
                foreach (var item in 計算実行vm.桝全体計算vm.桝設置工List)
                {
                    // A 桝全体 row is keyed by the fixed scope string "桝全体", the row's Key and its
                    // TypeName. The tuple compares all three parts with default equality, so
                    // string parts must match exactly and case-sensitively. A row with no matching
                    // entry keeps every current value.
                    if(data.ContainsKey(("桝全体", item.Key, item.TypeName)))
                    {
                        // tempData is shared by the three 桝全体 loops and is assigned just before
                        // each use, so nothing from an earlier row carries into a later one.
                        tempData = data[("桝全体", item.Key, item.TypeName)];
                        // 清算値 is taken from any matched entry, whether or not either change flag
                        // is set on it.
                        item.清算値 = tempData.清算値;
                        // The formula group is copied only when the saved entry marks its formula
                        // as changed. When the flag is false, the row's own formula fields stay,
                        // and the row's own 計算式変更フラグ is not reset, so a row already marked true
                        // stays true.
                        if (tempData.計算式変更フラグ)
                        {
                            // This branch runs only when the flag is true, so the row's flag
                            // becomes true here. The text form, the expression form and 式 are
                            // copied together so that all three describe the same formula.
                            item.計算式変更フラグ = tempData.計算式変更フラグ;
                            item.計算式_文字 = tempData.計算式_文字;
                            item.計算式_数式 = tempData.計算式_数式;
                            item.式 = tempData.式;
                        }
                        // The unit-price group is handled separately from the formula group.
                        // Example: an entry with 計算式変更フラグ false and 単価変更フラグ true updates 清算値 and
                        // the seven price fields but leaves the row's formula as it was.
                        if (tempData.単価変更フラグ)
                        {
                            item.単価変更フラグ = tempData.単価変更フラグ;
                            // CIVILコード is rewritten for these rows, but their lookup key uses
                            // TypeName, so rewriting it does not change which entry the row
                            // matches.
                            item.CIVILコード = tempData.CIVILコード;
                            item.単位 = tempData.単位;
                            item.単価 = tempData.単価;
                            item.単価名称 = tempData.単価名称;
                            item.施工区分 = tempData.施工区分;
                            item.単価区分 = tempData.単価区分;
                        }
                    }
                }
                // 山留工 rows share the "桝全体" scope string with 桝設置工 rows. A row in either list with
                // the same Key and TypeName as a row in the other would therefore receive the same
                // saved entry.
                foreach (var item in 計算実行vm.桝全体計算vm.山留工List)
                {
                    // The ContainsKey check guards the indexer reads below, which would throw
                    // KeyNotFoundException for an absent key.
                    if (data.ContainsKey(("桝全体", item.Key, item.TypeName)))
                    {
                        tempData = data[("桝全体", item.Key, item.TypeName)];
                        // This line and the next both assign 清算値 from the same dictionary entry
                        // that tempData already refers to, so the row ends up with that entry's
                        // value.
                        item.清算値 = data[("桝全体", item.Key, item.TypeName)].清算値;
                        item.清算値 = tempData.清算値;
                        // As for 桝設置工, the row's formula is replaced only for an entry flagged as
                        // having a changed formula.
                        if (tempData.計算式変更フラグ)
                        {
                            item.計算式変更フラグ = tempData.計算式変更フラグ;
                            item.計算式_文字 = tempData.計算式_文字;
                            item.計算式_数式 = tempData.計算式_数式;
                            item.式 = tempData.式;
                        }
                        // The unit-price fields of a 山留工 row are replaced only when the entry
                        // carries 単価変更フラグ true. Otherwise the row's current price, unit, codes and
                        // category fields remain.
                        if (tempData.単価変更フラグ)
                        {
                            item.単価変更フラグ = tempData.単価変更フラグ;
                            item.CIVILコード = tempData.CIVILコード;
                            item.単位 = tempData.単位;
                            item.単価 = tempData.単価;
                            item.単価名称 = tempData.単価名称;
                            item.施工区分 = tempData.施工区分;
                            item.単価区分 = tempData.単価区分;
                        }
                    }
                }
                // Material rows are keyed on CIVILコード instead of TypeName. A saved material entry
                // is found only when its stored key used the same CIVILコード that the row holds now.
                foreach (var item in 計算実行vm.桝全体計算vm.材料List)
                {
                    // The scope part is still "桝全体", so a material and a non-material row collide
                    // only if a CIVILコード equals another row's TypeName under the same Key.
                    if (data.ContainsKey(("桝全体", item.Key, item.CIVILコード)))
                    {
                        tempData = data[("桝全体", item.Key, item.CIVILコード)];
                        // Materials take 清算値 and, when flagged, the formula group. There is no
                        // unit-price block, so a saved 単価変更フラグ on a material entry is ignored, and
                        // the row's CIVILコード, which is its key part, is never changed by this
                        // method.
                        item.清算値 = data[("桝全体", item.Key, item.CIVILコード)].清算値;
                        // The formula copy for materials uses the same four fields and the same
                        // flag test as the other 桝全体 lists.
                        if (tempData.計算式変更フラグ)
                        {
                            item.計算式変更フラグ = tempData.計算式変更フラグ;
                            item.計算式_文字 = tempData.計算式_文字;
                            item.計算式_数式 = tempData.計算式_数式;
                            item.式 = tempData.式;
                        }
                    }
                }
                // 桝断面
                工種データ itemTemp;
                // Each 桝断面 view model is processed on its own, and its 桝断面ID takes the place of
                // the scope string in the key. Two sections holding rows with equal Key and
                // TypeName therefore read separate entries.
                foreach (var item in 計算実行vm.桝断面計算vmList)
                {
                    // These 桝断面 list loops have no ?? Enumerable.Empty fallback, unlike the 取付管断面
                    // and 本管断面 ones. Every list on a 桝断面 view model must be non-null, or the
                    // foreach throws and the exception reaches the caller through the rethrow.
                    foreach (var nagasa in item.桝接続工List)
                    {
                        // The key is (桝断面ID, Key, TypeName). A 桝接続工 row whose section has no saved
                        // entry for it is left unchanged.
                        if (data.ContainsKey((item.桝断面ID, nagasa.Key, nagasa.TypeName)))
                        {
                            // itemTemp is reused by every 桝断面 list loop and is set immediately
                            // before its fields are read.
                            itemTemp = data[(item.桝断面ID, nagasa.Key, nagasa.TypeName)];
                            // The stored 清算値 is copied for every matched 桝接続工 row, regardless of
                            // the flags.
                            nagasa.清算値 = data[(item.桝断面ID, nagasa.Key, nagasa.TypeName)].清算値;
                            // Formula fields are copied only when the entry flags a formula
                            // change.
                            if (itemTemp.計算式変更フラグ)
                            {
                                nagasa.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                nagasa.計算式_文字 = itemTemp.計算式_文字;
                                nagasa.計算式_数式 = itemTemp.計算式_数式;
                                nagasa.式 = itemTemp.式;
                            }
                            // Price fields are copied only when the entry flags a unit-price
                            // change. The two flags are independent, so either group, both or
                            // neither may be applied to one row.
                            if (itemTemp.単価変更フラグ)
                            {
                                nagasa.単価変更フラグ = itemTemp.単価変更フラグ;
                                nagasa.CIVILコード = itemTemp.CIVILコード;
                                nagasa.単位 = itemTemp.単位;
                                nagasa.単価 = itemTemp.単価;
                                nagasa.単価名称 = itemTemp.単価名称;
                                nagasa.施工区分 = itemTemp.施工区分;
                                nagasa.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // Rows of 掘削工_路盤_砕石_掘削List follow the same rule as 桝接続工, all keyed by the
                    // section's ID: 清算値 is always taken, and the formula and unit price are taken
                    // when flagged.
                    foreach (var 掘削工_路盤_砕石_掘削 in item.掘削工_路盤_砕石_掘削List)
                    {
                        // A row whose TypeName is not among the saved entries for this section
                        // keeps the values it had before the call.
                        if (data.ContainsKey((item.桝断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)];
                            // 清算値 is overwritten from the entry even if the row's current value is
                            // "0"; that exception applies only to 舗装版切断工 rows.
                            掘削工_路盤_砕石_掘削.清算値 = data[(item.桝断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                掘削工_路盤_砕石_掘削.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                掘削工_路盤_砕石_掘削.計算式_文字 = itemTemp.計算式_文字;
                                掘削工_路盤_砕石_掘削.計算式_数式 = itemTemp.計算式_数式;
                                掘削工_路盤_砕石_掘削.式 = itemTemp.式;
                            }
                            // If only the unit price was saved as changed, the row's formula
                            // fields are untouched while its price fields are replaced.
                            if (itemTemp.単価変更フラグ)
                            {
                                掘削工_路盤_砕石_掘削.単価変更フラグ = itemTemp.単価変更フラグ;
                                掘削工_路盤_砕石_掘削.CIVILコード = itemTemp.CIVILコード;
                                掘削工_路盤_砕石_掘削.単位 = itemTemp.単位;
                                掘削工_路盤_砕石_掘削.単価 = itemTemp.単価;
                                掘削工_路盤_砕石_掘削.単価名称 = itemTemp.単価名称;
                                掘削工_路盤_砕石_掘削.施工区分 = itemTemp.施工区分;
                                掘削工_路盤_砕石_掘削.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // Each row's update depends only on its own key and fields, so the order of
                    // rows in 掘削工_路盤_遮断砂_掘削List does not affect the result.
                    foreach (var 掘削工_路盤_遮断砂_掘削 in item.掘削工_路盤_遮断砂_掘削List)
                    {
                        // The key combines the enclosing section's 桝断面ID with this row's Key and
                        // TypeName.
                        if (data.ContainsKey((item.桝断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)];
                            // The entry's 清算値 replaces the row's value unconditionally.
                            掘削工_路盤_遮断砂_掘削.清算値 = data[(item.桝断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                掘削工_路盤_遮断砂_掘削.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                掘削工_路盤_遮断砂_掘削.計算式_文字 = itemTemp.計算式_文字;
                                掘削工_路盤_遮断砂_掘削.計算式_数式 = itemTemp.計算式_数式;
                                掘削工_路盤_遮断砂_掘削.式 = itemTemp.式;
                            }
                            // The seven price fields, the flag included, are copied as one group
                            // so that code, unit, price, name and both category fields stay
                            // consistent.
                            if (itemTemp.単価変更フラグ)
                            {
                                掘削工_路盤_遮断砂_掘削.単価変更フラグ = itemTemp.単価変更フラグ;
                                掘削工_路盤_遮断砂_掘削.CIVILコード = itemTemp.CIVILコード;
                                掘削工_路盤_遮断砂_掘削.単位 = itemTemp.単位;
                                掘削工_路盤_遮断砂_掘削.単価 = itemTemp.単価;
                                掘削工_路盤_遮断砂_掘削.単価名称 = itemTemp.単価名称;
                                掘削工_路盤_遮断砂_掘削.施工区分 = itemTemp.施工区分;
                                掘削工_路盤_遮断砂_掘削.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路床掘削List rows use the same per-section key and the same three-step copy
                    // as the two 掘削工_路盤 lists above.
                    foreach (var 掘削工_路床掘削 in item.掘削工_路床掘削List)
                    {
                        // If no saved entry exists for the row's TypeName in this section, the
                        // whole body is skipped.
                        if (data.ContainsKey((item.桝断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)];
                            // The settlement value is taken from the entry whether or not either
                            // change flag is set.
                            掘削工_路床掘削.清算値 = data[(item.桝断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)].清算値;
                            // A false formula flag leaves the row's formula fields exactly as they
                            // were before the call.
                            if (itemTemp.計算式変更フラグ)
                            {
                                掘削工_路床掘削.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                掘削工_路床掘削.計算式_文字 = itemTemp.計算式_文字;
                                掘削工_路床掘削.計算式_数式 = itemTemp.計算式_数式;
                                掘削工_路床掘削.式 = itemTemp.式;
                            }
                            if (itemTemp.単価変更フラグ)
                            {
                                掘削工_路床掘削.単価変更フラグ = itemTemp.単価変更フラグ;
                                掘削工_路床掘削.CIVILコード = itemTemp.CIVILコード;
                                掘削工_路床掘削.単位 = itemTemp.単位;
                                掘削工_路床掘削.単価 = itemTemp.単価;
                                掘削工_路床掘削.単価名称 = itemTemp.単価名称;
                                掘削工_路床掘削.施工区分 = itemTemp.施工区分;
                                掘削工_路床掘削.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 桝断面 復旧 items restore 清算値, a changed formula and a changed unit price, as the
                    // 復旧 loops for 取付管断面 and 本管断面 do.
                    foreach (var 復旧 in item.復旧List)
                    {
                        // An entry stored under another section's ID is never applied here, even
                        // if Key and TypeName match.
                        if (data.ContainsKey((item.桝断面ID, 復旧.Key, 復旧.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 復旧.Key, 復旧.TypeName)];
                            // 復旧 rows take the stored 清算値 even when their current value is "0".
                            復旧.清算値 = data[(item.桝断面ID, 復旧.Key, 復旧.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                復旧.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                復旧.計算式_文字 = itemTemp.計算式_文字;
                                復旧.計算式_数式 = itemTemp.計算式_数式;
                                復旧.式 = itemTemp.式;
                            }
                            // The unit-price block for 復旧 is identical to that of the other 桝断面
                            // lists.
                            if (itemTemp.単価変更フラグ)
                            {
                                復旧.単価変更フラグ = itemTemp.単価変更フラグ;
                                復旧.CIVILコード = itemTemp.CIVILコード;
                                復旧.単位 = itemTemp.単位;
                                復旧.単価 = itemTemp.単価;
                                復旧.単価名称 = itemTemp.単価名称;
                                復旧.施工区分 = itemTemp.施工区分;
                                復旧.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 舗装版切断工 rows are the one 桝断面 list whose 清算値 update depends on the row's
                    // current value.
                    foreach (var 舗装版切断工 in item.舗装版切断工List)
                    {
                        if (data.ContainsKey((item.桝断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)))
                        {
                            // itemTemp is read for the flag tests below even when the 清算値 copy is
                            // skipped.
                            itemTemp = data[(item.桝断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)];
                            // The test looks at the row, not the saved entry, and compares strings
                            // exactly. Example: a row holding "0" with an entry of "15.2" stays
                            // "0"; a row holding "3" becomes "15.2"; a row holding null, "" or
                            // "0.0" differs from "0" and is overwritten.
                            if (舗装版切断工.清算値 != "0")
                            {
                                舗装版切断工.清算値 = data[(item.桝断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)].清算値;
                            }
                            // The formula and unit-price blocks run even when the "0" check kept
                            // the old 清算値, so a row can keep "0" while taking a new formula or
                            // price.
                            if (itemTemp.計算式変更フラグ)
                            {
                                舗装版切断工.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                舗装版切断工.計算式_文字 = itemTemp.計算式_文字;
                                舗装版切断工.計算式_数式 = itemTemp.計算式_数式;
                                舗装版切断工.式 = itemTemp.式;
                            }
                            if (itemTemp.単価変更フラグ)
                            {
                                舗装版切断工.単価変更フラグ = itemTemp.単価変更フラグ;
                                舗装版切断工.CIVILコード = itemTemp.CIVILコード;
                                舗装版切断工.単位 = itemTemp.単位;
                                舗装版切断工.単価 = itemTemp.単価;
                                舗装版切断工.単価名称 = itemTemp.単価名称;
                                舗装版切断工.施工区分 = itemTemp.施工区分;
                                舗装版切断工.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 斜め切断 rows have no "0" rule, so their 清算値 is replaced whenever an entry
                    // exists.
                    foreach (var 舗装版切断工_斜め切断 in item.舗装版切断工_斜め切断工List)
                    {
                        // The key uses the same 桝断面ID as the straight-cut list, so the two lists
                        // are kept apart only by Key and TypeName.
                        if (data.ContainsKey((item.桝断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)];
                            // The value is copied without looking at the row's current 清算値.
                            舗装版切断工_斜め切断.清算値 = data[(item.桝断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                舗装版切断工_斜め切断.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                舗装版切断工_斜め切断.計算式_文字 = itemTemp.計算式_文字;
                                舗装版切断工_斜め切断.計算式_数式 = itemTemp.計算式_数式;
                                舗装版切断工_斜め切断.式 = itemTemp.式;
                            }
                            if (itemTemp.単価変更フラグ)
                            {
                                舗装版切断工_斜め切断.単価変更フラグ = itemTemp.単価変更フラグ;
                                舗装版切断工_斜め切断.CIVILコード = itemTemp.CIVILコード;
                                舗装版切断工_斜め切断.単位 = itemTemp.単位;
                                舗装版切断工_斜め切断.単価 = itemTemp.単価;
                                舗装版切断工_斜め切断.単価名称 = itemTemp.単価名称;
                                舗装版切断工_斜め切断.施工区分 = itemTemp.施工区分;
                                舗装版切断工_斜め切断.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 舗装版破砕工 rows are restored with the same three steps: 清算値 always, and the
                    // formula and price when flagged.
                    foreach (var 舗装版破砕工 in item.舗装版破砕工List)
                    {
                        // No entry for this row's key means the row keeps its current values.
                        if (data.ContainsKey((item.桝断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)];
                            // The entry's 清算値 replaces the row's, including a current value of
                            // "0".
                            舗装版破砕工.清算値 = data[(item.桝断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                舗装版破砕工.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                舗装版破砕工.計算式_文字 = itemTemp.計算式_文字;
                                舗装版破砕工.計算式_数式 = itemTemp.計算式_数式;
                                舗装版破砕工.式 = itemTemp.式;
                            }
                            // Price fields are left alone unless the entry's 単価変更フラグ is true.
                            if (itemTemp.単価変更フラグ)
                            {
                                舗装版破砕工.単価変更フラグ = itemTemp.単価変更フラグ;
                                舗装版破砕工.CIVILコード = itemTemp.CIVILコード;
                                舗装版破砕工.単位 = itemTemp.単位;
                                舗装版破砕工.単価 = itemTemp.単価;
                                舗装版破砕工.単価名称 = itemTemp.単価名称;
                                舗装版破砕工.施工区分 = itemTemp.施工区分;
                                舗装版破砕工.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 埋戻工 rows in a 桝断面 are keyed by section ID, Key and TypeName, like the other
                    // lists of the section.
                    foreach (var 埋戻工 in item.埋戻工List)
                    {
                        if (data.ContainsKey((item.桝断面ID, 埋戻工.Key, 埋戻工.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 埋戻工.Key, 埋戻工.TypeName)];
                            // 清算値 is copied unconditionally once the key matches.
                            埋戻工.清算値 = data[(item.桝断面ID, 埋戻工.Key, 埋戻工.TypeName)].清算値;
                            // The formula flag is tested separately from the price flag below.
                            if (itemTemp.計算式変更フラグ)
                            {
                                埋戻工.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                埋戻工.計算式_文字 = itemTemp.計算式_文字;
                                埋戻工.計算式_数式 = itemTemp.計算式_数式;
                                埋戻工.式 = itemTemp.式;
                            }
                            if (itemTemp.単価変更フラグ)
                            {
                                埋戻工.単価変更フラグ = itemTemp.単価変更フラグ;
                                埋戻工.CIVILコード = itemTemp.CIVILコード;
                                埋戻工.単位 = itemTemp.単位;
                                埋戻工.単価 = itemTemp.単価;
                                埋戻工.単価名称 = itemTemp.単価名称;
                                埋戻工.施工区分 = itemTemp.施工区分;
                                埋戻工.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 桝こわし rows follow the standard per-section copy.
                    foreach (var 桝こわし in item.桝こわしList)
                    {
                        // Rows with no saved entry for this section are skipped entirely.
                        if (data.ContainsKey((item.桝断面ID, 桝こわし.Key, 桝こわし.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 桝こわし.Key, 桝こわし.TypeName)];
                            // The stored 清算値 overwrites the row's value.
                            桝こわし.清算値 = data[(item.桝断面ID, 桝こわし.Key, 桝こわし.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                桝こわし.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                桝こわし.計算式_文字 = itemTemp.計算式_文字;
                                桝こわし.計算式_数式 = itemTemp.計算式_数式;
                                桝こわし.式 = itemTemp.式;
                            }
                            // The price group is restored only for entries marked as having a
                            // changed unit price.
                            if (itemTemp.単価変更フラグ)
                            {
                                桝こわし.単価変更フラグ = itemTemp.単価変更フラグ;
                                桝こわし.CIVILコード = itemTemp.CIVILコード;
                                桝こわし.単位 = itemTemp.単位;
                                桝こわし.単価 = itemTemp.単価;
                                桝こわし.単価名称 = itemTemp.単価名称;
                                桝こわし.施工区分 = itemTemp.施工区分;
                                桝こわし.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                    // 桝基礎工 is the last list walked per 桝断面. For 桝断面, this method walks no L形側溝設置工,
                    // アスコン等処分工, コンクリートこわし工, 客土 or 管 lists.
                    foreach (var 桝基礎工 in item.桝基礎工List)
                    {
                        // The key again uses 桝断面ID, so foundation rows in different sections are
                        // restored independently.
                        if (data.ContainsKey((item.桝断面ID, 桝基礎工.Key, 桝基礎工.TypeName)))
                        {
                            itemTemp = data[(item.桝断面ID, 桝基礎工.Key, 桝基礎工.TypeName)];
                            // 清算値 is taken from the matched entry for every 桝基礎工 row.
                            桝基礎工.清算値 = data[(item.桝断面ID, 桝基礎工.Key, 桝基礎工.TypeName)].清算値;
                            if (itemTemp.計算式変更フラグ)
                            {
                                桝基礎工.計算式変更フラグ = itemTemp.計算式変更フラグ;
                                桝基礎工.計算式_文字 = itemTemp.計算式_文字;
                                桝基礎工.計算式_数式 = itemTemp.計算式_数式;
                                桝基礎工.式 = itemTemp.式;
                            }
                            // The unit price, code, unit, name and both category fields are copied
                            // only under the price flag.
                            if (itemTemp.単価変更フラグ)
                            {
                                桝基礎工.単価変更フラグ = itemTemp.単価変更フラグ;
                                桝基礎工.CIVILコード = itemTemp.CIVILコード;
                                桝基礎工.単位 = itemTemp.単位;
                                桝基礎工.単価 = itemTemp.単価;
                                桝基礎工.単価名称 = itemTemp.単価名称;
                                桝基礎工.施工区分 = itemTemp.施工区分;
                                桝基礎工.単価区分 = itemTemp.単価区分;
                            }
                        }
                    }
                }
                #region 取付管
                // 取付管全体
                工種データ 取付管全体Temp;
                // The 取付管全体 scope uses the fixed string "取付管全体" as its first key part. Its entries
                // never match 桝全体 or 本管全体 entries that share the same Key and TypeName.
                foreach (var 占有延長 in 計算実行vm.取付管全体計算vm.取付管占有延長List)
                {
                    // Like the 桝全体 lists, these 取付管全体 lists have no null fallback, so each must be
                    // non-null on 取付管全体計算vm.
                    if (data.ContainsKey(("取付管全体", 占有延長.Key, 占有延長.TypeName)))
                    {
                        // 取付管全体Temp is shared by all 取付管全体 loops and is set just before its fields
                        // are read.
                        取付管全体Temp = data[("取付管全体", 占有延長.Key, 占有延長.TypeName)];
                        // The entry's 清算値 is applied to the 占有延長 row whether or not either flag is
                        // set.
                        占有延長.清算値 = data[("取付管全体", 占有延長.Key, 占有延長.TypeName)].清算値;
                        // Formula fields are replaced only for an entry flagged as having a
                        // changed formula; otherwise the row's formula stays.
                        if (取付管全体Temp.計算式変更フラグ)
                        {
                            占有延長.計算式変更フラグ = 取付管全体Temp.計算式変更フラグ;
                            占有延長.計算式_文字 = 取付管全体Temp.計算式_文字;
                            占有延長.計算式_数式 = 取付管全体Temp.計算式_数式;
                            占有延長.式 = 取付管全体Temp.式;
                        }

                        // Price fields are replaced only for an entry flagged as having a changed
                        // unit price. Example: with both flags false, only 清算値 changes.
                        if (取付管全体Temp.単価変更フラグ)
                        {
                            占有延長.単価変更フラグ = 取付管全体Temp.単価変更フラグ;
                            占有延長.CIVILコード = 取付管全体Temp.CIVILコード;
                            占有延長.単位 = 取付管全体Temp.単位;
                            占有延長.単価 = 取付管全体Temp.単価;
                            占有延長.単価名称 = 取付管全体Temp.単価名称;
                            占有延長.施工区分 = 取付管全体Temp.施工区分;
                            占有延長.単価区分 = 取付管全体Temp.単価区分;
                        }
                    }
                }
                // 既設取付管Coこわし rows use the same "取付管全体" scope key and copy rules as 占有延長.
                foreach (var 既設取付管Coこわし in 計算実行vm.取付管全体計算vm.既設取付管CoこわしList)
                {
                    // A row with no saved entry under ("取付管全体", Key, TypeName) keeps its current
                    // values.
                    if (data.ContainsKey(("取付管全体", 既設取付管Coこわし.Key, 既設取付管Coこわし.TypeName)))
                    {
                        取付管全体Temp = data[("取付管全体", 既設取付管Coこわし.Key, 既設取付管Coこわし.TypeName)];
                        // 清算値 is overwritten for every matched row.
                        既設取付管Coこわし.清算値 = data[("取付管全体", 既設取付管Coこわし.Key, 既設取付管Coこわし.TypeName)].清算値;
                        if (取付管全体Temp.計算式変更フラグ)
                        {
                            既設取付管Coこわし.計算式変更フラグ = 取付管全体Temp.計算式変更フラグ;
                            既設取付管Coこわし.計算式_文字 = 取付管全体Temp.計算式_文字;
                            既設取付管Coこわし.計算式_数式 = 取付管全体Temp.計算式_数式;
                            既設取付管Coこわし.式 = 取付管全体Temp.式;
                        }

                        // The row's 単価変更フラグ becomes true only through this branch; a false entry
                        // flag leaves the row's flag unchanged.
                        if (取付管全体Temp.単価変更フラグ)
                        {
                            既設取付管Coこわし.単価変更フラグ = 取付管全体Temp.単価変更フラグ;
                            既設取付管Coこわし.CIVILコード = 取付管全体Temp.CIVILコード;
                            既設取付管Coこわし.単位 = 取付管全体Temp.単位;
                            既設取付管Coこわし.単価 = 取付管全体Temp.単価;
                            既設取付管Coこわし.単価名称 = 取付管全体Temp.単価名称;
                            既設取付管Coこわし.施工区分 = 取付管全体Temp.施工区分;
                            既設取付管Coこわし.単価区分 = 取付管全体Temp.単価区分;
                        }
                    }
                }
                // 取付管布設工 rows of the whole-lateral scope are restored with the standard three-step
                // copy.
                foreach (var 取付管布設工 in 計算実行vm.取付管全体計算vm.取付管布設工List)
                {
                    // The key uses TypeName, so two 布設工 rows with the same Key and TypeName would
                    // receive the same entry.
                    if (data.ContainsKey(("取付管全体", 取付管布設工.Key, 取付管布設工.TypeName)))
                    {
                        取付管全体Temp = data[("取付管全体", 取付管布設工.Key, 取付管布設工.TypeName)];
                        // The stored 清算値 replaces the row's value.
                        取付管布設工.清算値 = data[("取付管全体", 取付管布設工.Key, 取付管布設工.TypeName)].清算値;
                        if (取付管全体Temp.計算式変更フラグ)
                        {
                            取付管布設工.計算式変更フラグ = 取付管全体Temp.計算式変更フラグ;
                            取付管布設工.計算式_文字 = 取付管全体Temp.計算式_文字;
                            取付管布設工.計算式_数式 = 取付管全体Temp.計算式_数式;
                            取付管布設工.式 = 取付管全体Temp.式;
                        }
                        // The price group is copied only under the price flag.
                        if (取付管全体Temp.単価変更フラグ)
                        {
                            取付管布設工.単価変更フラグ = 取付管全体Temp.単価変更フラグ;
                            取付管布設工.CIVILコード = 取付管全体Temp.CIVILコード;
                            取付管布設工.単位 = 取付管全体Temp.単位;
                            取付管布設工.単価 = 取付管全体Temp.単価;
                            取付管布設工.単価名称 = 取付管全体Temp.単価名称;
                            取付管布設工.施工区分 = 取付管全体Temp.施工区分;
                            取付管布設工.単価区分 = 取付管全体Temp.単価区分;
                        }
                    }
                }
                // This 山留工List belongs to 取付管全体計算vm and is keyed with "取付管全体". It reads different
                // entries from the 桝全体 and 本管全体 山留工 rows, even when Key and TypeName are equal.
                foreach (var 山留工 in 計算実行vm.取付管全体計算vm.山留工List)
                {
                    // Only rows with a saved entry in this scope are changed.
                    if (data.ContainsKey(("取付管全体", 山留工.Key, 山留工.TypeName)))
                    {
                        取付管全体Temp = data[("取付管全体", 山留工.Key, 山留工.TypeName)];
                        // 清算値 is taken from the entry unconditionally.
                        山留工.清算値 = data[("取付管全体", 山留工.Key, 山留工.TypeName)].清算値;
                        if (取付管全体Temp.計算式変更フラグ)
                        {
                            山留工.計算式変更フラグ = 取付管全体Temp.計算式変更フラグ;
                            山留工.計算式_文字 = 取付管全体Temp.計算式_文字;
                            山留工.計算式_数式 = 取付管全体Temp.計算式_数式;
                            山留工.式 = 取付管全体Temp.式;
                        }
                        // The unit price and its related fields move only when the entry marks a
                        // unit-price change.
                        if (取付管全体Temp.単価変更フラグ)
                        {
                            山留工.単価変更フラグ = 取付管全体Temp.単価変更フラグ;
                            山留工.CIVILコード = 取付管全体Temp.CIVILコード;
                            山留工.単位 = 取付管全体Temp.単位;
                            山留工.単価 = 取付管全体Temp.単価;
                            山留工.単価名称 = 取付管全体Temp.単価名称;
                            山留工.施工区分 = 取付管全体Temp.施工区分;
                            山留工.単価区分 = 取付管全体Temp.単価区分;
                        }
                    }
                }
                // These 桝接続工 rows are keyed by the scope string "取付管全体", not a section ID. They
                // are kept apart from the per-section 桝接続工 rows of 桝断面 and 取付管断面 views.
                foreach (var 桝接続工 in 計算実行vm.取付管全体計算vm.桝接続工List)
                {
                    // A missing entry leaves the row untouched.
                    if (data.ContainsKey(("取付管全体", 桝接続工.Key, 桝接続工.TypeName)))
                    {
                        取付管全体Temp = data[("取付管全体", 桝接続工.Key, 桝接続工.TypeName)];
                        // The stored 清算値 is copied for every matched row.
                        桝接続工.清算値 = data[("取付管全体", 桝接続工.Key, 桝接続工.TypeName)].清算値;
                        if (取付管全体Temp.計算式変更フラグ)
                        {
                            桝接続工.計算式変更フラグ = 取付管全体Temp.計算式変更フラグ;
                            桝接続工.計算式_文字 = 取付管全体Temp.計算式_文字;
                            桝接続工.計算式_数式 = 取付管全体Temp.計算式_数式;
                            桝接続工.式 = 取付管全体Temp.式;
                        }
                        // The price block runs only when the entry's 単価変更フラグ is true.
                        if (取付管全体Temp.単価変更フラグ)
                        {
                            桝接続工.単価変更フラグ = 取付管全体Temp.単価変更フラグ;
                            桝接続工.CIVILコード = 取付管全体Temp.CIVILコード;
                            桝接続工.単位 = 取付管全体Temp.単位;
                            桝接続工.単価 = 取付管全体Temp.単価;
                            桝接続工.単価名称 = 取付管全体Temp.単価名称;
                            桝接続工.施工区分 = 取付管全体Temp.施工区分;
                            桝接続工.単価区分 = 取付管全体Temp.単価区分;
                        }
                    }
                }
                // Materials in the 取付管全体 scope are keyed by CIVILコード, as in the 桝全体 scope.
                foreach (var 材料 in 計算実行vm.取付管全体計算vm.材料List)
                {
                    // The entry must have been saved under the row's current CIVILコード to be found.
                    if (data.ContainsKey(("取付管全体", 材料.Key, 材料.CIVILコード)))
                    {
                        取付管全体Temp = data[("取付管全体", 材料.Key, 材料.CIVILコード)];
                        // Only 清算値 and the flagged formula are restored for materials; no
                        // unit-price block exists, so their CIVILコード key part is never changed
                        // here.
                        材料.清算値 = data[("取付管全体", 材料.Key, 材料.CIVILコード)].清算値;
                        // The formula group is copied when the entry's 計算式変更フラグ is true, as for
                        // the other rows.
                        if (取付管全体Temp.計算式変更フラグ)
                        {
                            材料.計算式変更フラグ = 取付管全体Temp.計算式変更フラグ;
                            材料.計算式_文字 = 取付管全体Temp.計算式_文字;
                            材料.計算式_数式 = 取付管全体Temp.計算式_数式;
                            材料.式 = 取付管全体Temp.式;
                        }
                    }
                }
                // 取付管断面
                工種データ 取付管断面Temp;
                // Each 取付管断面 is keyed by its 取付管断面ID, so rows in different lateral sections are
                // restored independently.
                foreach (var 取付管断面 in 計算実行vm.取付管断面計算vmList)
                {
                    // The ?? Enumerable.Empty fallback treats a null list on the section as empty,
                    // so a section without L形側溝設置工 rows is skipped instead of throwing.
                    foreach (var L形側溝設置工 in 取付管断面.L形側溝設置工List ?? Enumerable.Empty<工種データ>())
                    {
                        // The key is (取付管断面ID, Key, TypeName); rows with no entry keep their
                        // current values.
                        if (data.ContainsKey((取付管断面.取付管断面ID, L形側溝設置工.Key, L形側溝設置工.TypeName)))
                        {
                            // 取付管断面Temp is reused by every 取付管断面 list loop and is set just before
                            // use.
                            取付管断面Temp = data[(取付管断面.取付管断面ID, L形側溝設置工.Key, L形側溝設置工.TypeName)];
                            // 清算値 is copied for every matched row.
                            L形側溝設置工.清算値 = data[(取付管断面.取付管断面ID, L形側溝設置工.Key, L形側溝設置工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                L形側溝設置工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                L形側溝設置工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                L形側溝設置工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                L形側溝設置工.式 = 取付管断面Temp.式;
                            }
                            // The seven price fields are replaced only when the entry flags a
                            // unit-price change.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                L形側溝設置工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                L形側溝設置工.CIVILコード = 取付管断面Temp.CIVILコード;
                                L形側溝設置工.単位 = 取付管断面Temp.単位;
                                L形側溝設置工.単価 = 取付管断面Temp.単価;
                                L形側溝設置工.単価名称 = 取付管断面Temp.単価名称;
                                L形側溝設置工.施工区分 = 取付管断面Temp.施工区分;
                                L形側溝設置工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // アスコン等処分工 rows are walked only for 取付管断面 and 本管断面 in this method, and a null
                    // list is treated as empty.
                    foreach (var アスコン等処分工 in 取付管断面.アスコン等処分工List ?? Enumerable.Empty<工種データ>())
                    {
                        // A row is changed only if its section has a saved entry for its Key and
                        // TypeName.
                        if (data.ContainsKey((取付管断面.取付管断面ID, アスコン等処分工.Key, アスコン等処分工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, アスコン等処分工.Key, アスコン等処分工.TypeName)];
                            // The stored 清算値 overwrites the row's value.
                            アスコン等処分工.清算値 = data[(取付管断面.取付管断面ID, アスコン等処分工.Key, アスコン等処分工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                アスコン等処分工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                アスコン等処分工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                アスコン等処分工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                アスコン等処分工.式 = 取付管断面Temp.式;
                            }
                            // Price fields are copied only under the price flag.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                アスコン等処分工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                アスコン等処分工.CIVILコード = 取付管断面Temp.CIVILコード;
                                アスコン等処分工.単位 = 取付管断面Temp.単位;
                                アスコン等処分工.単価 = 取付管断面Temp.単価;
                                アスコン等処分工.単価名称 = 取付管断面Temp.単価名称;
                                アスコン等処分工.施工区分 = 取付管断面Temp.施工区分;
                                アスコン等処分工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // コンクリートこわし工 rows use the standard per-section key with the null-list
                    // fallback.
                    foreach (var コンクリートこわし工 in 取付管断面.コンクリートこわし工List ?? Enumerable.Empty<工種データ>())
                    {
                        // Rows without a saved entry are left unchanged.
                        if (data.ContainsKey((取付管断面.取付管断面ID, コンクリートこわし工.Key, コンクリートこわし工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, コンクリートこわし工.Key, コンクリートこわし工.TypeName)];
                            // The entry's 清算値 is applied regardless of the flags.
                            コンクリートこわし工.清算値 = data[(取付管断面.取付管断面ID, コンクリートこわし工.Key, コンクリートこわし工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                コンクリートこわし工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                コンクリートこわし工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                コンクリートこわし工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                コンクリートこわし工.式 = 取付管断面Temp.式;
                            }
                            // The unit-price group moves only when the entry marks it as changed.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                コンクリートこわし工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                コンクリートこわし工.CIVILコード = 取付管断面Temp.CIVILコード;
                                コンクリートこわし工.単位 = 取付管断面Temp.単位;
                                コンクリートこわし工.単価 = 取付管断面Temp.単価;
                                コンクリートこわし工.単価名称 = 取付管断面Temp.単価名称;
                                コンクリートこわし工.施工区分 = 取付管断面Temp.施工区分;
                                コンクリートこわし工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // These 桝接続工 rows are keyed by 取付管断面ID and are separate from the 取付管全体 桝接続工
                    // rows above.
                    foreach (var 桝接続工 in 取付管断面.桝接続工List ?? Enumerable.Empty<工種データ>())
                    {
                        // Only rows with an entry in this section are updated.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 桝接続工.Key, 桝接続工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 桝接続工.Key, 桝接続工.TypeName)];
                            // 清算値 is copied unconditionally for a match.
                            桝接続工.清算値 = data[(取付管断面.取付管断面ID, 桝接続工.Key, 桝接続工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                桝接続工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                桝接続工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                桝接続工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                桝接続工.式 = 取付管断面Temp.式;
                            }
                            // The price group is copied only when 単価変更フラグ is true.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                桝接続工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                桝接続工.CIVILコード = 取付管断面Temp.CIVILコード;
                                桝接続工.単位 = 取付管断面Temp.単位;
                                桝接続工.単価 = 取付管断面Temp.単価;
                                桝接続工.単価名称 = 取付管断面Temp.単価名称;
                                桝接続工.施工区分 = 取付管断面Temp.施工区分;
                                桝接続工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路盤_砕石_掘削 rows in a lateral section take the same three-step copy as in a
                    // 桝断面.
                    foreach (var 掘削工_路盤_砕石_掘削 in 取付管断面.掘削工_路盤_砕石_掘削List ?? Enumerable.Empty<工種データ>())
                    {
                        // The first key part is the lateral section's ID, so an entry saved for a
                        // 桝断面 with the same Key and TypeName does not match unless the IDs are
                        // equal.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)];
                            // The stored 清算値 replaces the row's value.
                            掘削工_路盤_砕石_掘削.清算値 = data[(取付管断面.取付管断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                掘削工_路盤_砕石_掘削.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                掘削工_路盤_砕石_掘削.計算式_文字 = 取付管断面Temp.計算式_文字;
                                掘削工_路盤_砕石_掘削.計算式_数式 = 取付管断面Temp.計算式_数式;
                                掘削工_路盤_砕石_掘削.式 = 取付管断面Temp.式;
                            }
                            // The price fields are replaced only for an entry flagged as having a
                            // changed unit price.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                掘削工_路盤_砕石_掘削.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                掘削工_路盤_砕石_掘削.CIVILコード = 取付管断面Temp.CIVILコード;
                                掘削工_路盤_砕石_掘削.単位 = 取付管断面Temp.単位;
                                掘削工_路盤_砕石_掘削.単価 = 取付管断面Temp.単価;
                                掘削工_路盤_砕石_掘削.単価名称 = 取付管断面Temp.単価名称;
                                掘削工_路盤_砕石_掘削.施工区分 = 取付管断面Temp.施工区分;
                                掘削工_路盤_砕石_掘削.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路盤_遮断砂_掘削 rows use the per-section key with the null-list fallback.
                    foreach (var 掘削工_路盤_遮断砂_掘削 in 取付管断面.掘削工_路盤_遮断砂_掘削List ?? Enumerable.Empty<工種データ>())
                    {
                        // Rows with no saved entry keep their values.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)];
                            // 清算値 is taken from the entry for every match.
                            掘削工_路盤_遮断砂_掘削.清算値 = data[(取付管断面.取付管断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                掘削工_路盤_遮断砂_掘削.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                掘削工_路盤_遮断砂_掘削.計算式_文字 = 取付管断面Temp.計算式_文字;
                                掘削工_路盤_遮断砂_掘削.計算式_数式 = 取付管断面Temp.計算式_数式;
                                掘削工_路盤_遮断砂_掘削.式 = 取付管断面Temp.式;
                            }
                            // The price group is applied only under the price flag.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                掘削工_路盤_遮断砂_掘削.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                掘削工_路盤_遮断砂_掘削.CIVILコード = 取付管断面Temp.CIVILコード;
                                掘削工_路盤_遮断砂_掘削.単位 = 取付管断面Temp.単位;
                                掘削工_路盤_遮断砂_掘削.単価 = 取付管断面Temp.単価;
                                掘削工_路盤_遮断砂_掘削.単価名称 = 取付管断面Temp.単価名称;
                                掘削工_路盤_遮断砂_掘削.施工区分 = 取付管断面Temp.施工区分;
                                掘削工_路盤_遮断砂_掘削.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路床掘削 rows are restored with the same rules as the two 路盤 lists.
                    foreach (var 掘削工_路床掘削 in 取付管断面.掘削工_路床掘削List ?? Enumerable.Empty<工種データ>())
                    {
                        // A missing key skips the row.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)];
                            // The entry's 清算値 overwrites the row's.
                            掘削工_路床掘削.清算値 = data[(取付管断面.取付管断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                掘削工_路床掘削.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                掘削工_路床掘削.計算式_文字 = 取付管断面Temp.計算式_文字;
                                掘削工_路床掘削.計算式_数式 = 取付管断面Temp.計算式_数式;
                                掘削工_路床掘削.式 = 取付管断面Temp.式;
                            }
                            // Price fields are copied only when the entry flags them as changed.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                掘削工_路床掘削.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                掘削工_路床掘削.CIVILコード = 取付管断面Temp.CIVILコード;
                                掘削工_路床掘削.単位 = 取付管断面Temp.単位;
                                掘削工_路床掘削.単価 = 取付管断面Temp.単価;
                                掘削工_路床掘削.単価名称 = 取付管断面Temp.単価名称;
                                掘削工_路床掘削.施工区分 = 取付管断面Temp.施工区分;
                                掘削工_路床掘削.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // Lateral-section restoration also restores a saved unit-price change.
                    foreach (var 復旧 in 取付管断面.復旧List ?? Enumerable.Empty<工種データ>())
                    {
                        // The key uses 取付管断面ID, so 復旧 entries saved for another section are never
                        // applied here.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 復旧.Key, 復旧.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 復旧.Key, 復旧.TypeName)];
                            // 復旧 rows take the stored 清算値 even when their current value is "0".
                            復旧.清算値 = data[(取付管断面.取付管断面ID, 復旧.Key, 復旧.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                復旧.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                復旧.計算式_文字 = 取付管断面Temp.計算式_文字;
                                復旧.計算式_数式 = 取付管断面Temp.計算式_数式;
                                復旧.式 = 取付管断面Temp.式;
                            }
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                復旧.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                復旧.CIVILコード = 取付管断面Temp.CIVILコード;
                                復旧.単位 = 取付管断面Temp.単位;
                                復旧.単価 = 取付管断面Temp.単価;
                                復旧.単価名称 = 取付管断面Temp.単価名称;
                                復旧.施工区分 = 取付管断面Temp.施工区分;
                                復旧.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // Straight-cut rows in a lateral section keep the same "0" rule as in a 桝断面.
                    foreach (var 舗装版切断工 in 取付管断面.舗装版切断工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((取付管断面.取付管断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)))
                        {
                            // 取付管断面Temp is read for both flag tests even when the 清算値 copy below
                            // is skipped.
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)];
                            // This compares the row's current 清算値 with the string "0" exactly. A
                            // row at "0" keeps it, while any other value, including null or
                            // "0.00", is replaced by the entry's value.
                            if (舗装版切断工.清算値 != "0")
                            {
                                舗装版切断工.清算値 = data[(取付管断面.取付管断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)].清算値;
                            }
                            // The formula and unit-price blocks still run when the 清算値 copy was
                            // skipped.
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                舗装版切断工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                舗装版切断工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                舗装版切断工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                舗装版切断工.式 = 取付管断面Temp.式;
                            }
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                舗装版切断工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                舗装版切断工.CIVILコード = 取付管断面Temp.CIVILコード;
                                舗装版切断工.単位 = 取付管断面Temp.単位;
                                舗装版切断工.単価 = 取付管断面Temp.単価;
                                舗装版切断工.単価名称 = 取付管断面Temp.単価名称;
                                舗装版切断工.施工区分 = 取付管断面Temp.施工区分;
                                舗装版切断工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 斜め切断 rows are not under the "0" rule; their 清算値 is replaced whenever an
                    // entry exists.
                    foreach (var 舗装版切断工_斜め切断 in 取付管断面.舗装版切断工_斜め切断工List ?? Enumerable.Empty<工種データ>())
                    {
                        // A null 斜め切断 list is treated as empty by the fallback above.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)];
                            // 清算値 is copied without checking the row's current value.
                            舗装版切断工_斜め切断.清算値 = data[(取付管断面.取付管断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                舗装版切断工_斜め切断.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                舗装版切断工_斜め切断.計算式_文字 = 取付管断面Temp.計算式_文字;
                                舗装版切断工_斜め切断.計算式_数式 = 取付管断面Temp.計算式_数式;
                                舗装版切断工_斜め切断.式 = 取付管断面Temp.式;
                            }
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                舗装版切断工_斜め切断.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                舗装版切断工_斜め切断.CIVILコード = 取付管断面Temp.CIVILコード;
                                舗装版切断工_斜め切断.単位 = 取付管断面Temp.単位;
                                舗装版切断工_斜め切断.単価 = 取付管断面Temp.単価;
                                舗装版切断工_斜め切断.単価名称 = 取付管断面Temp.単価名称;
                                舗装版切断工_斜め切断.施工区分 = 取付管断面Temp.施工区分;
                                舗装版切断工_斜め切断.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 舗装版破砕工 rows in a lateral section follow the standard copy.
                    foreach (var 舗装版破砕工 in 取付管断面.舗装版破砕工List ?? Enumerable.Empty<工種データ>())
                    {
                        // Rows without an entry for this section are skipped.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)];
                            // The stored 清算値 replaces the row's, including a current "0".
                            舗装版破砕工.清算値 = data[(取付管断面.取付管断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                舗装版破砕工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                舗装版破砕工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                舗装版破砕工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                舗装版破砕工.式 = 取付管断面Temp.式;
                            }
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                舗装版破砕工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                舗装版破砕工.CIVILコード = 取付管断面Temp.CIVILコード;
                                舗装版破砕工.単位 = 取付管断面Temp.単位;
                                舗装版破砕工.単価 = 取付管断面Temp.単価;
                                舗装版破砕工.単価名称 = 取付管断面Temp.単価名称;
                                舗装版破砕工.施工区分 = 取付管断面Temp.施工区分;
                                舗装版破砕工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 埋戻工 rows are restored per lateral section with the null-list fallback.
                    foreach (var 埋戻工 in 取付管断面.埋戻工List ?? Enumerable.Empty<工種データ>())
                    {
                        // Only rows with a saved entry change.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 埋戻工.Key, 埋戻工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 埋戻工.Key, 埋戻工.TypeName)];
                            // The entry's 清算値 is applied unconditionally.
                            埋戻工.清算値 = data[(取付管断面.取付管断面ID, 埋戻工.Key, 埋戻工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                埋戻工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                埋戻工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                埋戻工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                埋戻工.式 = 取付管断面Temp.式;
                            }
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                埋戻工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                埋戻工.CIVILコード = 取付管断面Temp.CIVILコード;
                                埋戻工.単位 = 取付管断面Temp.単位;
                                埋戻工.単価 = 取付管断面Temp.単価;
                                埋戻工.単価名称 = 取付管断面Temp.単価名称;
                                埋戻工.施工区分 = 取付管断面Temp.施工区分;
                                埋戻工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 客土埋戻工 lists are walked only for 取付管断面 and 本管断面 in this method.
                    foreach (var 客土埋戻工 in 取付管断面.客土埋戻工List ?? Enumerable.Empty<工種データ>())
                    {
                        // The key is the lateral section's ID with the row's Key and TypeName.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 客土埋戻工.Key, 客土埋戻工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 客土埋戻工.Key, 客土埋戻工.TypeName)];
                            // 清算値 is overwritten for each matched row.
                            客土埋戻工.清算値 = data[(取付管断面.取付管断面ID, 客土埋戻工.Key, 客土埋戻工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                客土埋戻工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                客土埋戻工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                客土埋戻工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                客土埋戻工.式 = 取付管断面Temp.式;
                            }
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                客土埋戻工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                客土埋戻工.CIVILコード = 取付管断面Temp.CIVILコード;
                                客土埋戻工.単位 = 取付管断面Temp.単位;
                                客土埋戻工.単価 = 取付管断面Temp.単価;
                                客土埋戻工.単価名称 = 取付管断面Temp.単価名称;
                                客土埋戻工.施工区分 = 取付管断面Temp.施工区分;
                                客土埋戻工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                    // 客土掘削工 is the last list walked per 取付管断面.
                    foreach (var 客土掘削工 in 取付管断面.客土掘削工List ?? Enumerable.Empty<工種データ>())
                    {
                        // Rows without a saved entry keep their current values.
                        if (data.ContainsKey((取付管断面.取付管断面ID, 客土掘削工.Key, 客土掘削工.TypeName)))
                        {
                            取付管断面Temp = data[(取付管断面.取付管断面ID, 客土掘削工.Key, 客土掘削工.TypeName)];
                            // The stored 清算値 replaces the row's value.
                            客土掘削工.清算値 = data[(取付管断面.取付管断面ID, 客土掘削工.Key, 客土掘削工.TypeName)].清算値;
                            if (取付管断面Temp.計算式変更フラグ)
                            {
                                客土掘削工.計算式変更フラグ = 取付管断面Temp.計算式変更フラグ;
                                客土掘削工.計算式_文字 = 取付管断面Temp.計算式_文字;
                                客土掘削工.計算式_数式 = 取付管断面Temp.計算式_数式;
                                客土掘削工.式 = 取付管断面Temp.式;
                            }
                            // The price fields are copied only under the price flag, as in every
                            // non-material loop.
                            if (取付管断面Temp.単価変更フラグ)
                            {
                                客土掘削工.単価変更フラグ = 取付管断面Temp.単価変更フラグ;
                                客土掘削工.CIVILコード = 取付管断面Temp.CIVILコード;
                                客土掘削工.単位 = 取付管断面Temp.単位;
                                客土掘削工.単価 = 取付管断面Temp.単価;
                                客土掘削工.単価名称 = 取付管断面Temp.単価名称;
                                客土掘削工.施工区分 = 取付管断面Temp.施工区分;
                                客土掘削工.単価区分 = 取付管断面Temp.単価区分;
                            }
                        }
                    }
                }
                #endregion 取付管
                #region 本管
                // 本管全体
                工種データ 本管全体Temp;
                // The 本管全体 scope uses the fixed string "本管全体" as its first key part, and, like the
                // other 全体 lists, these lists have no null fallback.
                foreach (var 既設本管Coこわし in 計算実行vm.本管全体計算vm.既設本管CoこわしList)
                {
                    // A 既設本管Coこわし row with no entry under ("本管全体", Key, TypeName) is left
                    // unchanged.
                    if (data.ContainsKey(("本管全体", 既設本管Coこわし.Key, 既設本管Coこわし.TypeName)))
                    {
                        // 本管全体Temp is shared by all 本管全体 loops and is set just before use.
                        本管全体Temp = data[("本管全体", 既設本管Coこわし.Key, 既設本管Coこわし.TypeName)];
                        // 清算値 is copied for every matched row.
                        既設本管Coこわし.清算値 = data[("本管全体", 既設本管Coこわし.Key, 既設本管Coこわし.TypeName)].清算値;
                        if (本管全体Temp.計算式変更フラグ)
                        {
                            既設本管Coこわし.計算式変更フラグ = 本管全体Temp.計算式変更フラグ;
                            既設本管Coこわし.計算式_文字 = 本管全体Temp.計算式_文字;
                            既設本管Coこわし.計算式_数式 = 本管全体Temp.計算式_数式;
                            既設本管Coこわし.式 = 本管全体Temp.式;
                        }
                        // Price fields move only when the entry marks a unit-price change.
                        if (本管全体Temp.単価変更フラグ)
                        {
                            既設本管Coこわし.単価変更フラグ = 本管全体Temp.単価変更フラグ;
                            既設本管Coこわし.CIVILコード = 本管全体Temp.CIVILコード;
                            既設本管Coこわし.単位 = 本管全体Temp.単位;
                            既設本管Coこわし.単価 = 本管全体Temp.単価;
                            既設本管Coこわし.単価名称 = 本管全体Temp.単価名称;
                            既設本管Coこわし.施工区分 = 本管全体Temp.施工区分;
                            既設本管Coこわし.単価区分 = 本管全体Temp.単価区分;
                        }
                    }
                }
                // 本管基礎掘削 rows take the standard three-step copy under the "本管全体" scope.
                foreach (var 本管基礎掘削 in 計算実行vm.本管全体計算vm.本管基礎掘削List)
                {
                    // Only rows with an entry in this scope are updated.
                    if (data.ContainsKey(("本管全体", 本管基礎掘削.Key, 本管基礎掘削.TypeName)))
                    {
                        本管全体Temp = data[("本管全体", 本管基礎掘削.Key, 本管基礎掘削.TypeName)];
                        // The stored 清算値 replaces the row's value.
                        本管基礎掘削.清算値 = data[("本管全体", 本管基礎掘削.Key, 本管基礎掘削.TypeName)].清算値;
                        if (本管全体Temp.計算式変更フラグ)
                        {
                            本管基礎掘削.計算式変更フラグ = 本管全体Temp.計算式変更フラグ;
                            本管基礎掘削.計算式_文字 = 本管全体Temp.計算式_文字;
                            本管基礎掘削.計算式_数式 = 本管全体Temp.計算式_数式;
                            本管基礎掘削.式 = 本管全体Temp.式;
                        }
                        if (本管全体Temp.単価変更フラグ)
                        {
                            本管基礎掘削.単価変更フラグ = 本管全体Temp.単価変更フラグ;
                            本管基礎掘削.CIVILコード = 本管全体Temp.CIVILコード;
                            本管基礎掘削.単位 = 本管全体Temp.単位;
                            本管基礎掘削.単価 = 本管全体Temp.単価;
                            本管基礎掘削.単価名称 = 本管全体Temp.単価名称;
                            本管基礎掘削.施工区分 = 本管全体Temp.施工区分;
                            本管基礎掘削.単価区分 = 本管全体Temp.単価区分;
                        }
                    }
                }
                // 本管基礎工 rows are keyed like the other 本管全体 rows.
                foreach (var 本管基礎工 in 計算実行vm.本管全体計算vm.本管基礎工List)
                {
                    // A missing key leaves the row untouched.
                    if (data.ContainsKey(("本管全体", 本管基礎工.Key, 本管基礎工.TypeName)))
                    {
                        本管全体Temp = data[("本管全体", 本管基礎工.Key, 本管基礎工.TypeName)];
                        // 清算値 is applied regardless of either flag.
                        本管基礎工.清算値 = data[("本管全体", 本管基礎工.Key, 本管基礎工.TypeName)].清算値;
                        if (本管全体Temp.計算式変更フラグ)
                        {
                            本管基礎工.計算式変更フラグ = 本管全体Temp.計算式変更フラグ;
                            本管基礎工.計算式_文字 = 本管全体Temp.計算式_文字;
                            本管基礎工.計算式_数式 = 本管全体Temp.計算式_数式;
                            本管基礎工.式 = 本管全体Temp.式;
                        }
                        if (本管全体Temp.単価変更フラグ)
                        {
                            本管基礎工.単価変更フラグ = 本管全体Temp.単価変更フラグ;
                            本管基礎工.CIVILコード = 本管全体Temp.CIVILコード;
                            本管基礎工.単位 = 本管全体Temp.単位;
                            本管基礎工.単価 = 本管全体Temp.単価;
                            本管基礎工.単価名称 = 本管全体Temp.単価名称;
                            本管基礎工.施工区分 = 本管全体Temp.施工区分;
                            本管基礎工.単価区分 = 本管全体Temp.単価区分;
                        }
                    }
                }
                // 本管布設工 rows are restored with the standard copy.
                foreach (var 本管布設工 in 計算実行vm.本管全体計算vm.本管布設工List)
                {
                    if (data.ContainsKey(("本管全体", 本管布設工.Key, 本管布設工.TypeName)))
                    {
                        本管全体Temp = data[("本管全体", 本管布設工.Key, 本管布設工.TypeName)];
                        // The entry's 清算値 overwrites the row's.
                        本管布設工.清算値 = data[("本管全体", 本管布設工.Key, 本管布設工.TypeName)].清算値;
                        if (本管全体Temp.計算式変更フラグ)
                        {
                            本管布設工.計算式変更フラグ = 本管全体Temp.計算式変更フラグ;
                            本管布設工.計算式_文字 = 本管全体Temp.計算式_文字;
                            本管布設工.計算式_数式 = 本管全体Temp.計算式_数式;
                            本管布設工.式 = 本管全体Temp.式;
                        }
                        // The unit-price group is copied only when the entry flags it.
                        if (本管全体Temp.単価変更フラグ)
                        {
                            本管布設工.単価変更フラグ = 本管全体Temp.単価変更フラグ;
                            本管布設工.CIVILコード = 本管全体Temp.CIVILコード;
                            本管布設工.単位 = 本管全体Temp.単位;
                            本管布設工.単価 = 本管全体Temp.単価;
                            本管布設工.単価名称 = 本管全体Temp.単価名称;
                            本管布設工.施工区分 = 本管全体Temp.施工区分;
                            本管布設工.単価区分 = 本管全体Temp.単価区分;
                        }
                    }
                }
                // This 山留工List belongs to 本管全体計算vm, and its "本管全体" scope string keeps its entries
                // apart from the 桝全体 and 取付管全体 山留工 rows.
                foreach (var 山留工 in 計算実行vm.本管全体計算vm.山留工List)
                {
                    if (data.ContainsKey(("本管全体", 山留工.Key, 山留工.TypeName)))
                    {
                        本管全体Temp = data[("本管全体", 山留工.Key, 山留工.TypeName)];
                        // 清算値 is copied unconditionally for a match.
                        山留工.清算値 = data[("本管全体", 山留工.Key, 山留工.TypeName)].清算値;
                        if (本管全体Temp.計算式変更フラグ)
                        {
                            山留工.計算式変更フラグ = 本管全体Temp.計算式変更フラグ;
                            山留工.計算式_文字 = 本管全体Temp.計算式_文字;
                            山留工.計算式_数式 = 本管全体Temp.計算式_数式;
                            山留工.式 = 本管全体Temp.式;
                        }
                        if (本管全体Temp.単価変更フラグ)
                        {
                            山留工.単価変更フラグ = 本管全体Temp.単価変更フラグ;
                            山留工.CIVILコード = 本管全体Temp.CIVILコード;
                            山留工.単位 = 本管全体Temp.単位;
                            山留工.単価 = 本管全体Temp.単価;
                            山留工.単価名称 = 本管全体Temp.単価名称;
                            山留工.施工区分 = 本管全体Temp.施工区分;
                            山留工.単価区分 = 本管全体Temp.単価区分;
                        }
                    }
                }
                // Materials in the 本管全体 scope are keyed by CIVILコード, as in the other two whole
                // scopes.
                foreach (var 材料 in 計算実行vm.本管全体計算vm.材料List)
                {
                    // A material entry is found only if it was saved under the row's current
                    // CIVILコード.
                    if (data.ContainsKey(("本管全体", 材料.Key, 材料.CIVILコード)))
                    {
                        本管全体Temp = data[("本管全体", 材料.Key, 材料.CIVILコード)];
                        // Only 清算値 and the flagged formula are restored; there is no unit-price
                        // block for materials.
                        材料.清算値 = data[("本管全体", 材料.Key, 材料.CIVILコード)].清算値;
                        if (本管全体Temp.計算式変更フラグ)
                        {
                            材料.計算式変更フラグ = 本管全体Temp.計算式変更フラグ;
                            材料.計算式_文字 = 本管全体Temp.計算式_文字;
                            材料.計算式_数式 = 本管全体Temp.計算式_数式;
                            材料.式 = 本管全体Temp.式;
                        }
                    }
                }
                // 本管断面
                工種データ 本管断面Temp;
                // Each 本管断面 is keyed by its 本管断面ID, and every list on it uses the null-list
                // fallback.
                foreach (var 本管断面 in 計算実行vm.本管断面計算vmList)
                {
                    // A null L形側溝設置工 list on a main-pipe section is treated as empty.
                    foreach (var L形側溝設置工 in 本管断面.L形側溝設置工List ?? Enumerable.Empty<工種データ>())
                    {
                        // The key is (本管断面ID, Key, TypeName); rows with no entry keep their
                        // current values.
                        if (data.ContainsKey((本管断面.本管断面ID, L形側溝設置工.Key, L形側溝設置工.TypeName)))
                        {
                            // 本管断面Temp is reused by every 本管断面 list loop and is set just before
                            // use.
                            本管断面Temp = data[(本管断面.本管断面ID, L形側溝設置工.Key, L形側溝設置工.TypeName)];
                            // 清算値 is copied for every matched row.
                            L形側溝設置工.清算値 = data[(本管断面.本管断面ID, L形側溝設置工.Key, L形側溝設置工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                L形側溝設置工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                L形側溝設置工.計算式_文字 = 本管断面Temp.計算式_文字;
                                L形側溝設置工.計算式_数式 = 本管断面Temp.計算式_数式;
                                L形側溝設置工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                L形側溝設置工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                L形側溝設置工.CIVILコード = 本管断面Temp.CIVILコード;
                                L形側溝設置工.単位 = 本管断面Temp.単位;
                                L形側溝設置工.単価 = 本管断面Temp.単価;
                                L形側溝設置工.単価名称 = 本管断面Temp.単価名称;
                                L形側溝設置工.施工区分 = 本管断面Temp.施工区分;
                                L形側溝設置工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // アスコン等処分工 rows in a main-pipe section follow the standard copy.
                    foreach (var アスコン等処分工 in 本管断面.アスコン等処分工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, アスコン等処分工.Key, アスコン等処分工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, アスコン等処分工.Key, アスコン等処分工.TypeName)];
                            // The stored 清算値 replaces the row's value.
                            アスコン等処分工.清算値 = data[(本管断面.本管断面ID, アスコン等処分工.Key, アスコン等処分工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                アスコン等処分工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                アスコン等処分工.計算式_文字 = 本管断面Temp.計算式_文字;
                                アスコン等処分工.計算式_数式 = 本管断面Temp.計算式_数式;
                                アスコン等処分工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                アスコン等処分工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                アスコン等処分工.CIVILコード = 本管断面Temp.CIVILコード;
                                アスコン等処分工.単位 = 本管断面Temp.単位;
                                アスコン等処分工.単価 = 本管断面Temp.単価;
                                アスコン等処分工.単価名称 = 本管断面Temp.単価名称;
                                アスコン等処分工.施工区分 = 本管断面Temp.施工区分;
                                アスコン等処分工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // コンクリートこわし工 rows are restored per main-pipe section.
                    foreach (var コンクリートこわし工 in 本管断面.コンクリートこわし工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, コンクリートこわし工.Key, コンクリートこわし工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, コンクリートこわし工.Key, コンクリートこわし工.TypeName)];
                            // 清算値 is taken from the entry unconditionally.
                            コンクリートこわし工.清算値 = data[(本管断面.本管断面ID, コンクリートこわし工.Key, コンクリートこわし工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                コンクリートこわし工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                コンクリートこわし工.計算式_文字 = 本管断面Temp.計算式_文字;
                                コンクリートこわし工.計算式_数式 = 本管断面Temp.計算式_数式;
                                コンクリートこわし工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                コンクリートこわし工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                コンクリートこわし工.CIVILコード = 本管断面Temp.CIVILコード;
                                コンクリートこわし工.単位 = 本管断面Temp.単位;
                                コンクリートこわし工.単価 = 本管断面Temp.単価;
                                コンクリートこわし工.単価名称 = 本管断面Temp.単価名称;
                                コンクリートこわし工.施工区分 = 本管断面Temp.施工区分;
                                コンクリートこわし工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // These 桝接続工 rows are keyed by 本管断面ID and are separate from the 桝接続工 rows of
                    // other sections and scopes.
                    foreach (var 桝接続工 in 本管断面.桝接続工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 桝接続工.Key, 桝接続工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 桝接続工.Key, 桝接続工.TypeName)];
                            // The entry's 清算値 overwrites the row's.
                            桝接続工.清算値 = data[(本管断面.本管断面ID, 桝接続工.Key, 桝接続工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                桝接続工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                桝接続工.計算式_文字 = 本管断面Temp.計算式_文字;
                                桝接続工.計算式_数式 = 本管断面Temp.計算式_数式;
                                桝接続工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                桝接続工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                桝接続工.CIVILコード = 本管断面Temp.CIVILコード;
                                桝接続工.単位 = 本管断面Temp.単位;
                                桝接続工.単価 = 本管断面Temp.単価;
                                桝接続工.単価名称 = 本管断面Temp.単価名称;
                                桝接続工.施工区分 = 本管断面Temp.施工区分;
                                桝接続工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路盤_砕石_掘削 rows follow the same rules as in the lateral sections.
                    foreach (var 掘削工_路盤_砕石_掘削 in 本管断面.掘削工_路盤_砕石_掘削List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)];
                            // 清算値 is copied for each match.
                            掘削工_路盤_砕石_掘削.清算値 = data[(本管断面.本管断面ID, 掘削工_路盤_砕石_掘削.Key, 掘削工_路盤_砕石_掘削.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                掘削工_路盤_砕石_掘削.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                掘削工_路盤_砕石_掘削.計算式_文字 = 本管断面Temp.計算式_文字;
                                掘削工_路盤_砕石_掘削.計算式_数式 = 本管断面Temp.計算式_数式;
                                掘削工_路盤_砕石_掘削.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                掘削工_路盤_砕石_掘削.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                掘削工_路盤_砕石_掘削.CIVILコード = 本管断面Temp.CIVILコード;
                                掘削工_路盤_砕石_掘削.単位 = 本管断面Temp.単位;
                                掘削工_路盤_砕石_掘削.単価 = 本管断面Temp.単価;
                                掘削工_路盤_砕石_掘削.単価名称 = 本管断面Temp.単価名称;
                                掘削工_路盤_砕石_掘削.施工区分 = 本管断面Temp.施工区分;
                                掘削工_路盤_砕石_掘削.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路盤_遮断砂_掘削 rows use the per-section key with the null-list fallback.
                    foreach (var 掘削工_路盤_遮断砂_掘削 in 本管断面.掘削工_路盤_遮断砂_掘削List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)];
                            // The stored 清算値 replaces the row's.
                            掘削工_路盤_遮断砂_掘削.清算値 = data[(本管断面.本管断面ID, 掘削工_路盤_遮断砂_掘削.Key, 掘削工_路盤_遮断砂_掘削.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                掘削工_路盤_遮断砂_掘削.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                掘削工_路盤_遮断砂_掘削.計算式_文字 = 本管断面Temp.計算式_文字;
                                掘削工_路盤_遮断砂_掘削.計算式_数式 = 本管断面Temp.計算式_数式;
                                掘削工_路盤_遮断砂_掘削.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                掘削工_路盤_遮断砂_掘削.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                掘削工_路盤_遮断砂_掘削.CIVILコード = 本管断面Temp.CIVILコード;
                                掘削工_路盤_遮断砂_掘削.単位 = 本管断面Temp.単位;
                                掘削工_路盤_遮断砂_掘削.単価 = 本管断面Temp.単価;
                                掘削工_路盤_遮断砂_掘削.単価名称 = 本管断面Temp.単価名称;
                                掘削工_路盤_遮断砂_掘削.施工区分 = 本管断面Temp.施工区分;
                                掘削工_路盤_遮断砂_掘削.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 掘削工_路床掘削 rows are restored with the standard three-step copy.
                    foreach (var 掘削工_路床掘削 in 本管断面.掘削工_路床掘削List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)];
                            // 清算値 is applied regardless of the flags.
                            掘削工_路床掘削.清算値 = data[(本管断面.本管断面ID, 掘削工_路床掘削.Key, 掘削工_路床掘削.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                掘削工_路床掘削.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                掘削工_路床掘削.計算式_文字 = 本管断面Temp.計算式_文字;
                                掘削工_路床掘削.計算式_数式 = 本管断面Temp.計算式_数式;
                                掘削工_路床掘削.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                掘削工_路床掘削.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                掘削工_路床掘削.CIVILコード = 本管断面Temp.CIVILコード;
                                掘削工_路床掘削.単位 = 本管断面Temp.単位;
                                掘削工_路床掘削.単価 = 本管断面Temp.単価;
                                掘削工_路床掘削.単価名称 = 本管断面Temp.単価名称;
                                掘削工_路床掘削.施工区分 = 本管断面Temp.施工区分;
                                掘削工_路床掘削.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // Main-pipe-section restoration restores both change sets.
                    foreach (var 復旧 in 本管断面.復旧List ?? Enumerable.Empty<工種データ>())
                    {
                        // The key uses 本管断面ID, so 復旧 entries from other sections are never applied
                        // here.
                        if (data.ContainsKey((本管断面.本管断面ID, 復旧.Key, 復旧.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 復旧.Key, 復旧.TypeName)];
                            // 清算値 is replaced even when the row currently holds "0".
                            復旧.清算値 = data[(本管断面.本管断面ID, 復旧.Key, 復旧.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                復旧.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                復旧.計算式_文字 = 本管断面Temp.計算式_文字;
                                復旧.計算式_数式 = 本管断面Temp.計算式_数式;
                                復旧.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                復旧.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                復旧.CIVILコード = 本管断面Temp.CIVILコード;
                                復旧.単位 = 本管断面Temp.単位;
                                復旧.単価 = 本管断面Temp.単価;
                                復旧.単価名称 = 本管断面Temp.単価名称;
                                復旧.施工区分 = 本管断面Temp.施工区分;
                                復旧.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // Straight-cut rows in a main-pipe section keep the "0" rule used in the other
                    // two section kinds.
                    foreach (var 舗装版切断工 in 本管断面.舗装版切断工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)];
                            // A row whose 清算値 is exactly "0" keeps it. Example: current "0" with
                            // entry "8" stays "0"; current "2" with entry "8" becomes "8".
                            if (舗装版切断工.清算値 != "0")
                            {
                                舗装版切断工.清算値 = data[(本管断面.本管断面ID, 舗装版切断工.Key, 舗装版切断工.TypeName)].清算値;
                            }
                            // The formula and price blocks still run when the 清算値 copy was
                            // skipped.
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                舗装版切断工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                舗装版切断工.計算式_文字 = 本管断面Temp.計算式_文字;
                                舗装版切断工.計算式_数式 = 本管断面Temp.計算式_数式;
                                舗装版切断工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                舗装版切断工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                舗装版切断工.CIVILコード = 本管断面Temp.CIVILコード;
                                舗装版切断工.単位 = 本管断面Temp.単位;
                                舗装版切断工.単価 = 本管断面Temp.単価;
                                舗装版切断工.単価名称 = 本管断面Temp.単価名称;
                                舗装版切断工.施工区分 = 本管断面Temp.施工区分;
                                舗装版切断工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 斜め切断 rows have no "0" rule; their 清算値 is always replaced for a match.
                    foreach (var 舗装版切断工_斜め切断 in 本管断面.舗装版切断工_斜め切断工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)];
                            // The value is copied without checking the row's current 清算値.
                            舗装版切断工_斜め切断.清算値 = data[(本管断面.本管断面ID, 舗装版切断工_斜め切断.Key, 舗装版切断工_斜め切断.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                舗装版切断工_斜め切断.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                舗装版切断工_斜め切断.計算式_文字 = 本管断面Temp.計算式_文字;
                                舗装版切断工_斜め切断.計算式_数式 = 本管断面Temp.計算式_数式;
                                舗装版切断工_斜め切断.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                舗装版切断工_斜め切断.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                舗装版切断工_斜め切断.CIVILコード = 本管断面Temp.CIVILコード;
                                舗装版切断工_斜め切断.単位 = 本管断面Temp.単位;
                                舗装版切断工_斜め切断.単価 = 本管断面Temp.単価;
                                舗装版切断工_斜め切断.単価名称 = 本管断面Temp.単価名称;
                                舗装版切断工_斜め切断.施工区分 = 本管断面Temp.施工区分;
                                舗装版切断工_斜め切断.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 舗装版破砕工 rows in a main-pipe section follow the standard copy.
                    foreach (var 舗装版破砕工 in 本管断面.舗装版破砕工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)];
                            // The entry's 清算値 overwrites the row's.
                            舗装版破砕工.清算値 = data[(本管断面.本管断面ID, 舗装版破砕工.Key, 舗装版破砕工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                舗装版破砕工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                舗装版破砕工.計算式_文字 = 本管断面Temp.計算式_文字;
                                舗装版破砕工.計算式_数式 = 本管断面Temp.計算式_数式;
                                舗装版破砕工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                舗装版破砕工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                舗装版破砕工.CIVILコード = 本管断面Temp.CIVILコード;
                                舗装版破砕工.単位 = 本管断面Temp.単位;
                                舗装版破砕工.単価 = 本管断面Temp.単価;
                                舗装版破砕工.単価名称 = 本管断面Temp.単価名称;
                                舗装版破砕工.施工区分 = 本管断面Temp.施工区分;
                                舗装版破砕工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 埋戻工 rows are restored per main-pipe section.
                    foreach (var 埋戻工 in 本管断面.埋戻工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 埋戻工.Key, 埋戻工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 埋戻工.Key, 埋戻工.TypeName)];
                            // 清算値 is copied for every matched row.
                            埋戻工.清算値 = data[(本管断面.本管断面ID, 埋戻工.Key, 埋戻工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                埋戻工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                埋戻工.計算式_文字 = 本管断面Temp.計算式_文字;
                                埋戻工.計算式_数式 = 本管断面Temp.計算式_数式;
                                埋戻工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                埋戻工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                埋戻工.CIVILコード = 本管断面Temp.CIVILコード;
                                埋戻工.単位 = 本管断面Temp.単位;
                                埋戻工.単価 = 本管断面Temp.単価;
                                埋戻工.単価名称 = 本管断面Temp.単価名称;
                                埋戻工.施工区分 = 本管断面Temp.施工区分;
                                埋戻工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 客土埋戻工 rows use the same key and rules as in lateral sections.
                    foreach (var 客土埋戻工 in 本管断面.客土埋戻工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 客土埋戻工.Key, 客土埋戻工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 客土埋戻工.Key, 客土埋戻工.TypeName)];
                            // The stored 清算値 replaces the row's.
                            客土埋戻工.清算値 = data[(本管断面.本管断面ID, 客土埋戻工.Key, 客土埋戻工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                客土埋戻工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                客土埋戻工.計算式_文字 = 本管断面Temp.計算式_文字;
                                客土埋戻工.計算式_数式 = 本管断面Temp.計算式_数式;
                                客土埋戻工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                客土埋戻工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                客土埋戻工.CIVILコード = 本管断面Temp.CIVILコード;
                                客土埋戻工.単位 = 本管断面Temp.単位;
                                客土埋戻工.単価 = 本管断面Temp.単価;
                                客土埋戻工.単価名称 = 本管断面Temp.単価名称;
                                客土埋戻工.施工区分 = 本管断面Temp.施工区分;
                                客土埋戻工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 客土掘削工 rows are restored with the standard three-step copy.
                    foreach (var 客土掘削工 in 本管断面.客土掘削工List ?? Enumerable.Empty<工種データ>())
                    {
                        if (data.ContainsKey((本管断面.本管断面ID, 客土掘削工.Key, 客土掘削工.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 客土掘削工.Key, 客土掘削工.TypeName)];
                            // 清算値 is applied regardless of either flag.
                            客土掘削工.清算値 = data[(本管断面.本管断面ID, 客土掘削工.Key, 客土掘削工.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                客土掘削工.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                客土掘削工.計算式_文字 = 本管断面Temp.計算式_文字;
                                客土掘削工.計算式_数式 = 本管断面Temp.計算式_数式;
                                客土掘削工.式 = 本管断面Temp.式;
                            }
                            if (本管断面Temp.単価変更フラグ)
                            {
                                客土掘削工.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                客土掘削工.CIVILコード = 本管断面Temp.CIVILコード;
                                客土掘削工.単位 = 本管断面Temp.単位;
                                客土掘削工.単価 = 本管断面Temp.単価;
                                客土掘削工.単価名称 = 本管断面Temp.単価名称;
                                客土掘削工.施工区分 = 本管断面Temp.施工区分;
                                客土掘削工.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 管布設 rows are walked only for 本管断面 in this method.
                    foreach (var 管布設 in 本管断面.管布設List ?? Enumerable.Empty<工種データ>())
                    {
                        // A 管布設 row with no entry for its section keeps its current values.
                        if (data.ContainsKey((本管断面.本管断面ID, 管布設.Key, 管布設.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 管布設.Key, 管布設.TypeName)];
                            // The stored 清算値 replaces the row's value.
                            管布設.清算値 = data[(本管断面.本管断面ID, 管布設.Key, 管布設.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                管布設.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                管布設.計算式_文字 = 本管断面Temp.計算式_文字;
                                管布設.計算式_数式 = 本管断面Temp.計算式_数式;
                                管布設.式 = 本管断面Temp.式;
                            }
                            // The seven price fields are replaced only for an entry flagged as
                            // having a changed unit price.
                            if (本管断面Temp.単価変更フラグ)
                            {
                                管布設.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                管布設.CIVILコード = 本管断面Temp.CIVILコード;
                                管布設.単位 = 本管断面Temp.単位;
                                管布設.単価 = 本管断面Temp.単価;
                                管布設.単価名称 = 本管断面Temp.単価名称;
                                管布設.施工区分 = 本管断面Temp.施工区分;
                                管布設.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                    // 管撤去 is the last list walked per 本管断面 and, like 管布設, appears only for
                    // main-pipe sections here.
                    foreach (var 管撤去 in 本管断面.管撤去List ?? Enumerable.Empty<工種データ>())
                    {
                        // Rows without a saved entry are skipped.
                        if (data.ContainsKey((本管断面.本管断面ID, 管撤去.Key, 管撤去.TypeName)))
                        {
                            本管断面Temp = data[(本管断面.本管断面ID, 管撤去.Key, 管撤去.TypeName)];
                            // 清算値 is copied unconditionally for a match.
                            管撤去.清算値 = data[(本管断面.本管断面ID, 管撤去.Key, 管撤去.TypeName)].清算値;
                            if (本管断面Temp.計算式変更フラグ)
                            {
                                管撤去.計算式変更フラグ = 本管断面Temp.計算式変更フラグ;
                                管撤去.計算式_文字 = 本管断面Temp.計算式_文字;
                                管撤去.計算式_数式 = 本管断面Temp.計算式_数式;
                                管撤去.式 = 本管断面Temp.式;
                            }
                            // The price group moves only under the entry's 単価変更フラグ.
                            if (本管断面Temp.単価変更フラグ)
                            {
                                管撤去.単価変更フラグ = 本管断面Temp.単価変更フラグ;
                                管撤去.CIVILコード = 本管断面Temp.CIVILコード;
                                管撤去.単位 = 本管断面Temp.単位;
                                管撤去.単価 = 本管断面Temp.単価;
                                管撤去.単価名称 = 本管断面Temp.単価名称;
                                管撤去.施工区分 = 本管断面Temp.施工区分;
                                管撤去.単価区分 = 本管断面Temp.単価区分;
                            }
                        }
                    }
                }
                #endregion 本管
            }
            catch (Exception)
            {
                // The bare throw passes the caught exception on unchanged, so callers see the
                // original type and stack trace, and any rows already updated stay updated.
                throw;
            }
        }
    }
}
