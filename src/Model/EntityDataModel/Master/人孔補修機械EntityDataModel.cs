/*
 * Holds one 人孔補修機械 record: 内径, the two selections 切断orせん断 and 鉄枠or調ｺﾝ, 施工径m, Coこわし量m3, 単価 and a
 * string フラグ.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 人孔補修機械EntityDataModel
    {
        public int ID { get; set; }
        public string 内径 { get; set; }
        public string 切断orせん断 { get; set; }
        public string 鉄枠or調ｺﾝ { get; set; }
        public string 施工径m { get; set; }
        public string Coこわし量m3 { get; set; }
        public string 単価 { get; set; }
        public string フラグ { get; set; }
    }
}
