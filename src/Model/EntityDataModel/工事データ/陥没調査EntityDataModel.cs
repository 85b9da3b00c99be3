/*
 * Holds one record's header values as auto-properties with no logic. 陥没調査断面EntityDataModel has a
 * property with the same name, 陥没調査ID, but nothing here links the two.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 陥没調査EntityDataModel
    {
        public string 陥没調査ID { get; set; }
        public string 入力情報ID { get; set; }
        public string タイトル { get; set; }
        public int 並び順 { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public int 復旧タイプCODE { get; set; }
        public int 山留タイプCODE { get; set; }
        public string 掘削幅 { get; set; }
    }
}
