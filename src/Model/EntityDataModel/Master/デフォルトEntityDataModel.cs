/*
 * Stores one named setting as 名称 and 値 strings with a 備考 note.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class デフォルトEntityDataModel
    {
        public int ID { get; set; }
        public string 名称 { get; set; }
        public string 値 { get; set; }
        public string 備考 { get; set; }
    }
}
