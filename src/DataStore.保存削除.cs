/*
 * Keeps each input entry's view model in a shared dictionary keyed by a new GUID string, and
 * offers adding entries, saving and reading back per-screen sub view models, deleting at three
 * levels, and rebuilding the section-to-paving link list. Save methods replace one sub view model
 * on the entry found by key. Row deletions also remove the matching calculation result, so the
 * inputs and their results stay in step. Create断面舗装集計List prunes the shared link dictionary in
 * place before projecting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.入力画面;

namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        /// <summary>
        /// Creates the dictionary on first use. The display order is the current count plus one, so
        /// an entry added when three exist gets 4.
        /// </summary>
        public static void 入力情報_追加(Model.ViewModel.入力画面.入力ListViewModel vm)
        {
            if (入力情報ViewModelList is null)
            {
                入力情報ViewModelList = new Dictionary<string, Model.ViewModel.入力画面.入力ListViewModel>();
            }
            vm.並び順 = 入力情報ViewModelList.Count + 1;
            入力情報ViewModelList.Add(Guid.NewGuid().ToString(), vm);
        }

        #region 保存

        //舗装集計入力
        public static Model.ViewModel.舗装集計入力.舗装集計入力ViewModel 舗装集計入力_保存データ呼出(string key)
        {
            // The indexer throws KeyNotFoundException for an unknown key, and so does every save
            // method below.
            return 入力情報ViewModelList[key].舗装集計入力;
        }

        public static void 舗装集計入力_保存(string key, Model.ViewModel.舗装集計入力.舗装集計入力ViewModel vm)
        {
            入力情報ViewModelList[key].舗装集計入力 = vm;
        }

        //本復旧単独入力
        public static Model.ViewModel.舗装集計入力.舗装集計入力ViewModel 本復旧単独入力_保存データ呼出(string key)
        {
            return 入力情報ViewModelList[key].本復旧単独入力;
        }

        public static void 本復旧単独入力_保存(string key, Model.ViewModel.舗装集計入力.舗装集計入力ViewModel vm)
        {
            入力情報ViewModelList[key].本復旧単独入力 = vm;
        }

        //桝・取付管・本管補修工
        public static void 計算実行_保存(string key, Model.ViewModel.計算実行.計算実行ViewModel vm)
        {
            // Assumes 桝取本入力 has already been created for this entry, or this throws
            // NullReferenceException.
            入力情報ViewModelList[key].桝取本入力.計算実行vm = vm;
        }

        //陥没空洞調査
        public static void 陥没調査_計算実行_保存(string key, Model.ViewModel.陥没調査計算実行.陥没調査計算実行ViewModel vm)
        {
            入力情報ViewModelList[key].陥没調査入力.計算実行vm = vm;
        }

        //人孔補修工開削
        public static void 人孔補修工開削_計算実行_保存(string key, Model.ViewModel.人孔補修工開削計算実行.人孔補修工開削計算ViewModel vm)
        {
            入力情報ViewModelList[key].人孔補修工開削入力.人孔補修工開削計算vm = vm;
        }

        //人孔補修工機械
        public static void 人孔補修工機械_計算実行_保存(string key, Model.ViewModel.人孔補修工機械計算実行.人孔補修工機械計算ViewModel vm)
        {
            入力情報ViewModelList[key].人孔補修工機械入力.人孔補修工機械計算vm = vm;
        }

        //桝上部補修
        public static void 桝上部_計算実行_保存(string key, Model.ViewModel.桝上部計算実行.桝上部計算ViewModel vm)
        {
            入力情報ViewModelList[key].桝上部入力.計算実行vm = vm;
        }
        #endregion

        #region 断面-舗装集計リスト

        /// <summary>
        /// Drops links whose section ID or paving input ID no longer exists, then returns the
        /// remaining links as entity models; the dictionary itself is changed.
        /// </summary>
        public static List<Model.EntityDataModel.工事データ.断面_舗装集計EntityDataModel> Create断面舗装集計List()
        {
            //存在する舗装集計入力IDのみ保持
            var 舗装集計IDs =
                入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.舗装集計).SelectMany(a => a.Value.舗装集計入力.舗装集計入力DataModelList).Select(z => z.舗装集計入力ID);

            // ToList makes this a list so the attachment-pipe and main-pipe section IDs can be
            // appended below; all three come only from 桝_取付管_本管補修工 entries.
            var 断面IDs =
                入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.桝_取付管_本管補修工).SelectMany(a => a.Value.桝取本入力.桝断面List.Select(z => z.桝断面ID)).ToList();

            断面IDs.AddRange(入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.桝_取付管_本管補修工).SelectMany(a => a.Value.桝取本入力.取付管断面List.Select(z => z.取付管断面ID)).ToList());

            断面IDs.AddRange(入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.桝_取付管_本管補修工).SelectMany(a => a.Value.桝取本入力.本管断面List.Select(z => z.本管断面ID)).ToList());

            //削除された行を削除
            foreach (var item in 断面_舗装入力紐づけList.ToDictionary(a => a.Key, a => a.Value))
            {
                // The loop walks a ToDictionary copy, so removing from the original does not
                // invalidate the enumerator.
                if (!断面IDs.Contains(item.Key))
                {
                    断面_舗装入力紐づけList.Remove(item.Key);
                }
                // Both checks can hit the same key; the second Remove then returns false without
                // throwing.
                if (!舗装集計IDs.Contains(item.Value))
                {
                    断面_舗装入力紐づけList.Remove(item.Key);
                }
            }
            // A remaining link such as {"S1": "P5"} becomes one model with 断面ID "S1" and 舗装集計ID
            // "P5".
            return 断面_舗装入力紐づけList.Select(a => new Model.EntityDataModel.工事データ.断面_舗装集計EntityDataModel
            { 断面ID = a.Key, 舗装集計ID = a.Value }).ToList();
        }

        #endregion 断面-舗装集計リスト

        #region 削除

        public static void 入力情報_削除_大項目(string key)
        {
            // Removing a missing key returns false and does nothing.
            入力情報ViewModelList.Remove(key);
        }

        /// <summary>
        /// Deletes the row at index from the detail list of the given calculation type, plus its
        /// calculated row if one exists.
        /// </summary>
        public static void 入力情報_削除_中項目(string key, int index, Const.CommonConst.計算タイプ type)
        {
            if (type == Const.CommonConst.計算タイプ.舗装集計)
            {
                // The ID is read before RemoveAt because after removal the same index points at
                // the next row.
                var id = 入力情報ViewModelList[key].舗装集計入力?.舗装集計入力DataModelList?[index].舗装集計入力ID;

                // The calculated row is matched by ID, not by index, so the two lists need not
                // share an order.
                var 計算Data = 入力情報ViewModelList[key].舗装集計入力?.舗装集計計算実行vm?.計算DataList?.FirstOrDefault(a => a.舗装集計入力ID == id);

                // RemoveAt throws ArgumentOutOfRangeException if index is outside the list.
                入力情報ViewModelList[key].舗装集計入力?.舗装集計入力DataModelList.RemoveAt(index);
                if (計算Data != null)
                {
                    入力情報ViewModelList[key].舗装集計入力?.舗装集計計算実行vm?.計算DataList?.Remove(計算Data);
                }
            }
            else if (type == Const.CommonConst.計算タイプ.本復旧単独)
            {
                var id = 入力情報ViewModelList[key].本復旧単独入力?.舗装集計入力DataModelList?[index].舗装集計入力ID;

                var 計算Data = 入力情報ViewModelList[key].本復旧単独入力?.舗装集計計算実行vm?.計算DataList?.FirstOrDefault(a => a.舗装集計入力ID == id);

                入力情報ViewModelList[key].本復旧単独入力?.舗装集計入力DataModelList?.RemoveAt(index);
                if (計算Data != null)
                {
                    入力情報ViewModelList[key].本復旧単独入力?.舗装集計計算実行vm?.計算DataList?.Remove(計算Data);
                }
            }
            else if (type == Const.CommonConst.計算タイプ.人孔補修工開削)
            {
                // Same read-ID, remove-input, remove-result sequence for the open-cut manhole
                // repair rows.
                var id = 入力情報ViewModelList[key].人孔補修工開削入力?.人孔補修工開削入力DataModel?[index].人孔補修工開削ID;

                var 計算Data = 入力情報ViewModelList[key].人孔補修工開削入力?.人孔補修工開削計算vm?.計算DataList?.FirstOrDefault(a => a.人孔補修工開削ID == id);

                入力情報ViewModelList[key].人孔補修工開削入力?.人孔補修工開削入力DataModel?.RemoveAt(index);
                if (計算Data != null)
                {
                    入力情報ViewModelList[key].人孔補修工開削入力?.人孔補修工開削計算vm?.計算DataList?.Remove(計算Data);
                }
            }
            else if (type == Const.CommonConst.計算タイプ.人孔補修工機械)
            {
                // Same sequence again for the machine manhole repair rows.
                var id = 入力情報ViewModelList[key].人孔補修工機械入力?.人孔補修工機械入力DataModel?[index].人孔補修工機械ID;

                var 計算Data = 入力情報ViewModelList[key].人孔補修工機械入力?.人孔補修工機械計算vm?.計算DataList?.FirstOrDefault(a => a.人孔補修工機械ID == id);

                入力情報ViewModelList[key].人孔補修工機械入力?.人孔補修工機械入力DataModel?.RemoveAt(index);
                if (計算Data != null)
                {
                    入力情報ViewModelList[key].人孔補修工機械入力?.人孔補修工機械計算vm?.計算DataList?.Remove(計算Data);
                }
            }
        }

        /// <summary>
        /// Deletes one section; for 陥没空洞調査 entries dataKey selects which survey owns the section
        /// list.
        /// </summary>
        public static void 入力情報_削除_小項目(string key, int index, Model.ViewModel.入力画面.Tag.入力ListViewTag.桝取本_中項目Enum enum桝取本中項目, string dataKey = null)
        {
            if (入力情報ViewModelList[key].計算タイプ == Const.CommonConst.計算タイプ.桝_取付管_本管補修工)
            {
                switch (enum桝取本中項目)
                {
                    case Model.ViewModel.入力画面.Tag.入力ListViewTag.桝取本_中項目Enum.桝:
                        入力情報ViewModelList[key].桝取本入力.桝断面List.RemoveAt(index);
                        // The split count is stored as a string, so deleting one of three sections
                        // sets "2".
                        入力情報ViewModelList[key].桝_分割数 = 入力情報ViewModelList[key].桝取本入力.桝断面List.Count().ToString();
                        // Calculated section lists are removed by the same index, so they rely on
                        // lining up position by position with the input lists.
                        入力情報ViewModelList[key].桝取本入力.計算実行vm?.桝断面計算vmList?.RemoveAt(index);
                        break;

                    case Model.ViewModel.入力画面.Tag.入力ListViewTag.桝取本_中項目Enum.取付管:
                        入力情報ViewModelList[key].桝取本入力.取付管断面List.RemoveAt(index);
                        入力情報ViewModelList[key].取付管_分割数 = 入力情報ViewModelList[key].桝取本入力.取付管断面List.Count().ToString();
                        入力情報ViewModelList[key].桝取本入力.計算実行vm?.取付管断面計算vmList?.RemoveAt(index);
                        break;

                    case Model.ViewModel.入力画面.Tag.入力ListViewTag.桝取本_中項目Enum.本管:
                        入力情報ViewModelList[key].桝取本入力.本管断面List.RemoveAt(index);
                        入力情報ViewModelList[key].本管_分割数 = 入力情報ViewModelList[key].桝取本入力.本管断面List.Count().ToString();
                        入力情報ViewModelList[key].桝取本入力.計算実行vm?.本管断面計算vmList?.RemoveAt(index);
                        break;
                }
            }
            else if (入力情報ViewModelList[key].計算タイプ == Const.CommonConst.計算タイプ.陥没空洞調査)
            {
                // First throws InvalidOperationException if no survey has ID dataKey, and that
                // happens before anything is removed.
                var id = 入力情報ViewModelList[key].陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == dataKey).断面List[index].陥没調査断面ID;
                入力情報ViewModelList[key].陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == dataKey).断面List.RemoveAt(index);

                // Any exception while finding or removing the calculated section is swallowed. For
                // example, when no calculated survey matches dataKey, First throws, yet the input
                // section stays deleted.
                try
                {
                    var C = 入力情報ViewModelList[key].陥没調査入力.計算実行vm?.計算DataModelList?.First(a => a.陥没調査ID == dataKey).断面計算?.FirstOrDefault(a => a.陥没調査断面ID == id);

                    if (C != null)
                    {
                        入力情報ViewModelList[key].陥没調査入力.計算実行vm?.計算DataModelList?.First(a => a.陥没調査ID == dataKey).断面計算?.Remove(C);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion 削除
    }
}
