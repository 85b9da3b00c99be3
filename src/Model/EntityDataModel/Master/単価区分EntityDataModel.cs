/*
 * Holds one 単価区分 record: 区分, 分類, 名称, 形状 and 単位, then a 昼 and a 深夜間 price for each of the prefixes
 * 緊急, 迅速 and 本復旧単独, a フラグ for each prefix, and four デフォルト fields. All values but ID are strings,
 * so flags and defaults are compared as text.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 単価区分EntityDataModel
    {
        public int ID { get; set; }
        public string 区分 { get; set; }
        public string 分類 { get; set; }
        public string 名称 { get; set; }
        public string 形状 { get; set; }
        public string 単位 { get; set; }
        public string 緊急昼 { get; set; }
        public string 緊急深夜間 { get; set; }
        public string 迅速昼 { get; set; }
        public string 迅速深夜間 { get; set; }
        public string 本復旧単独昼 { get; set; }
        public string 本復旧単独深夜間 { get; set; }
        public string 緊急フラグ { get; set; }
        public string 迅速フラグ { get; set; }
        public string 本復旧単独フラグ { get; set; }
        public string 維補仮復旧デフォルト { get; set; }
        public string 維補本復旧デフォルト { get; set; }
        public string 本復旧単独デフォルト { get; set; }
        public string 人孔補修デフォルト { get; set; }
    }
}
