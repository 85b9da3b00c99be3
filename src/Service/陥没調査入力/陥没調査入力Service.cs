/*
 * Before the 陥没調査 input is stored under tag.Key, renumbers each data model by position and
 * renumbers its 断面 entries and their 舗装構成.
 */
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.陥没調査;

namespace 精算システム_維持補修.Service.陥没調査入力
{
    public class 陥没調査入力Service : BaseService
    {
        public void データ保存(入力ListViewTag tag, 陥没調査入力ViewModel vm)
        {
            var dataModels = DataStore.入力情報_保存データ呼出();
            入力ListViewModel data = dataModels[tag.Key];

            foreach (var (value, index) in vm.陥没調査入力DataModel.Select((value, index) => (value, index)))
            {
                value.Index = index;
                断面の連番調整(value.断面List);
            }

            data.陥没調査入力 = vm;
            DataStore.入力情報_保存(tag.Key, data);
        }

        private void 断面の連番調整(System.Collections.Generic.List<陥没調査断面ViewModel> 断面List)
        {
            // The first pass sets every entry's Index to its position; ToList forces the lazy
            // Select to run.
            断面List.Select((a, i) => { a.Index = i; return a; }).ToList();

            int index = 0;

            // index advances for every entry, so entries with 舗装構成 get their position again,
            // shared with their 舗装構成, along with Type 4 and the copied 施工区分CODE.
            断面List.ForEach(a =>
            {
                if (a.舗装構成 != null)
                {
                    a.Index = index;
                    a.舗装構成.Index = index;
                    a.舗装構成.Type = 4;
                    a.舗装構成.施工区分CODE = a.施工区分CODE;
                }

                index++;
            });
        }
    }
}
