/*
 * Builds per-row pavement aggregation calculation data from an input view model, and can also copy
 * edited sheet data back into that data. CreateViewModel handles each input row that has a 舗装構成.
 * It first strips blank and zero rows from the input in place, then derives calculation parameters
 * once and passes them to a chain of list builders in this partial class. A saved calculation row
 * with the same input ID is handed to the additional-work builder, and settlement values are set
 * last. 舗装集計計算SheetDataConvertToList works the other way: it splits each row's tagged sheet data
 * by TypeName into the typed lists of an existing calculation row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// 計算DTO作成
        /// </summary>
        /// <param name="舗装集計入力vm"></param>
        /// <returns></returns>
        public 舗装集計計算実行ViewModel CreateViewModel(舗装集計入力ViewModel 舗装集計入力vm)
        {
            舗装集計計算実行ViewModel returnViewModel = new 舗装集計計算実行ViewModel();

            // The settlement value from an earlier calculation is kept when one exists; otherwise
            // the new view model keeps its default.
            if (舗装集計入力vm.舗装集計計算実行vm != null)
            {
                returnViewModel.舗装集計清算値 = 舗装集計入力vm.舗装集計計算実行vm.舗装集計清算値;
            }

            List<舗装集計計算DataModel> 計算DataList = new List<舗装集計計算DataModel>();

            foreach (var item in 舗装集計入力vm.舗装集計入力DataModelList)
            {
                // Rows without 舗装構成 produce no calculation entry, so 計算DataList can be shorter
                // than the input list.
                if (item.舗装構成 != null)
                {
                    舗装集計計算DataModel 舗装集計vm = new 舗装集計計算DataModel();

                    // AdjustData replaces the item's lists before any builder reads them, so every
                    // builder below sees only entries with non-blank, non-zero values; the
                    // caller's input view model is changed too.
                    AdjustData(item);

                    舗装集計vm.舗装集計入力ID = item.舗装集計入力ID;

                    // Computed once here but passed only to 街きょ面積List作成.
                    var 表基層のAs厚 = Util.舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE, true);

                    // These parameters are built once per row and shared by every list builder
                    // below, so they all work from the same figures.
                    var 計算諸元計算 = 計算諸元作成(item);

                    // The row's 試算表用計算諸元List is passed in together with the parameters and the
                    // item.
                    舗装集計vm.計算諸元List = 計算諸元List作成(計算諸元計算, item, 舗装集計vm.試算表用計算諸元List);

                    舗装集計vm.舗装版切断工List = 舗装版切断工List作成(計算諸元計算, item);

                    舗装集計vm.仮復旧部_舗装版破砕工List = 仮復旧部_舗装版破砕工List作成(計算諸元計算, item);

                    舗装集計vm.仮復旧部_掘削工_路盤_砕石_掘削List = 仮復旧部_掘削工_路盤_砕石_掘削List作成(計算諸元計算, item);

                    舗装集計vm.影響範囲部_舗装版破砕工List = 影響範囲部_舗装版破砕工List作成(計算諸元計算, item);

                    舗装集計vm.影響範囲部_掘削工_路盤_砕石List = 影響範囲部_掘削工_路盤_砕石List作成(計算諸元計算, item);

                    舗装集計vm.影響範囲部_掘削工_路盤_遮断砂List = 影響範囲部_掘削工_路盤_遮断砂List作成(計算諸元計算, item);

                    舗装集計vm.街きょ面積List = 街きょ面積List作成(計算諸元計算, item, 表基層のAs厚);

                    舗装集計vm.舗装復旧List = 舗装復旧List作成(計算諸元計算, item);

                    舗装集計vm.関連補修工事List = 関連補修工事List作成(計算諸元計算, item);

                    舗装集計計算DataModel 舗装集計DTO = null;

                    // 舗装集計DTO stays null when no earlier calculation exists or when FirstOrDefault
                    // finds no row with this 舗装集計入力ID; 追加工種List作成 then receives null.
                    if (舗装集計入力vm.舗装集計計算実行vm != null)
                    {
                        //舗装集計計算実行 
                        舗装集計DTO = 舗装集計入力vm.舗装集計計算実行vm.計算DataList.FirstOrDefault(a => a.舗装集計入力ID == item.舗装集計入力ID);

                    }

                    // Built after the other lists because it alone needs the earlier calculation
                    // row looked up above.
                    舗装集計vm.追加工種List = 追加工種List作成(計算諸元計算, item, 舗装集計DTO);

                    計算DataList.Add(舗装集計vm);
                }

            }

            returnViewModel.計算DataList = 計算DataList;

            // Runs after 計算DataList is assigned, because it receives the whole view model.
            清算値の設定(returnViewModel);

            return returnViewModel;
        }

        /// <summary>
        /// 空欄・0の行を除外する処理
        /// </summary>
        /// <param name="item"></param>
        private void AdjustData(舗装集計入力DataModel item)
        {
            //仮復旧面積
            item.舗装集計_仮復旧面積DataModelList = item.舗装集計_仮復旧面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.仮復旧_面積)).ToList();

            //路盤復旧
            item.舗装集計_路盤復旧DataModelList = item.舗装集計_路盤復旧DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.路盤復旧_面積)).ToList();

            //舗装復旧
            item.舗装集計_舗装復旧DataModelList = item.舗装集計_舗装復旧DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.舗装復旧_面積)).ToList();

            //街きょ面積
            item.舗装集計_街きょ面積DataModelList = item.舗装集計_街きょ面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.街きょ面積)).ToList();

            //関連補修工事
            item.舗装集計_関連補修工事DataModelList = item.舗装集計_関連補修工事DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.自己負担延長)).ToList();

            //仮復旧面積
             item.舗装集計_仮復旧面積DataModelList = item.舗装集計_仮復旧面積DataModelList.Where(a => !a.仮復旧_面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();

            //路盤復旧
            item.舗装集計_路盤復旧DataModelList = item.舗装集計_路盤復旧DataModelList.Where(a => !a.路盤復旧_面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();

            //舗装復旧
            item.舗装集計_舗装復旧DataModelList = item.舗装集計_舗装復旧DataModelList.Where(a => !a.舗装復旧_面積.ConvertToDecimal().Equals(decimal.Zero))
                .ToList();

            //街きょ面積
            item.舗装集計_街きょ面積DataModelList = item.舗装集計_街きょ面積DataModelList.Where(a =>  !a.街きょ面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();

            //関連補修工事
            item.舗装集計_関連補修工事DataModelList = item.舗装集計_関連補修工事DataModelList.Where(a => !a.自己負担延長.ConvertToDecimal().Equals(decimal.Zero)).ToList();

        }

        /// <summary>
        /// 計算値から計算DTOにList化のvoid
        /// ※舗装集計計算実行の計算を入力値にView
        /// </summary>
        /// <param name="data"></param>
        public void 舗装集計計算SheetDataConvertToList(舗装集計入力ViewModel data)
        {
            // With an empty calculation list, the lookup below returns null for every row and
            // nothing is copied; this still avoids a null reference on 計算DataList.
            if (data.舗装集計計算実行vm == null)
            {
                data.舗装集計計算実行vm = new 舗装集計計算実行ViewModel()
                {
                    計算DataList = new List<舗装集計計算DataModel>()
                };
            }

            foreach (var item in data.舗装集計入力DataModelList)
            {
                // The tag list is rebuilt from each row's own SheetData, so entries never mix
                // between rows.
                var SheetDataList = CollectTag(item.SheetData);

                //編集するベースDTO
                var 舗装集計計算DataModel = data.舗装集計計算実行vm.計算DataList.FirstOrDefault(a => a.舗装集計入力ID == item.舗装集計入力ID);

                // Input rows with no matching calculation entry are skipped; this method never
                // adds new entries.
                if (舗装集計計算DataModel != null)
                {
                    // Each list is replaced outright with the sheet entries whose Data.TypeName
                    // equals the type's name, cast to that type; a type missing from the sheet
                    // leaves an empty list.
                    舗装集計計算DataModel.計算諸元List = SheetDataList
                   .Where(a => a.Data.TypeName.Equals(nameof(計算諸元))).Select(a => (計算諸元)a.Data).ToList();

                    舗装集計計算DataModel.舗装版切断工List = SheetDataList
                    .Where(a => a.Data.TypeName.Equals(nameof(舗装版切断工))).Select(a => (舗装版切断工)a.Data).ToList();

                    舗装集計計算DataModel.仮復旧部_舗装版破砕工List = SheetDataList
                    .Where(a => a.Data.TypeName.Equals(nameof(仮復旧部_舗装版破砕工))).Select(a => (仮復旧部_舗装版破砕工)a.Data).ToList();

                    // The filter type is 仮復旧部_掘削工_路盤掘削_砕石, whose name differs in word order from
                    // the property it fills.
                    舗装集計計算DataModel.仮復旧部_掘削工_路盤_砕石_掘削List = SheetDataList
                    .Where(a => a.Data.TypeName.Equals(nameof(仮復旧部_掘削工_路盤掘削_砕石))).Select(a => (仮復旧部_掘削工_路盤掘削_砕石)a.Data).ToList();

                    舗装集計計算DataModel.影響範囲部_舗装版破砕工List = SheetDataList
                    .Where(a => a.Data.TypeName.Equals(nameof(影響範囲部_舗装版破砕工))).Select(a => (影響範囲部_舗装版破砕工)a.Data).ToList();

                    舗装集計計算DataModel.影響範囲部_掘削工_路盤_砕石List = SheetDataList
                   .Where(a => a.Data.TypeName.Equals(nameof(影響範囲部_掘削工_路盤掘削_砕石))).Select(a => (影響範囲部_掘削工_路盤掘削_砕石)a.Data).ToList();

                    舗装集計計算DataModel.影響範囲部_掘削工_路盤_遮断砂List = SheetDataList
                   .Where(a => a.Data.TypeName.Equals(nameof(影響範囲部_掘削工_路盤掘削_遮断砂))).Select(a => (影響範囲部_掘削工_路盤掘削_遮断砂)a.Data).ToList();

                    // 街きょ面積List is filled from entries of type 街きょ.
                    舗装集計計算DataModel.街きょ面積List = SheetDataList
                   .Where(a => a.Data.TypeName.Equals(nameof(街きょ))).Select(a => (街きょ)a.Data).ToList();

                    舗装集計計算DataModel.舗装復旧List = SheetDataList
                   .Where(a => a.Data.TypeName.Equals(nameof(舗装復旧))).Select(a => (舗装復旧)a.Data).ToList();

                    // Here 追加工種List comes straight from the sheet, unlike CreateViewModel, where
                    // it is built from the earlier calculation row.
                    舗装集計計算DataModel.追加工種List = SheetDataList
                  .Where(a => a.Data.TypeName.Equals(nameof(追加工種))).Select(a => (追加工種)a.Data).ToList();

                    //ViewModel 用に
                    舗装集計計算DataModel.SheetData = item.SheetData;
                }
            }

        }



    }
}
