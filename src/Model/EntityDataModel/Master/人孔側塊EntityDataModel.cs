/*
 * Holds one 人孔側塊 record: コード and 人孔側塊, 平均外径m and 側壁高m, a 掘削_埋戻 deduction area, Coこわし量m3, and the
 * 据付工, 取外工 and 材料単価 prices, all as strings.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 人孔側塊EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 人孔側塊 { get; set; }
        public string 平均外径m { get; set; }
        public string 側壁高m { get; set; }
        public string 掘削_埋戻控除面積m2 { get; set; }
        public string Coこわし量m3 { get; set; }
        public string 据付工 { get; set; }
        public string 取外工 { get; set; }
        public string 材料単価 { get; set; }
    }
}
