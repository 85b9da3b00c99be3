/*
 * Holds one 人孔蓋 record: コード, 人孔蓋, 蓋枠又は口環, 内径, the 蓋枠 diameter and height, 舗装控除面積m2, 掘削縦m, 掘削横m and
 * 掘削深m, Coこわし量m3, three 単価 fields, タイプ, 撤去据付工 and two 機械施工 flags. The flags are strings like every
 * other value but ID, so any test on them compares text, not a bool.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 人孔蓋EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 人孔蓋 { get; set; }
        public string 蓋枠又は口環 { get; set; }
        public string 内径 { get; set; }
        public string 蓋枠外径m { get; set; }
        public string 蓋枠高m { get; set; }
        public string 舗装控除面積m2 { get; set; }
        public string 掘削縦m { get; set; }
        public string 掘削横m { get; set; }
        public string 掘削深m { get; set; }
        public string Coこわし量m3 { get; set; }
        public string 蓋単価 { get; set; }
        public string 蓋枠単価 { get; set; }
        public string キャップ単価 { get; set; }
        public string タイプ { get; set; }
        public string 撤去据付工 { get; set; }
        public string 機械施工既設フラグ { get; set; }
        public string 機械施工新設フラグ { get; set; }
    }
}
