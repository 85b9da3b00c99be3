/*
 * Holds one L形側溝 record: コード, 名称, タイプ, the block and layer sizes suffixed m, 材料単価コード and three
 * price fields. Every value but ID is a string, so callers parse numbers before any arithmetic.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class L形側溝EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 名称 { get; set; }
        public string タイプ { get; set; }
        public string ブロック幅m { get; set; }
        public string ブロック厚m { get; set; }
        public string 基礎Co厚m { get; set; }
        public string 砕石厚m { get; set; }
        public string 材料単価コード { get; set; }
        public string 舗装補修工緊急昼 { get; set; }
        public string 取外工単価 { get; set; }
        public string 再利用設置工単価 { get; set; }
    }
}
