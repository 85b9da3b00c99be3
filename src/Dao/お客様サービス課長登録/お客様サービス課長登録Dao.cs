/*
 * Returns the sewer-office records exactly as the inherited Get下水道事務所List gives them; nothing is
 * filtered or reordered here.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Dao.お客様サービス課長登録
{
    public class お客様サービス課長登録Dao : BaseDao
    {
        /// <summary>
        /// お客様サービス課長登録情報取得
        /// 引数：なし
        /// 戻り値：List<下水道事務所EntityDataModel>
        /// </summary>
        public List<下水道事務所EntityDataModel> Selectお客様サービス課長登録情報()
        {
            return Get下水道事務所List();
        }
    }
}
