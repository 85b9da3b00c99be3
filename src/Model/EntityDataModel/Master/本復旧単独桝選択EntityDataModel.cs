/*
 * Holds one 本復旧単独桝選択 record: コード, 名称, the pair 参照先名称 and 参照先H, and Co鉄区分, all strings.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 本復旧単独桝選択EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 名称 { get; set; }
        public string 参照先名称 { get; set; }
        public string 参照先H { get; set; }
        public string Co鉄区分 { get; set; }
    }
}
