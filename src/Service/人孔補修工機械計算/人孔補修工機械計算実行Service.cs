/*
 * Builds the calculation view model for 人孔補修工機械 input and unpacks sheet tags into typed lists.
 * CreateViewModel takes each input row that has a 舗装構成 and has _人孔補修工機械_掘削_計算実行Service compute its
 * 掘削埋戻_即日仮復旧計算. 清算値の設定 then overlays values from the 人孔補修工機械清算値 dictionary carried by the current
 * input. Finally, materials from the saved calculation that the new computation lacks are
 * appended. The overlay runs before that merge, so appended materials keep their saved values
 * untouched. SheetDataConvertToList splits the tags collected from SheetData into six lists by
 * TypeName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;

using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行;

using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;

using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.人孔補修工機械計算
{
    /// <summary>
    /// Derives from 計算BaseService. Its only state is the helper field below, and CreateViewModel
    /// does not modify it.
    /// </summary>
    public class 人孔補修工機械計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Turns one input row into its 掘削埋戻_即日仮復旧計算 sub model; it is a public, writable field, so
        /// callers can replace it.
        /// </summary>
        public 人孔補修工機械_掘削_計算実行Service _人孔補修工機械_掘削_計算実行Service = new 人孔補修工機械_掘削_計算実行Service();

        /// <summary>
        /// tag.Key picks the saved record in DataStore, whose earlier calculation supplies the
        /// materials to merge. 人孔補修工機械入力vm supplies the rows to compute and, through its
        /// 人孔補修工機械計算vm, the overlay dictionary.
        /// </summary>
        public 人孔補修工機械計算ViewModel CreateViewModel(入力ListViewTag tag, 人孔補修工機械入力ViewModel 人孔補修工機械入力vm)
        {
            // Saved copy of the input, read only for its 人孔補修工機械計算vm; when that is null the merge
            // step is skipped.
            人孔補修工機械入力ViewModel data = DataStore.入力情報_保存データ呼出()[tag.Key].人孔補修工機械入力;

            List<人孔補修工機械計算実行DataModel> DataModels = new List<人孔補修工機械計算実行DataModel>();

            foreach (var (value, index) in 人孔補修工機械入力vm.人孔補修工機械入力DataModel.Select((value, index) => (value, index)))
            {
                // Rows without 舗装構成 get no calculation entry, so their 人孔補修工機械ID is absent from
                // the result.
                if (value.舗装構成 != null)
                {
                    var 人孔補修工機械計算実行Data = new 人孔補修工機械計算実行DataModel();
                    人孔補修工機械計算実行Data.人孔補修工機械ID = value.人孔補修工機械ID;
                    人孔補修工機械計算実行Data.掘削埋戻_即日仮復旧計算 = _人孔補修工機械_掘削_計算実行Service.CreateViewModel(value);
                    DataModels.Add(人孔補修工機械計算実行Data);
                }
            }

            // The settlement dictionary comes from the current input's previous calculation. It is
            // null when there is none, and then 清算値の設定 leaves every computed value as is.
            var vm = new 人孔補修工機械計算ViewModel()
            {
                計算DataList = new List<人孔補修工機械計算実行DataModel>(),
                人孔補修工機械清算値 = 人孔補修工機械入力vm.人孔補修工機械計算vm == null ? null : 人孔補修工機械入力vm.人孔補修工機械計算vm.人孔補修工機械清算値
            };
            vm.計算DataList = DataModels;

            清算値の設定(vm);

            if (data.人孔補修工機械計算vm != null)
            {
                // A null 計算DataList in the saved calculation is treated as empty.
                foreach (var item in data.人孔補修工機械計算vm.計算DataList ?? Enumerable.Empty<人孔補修工機械計算実行DataModel>())
                {
                    List<材料> currentDataList = new List<材料>();

                    // Keeps a saved material only if its CIVILコード is missing from the new list for
                    // the same ID and its 清算値 is non-blank and nonzero. Example: new codes A and
                    // B; saved A, C with "0" and D with "5"; only D is kept.
                    foreach (var (value, index) in item.掘削埋戻_即日仮復旧計算.材料List.Select((value, index) => (value, index)))
                    {
                        // First needs every saved 人孔補修工機械ID to still have a computed row. If that
                        // row was removed or lost its 舗装構成, First throws
                        // InvalidOperationException.
                        if (vm.計算DataList.First(a => a.人孔補修工機械ID == (item.人孔補修工機械ID)).掘削埋戻_即日仮復旧計算.材料List.Any(a => a.CIVILコード == value.CIVILコード) == false)
                        {
                            // Blank values are filtered out before ConvertToDecimal is called.
                            if (string.IsNullOrWhiteSpace(value.清算値) == false)
                            {
                                if (value.清算値.ConvertToDecimal() != decimal.Zero)
                                {
                                    currentDataList.Add(value);
                                }
                            }
                        }
                    }
                    if (currentDataList.Any())
                    {
                        // Added at the end of the new list, after its computed materials.
                        vm.計算DataList.First(a => a.人孔補修工機械ID == (item.人孔補修工機械ID)).掘削埋戻_即日仮復旧計算.材料List.AddRange(currentDataList);
                    }
                }
            }

            return vm;
        }
        /// <summary>
        /// Copies stored settlement data into each computed row across five lists. Each lookup key
        /// is (人孔補修工機械ID, "掘削", TypeName, Key, fifth part); the fifth part is "" for the first four
        /// lists and the CIVILコード for 材料List. A hit always copies 清算値. The formula fields are
        /// copied only when 計算式変更フラグ is set, and the unit price fields only when 単価変更フラグ is set.
        /// </summary>
        private void 清算値の設定(人孔補修工機械計算ViewModel 計算実行vm)
        {
            try
            {
                var 文字 = "";
                var index = 0;
                foreach (var item in 計算実行vm.計算DataList ?? Enumerable.Empty<人孔補修工機械計算実行DataModel>())
                {
                    // The same dictionary is used for every item; null or empty means no row is
                    // overlaid.
                    var dict = 計算実行vm.人孔補修工機械清算値;

                    if (dict != null && dict.Any())
                    {
                        文字 = "掘削";

                        try
                        {
                            // A hit needs an exact match on all five key parts; rows without a
                            // stored entry keep their computed values.
                            foreach (var Data in item.掘削埋戻_即日仮復旧計算.舗装版破砕工List)
                            {
                                if (dict.ContainsKey((item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")))
                                {
                                    var v = dict[(item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")];
                                    Data.清算値 = v.清算値;
                                    if (v.計算式変更フラグ)
                                    {
                                        Data.計算式変更フラグ = v.計算式変更フラグ;
                                        Data.計算式_文字 = v.計算式_文字;
                                        Data.計算式_数式 = v.計算式_数式;
                                        Data.式 = v.式;
                                    }
                                    if (v.単価変更フラグ)
                                    {
                                        Data.単価変更フラグ = v.単価変更フラグ;
                                        Data.CIVILコード = v.CIVILコード;
                                        Data.単位 = v.単位;
                                        Data.単価 = v.単価;
                                        Data.単価名称 = v.単価名称;
                                        Data.施工区分 = v.施工区分;
                                        Data.単価区分 = v.単価区分;
                                    }
                                        }
                            }
                        }
                        catch (System.Exception e)
                        {
                            // An exception in this list skips the remaining lists of the same
                            // item, and the loop moves on to the next item.
                            continue;
                        }

                        try
                        {
                            foreach (var Data in item.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList)
                            {
                                if (dict.ContainsKey((item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")))
                                {
                                    var v = dict[(item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")];
                                    Data.清算値 = v.清算値;
                                    if (v.計算式変更フラグ)
                                    {
                                        Data.計算式変更フラグ = v.計算式変更フラグ;
                                        Data.計算式_文字 = v.計算式_文字;
                                        Data.計算式_数式 = v.計算式_数式;
                                        Data.式 = v.式;
                                    }
                                    if (v.単価変更フラグ)
                                    {
                                        Data.単価変更フラグ = v.単価変更フラグ;
                                        Data.CIVILコード = v.CIVILコード;
                                        Data.単位 = v.単位;
                                        Data.単価 = v.単価;
                                        Data.単価名称 = v.単価名称;
                                        Data.施工区分 = v.施工区分;
                                        Data.単価区分 = v.単価区分;
                                    }
                                        }
                            }
                        }
                        catch (System.Exception e)
                        {
                            continue;
                        }

                        try
                        {
                            foreach (var Data in item.掘削埋戻_即日仮復旧計算.復旧List)
                            {
                                if (dict.ContainsKey((item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")))
                                {
                                    var v = dict[(item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")];
                                    Data.清算値 = v.清算値;
                                    if (v.計算式変更フラグ)
                                    {
                                        Data.計算式変更フラグ = v.計算式変更フラグ;
                                        Data.計算式_文字 = v.計算式_文字;
                                        Data.計算式_数式 = v.計算式_数式;
                                        Data.式 = v.式;
                                    }
                                    if (v.単価変更フラグ)
                                    {
                                        Data.単価変更フラグ = v.単価変更フラグ;
                                        Data.CIVILコード = v.CIVILコード;
                                        Data.単位 = v.単位;
                                        Data.単価 = v.単価;
                                        Data.単価名称 = v.単価名称;
                                        Data.施工区分 = v.施工区分;
                                        Data.単価区分 = v.単価区分;
                                    }
                                        }
                            }
                        }
                        catch (System.Exception e)
                        {
                            continue;
                        }

                        try
                        {
                            foreach (var Data in item.掘削埋戻_即日仮復旧計算.人孔内部補修List)
                            {
                                if (dict.ContainsKey((item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")))
                                {
                                    var v = dict[(item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, "")];
                                    Data.清算値 = v.清算値;
                                    if (v.計算式変更フラグ)
                                    {
                                        Data.計算式変更フラグ = v.計算式変更フラグ;
                                        Data.計算式_文字 = v.計算式_文字;
                                        Data.計算式_数式 = v.計算式_数式;
                                        Data.式 = v.式;
                                    }
                                    if (v.単価変更フラグ)
                                    {
                                        Data.単価変更フラグ = v.単価変更フラグ;
                                        Data.CIVILコード = v.CIVILコード;
                                        Data.単位 = v.単位;
                                        Data.単価 = v.単価;
                                        Data.単価名称 = v.単価名称;
                                        Data.施工区分 = v.施工区分;
                                        Data.単価区分 = v.単価区分;
                                    }
                                        }
                            }
                        }
                        catch (System.Exception e)
                        {
                            continue;
                        }

                        try
                        {
                            foreach (var Data in item.掘削埋戻_即日仮復旧計算.材料List)
                            {
                                // Materials are also keyed by CIVILコード, so two materials sharing
                                // TypeName and Key keep separate stored values.
                                if (dict.ContainsKey((item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, Data.CIVILコード)))
                                {
                                    var v = dict[(item.人孔補修工機械ID, 文字, Data.TypeName, Data.Key, Data.CIVILコード)];
                                    Data.清算値 = v.清算値;
                                    if (v.計算式変更フラグ)
                                    {
                                        Data.計算式変更フラグ = v.計算式変更フラグ;
                                        Data.計算式_文字 = v.計算式_文字;
                                        Data.計算式_数式 = v.計算式_数式;
                                        Data.式 = v.式;
                                    }
                                    if (v.単価変更フラグ)
                                    {
                                        Data.単価変更フラグ = v.単価変更フラグ;
                                        // On a price change the stored CIVILコード replaces the
                                        // computed one; the lookup above has already used the
                                        // computed code.
                                        Data.CIVILコード = v.CIVILコード;
                                        Data.単位 = v.単位;
                                        Data.単価 = v.単価;
                                        Data.単価名称 = v.単価名称;
                                        Data.施工区分 = v.施工区分;
                                        Data.単価区分 = v.単価区分;
                                    }
                                        }
                            }
                        }
                        catch (System.Exception e)
                        {
                            // For the last list, continue skips only the index increment.
                            continue;
                        }

                        index++;
                    }

                }
            }
            catch (Exception ex)
            {
                // Only this fixed message is logged. Rows reached before the failure stay
                // overlaid, and later rows stay as computed.
                LogService.OutputDebugLog("Error:清算値の設定");
            }
        }


        /// <summary>
        /// Collects the tags in vm.SheetData and rebuilds six typed lists of vm from them; each
        /// list is replaced, not appended to.
        /// </summary>
        public void SheetDataConvertToList(
           人孔補修工機械_掘削埋戻_即日仮復旧計算ViewModel vm)
        {
            var taglist = this.CollectTag(
             vm.SheetData);

       // nameof gives the bare class name, so a tag matches only when Data.TypeName equals it
       // exactly. Tags matching none of the six names are dropped, and each cast expects Data to
       // be that type.
       vm.計算諸元List = taglist.Where(a => a.Data.TypeName.Equals(nameof(計算諸元))).Select(a=>(計算諸元)a.Data).ToList();
       vm.舗装版破砕工List = taglist.Where(a => a.Data.TypeName.Equals(nameof(舗装版破砕工))).Select(a=>(舗装版破砕工)a.Data).ToList();
       vm.人孔材料CoこわしList = taglist.Where(a => a.Data.TypeName.Equals(nameof(人孔材料Coこわし))).Select(a=>(人孔材料Coこわし)a.Data).ToList();
       vm.復旧List = taglist.Where(a => a.Data.TypeName.Equals(nameof(復旧))).Select(a=>(復旧)a.Data).ToList();
       vm.人孔内部補修List = taglist.Where(a => a.Data.TypeName.Equals(nameof(人孔内部補修))).Select(a=>(人孔内部補修)a.Data).ToList();
       vm.材料List = taglist.Where(a => a.Data.TypeName.Equals(nameof(材料))).Select(a=>(材料)a.Data).ToList();
}
    }
}
