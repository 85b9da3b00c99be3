/*
 * Holds one 使用単価 record: CIVILコード, 年度, 出張所, 工事番号 and the company fields as strings, a string 清算値,
 * and quantities, 単価 and 金額 as decimals. Nothing here computes 金額 or links the two quantity
 * properties, so callers set each one; 工事番号 is a string here but an int in 工事情報EntityDataModel.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.使用単価
{
    public class 使用単価EntityDataModel
    {
        public string CIVILコード { get; set; }

        public string 年度 { get; set; }
        public string 出張所 { get; set; }
        public string 工事番号 { get; set; }
        public string 施工会社 { get; set; }
        public string 会社番号 { get; set; }
        public decimal 数量_小数第三位 { get; set; }
        public string 清算値 { get; set; }
        public decimal 数量_小数第一位 { get; set; }
        public decimal 単価 { get; set; }
        public decimal 金額 { get; set; }
        public string 単価区分 { get; set; }
        public string 施工区分 { get; set; }
        public string 名称 { get; set; }
        public string 形状 { get; set; }
    }
}
