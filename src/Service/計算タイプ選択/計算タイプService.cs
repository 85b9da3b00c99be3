using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Model.ViewModel.計算タイプ;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Util.Extension;

// 名前空間を Service.計算タイプ にすると、Service 配下で CommonConst.計算タイプ を略して書いた箇所がこの名前空間に解決されるため別名にする
namespace 精算システム_維持補修.Service.計算タイプ選択
{
    /// <summary>
    /// 計算タイプ画面のビジネスロジック
    /// </summary>
    public class 計算タイプService : BaseService
    {
        /// <summary>
        /// 計算タイプを新規に追加する
        /// </summary>
        public void 一時保存(計算タイプViewModel viewModel)
        {
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            var 入力vm = new 入力ListViewModel() { 計算タイプ = viewModel.計算タイプ, タイトル = viewModel.タイトル };

            switch (viewModel.計算タイプ)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    入力vm.桝取本入力 = new 桝取本入力ViewModel()
                    {
                        桝_単価区分CODE = 区分(工事情報.主たる単価区分),
                        桝_施工区分CODE = 区分(工事情報.主たる施工区分),
                        桝_発生土処分方法CODE = 区分(工事情報.発生土運搬工の選択),
                        桝_改良土運搬方法CODE = 区分(工事情報.改良土運搬工の選択),
                        取付管_単価区分CODE = 区分(工事情報.主たる単価区分),
                        取付管_施工区分CODE = 区分(工事情報.主たる施工区分),
                        取付管_発生土処分方法CODE = 区分(工事情報.発生土運搬工の選択),
                        取付管_改良土運搬方法CODE = 区分(工事情報.改良土運搬工の選択),
                        本管_単価区分CODE = 区分(工事情報.主たる単価区分),
                        本管_施工区分CODE = 区分(工事情報.主たる施工区分),
                        本管_発生土処分方法CODE = 区分(工事情報.発生土運搬工の選択),
                        本管_改良土運搬方法CODE = 区分(工事情報.改良土運搬工の選択),
                    };
                    break;
                case CommonConst.計算タイプ.本復旧単独:
                    入力vm.本復旧単独入力 = new 舗装集計入力ViewModel();
                    break;
                case CommonConst.計算タイプ.陥没空洞調査:
                    入力vm.陥没調査入力 = new 陥没調査入力ViewModel() { 陥没調査入力DataModel = new List<陥没調査入力DataModel>() };
                    break;
                case CommonConst.計算タイプ.ます上部補修工:
                    入力vm.桝上部入力 = new 桝上部入力ViewModel() { 桝上部入力DataModel = new List<桝上部入力DataModel>() };
                    break;
                case CommonConst.計算タイプ.内面被覆:
                    入力vm.内面被覆入力 = new 内面被覆入力ViewModel() { 内面被覆入力DataModel = new List<内面被覆入力DataModel>() };
                    break;
                case CommonConst.計算タイプ.人孔補修工開削:
                    入力vm.人孔補修工開削入力 = new 人孔補修工開削入力ViewModel() { 人孔補修工開削入力DataModel = new List<人孔補修工開削入力DataModel>() };
                    break;
                case CommonConst.計算タイプ.人孔補修工機械:
                    入力vm.人孔補修工機械入力 = new 人孔補修工機械入力ViewModel() { 人孔補修工機械入力DataModel = new List<人孔補修工機械入力DataModel>() };
                    break;
                default:
                    throw new Exception("不正な計算タイプです。");
            }

            // 保存データに追加し、振られたKeyで行・断面を作成する
            DataStore.入力情報_追加(入力vm);
            var key = DataStore.入力情報_保存データ呼出().First(a => a.Value == 入力vm).Key;
            一時保存の上書き(viewModel, new 入力ListViewTag(key, 入力vm.計算タイプ, 入力ListViewTag.LevelEnum.大項目, 入力vm.タイトル));
        }

