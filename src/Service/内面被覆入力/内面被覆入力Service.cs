/*
 * Puts the inner-lining input view model into the saved input data held by DataStore, under the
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
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;

namespace 精算システム_維持補修.Service.内面被覆入力
{
    public class 内面被覆入力Service : BaseService
    {
        public void データ保存(入力ListViewTag tag, 内面被覆入力ViewModel vm)
        {
            var dic = DataStore.入力情報_保存データ呼出();

            // The entry must already exist; a missing tag.Key makes the dictionary indexer throw
            // KeyNotFoundException before anything is saved.
            var data = dic[tag.Key];
            data.内面被覆入力 = vm;

            // Writing the changed entry back under the same key is what makes the change stored.
            DataStore.入力情報_保存(tag.Key, data);
        }

    }
}
