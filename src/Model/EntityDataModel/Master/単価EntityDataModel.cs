/*
 * Holds one 単価 record, identified by CIVILコード and 単価コード, with 昼 and 深夜間 prices as strings; only 単位
 * has logic.
 */
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
    public class 単価EntityDataModel
    {
        public int ID { get; set; }
        public string CIVILコード { get; set; }
        public string 単価コード { get; set; }
        public string 名称 { get; set; }
        public string 形状 { get; set; }
        private string _単位;
        public string 単位
        {
            get { return _単位; }
            set
            {
                // ㎡ and ㎥ are stored as Const.単位.面積 and Const.単位.体積; any other value, null
                // included, is stored unchanged, so setting "㎡" and reading it back returns the
                // constant, not "㎡".
                if (value == "㎡") _単位 = Const.単位.面積;
                else if (value == "㎥") _単位 = Const.単位.体積;
                else
                    _単位 = value;
            }
        }

        public string 昼 { get; set; }
        public string 深夜間 { get; set; }
        public string 摘要 { get; set; }
    }
}
