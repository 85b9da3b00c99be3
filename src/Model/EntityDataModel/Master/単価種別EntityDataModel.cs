/*
 * Holds one 単価種別 record of string コード, 名称, 区分 and 単価区分 values.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 単価種別EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 名称 { get; set; }
        public string 区分 { get; set; }
        public string 単価区分 { get; set; }
    }
}