        /// <summary>
        /// 保存されている計算タイプのタイトル・備考・行数（分割数・箇所数）を変更する
        /// 行・断面は足りない分を追加し、多い分を末尾から削除する
        /// </summary>
        public void 一時保存の上書き(計算タイプViewModel viewModel, 入力ListViewTag tag)
        {
            var key = tag.Key;
            var 入力vm = DataStore.入力情報_保存データ呼出()[key];
            var type = 入力vm.計算タイプ;
            入力vm.タイトル = viewModel.タイトル;

            switch (type)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    var 桝取本 = viewModel.桝取本入力vm;
                    入力vm.桝_備考 = 桝取本.桝_備考;
                    入力vm.取付管_備考 = 桝取本.取付管_備考;
                    入力vm.本管_備考 = 桝取本.本管_備考;
                    断面数合わせ(key, type, 入力ListViewTag.桝取本_中項目Enum.桝, () => 入力vm.桝取本入力.桝断面List.Count, 桝取本.桝_分割数.ConvertToInt());
                    断面数合わせ(key, type, 入力ListViewTag.桝取本_中項目Enum.取付管, () => 入力vm.桝取本入力.取付管断面List.Count, 桝取本.取付管_分割数.ConvertToInt());
                    断面数合わせ(key, type, 入力ListViewTag.桝取本_中項目Enum.本管, () => 入力vm.桝取本入力.本管断面List.Count, 桝取本.本管_分割数.ConvertToInt());
                    入力vm.桝_分割数 = 入力vm.桝取本入力.桝断面List.Count.ToString();
                    入力vm.取付管_分割数 = 入力vm.桝取本入力.取付管断面List.Count.ToString();
                    入力vm.本管_分割数 = 入力vm.桝取本入力.本管断面List.Count.ToString();
                    break;

                case CommonConst.計算タイプ.本復旧単独:
                case CommonConst.計算タイプ.舗装集計:
                    var 舗装List = (type == CommonConst.計算タイプ.舗装集計 ? 入力vm.舗装集計入力 : 入力vm.本復旧単独入力).舗装集計入力DataModelList;
                    行数合わせ(key, type, () => 舗装List.Count, viewModel.箇所数_備考vm.DataList.Count,
                        index => DataStore.入力情報_削除_中項目(key, index, type));
                    備考設定(viewModel.箇所数_備考vm.DataList, 舗装List, (dm, 備考) => dm.タイトル = 備考);
                    break;

                case CommonConst.計算タイプ.人孔補修工開削:
                    var 開削List = 入力vm.人孔補修工開削入力.人孔補修工開削入力DataModel;
                    行数合わせ(key, type, () => 開削List.Count, viewModel.箇所数_備考vm.DataList.Count,
                        index => DataStore.入力情報_削除_中項目(key, index, type));
                    備考設定(viewModel.箇所数_備考vm.DataList, 開削List, (dm, 備考) => dm.タイトル = 備考);
                    break;

                case CommonConst.計算タイプ.人孔補修工機械:
                    var 機械List = 入力vm.人孔補修工機械入力.人孔補修工機械入力DataModel;
                    行数合わせ(key, type, () => 機械List.Count, viewModel.箇所数_備考vm.DataList.Count,
                        index => DataStore.入力情報_削除_中項目(key, index, type));
                    備考設定(viewModel.箇所数_備考vm.DataList, 機械List, (dm, 備考) => dm.タイトル = 備考);
                    break;

                case CommonConst.計算タイプ.ます上部補修工:
                    var 桝上部List = 入力vm.桝上部入力.桝上部入力DataModel;
                    行数合わせ(key, type, () => 桝上部List.Count, viewModel.箇所数_備考vm.DataList.Count,
                        index => 桝上部List.RemoveAt(index));
                    備考設定(viewModel.箇所数_備考vm.DataList, 桝上部List, (dm, 備考) => dm.タイトル = 備考);
                    入力vm.箇所数 = 桝上部List.Count.ToString();
                    break;

                case CommonConst.計算タイプ.内面被覆:
                    var 内面被覆List = 入力vm.内面被覆入力.内面被覆入力DataModel;
                    行数合わせ(key, type, () => 内面被覆List.Count, viewModel.箇所数_備考vm.箇所数.ConvertToInt(),
                        index => 内面被覆List.RemoveAt(index));
                    入力vm.箇所数 = 内面被覆List.Count.ToString();
                    break;

                case CommonConst.計算タイプ.陥没空洞調査:
                    var 陥没List = 入力vm.陥没調査入力.陥没調査入力DataModel;
                    var 行List = viewModel.箇所数_備考_分割数vm.DataList;
                    if (陥没List.Count > 行List.Count)
                    {
                        陥没List.RemoveRange(行List.Count, 陥没List.Count - 行List.Count);
                    }
                    foreach (var (行, index) in 行List.Select((value, index) => (value, index)))
                    {
                        if (index >= 陥没List.Count)
                        {
                            陥没List.Add(陥没調査作成());
                        }
                        var 陥没調査 = 陥没List[index];
                        陥没調査.タイトル = 行.備考;
                        陥没調査.Index = index;
                        // 断面は選択行の次に追加されるため、末尾の断面を選択した状態で追加する
                        while (陥没調査.断面List.Count < 行.分割数)
                        {
                            DataStore.入力情報_追加_陥没空洞調査(new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.小項目, 行.備考, 陥没調査.陥没調査ID, 陥没調査.断面List.Count - 1));
                        }
                        while (陥没調査.断面List.Count > 行.分割数)
                        {
                            DataStore.入力情報_削除_小項目(key, 陥没調査.断面List.Count - 1, 入力ListViewTag.桝取本_中項目Enum.桝, 陥没調査.陥没調査ID);
                        }
                    }
                    入力vm.箇所数 = 陥没List.Count.ToString();
                    break;
            }
        }

        /// <summary>
        /// 桝・取付管・本管の断面数を分割数に合わせる
        /// </summary>
        private void 断面数合わせ(string key, CommonConst.計算タイプ type, 入力ListViewTag.桝取本_中項目Enum 中項目, Func<int> 件数, int 分割数)
        {
            while (件数() < 分割数)
            {
                DataStore.入力情報_追加_桝取本(new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.小項目, string.Empty, 件数(), 中項目));
            }
            while (件数() > 分割数)
            {
                DataStore.入力情報_削除_小項目(key, 件数() - 1, 中項目);
            }
        }

        /// <summary>
        /// 中項目の行数を箇所数に合わせる（追加はDataStoreの中項目追加、削除は末尾から）
        /// </summary>
        private void 行数合わせ(string key, CommonConst.計算タイプ type, Func<int> 件数, int 箇所数, Action<int> 削除)
        {
            var tag = new 入力ListViewTag(key, type, 入力ListViewTag.LevelEnum.中項目, string.Empty);
            while (件数() < 箇所数)
            {
                switch (type)
                {
                    case CommonConst.計算タイプ.本復旧単独: DataStore.入力情報_追加_本復旧単独(tag); break;
                    case CommonConst.計算タイプ.舗装集計: DataStore.入力情報_追加_舗装集計(tag); break;
                    case CommonConst.計算タイプ.人孔補修工開削: DataStore.入力情報_追加_人孔補修工開削(tag); break;
                    case CommonConst.計算タイプ.人孔補修工機械: DataStore.入力情報_追加_人孔補修工機械(tag); break;
                    case CommonConst.計算タイプ.ます上部補修工: DataStore.入力情報_追加_桝上部(tag); break;
                    case CommonConst.計算タイプ.内面被覆: DataStore.入力情報_追加_内面被覆(tag); break;
                }
            }
            while (件数() > 箇所数)
            {
                削除(件数() - 1);
            }
        }

        /// <summary>
        /// 画面の備考を各行のタイトルにする
        /// </summary>
        private void 備考設定<T>(List<箇所数_備考DataGridViewModel> 備考List, List<T> 行List, Action<T, string> 設定)
        {
            foreach (var (行, index) in 行List.Select((value, index) => (value, index)))
            {
                設定(行, 備考List[index].備考);
            }
        }

        /// <summary>
        /// 陥没調査（中項目）を工事情報の区分で作成する
        /// </summary>
        private 陥没調査入力DataModel 陥没調査作成()
        {
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            return new 陥没調査入力DataModel()
            {
                陥没調査ID = Guid.NewGuid().ToString(),
                陥没調査_単価区分CODE = 区分(工事情報.主たる単価区分),
                陥没調査_施工区分CODE = 区分(工事情報.主たる施工区分),
                陥没調査_発生土処分方法CODE = 区分(工事情報.発生土運搬工の選択),
                陥没調査_改良土運搬方法CODE = 区分(工事情報.改良土運搬工の選択),
            };
        }

        /// <summary>
        /// 未選択(-1)の区分は0とする（DataStoreの行追加と同じ扱い）
        /// </summary>
        private int 区分(int code)
        {
            return code > -1 ? code : 0;
        }
    }
}
