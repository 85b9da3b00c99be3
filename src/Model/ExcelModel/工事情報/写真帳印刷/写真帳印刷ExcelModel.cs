/*
 * Holds the header values for a photo album sheet. Each work-period date is split into year, month
 * and day ints, which read 0 until set, so 0 marks an unset part.
 */
namespace 精算システム_維持補修.Model.ExcelModel.工事情報.写真帳印刷
{
    public class 写真帳印刷ExcelModel
    {
        public int 年度 { get; set; }
        public string 出張所 { get; set; }
        public string 公ます { get; set; }
        public string 施工場所 { get; set; }
        public int 工期_着手_年 { get; set; }
        public int 工期_着手_月 { get; set; }
        public int 工期_着手_日 { get; set; }
        public int 工期_完了_年 { get; set; }
        public int 工期_完了_月 { get; set; }
        public int 工期_完了_日 { get; set; }
        public string 代表理事 { get; set; }
        public string 施工会社 { get; set; }
        public string 代表名タイプ { get; set; }
        public string 代表名 { get; set; }
    }
}
