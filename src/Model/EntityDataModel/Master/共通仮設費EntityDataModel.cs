/*
 * Holds one 共通仮設費 record: a string 上限金額 with its 単価コード and 備考.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 共通仮設費EntityDataModel
    {
        public int ID { get; set; }
        public string 上限金額 { get; set; }
        public string 単価コード { get; set; }
        public string 備考 { get; set; }
    }
}
