/*
 * Holds one pavement-structure header row. 作成日時 and 更新日時 are strings, so their date format is set
 * by whoever fills them.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.舗装構成
{
    public class 舗装構成EntityDataModel
    {
        public int ID { get; set; }
        public string 地区名 { get; set; }
        public string 識別番号 { get; set; }
        public string 舗装名称 { get; set; }
        public int 歩車道区分 { get; set; }
        public string 作成日時 { get; set; }
        public string 更新日時 { get; set; }
    }
}
