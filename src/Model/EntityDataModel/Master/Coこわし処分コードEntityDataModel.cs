/*
 * Holds one record: an integer ID and a 単価コード string.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class Coこわし処分コードEntityDataModel
    {
        public int ID { get; set; }
        public string 単価コード { get; set; }
    }
}
