/*
 * Holds one 工事件名 record, pairing an 出張所 string with a 事務所長名 string under an integer ID.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 工事件名EntityDataModel
    {
        public int ID { get; set; }
        /// <summary>
        /// 出張所
        /// </summary>
        public string 出張所 { get; set; }
        /// <summary>
        /// 事務所長名
        /// </summary>
        public string 事務所長名 { get; set; }
    }
}
