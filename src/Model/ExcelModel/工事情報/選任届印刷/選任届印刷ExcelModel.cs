/*
 * Holds the values for a printed appointment notice: office and signer names, site data, the
 * notice date and the work period, and the contractor's site contact. Each date is split into
 * year, month and day ints.
 */
namespace 精算システム_維持補修.Model.ExcelModel.工事情報.選任届印刷
{
    public class 選任届印刷ExcelModel
    {
        // 事務所
        public string 下水道事務所 { get; set; }
        public string お客さまサービス課長 { get; set; }
        public string 代表理事 { get; set; }

        // 工種情報
        public string 出張所 { get; set; }
        public string 公ます { get; set; }
        public string 施工場所 { get; set; }

        /// <summary>
        /// Any date part that is never set reads 0.
        /// </summary>
        public int 選任届_年 { get; set; }
        public int 選任届_月 { get; set; }
        public int 選任届_日 { get; set; }

        public int 工期_着手_年 { get; set; }
        public int 工期_着手_月 { get; set; }
        public int 工期_着手_日 { get; set; }

        public int 工期_完了_年 { get; set; }
        public int 工期_完了_月 { get; set; }
        public int 工期_完了_日 { get; set; }

        // 入札情報
        public string 施工会社 { get; set; }
        public string 現場管理者名 { get; set; }
        public string 連絡先電話番号 { get; set; }
    }
}
