/*
 * Builds the calculation view model for open-cut manhole repair from the input rows, then carries
 * earlier settlement edits into it. CreateViewModel turns each input row that has a 舗装構成 into one
 * data model, with one half from the 掘削 sub-service and one from the 本復旧 sub-service. 清算値の設定 then
 * overlays saved 清算値, formula and unit-price overrides, looked up by a five-part key. Last,
 * materials found only in the previously saved calculation are appended. The two
 * SheetDataConvertToList methods go the other way, rebuilding each typed list of a sheet-backed
 * view model from the tags that CollectTag gathers from its SheetData, matched by TypeName.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using unvell.ReoGrid;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// Calculation-run service for the open-cut work. CollectTag comes from the 計算BaseService
    /// hierarchy, since it is called unqualified. Per-row calculation goes to the two sub-service
    /// fields below.
    /// </summary>
    public class 人孔補修工開削計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Builds the 掘削埋戻_即日仮復旧 half of each row. The field is created with the service, so every
        /// CreateViewModel call on this instance uses the same sub-service object.
        /// </summary>
        public 人孔補修工開削_掘削_計算実行Service _人孔補修工開削_掘削_計算実行Service = new 人孔補修工開削_掘削_計算実行Service();
        /// <summary>
        /// Builds the 本復旧 half of each row from the same input data. Like the field above, it is
        /// shared by every call on this instance.
        /// </summary>
        public 人孔補修工開削_本復旧_計算実行Service _人孔補修工開削_本復旧_計算実行Service = new 人孔補修工開削_本復旧_計算実行Service();

        /// <summary>
        /// Returns a fresh calculation view model for the input rows in 人孔補修工開削入力vm. The steps run
        /// in a fixed order: compute each row, apply the saved settlement dictionary, then append
        /// saved materials the new calculation no longer produces. The saved data is read from
        /// DataStore under tag.Key, so that key must exist there.
        /// </summary>
        public 人孔補修工開削計算ViewModel CreateViewModel(入力ListViewTag tag, 人孔補修工開削入力ViewModel 人孔補修工開削入力vm)
        {
            // Previously saved input state for this list entry. Its 人孔補修工開削計算vm, when present, is
            // the only source for the carried-over materials in the loop further down.
            var beforeList = DataStore.入力情報_保存データ呼出()[tag.Key].人孔補修工開削入力;

            List<人孔補修工開削計算実行DataModel> list = new List<人孔補修工開削計算実行DataModel>();

            // Each input row is paired with its position; only the row itself is read in the body.
            foreach (var (data, item_index) in 人孔補修工開削入力vm.人孔補修工開削入力DataModel.Select((value, index) => (value, index)))
            {
                // Rows without a 舗装構成 produce no calculation entry. The result can therefore be
                // shorter than the input, and it holds no entry for those rows' IDs.
                if (data.舗装構成 != null)
                {
                    // One model per kept row, keyed by the input row's 人孔補修工開削ID. Later lookups
                    // find rows by this ID with First.
                    var model = new 人孔補修工開削計算実行DataModel();
                    model.人孔補修工開削ID = data.人孔補修工開削ID;
                    // Both halves are computed from the same input row, each by its own
                    // sub-service. Neither half reads the other.
                    model.掘削埋戻_即日仮復旧計算 = _人孔補修工開削_掘削_計算実行Service.CreateViewModel(data);
                    model.本復旧計算 = _人孔補修工開削_本復旧_計算実行Service.CreateViewModel(data);
                    list.Add(model);
                }
            }

            // The settlement dictionary comes from the calculation view model already attached to
            // the input view model. When that is null, 人孔補修工開削清算値 stays null, and 清算値の設定 then
            // changes no row.
            var viewModel = new 人孔補修工開削計算ViewModel() { 計算DataList = new List<人孔補修工開削計算実行DataModel>(), 人孔補修工開削清算値 = (人孔補修工開削入力vm.人孔補修工開削計算vm == null) ? null: 人孔補修工開削入力vm.人孔補修工開削計算vm.人孔補修工開削清算値 };
            // Replaces the empty list from the initializer with the rows just computed, before any
            // settlement values are applied.
            viewModel.計算DataList = list;

            // Runs before saved materials are appended below. The appended 材料 objects therefore
            // keep the 清算値 they had in the saved calculation, and the dictionary overlay never
            // touches them.
            清算値の設定(viewModel);
            // Carry-over only happens when a calculation was saved earlier for this entry. A first
            // run skips the whole block.
            if (beforeList.人孔補修工開削計算vm != null)
            {
                // Walks the saved rows. Each saved row's ID is looked up with First among the
                // freshly built rows, so the two lists are matched by 人孔補修工開削ID, not by position.
                foreach (var data in beforeList.人孔補修工開削計算vm?.計算DataList ?? Enumerable.Empty<人孔補修工開削計算実行DataModel>())
                {
                    // Collects saved 掘削-side materials to re-add to the matching new row.
                    var reCalcData = new List<材料>();
                    // 掘削 
                    foreach (var item in data.掘削埋戻_即日仮復旧計算.材料List.Select((ValueTask, IndexOutOfRangeException) => (ValueTask, IndexOutOfRangeException)))
                    {
                        // A saved material is kept only when the new row has no material with the
                        // same CIVILコード and its 清算値 is non-blank and converts to a nonzero number.
                        // For example, saved code A with 清算値 "12.5" and no code A in the new list
                        // is kept. Code A with a blank 清算値 is dropped, and so is any material
                        // whose code the new calculation already produced.
                        if (!viewModel.計算DataList.First(a => a.人孔補修工開削ID == data.人孔補修工開削ID).掘削埋戻_即日仮復旧計算.材料List.Any(a => a.CIVILコード == item.ValueTask.CIVILコード) && !string.IsNullOrWhiteSpace(item.ValueTask.清算値) && item.ValueTask.清算値.ConvertToDecimal() != 0) reCalcData.Add(item.ValueTask);
                    };
                    // Appends the kept materials to the end of the new row's 掘削 材料List. The saved
                    // objects are added as they are, with their own settlement values.
                    if (reCalcData.Any()) viewModel.計算DataList.First(a => a.人孔補修工開削ID == data.人孔補修工開削ID).掘削埋戻_即日仮復旧計算.材料List.AddRange(reCalcData);

                    // 本復旧
                    var reCalcData_2 = new List<材料>();
                    // The saved 本復旧 材料List may be null. In that case nothing is carried over for
                    // this half.
                    if (data.本復旧計算.材料List != null)
                    {
                        // Same pass as the 掘削 side, but against the new row's 本復旧 材料List.
                        foreach (var item in data.本復旧計算.材料List.Select((ValueTask, IndexOutOfRangeException) => (ValueTask, IndexOutOfRangeException)))
                        {
                            // Same rule: the CIVILコード must be absent from the new 本復旧 materials,
                            // and the saved 清算値 must be non-blank and convert to a nonzero value.
                            if (!viewModel.計算DataList.First(a => a.人孔補修工開削ID == data.人孔補修工開削ID).本復旧計算.材料List.Any(a => a.CIVILコード == item.ValueTask.CIVILコード) && !string.IsNullOrWhiteSpace(item.ValueTask.清算値) && item.ValueTask.清算値.ConvertToDecimal() != 0) reCalcData_2.Add(item.ValueTask);
                        };
                        // Appends after the newly computed materials, so the new ones keep their
                        // order and come first.
                        if (reCalcData_2.Any()) viewModel.計算DataList.First(a => a.人孔補修工開削ID == data.人孔補修工開削ID).本復旧計算.材料List.AddRange(reCalcData_2);
                    }
                }
            }

            // The returned model holds computed rows, saved overrides and carried-over materials.
            // Nothing is written back to DataStore here.
            return viewModel;
        }

        /// <summary>
        /// Copies saved settlement data onto the computed items of every row. The dictionary key is
        /// the tuple (row ID, section, item TypeName, item Key, extra part). The section is "掘削" or
        /// "本復旧". The extra part is "" for most lists, the CIVILコード for materials, and a fixed
        /// label for the two 本復旧 破砕工 lists. Items with no key keep their computed values.
        /// </summary>
        private void 清算値の設定(人孔補修工開削計算ViewModel 計算実行vm)
        {
            // Any exception not caught by the inner handlers ends the pass for all remaining rows
            // and is only logged. Rows already handled keep their changes.
            try
            {
                // Section name used as the second key part. It is set to "掘削" and then "本復旧"
                // inside each row, so the section blocks must stay in that order.
                var type = "";

                //入力画面の集計より、設定工種ごとの清算値を設定する
                foreach (var data in 計算実行vm.計算DataList ?? Enumerable.Empty<人孔補修工開削計算実行DataModel>())
                {
                    // The same dictionary is read for every row, so either every row is processed
                    // or none is.
                    var 人孔補修工開削清算値 = 計算実行vm.人孔補修工開削清算値;
                    if (人孔補修工開削清算値 != null && 人孔補修工開削清算値.Any())
                    {
                        //工種ごとに清算値を反映

                        // 掘削 
                        type = "掘削";

                        // Each list has its own try. When one throws, including on a null list,
                        // the catch's continue jumps to the next row, and the remaining lists of
                        // this row are left as computed.
                        try
                        {
                            // These lists are enumerated with no null check, unlike 仮復旧List and
                            // 即日復旧List further down.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.舗装版切断工List)
                            {
                                // The fifth key part is "" for every non-material list, so items
                                // are told apart only by row ID, section, TypeName and Key.
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    // The saved 清算値 is always copied when the key exists, whatever
                                    // the two flags say.
                                    item.清算値 = 保存値.清算値;
                                    // Formula fields are copied only when the saved entry marks
                                    // the formula as changed. Otherwise the freshly computed
                                    // formula stays. For example, with the flag false, the item
                                    // shows the saved 清算値 next to the new formula.
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    // Unit-price fields are overwritten only when the saved entry
                                    // marks the price as changed. With the flag false, the item
                                    // keeps the price the sub-service computed.
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch { continue; }

                        try
                        {
                            // Same overlay for the oblique cutting items in the 掘削 section.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for pavement breaking items in the 掘削 section.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.舗装版破砕工List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for crushed-stone roadbed excavation items.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for sand-layer roadbed excavation items.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for subgrade excavation items.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for backfill items.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.埋戻工List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for manhole material removal items.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.人孔材料取外工List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for the 人孔材料Coこわし items.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for the 復旧 items in the 掘削 section.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.復旧List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Same overlay for interior repair items, the last non-material list
                            // in the 掘削 section before 仮復旧.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.人孔内部補修List)
                            {
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 仮復旧
                        try
                        {
                            // This list may be null. The check skips it without raising, so the
                            // later 掘削 lists still get their overlay for this row.
                            if (data.掘削埋戻_即日仮復旧計算.仮復旧List != null)
                            {
                                foreach (var item in data.掘削埋戻_即日仮復旧計算.仮復旧List)
                                {
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 即日復旧
                        try
                        {
                            // Null-checked like 仮復旧List, so a missing list does not cut the row
                            // short.
                            if (data.掘削埋戻_即日仮復旧計算.即日復旧List != null)
                            {
                                foreach (var item in data.掘削埋戻_即日仮復旧計算.即日復旧List)
                                {
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        try
                        {
                            // Materials are matched per CIVILコード, so several materials that share
                            // TypeName and Key get separate saved values.
                            foreach (var item in data.掘削埋戻_即日仮復旧計算.材料List)
                            {
                                // The fifth key part is the item's current CIVILコード. A saved entry
                                // only applies when the code matches exactly.
                                if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, item.CIVILコード)))
                                {
                                    var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, item.CIVILコード)];
                                    item.清算値 = 保存値.清算値;
                                    if (保存値.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                        item.計算式_文字 = 保存値.計算式_文字;
                                        item.計算式_数式 = 保存値.計算式_数式;
                                        item.式 = 保存値.式;
                                    }
                                    if (保存値.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = 保存値.単価変更フラグ;
                                        // When the price flag is set, CIVILコード is replaced by the
                                        // saved code. The lookup above has already used the code
                                        // the item had before this step.
                                        item.CIVILコード = 保存値.CIVILコード;
                                        item.単位 = 保存値.単位;
                                        item.単価 = 保存値.単価;
                                        item.単価名称 = 保存値.単価名称;
                                        item.施工区分 = 保存値.施工区分;
                                        item.単価区分 = 保存値.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }
                        // 掘削 END

                        // 本復旧 
                        type = "本復旧";

                        // 舗装版切断工
                        try
                        {
                            // Every 本復旧 list is null-checked. A missing list is skipped, and the
                            // row still reaches the lists after it.
                            if (data.本復旧計算.舗装版切断工List != null)
                            {
                                foreach (var item in data.本復旧計算.舗装版切断工List)
                                {
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch { continue; }

                        // 斜め切断
                        try
                        {
                            // Same overlay for oblique cutting items, now under the "本復旧" section
                            // key.
                            if (data.本復旧計算.舗装版切断工_斜め切断工List != null)
                            {
                                foreach (var item in data.本復旧計算.舗装版切断工_斜め切断工List)
                                {
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 仮復旧部_舗装版破砕工
                        try
                        {
                            // Items of the temporary-restoration part get their own list and key
                            // label.
                            if (data.本復旧計算.仮復旧部_舗装版破砕工List != null)
                            {
                                foreach (var item in data.本復旧計算.仮復旧部_舗装版破砕工List)
                                {
                                    // The fixed fifth part "仮復旧部" must match the label used when
                                    // the dictionary entry was stored. An entry saved with "" does
                                    // not match here.
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "仮復旧部")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "仮復旧部")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 掘削工_路盤_砕石_掘削
                        try
                        {
                            // Same overlay for crushed-stone roadbed excavation items, under the
                            // "本復旧" section.
                            if (data.本復旧計算.掘削工_路盤_砕石_掘削List != null)
                            {
                                foreach (var item in data.本復旧計算.掘削工_路盤_砕石_掘削List)
                                {
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 影響範囲部_舗装版破砕工
                        try
                        {
                            // Items of the affected-range part, keyed separately from the
                            // temporary-restoration part above.
                            if (data.本復旧計算.影響範囲部_舗装版破砕工List != null)
                            {
                                foreach (var item in data.本復旧計算.影響範囲部_舗装版破砕工List)
                                {
                                    // Uses the fixed fifth part "影響範囲部", which keeps these entries
                                    // apart from "仮復旧部" entries even when the other key parts
                                    // coincide.
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "影響範囲部")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "影響範囲部")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 本復旧_舗装復旧
                        try
                        {
                            // Same overlay for pavement restoration items.
                            if (data.本復旧計算.舗装復旧List != null)
                            {
                                foreach (var item in data.本復旧計算.舗装復旧List)
                                {
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }

                        // 材料
                        try
                        {
                            // 本復旧 materials use the same CIVILコード-based key as the 掘削 materials,
                            // but with section "本復旧".
                            if (data.本復旧計算.材料List != null)
                            {
                                foreach (var item in data.本復旧計算.材料List)
                                {
                                    // With a matching code, a saved entry for the 掘削 section does
                                    // not apply here, because the section part differs.
                                    if (人孔補修工開削清算値.ContainsKey((data.人孔補修工開削ID, type, item.TypeName, item.Key, item.CIVILコード)))
                                    {
                                        var 保存値 = 人孔補修工開削清算値[(data.人孔補修工開削ID, type, item.TypeName, item.Key, item.CIVILコード)];
                                        item.清算値 = 保存値.清算値;
                                        if (保存値.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = 保存値.計算式変更フラグ;
                                            item.計算式_文字 = 保存値.計算式_文字;
                                            item.計算式_数式 = 保存値.計算式_数式;
                                            item.式 = 保存値.式;
                                        }
                                        if (保存値.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = 保存値.単価変更フラグ;
                                            item.CIVILコード = 保存値.CIVILコード;
                                            item.単位 = 保存値.単位;
                                            item.単価 = 保存値.単価;
                                            item.単価名称 = 保存値.単価名称;
                                            item.施工区分 = 保存値.施工区分;
                                            item.単価区分 = 保存値.単価区分;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) { continue; }
                        // 本復旧 END
                    }
                }
            }
            catch (Exception)
            {
                // Only a fixed message is written. The exception's details are not logged.
                LogService.OutputDebugLog("Error:清算値の設定");
            }
        }

        /// <summary>
        /// Rebuilds every typed list of a 掘削 view model from its sheet. The tags are collected
        /// once, then each list is filled with the tags whose TypeName equals the given string.
        /// Each list is replaced with a new one, so earlier contents are dropped, and items are
        /// cast directly to their type.
        /// </summary>
        public void 掘削SheetDataConvertToList(人孔補修工開削_掘削埋戻_即日仮復旧計算ViewModel vm)
        {
            // Tags gathered from the sheet data. Every list below filters this same collection.
            var l = CollectTag(vm.SheetData);

            // 諸元
            vm.計算諸元List = l.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (計算諸元)a.Data)
                .ToList();

            // 断面
            vm.舗装版切断工List = l.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (舗装版切断工)a.Data)
                .ToList();

            // The TypeName matched here, "舗装版切断工_斜め切断", differs from the property name. Renaming
            // either side breaks the match silently, and the list comes back empty.
            vm.舗装版切断工_斜め切断工List = l.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (舗装版切断工_斜め切断)a.Data)
                .ToList();

            // Exact string match. A tag whose TypeName differs in any character is left out of
            // every list.
            vm.舗装版破砕工List = l.Where(a => a.Data.TypeName.Equals("舗装版破砕工")).Select(a => (舗装版破砕工)a.Data)
                .ToList();

            // The matched TypeName "掘削工_路盤掘削_砕石" is ordered differently from the property name.
            vm.掘削工_路盤_砕石_掘削List = l.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (掘削工_路盤掘削_砕石)a.Data)
                .ToList();

            // The matched TypeName "掘削工_路盤掘削_遮断砂" likewise differs from the property name.
            vm.掘削工_路盤_遮断砂_掘削List = l.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(a => (掘削工_路盤掘削_遮断砂)a.Data)
                .ToList();

            // Collects subgrade excavation tags.
            vm.掘削工_路床掘削List = l.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削")).Select(a => (掘削工_路床掘削)a.Data)
                .ToList();

            // Collects backfill tags.
            vm.埋戻工List = l.Where(a => a.Data.TypeName.Equals("埋戻工")).Select(a => (埋戻工)a.Data)
                .ToList();

            // Collects manhole material removal tags.
            vm.人孔材料取外工List = l.Where(a => a.Data.TypeName.Equals("人孔材料取外工")).Select(a => (人孔材料取外工)a.Data)
                .ToList();

            // Collects the 人孔材料Coこわし tags.
            vm.人孔材料CoこわしList = l.Where(a => a.Data.TypeName.Equals("人孔材料Coこわし")).Select(a => (人孔材料Coこわし)a.Data)
                .ToList();

            // Collects 復旧 tags.
            vm.復旧List = l.Where(a => a.Data.TypeName.Equals("復旧")).Select(a => (復旧)a.Data)
                .ToList();

            // Collects interior repair tags.
            vm.人孔内部補修List = l.Where(a => a.Data.TypeName.Equals("人孔内部補修")).Select(a => (人孔内部補修)a.Data)
                .ToList();

            //仮復旧
            vm.仮復旧List = l.Where(a => a.Data.TypeName.Equals("仮復旧")).Select(a => (仮復旧)a.Data)
                .ToList();

            // Collects same-day restoration tags into their own list, separate from 仮復旧.
            vm.即日復旧List = l.Where(a => a.Data.TypeName.Equals("即日復旧")).Select(a => (即日復旧)a.Data)
                .ToList();

            // Collects every 材料 tag. Materials are told apart later by CIVILコード, not by TypeName.
            vm.材料List = l.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data)
                 .ToList();
        }
        /// <summary>
        /// Rebuilds the typed lists of a 本復旧 view model from its sheet in the same way. The set of
        /// TypeNames differs: the two 破砕工 variants and 本復旧_舗装復旧 are read here, and the 掘削-only
        /// lists are not.
        /// </summary>
        public void 本復旧SheetDataConvertToList(人孔補修工開削_本復旧計算ViewModel vm)
        {
            // Tags gathered from this view model's own sheet data. Every list below filters this
            // collection.
            var l = CollectTag(vm.SheetData);

            // 諸元
            vm.計算諸元List = l.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (計算諸元)a.Data)
                .ToList();

            // 断面
            vm.舗装版切断工List = l.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (舗装版切断工)a.Data)
                .ToList();

            // Matched by "舗装版切断工_斜め切断", the same TypeName as in the 掘削 conversion.
            vm.舗装版切断工_斜め切断工List = l.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (舗装版切断工_斜め切断)a.Data)
                .ToList();

            // The TypeName matches the property name with its "仮復旧部_" prefix.
            vm.仮復旧部_舗装版破砕工List = l.Where(a => a.Data.TypeName.Equals("仮復旧部_舗装版破砕工")).Select(a => (仮復旧部_舗装版破砕工)a.Data)
                .ToList();

            vm.掘削工_路盤_砕石_掘削List = l.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (掘削工_路盤掘削_砕石)a.Data)
                .ToList();

            // Matched by "影響範囲部_舗装版破砕工". This keeps these tags out of the 仮復旧部 list.
            vm.影響範囲部_舗装版破砕工List = l.Where(a => a.Data.TypeName.Equals("影響範囲部_舗装版破砕工")).Select(a => (影響範囲部_舗装版破砕工)a.Data)
                .ToList();

            // The matched TypeName carries a "本復旧_" prefix that the property name lacks.
            vm.舗装復旧List = l.Where(a => a.Data.TypeName.Equals("本復旧_舗装復旧")).Select(a => (本復旧_舗装復旧)a.Data)
                .ToList();

            // Collects all 材料 tags of the 本復旧 sheet. 清算値の設定 later matches these items by CIVILコード.
            vm.材料List = l.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data)
                 .ToList();
        }
    }
}
