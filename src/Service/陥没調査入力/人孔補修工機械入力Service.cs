/*
 * Saves the screen's view model by replacing 人孔補修工機械入力 in the stored record for tag.Key and
 * writing the whole record back.
 */
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;

namespace 精算システム_維持補修.Service.陥没調査入力
{
    public class 人孔補修工機械入力Service : BaseService
    {
        public void データ保存(入力ListViewTag tag, 人孔補修工機械入力ViewModel vm)
        {
            var dataModels = DataStore.入力情報_保存データ呼出();
            入力ListViewModel data = dataModels[tag.Key];
            data.人孔補修工機械入力 = vm;
            DataStore.入力情報_保存(tag.Key, data);
        }
    }
}
