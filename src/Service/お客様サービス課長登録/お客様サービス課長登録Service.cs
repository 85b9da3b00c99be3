/*
 * Loads the 下水道事務所 rows through its Dao and maps each one into a お客様サービス課長ListViewModel row. Init
 * therefore returns a view model listing ID, office name and お客様サービス課長, in the order the Dao
 * returns them.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Dao.お客様サービス課長登録;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.お客様サービス課長登録;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.お客様サービス課長登録
{
    public class お客様サービス課長登録Service : BaseService
    {
        private お客様サービス課長登録Dao _お客様サービス課長登録Dao = new お客様サービス課長登録Dao();

        public お客様サービス課長登録ViewModel Init()
        {
            var viewModel = new お客様サービス課長登録ViewModel()
            {
                お客様サービス課長List = BindToListViewModel(_お客様サービス課長登録Dao.Selectお客様サービス課長登録情報())
            };

            return viewModel;
        }

   

        /// <summary>
        /// DATAMODELからVIEWMODELにバインドする
        /// </summary>
        /// <param name="dataList">変換前リスト</param>
        /// <returns>変換後リスト</returns>
        private List<お客様サービス課長ListViewModel> BindToListViewModel(List<下水道事務所EntityDataModel> dataList)
        {
            var viewModelList = new List<お客様サービス課長ListViewModel>();
            // Produces one output row per input row, in the same order. An empty Dao result gives
            // an empty list rather than null, because the list is created before the loop.
            foreach (var item in dataList)
            {
                var viewModel = new お客様サービス課長ListViewModel()
                {
                    ID = item.ID,
                    下水道事務所 = item.下水道事務所名,
                    お客様サービス課長 = item.お客様サービス課長
                  
                };

                viewModelList.Add(viewModel);
            }

            return viewModelList;
        }

    }
}
