using System.Collections.Generic;
using Newtonsoft.Json;
using 精算システム_維持補修.Model.ViewModel.入力画面;

namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        private static Model.ViewModel.工事情報.工事情報ViewModel 工事情報vm { get; set; }

        /// <summary>
        /// Replaces every stored value with a default view model or an empty collection, so
        /// anything saved earlier is discarded.
        /// </summary>
        public static void データ初期化()
        {
            工事情報vm = Createデフォルト工事情報ViewModel();
            入力情報ViewModelList = new Dictionary<string, 入力ListViewModel>();
            断面_舗装入力紐づけList = new Dictionary<string, string>();
            集計表_修正List = new List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel>();
        }

        #region 入力システム
        public static Model.ViewModel.工事情報.工事情報ViewModel 工事情報_保存データ呼出()
        {
            // Returns the stored instance itself, so changes the caller makes show up in later
            // calls; it is null until データ初期化 or 工事情報_保存 has run.
            return 工事情報vm;
        }

        public static void 工事情報_保存(Model.ViewModel.工事情報.工事情報ViewModel viewModel)
        {
            工事情報vm = viewModel;
        }

        public static Dictionary<string, 入力ListViewModel> 入力情報_保存データ呼出()
        {
            return 入力情報ViewModelList;
        }

        public static void 入力情報_保存(string key, 入力ListViewModel vm)
        {
            // The indexer adds a new key or replaces the view model already stored under that key,
            // so a repeated key does not throw.
            入力情報ViewModelList[key] = vm;
        }
        #endregion
    }
}
