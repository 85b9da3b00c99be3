/*
 * Builds the 桝上部 calculation view model for one stored input entry, then lays previously saved 清算値
 * and user edits over the freshly calculated rows. CreateViewModel makes one 桝上部計算実行DataModel per
 * input row that has a 舗装構成, and hands the 即日仮復旧 and 本復旧 parts to two helper services. It then
 * calls 清算値の設定, which copies matching saved values onto each calculated item by a five-part key.
 * Next it re-adds saved materials that the fresh calculation no longer produces, provided they
 * carry a non-zero 清算値. The two SheetDataConvertToList methods are separate: each splits collected
 * sheet tags into typed lists by the tag's TypeName string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Service.Log;
namespace 精算システム_維持補修.Service.桝上部計算実行
{
    /// <summary>
    /// Extends 計算BaseService, which supplies the CollectTag call used by both sheet conversion
    /// methods at the end of the class.
    /// </summary>
    public class 桝上部計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Builds the 掘削埋戻_即日仮復旧計算 part of each row. It is created once per instance of this
        /// service and reused by every CreateViewModel call on that instance.
        /// </summary>
        public 桝上部_即日仮復旧_計算実行Service _桝上部_即日仮復旧_計算実行Service = new 桝上部_即日仮復旧_計算実行Service();
        /// <summary>
        /// Builds the 本復旧計算 part of each row from the same input row and index that the 即日 helper
        /// receives.
        /// </summary>
        public 桝上部_本復旧_計算実行Service _桝上部_本復旧_計算実行Service = new 桝上部_本復旧_計算実行Service();

        /// <summary>
        /// 桝上部計算VM生成
        /// </summary>
        /// <returns></returns>
        public 桝上部計算ViewModel CreateViewModel(入力ListViewTag tag, 桝上部入力ViewModel 桝上部入力vm)
        {
            // Looks up the stored input for this tag's Key and takes its 桝上部入力 part. The 計算実行vm it
            // holds is the previously saved calculation, used further down to restore materials
            // that the new calculation lacks.
            var 入力List = DataStore.入力情報_保存データ呼出()[tag.Key].桝上部入力;
            var masuList = new List<桝上部計算実行DataModel>();//計算
            // Pairs each input row with its position in the full input list. Rows skipped below
            // still count toward the index, so the value passed to the helpers is the row's place
            // in the input, not in masuList.
            foreach (var (value, index) in 桝上部入力vm.桝上部入力DataModel.Select((value, index) => (value, index)))
            {
                // Rows without a 舗装構成 get no calculation row at all, so masuList can be shorter
                // than the input list and can be empty.
                if (value.舗装構成 != null)
                {
                    var data = new 桝上部計算実行DataModel();
                    data.桝上部ID = value.桝上部ID;
                    // Both helpers receive the raw input row and its index and return independent
                    // sub-models; nothing here copies values between the 即日 and 本復旧 parts.
                    data.掘削埋戻_即日仮復旧計算 = _桝上部_即日仮復旧_計算実行Service.CreateViewModel(value, index);
                    data.本復旧計算 = _桝上部_本復旧_計算実行Service.CreateViewModel(value, index);


                    masuList.Add(data);
                }
            }

            // 桝上部清算値 is the saved-value dictionary taken from the passed view model's 計算実行vm. It
            // stays null when that is null, and 清算値の設定 then leaves every row as calculated.
            var vm = new 桝上部計算ViewModel
            {
                計算DataList = new List<桝上部計算実行DataModel>(),
                桝上部清算値 = 桝上部入力vm.計算実行vm == null ? null : 桝上部入力vm.計算実行vm.桝上部清算値
            };
            // The empty list from the initializer is replaced at once by the built rows, so
            // 計算DataList is non-null when 清算値の設定 runs.
            vm.計算DataList = masuList;
            //清算値の取込
            清算値の設定(vm);

            //保存済みの清算値を持つ材料を追加
            if (入力List.計算実行vm != null)
            {
                // Walks each saved row of the stored calculation, treating a null 計算DataList as
                // empty. Saved values are applied before this loop, so the CIVILコード checks below
                // compare against codes that a 単価変更 override may already have replaced.
                foreach (var data in 入力List.計算実行vm.計算DataList ?? Enumerable.Empty<桝上部計算実行DataModel>())
                {
                    // Saved 即日 materials are gathered first and appended in one step after the
                    // scan. Each check therefore compares against the new row's materials as they
                    // stood before anything was added, so two saved materials that share a code
                    // absent from the new row are both added.
                    var 即日材料List = new List<材料>();
                    foreach (var item in data.掘削埋戻_即日仮復旧計算.材料List)
                    {
                        // A saved row is matched to a new row by 桝上部ID. A saved row whose ID has
                        // no new row, for example because its input row now has no 舗装構成, finds no
                        // target and contributes nothing.
                        var target = vm.計算DataList.FirstOrDefault(a => a.桝上部ID == data.桝上部ID);
                        if (target != null)
                        {
                            // A saved material is kept only when all three conditions hold: the
                            // new row has no material with the same CIVILコード, its 清算値 is not
                            // blank, and that 清算値 converts to a non-zero decimal. Example: a saved
                            // material whose 清算値 is blank is dropped, while one whose 清算値 converts
                            // to 1.5 and whose code is missing from the new row is appended.
                            if (!target.掘削埋戻_即日仮復旧計算.材料List.Any(a => a.CIVILコード == item.CIVILコード)
                                && !string.IsNullOrWhiteSpace(item.清算値)
                                && StringExtension.ConvertToDecimal(item.清算値) != decimal.Zero)
                            {
                                即日材料List.Add(item);
                            }
                        }
                    }
                    // Something is collected only when the FirstOrDefault lookup above found this
                    // 桝上部ID, so the First call below cannot fail for lack of a match.
                    if (即日材料List.Any())
                    {
                        vm.計算DataList.First(a => a.桝上部ID == data.桝上部ID).掘削埋戻_即日仮復旧計算.材料List.AddRange(即日材料List);
                    }

                    // The 本復旧 side follows the same keep rules as 即日. It skips saved rows whose
                    // 本復旧 材料List is empty, and it also requires the new row's 本復旧 材料List to be
                    // non-null.
                    var 本復旧材料List = new List<材料>();
                    if (data.本復旧計算.材料List.Count != 0)
                    {
                        foreach (var item in data.本復旧計算.材料List)
                        {
                            var target = vm.計算DataList.FirstOrDefault(a => a.桝上部ID == data.桝上部ID);
                            // A null 本復旧 材料List on the new row means no saved 本復旧 materials are
                            // restored for it; this guards the Any call and the AddRange below.
                            if (target != null && target.本復旧計算.材料List != null)
                            {
                                if (!target.本復旧計算.材料List.Any(a => a.CIVILコード == item.CIVILコード)
                                    && !string.IsNullOrWhiteSpace(item.清算値)
                                    && StringExtension.ConvertToDecimal(item.清算値) != decimal.Zero)
                                {
                                    本復旧材料List.Add(item);
                                }
                            }
                        }
                        if (本復旧材料List.Any())
                        {
                            // Appends after the scan, as on the 即日 side; this is reached only when
                            // the saved row's 本復旧 list had at least one entry.
                            vm.計算DataList.First(a => a.桝上部ID == data.桝上部ID).本復旧計算.材料List.AddRange(本復旧材料List);
                        }
                    }
                }
            }

            // Each returned row holds the fresh calculation with saved values laid over it, plus
            // any restored materials appended at the end of each 材料List.
            return vm;
        }

        /// <summary>
        /// 清算値の取込を行う
        /// </summary>
        /// <returns></returns>
        private void 清算値の設定(桝上部計算ViewModel 計算実行vm)
        {
            // Copies saved values onto every item of every calculation row, changing the rows in
            // place. An exception that escapes the per-category handlers stops all remaining rows,
            // and only a debug log line records it.
            try
            {
                // Second part of every lookup key: "即日復旧" for the 掘削埋戻_即日仮復旧計算 lists and "本復旧" for
                // the 本復旧計算 lists. It is set back to "即日復旧" at the start of each row before the
                // 本復旧 step can change it.
                var type = "";
                // Counts rows whose 本復旧 categories all finished without an exception.
                var cnt = 0;
                // A null 計算DataList is treated as empty, so nothing is applied.
                foreach (var ele in 計算実行vm.計算DataList ?? Enumerable.Empty<桝上部計算実行DataModel>())
                {
                    // Without any saved values, every row is left exactly as calculated.
                    if (計算実行vm.桝上部清算値 != null && 計算実行vm.桝上部清算値.Any())
                    {
                        type = "即日復旧";
                        #region 即日復旧
                        #region 舗装版切断工
                        // Each category has its own try. An exception inside it runs continue,
                        // which abandons every later category of this row, including the whole 本復旧
                        // step, and moves on to the next row.
                        try
                        {
                            // The lookup key is (桝上部ID, type, TypeName, Key, ""). The fifth part
                            // is empty for every category except 材料. Items with no matching key
                            // keep their calculated values.
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.舗装版切断工List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    // 清算値 is overwritten on every match, even when the saved value
                                    // is blank.
                                    item.清算値 = target.清算値;

                                    // Formula fields are copied only when the saved entry is
                                    // marked as changed. A false saved flag leaves the item's own
                                    // flag and formula untouched instead of resetting them.
                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;//計算式の変更がある表を明確化させる。
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    // The unit-price group, CIVILコード included, is replaced only
                                    // when the saved entry carries 単価変更フラグ. Otherwise the item
                                    // keeps the price chosen by the fresh calculation.
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;//単価区分の変更がある表を明確化させる。
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            continue;
                        }
                        #endregion
                        #region 舗装版切断工_斜め切断
                        // 舗装版切断工_斜め切断工List items follow the same copy rules, still under the
                        // "即日復旧" key.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 舗装版破砕工
                        // 舗装版破砕工List items. An exception here skips this row's remaining 即日
                        // categories and its 本復旧 step.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.舗装版破砕工List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 掘削工_路盤_砕石
                        // 掘削工_路盤_砕石_掘削List items are matched the same way. TypeName and Key come
                        // from each item, so two items in one list share a saved value only if
                        // both parts are equal.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 掘削工_路盤_遮断砂
                        // 遮断砂 excavation items. A match copies 清算値 first and then the flagged
                        // groups, so a saved entry with both flags false changes only 清算値.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 掘削工_路床掘削
                        // 掘削工_路床掘削List items use the same five-part key with an empty last part.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 埋戻工
                        // 埋戻工List items. If this list is null, the foreach throws, and the catch
                        // skips the rest of this row.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.埋戻工List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 桝こわし材料
                        // 桝材料CoこわしList items are looked up and copied under the same rules as the
                        // categories before them.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.桝材料CoこわしList)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 復旧
                        // 復旧List items of the 即日 part. The 本復旧 part has its own 舗装復旧List, handled
                        // below under the "本復旧" key.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.復旧List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 仮復旧
                        // 仮復旧List is the last 即日 category whose key has an empty fifth part.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.仮復旧List)
                            {
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #region 材料
                        // Materials use their CIVILコード as the fifth key part, so each material
                        // code under one TypeName and Key gets its own saved value. Example: codes
                        // A and B in the same row look up (ID, "即日復旧", TypeName, Key, "A") and
                        // (ID, "即日復旧", TypeName, Key, "B") separately.
                        try
                        {
                            foreach (var item in ele.掘削埋戻_即日仮復旧計算.材料List)
                            {
                                // The key is built from the code the item has before any override.
                                // When 単価変更フラグ is set, the item's CIVILコード is then replaced by the
                                // saved one.
                                if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, item.CIVILコード)))
                                {
                                    var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, item.CIVILコード)];
                                    item.清算値 = target.清算値;

                                    if (target.計算式変更フラグ)
                                    {
                                        item.計算式変更フラグ = target.計算式変更フラグ;
                                        item.計算式_文字 = target.計算式_文字;
                                        item.計算式_数式 = target.計算式_数式;
                                        item.式 = target.式;
                                    }
                                    if (target.単価変更フラグ)
                                    {
                                        item.単価変更フラグ = target.単価変更フラグ;
                                        item.CIVILコード = target.CIVILコード;
                                        item.単位 = target.単位;
                                        item.単価 = target.単価;
                                        item.単価名称 = target.単価名称;
                                        item.施工区分 = target.施工区分;
                                        item.単価区分 = target.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        #endregion
                        #endregion

                        // 本復旧 values are applied only for rows whose 即日 recovery method is
                        // 仮復旧_As路. For any other method, the 本復旧 items keep their calculated
                        // values.
                        if (ele.掘削埋戻_即日仮復旧計算.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路))
                        {
                            // Switching the second key part keeps 即日 and 本復旧 entries with the same
                            // TypeName and Key apart.
                            type = "本復旧";
                            #region 本復旧
                            #region 舗装版切断工
                            // 本復旧 categories keep the per-category try. A failure in one skips the
                            // later 本復旧 categories of this row and the cnt increment.
                            try
                            {
                                foreach (var item in ele.本復旧計算.舗装版切断工List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion
                            #region 舗装版切断工_斜め切断工List
                            // 舗装版切断工_斜め切断工List of the 本復旧 part, looked up under the "本復旧" key
                            // rather than the 即日 one.
                            try
                            {
                                foreach (var item in ele.本復旧計算.舗装版切断工_斜め切断工List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion
                            #region 仮復旧部_舗装版破砕工List
                            // 仮復旧部_舗装版破砕工List appears only on the 本復旧 side and has no 即日
                            // counterpart in this method.
                            try
                            {
                                foreach (var item in ele.本復旧計算.仮復旧部_舗装版破砕工List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion
                            #region 路盤砕石掘削List
                            // 路盤砕石掘削List items. The sheet conversion fills this list from the same
                            // TypeName string as the 即日 砕石 excavation list.
                            try
                            {
                                foreach (var item in ele.本復旧計算.路盤砕石掘削List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion
                            #region 影響範囲部_舗装版破砕工List
                            // 影響範囲部_舗装版破砕工List, like 仮復旧部_舗装版破砕工List, appears only on the 本復旧
                            // side.
                            try
                            {
                                foreach (var item in ele.本復旧計算.影響範囲部_舗装版破砕工List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion
                            #region 舗装復旧List
                            // 舗装復旧List items, which the 本復旧 sheet conversion fills from tags whose
                            // TypeName is "復旧".
                            try
                            {
                                foreach (var item in ele.本復旧計算.舗装復旧List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, "")))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, "")];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion
                            #region 材料List
                            // 本復旧 materials are keyed with their CIVILコード as the fifth part, as on
                            // the 即日 side.
                            try
                            {
                                foreach (var item in ele.本復旧計算.材料List)
                                {
                                    if (計算実行vm.桝上部清算値.ContainsKey((ele.桝上部ID, type, item.TypeName, item.Key, item.CIVILコード)))
                                    {
                                        var target = 計算実行vm.桝上部清算値[(ele.桝上部ID, type, item.TypeName, item.Key, item.CIVILコード)];
                                        item.清算値 = target.清算値;

                                        if (target.計算式変更フラグ)
                                        {
                                            item.計算式変更フラグ = target.計算式変更フラグ;
                                            item.計算式_文字 = target.計算式_文字;
                                            item.計算式_数式 = target.計算式_数式;
                                            item.式 = target.式;
                                        }
                                        if (target.単価変更フラグ)
                                        {
                                            item.単価変更フラグ = target.単価変更フラグ;
                                            item.CIVILコード = target.CIVILコード;
                                            item.単位 = target.単位;
                                            item.単価 = target.単価;
                                            item.単価名称 = target.単価名称;
                                            item.施工区分 = target.施工区分;
                                            item.単価区分 = target.単価区分;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            #endregion

                            // Reached only when every 本復旧 category of this row finished without an
                            // exception.
                            cnt++;
                            #endregion

                        }
                    }
                }
            }
            catch (Exception)
            {
                // Only a fixed message is logged and the exception detail is discarded. Rows
                // processed before the failure keep the values already applied to them.
                LogService.OutputDebugLog("Error:清算値の設定");
            }
        }

        /// <summary>
        /// 掘削シートデータをListに変換する
        /// </summary>
        public void 掘削SheetDataConvertToList(桝上部計算実行_即日仮復旧ViewModel vm)
        {
            // CollectTag comes from the base class. Each returned entry exposes a Data object
            // whose TypeName decides which list it goes into.
            var result = CollectTag(vm.SheetData);
            // Each list is rebuilt from scratch, replacing what the view model held before.
            // Entries whose TypeName matches none of these strings are dropped, and the cast after
            // each filter throws InvalidCastException if an entry's Data is not of the named type.
            vm.計算諸元List = result.Where(dict => dict.Data.TypeName.Equals("計算諸元")).Select(dict => (計算諸元)dict.Data).ToList();
            vm.舗装版切断工List = result.Where(dict => dict.Data.TypeName.Equals("舗装版切断工")).Select(dict => (舗装版切断工)dict.Data).ToList();
            // Tags with TypeName "舗装版切断工_斜め切断" fill 舗装版切断工_斜め切断工List; the string and the list name
            // differ.
            vm.舗装版切断工_斜め切断工List = result.Where(dict => dict.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(dict => (舗装版切断工_斜め切断)dict.Data).ToList();
            vm.舗装版破砕工List = result.Where(dict => dict.Data.TypeName.Equals("舗装版破砕工")).Select(dict => (舗装版破砕工)dict.Data).ToList();
            // "掘削工_路盤掘削_砕石" tags fill 掘削工_路盤_砕石_掘削List, and "掘削工_路盤掘削_遮断砂" tags fill the 遮断砂 list
            // on the next line.
            vm.掘削工_路盤_砕石_掘削List = result.Where(dict => dict.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(dict => (掘削工_路盤掘削_砕石)dict.Data).ToList();
            vm.掘削工_路盤_遮断砂_掘削List = result.Where(dict => dict.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(dict => (掘削工_路盤掘削_遮断砂)dict.Data).ToList();
            vm.掘削工_路床掘削List = result.Where(dict => dict.Data.TypeName.Equals("掘削工_路床掘削")).Select(dict => (掘削工_路床掘削)dict.Data).ToList();
            vm.埋戻工List = result.Where(dict => dict.Data.TypeName.Equals("埋戻工")).Select(dict => (埋戻工)dict.Data).ToList();
            // Tags with TypeName "桝こわし" fill 桝材料CoこわしList.
            vm.桝材料CoこわしList = result.Where(dict => dict.Data.TypeName.Equals("桝こわし")).Select(dict => (桝こわし)dict.Data).ToList();
            vm.復旧List = result.Where(dict => dict.Data.TypeName.Equals("復旧")).Select(dict => (復旧)dict.Data).ToList();
            vm.仮復旧List = result.Where(dict => dict.Data.TypeName.Equals("仮復旧")).Select(dict => (仮復旧)dict.Data).ToList();
            // Materials keep the order in which CollectTag returned them, which is also the order
            // 清算値の設定 later walks them.
            vm.材料List = result.Where(dict => dict.Data.TypeName.Equals("材料")).Select(dict => (材料)dict.Data).ToList();
        }

        /// <summary>
        /// 本復旧SheetDataをListに変換する
        /// </summary>
        /// <param name="vm"></param>
        public void 本復旧SheetDataConvertToList(桝上部計算実行_本復旧ViewModel vm)
        {
            // Same conversion for the 本復旧 sheet, with its own set of TypeName strings and target
            // lists.
            var result = CollectTag(vm.SheetData);
            vm.計算諸元List = result.Where(dict => dict.Data.TypeName.Equals("計算諸元")).Select(dict => (計算諸元)dict.Data).ToList();
            vm.舗装版切断工List = result.Where(dict => dict.Data.TypeName.Equals("舗装版切断工")).Select(dict => (舗装版切断工)dict.Data).ToList();
            vm.舗装版切断工_斜め切断工List = result.Where(dict => dict.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(dict => (舗装版切断工_斜め切断)dict.Data).ToList();
            vm.仮復旧部_舗装版破砕工List = result.Where(dict => dict.Data.TypeName.Equals("仮復旧部_舗装版破砕工")).Select(dict => (仮復旧部_舗装版破砕工)dict.Data).ToList();
            vm.影響範囲部_舗装版破砕工List = result.Where(dict => dict.Data.TypeName.Equals("影響範囲部_舗装版破砕工")).Select(dict => (影響範囲部_舗装版破砕工)dict.Data).ToList();
            // The 砕石 excavation tag uses the same TypeName as on the 即日 sheet, but here it goes
            // into 路盤砕石掘削List.
            vm.路盤砕石掘削List = result.Where(dict => dict.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(dict => (掘削工_路盤掘削_砕石)dict.Data).ToList();
            // On this sheet, "復旧" tags go into 舗装復旧List.
            vm.舗装復旧List = result.Where(dict => dict.Data.TypeName.Equals("復旧")).Select(dict => (復旧)dict.Data).ToList();
            // This sheet has no 遮断砂, 路床掘削, 埋戻工, 桝こわし or 仮復旧 lists, so tags with those TypeNames
            // are ignored here.
            vm.材料List = result.Where(dict => dict.Data.TypeName.Equals("材料")).Select(dict => (材料)dict.Data).ToList();
        }
    }
}
