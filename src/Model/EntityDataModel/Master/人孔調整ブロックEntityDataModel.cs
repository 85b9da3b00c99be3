/*
 * Holds one 人孔調整ブロック record: コード, 型式, 外径m, 鉄枠又は口環高m, a deduction area, Coこわし量m3, two price fields
 * and the string flags 人孔上部フラグ and 桝上部フラグ, whose values nothing here constrains.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 人孔調整ブロックEntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 型式 { get; set; }
        public string 外径m { get; set; }
        public string 鉄枠又は口環高m { get; set; }
        public string 掘削_埋戻控除面積m2 { get; set; }
        public string Coこわし量m3 { get; set; }
        public string 撤去据付工 { get; set; }
        public string 材料単価 { get; set; }
        public string 人孔上部フラグ { get; set; }
        public string 桝上部フラグ { get; set; }
    }
}
