/*
 * Passes an edited お客様サービス課長変更ViewModel straight to its Dao's Updateお客様サービス課長情報, with no checks or
 * conversion of its own.
 */
using 精算システム_維持補修.Dao.お客様サービス課長変更;
using 精算システム_維持補修.Model.ViewModel.お客様サービス課長変更;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.お客様サービス課長変更
{
    public class お客様サービス課長変更Service : BaseService
    {
        private お客様サービス課長変更Dao _お客様サービス課長変更Dao = new お客様サービス課長変更Dao();


        public void 更新(お客様サービス課長変更ViewModel viewModel)
        {
            _お客様サービス課長変更Dao.Updateお客様サービス課長情報(viewModel);
        }
     
    }
}
