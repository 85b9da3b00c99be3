/*
 * Pairs an int ID with a 地区名 string, and holds nothing else.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.舗装構成
{
    public class 舗装構成地区名EntityDataModel
    {
        public int ID { get; set; }
        public string 地区名 { get; set; }
    }
}
