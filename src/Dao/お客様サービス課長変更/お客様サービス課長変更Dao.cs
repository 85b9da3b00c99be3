/*
 * Changes only the customer-service section chief name on one sewer office record. The current
 * record is read by ID and written back through DataStore with that one field replaced. The office
 * name, director name and display order are passed through exactly as read.
 */
using System;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.お客様サービス課長変更;

namespace 精算システム_維持補修.Dao.お客様サービス課長変更
{
    public class お客様サービス課長変更Dao : BaseDao
    {
        /// <summary>
        /// お客様サービス課長情報更新
        /// 引数：お客様サービス課長変更ViewModel
        /// 戻り値：なし
        /// </summary>
        public void Updateお客様サービス課長情報(お客様サービス課長変更ViewModel viewModel)
        {
            // Any exception from the lookup or the update, including one raised while reading
            // viewModel.ID, is rethrown inside a new Exception. Its message says the update
            // failed, and its InnerException keeps the original error.
            try
            {
                // 指定したIDの下水道事務所情報を取得
                var 下水道事務所Data = Get下水道事務所(viewModel.ID);
                // お客様サービス課長情報を更新
                global::精算システム_維持補修.DataStore.Updateお客様サービス課長情報(下水道事務所Data.ID, 下水道事務所Data.下水道事務所名, 下水道事務所Data.所長名, viewModel.お客様サービス課長名, 下水道事務所Data.並び順);
            }
            catch (Exception ex)
            {
                // エラー処理
                throw new Exception("お客様サービス課長情報の更新に失敗しました。", ex);
            }
        }
    }
}
