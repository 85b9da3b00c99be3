/*
 * Puts the manhole-top input view model into the saved input data held by DataStore, under the
 * entry keyed by the list-view tag's key, and writes that entry back.
 */
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_維持補修.Model.ExcelModel.工事情報.印刷;
using 精算システム_維持補修.Model.ExcelModel.工事情報.選任届印刷;
using 精算システム_維持補修.Model.ExcelModel.工事情報.写真帳印刷;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Dao.Master;
using 精算システム_維持補修.Dao.工事情報;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.桝上部入力
{
    public class 桝上部入力Service : BaseService
    {
        public void データ保存(入力ListViewTag tag, 桝上部入力ViewModel vm)
        {
            var dic = DataStore.入力情報_保存データ呼出();

            // A tag.Key missing from the saved data makes the indexer throw KeyNotFoundException,
            // so nothing is saved.
            var data = dic[tag.Key];
            data.桝上部入力 = vm;

            DataStore.入力情報_保存(tag.Key, data);
        }

    }
}
