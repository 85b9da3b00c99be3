/*
 * Holds one input header record: an int 種別, a title, a note and 分割数 pair each for 桝, 取付管 and 本管,
 * and 箇所数 and 並び順. The repair records point back to it through the same 入力情報ID string.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 入力情報EntityDataModel
    {
        public string 入力情報ID { get; set; }
        public int 種別 { get; set; }
        public string タイトル { get; set; }

        public string 桝_備考 { get; set; }
        public int 桝_分割数 { get; set; }

        public string 取付管_備考 { get; set; }
        public int 取付管_分割数 { get; set; }

        public string 本管_備考 { get; set; }
        public int 本管_分割数 { get; set; }

        public int 箇所数 { get; set; }
        public int 並び順 { get; set; }
    }
}
