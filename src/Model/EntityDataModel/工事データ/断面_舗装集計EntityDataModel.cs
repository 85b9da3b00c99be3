/*
 * Links one 断面ID to one 舗装集計ID; both start as null.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 断面_舗装集計EntityDataModel
    {
        public string 断面ID { get; set; } = null;
        public string 舗装集計ID { get; set; } = null;
    }
}
