/*
 * Holds one 下水道事務所 record: 下水道事務所名, お客様サービス課長, 所長名 and 並び順, with 作成日時 and 更新日時 kept as plain
 * strings rather than date types.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 下水道事務所EntityDataModel
    {
        public int ID { get; set; }
        public string 下水道事務所名 { get; set; }
        public string お客様サービス課長 { get; set; }
        public string 所長名 { get; set; }
        public string 並び順 { get; set; }
        public string 作成日時 { get; set; }
        public string 更新日時 { get; set; }
    }
}
