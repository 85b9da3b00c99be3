/*
 * Holds one 人孔床版 record shaped like 人孔側塊EntityDataModel, except that 床版厚m takes the place of 側壁高m,
 * 撤去工 takes the place of 取外工, and 掘削縦m and 掘削横m are added. Every value but ID is a string.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 人孔床版EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 人孔床版 { get; set; }
        public string 平均外径m { get; set; }
        public string 床版厚m { get; set; }
        public string 掘削_埋戻控除面積m2 { get; set; }
        public string Coこわし量m3 { get; set; }
        public string 据付工 { get; set; }
        public string 撤去工 { get; set; }
        public string 材料単価 { get; set; }
        public string 掘削縦m { get; set; }
        public string 掘削横m { get; set; }
    }
}
