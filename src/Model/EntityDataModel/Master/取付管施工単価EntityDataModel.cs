/*
 * Holds one 取付管施工単価 record: コード, 名称, 呼び径, 内径, 外径, 外径断面積, a per-metre deduction volume, the two
 * Coこわし fields and three 管布設工緊急昼 prices numbered 1 to 3. Every value but ID is a string.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 取付管施工単価EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 名称 { get; set; }
        public string 呼び径 { get; set; }
        public string 内径 { get; set; }
        public string 外径 { get; set; }
        public string 外径断面積 { get; set; }
        public string m当たり掘削_埋戻控除m3 { get; set; }
        public string Coこわし計算 { get; set; }
        public string Coこわし量m3 { get; set; }
        public string 管布設工緊急昼1 { get; set; }
        public string 管布設工緊急昼2 { get; set; }
        public string 管布設工緊急昼3 { get; set; }
    }
}
