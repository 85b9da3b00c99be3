/*
 * Holds one stored 人孔補修工機械 record as plain settable properties, with no logic. 人孔補修工機械入力DataModel
 * copies these properties to and from its own through ConvertToEdm and its edm constructor. A
 * property added here stays unfilled until both of those mappings are extended.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 人孔補修工機械EntityDataModel
    {
        public string 入力情報ID { get; set; }
        /// <summary>
        /// Filled from the input model's タイトル, so it holds the title, not a separate note.
        /// </summary>
        public string 備考 { get; set; }

        public string 人孔補修工機械ID { get; set; }
        /// <summary>
        /// Filled from the input model's Index and returned to it on load.
        /// </summary>
        public int タブ並び順 { get; set; }

        public string 補修名称 { get; set; }

        public string 舗装構成ID { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 補修範囲CODE { get; set; }
        public int 既設人孔蓋CODE { get; set; }

        public int 新設人孔蓋CODE { get; set; }
        public int 工法CODE { get; set; }

        /// <summary>
        /// Measurements and counts are strings, so nothing here checks that they are numeric; a
        /// value such as "1.2" is stored as entered.
        /// </summary>
        public string 施工径_m { get; set; }

        public int 特殊施工径CODE { get; set; }
        public int 調整ブロック1CODE { get; set; }
        public int 調整ブロック2CODE { get; set; }

        public string アンカーボルト数 { get; set; }
        public string 足掛金物撤去据付本数 { get; set; }

        /// <summary>
        /// There are three slots each for 副管据付工, 副管撤去工 and 特殊内副管取付工, and only the 据付工 slots carry a
        /// 本管径CODE.
        /// </summary>
        public int 副管据付工_内副管1_本管径CODE { get; set; }
        public int 副管据付工_内副管1_副管高CODE { get; set; }
        public string 副管据付工_内副管1_箇所 { get; set; }

        public int 副管据付工_内副管2_本管径CODE { get; set; }
        public int 副管据付工_内副管2_副管高CODE { get; set; }
        public string 副管据付工_内副管2_箇所 { get; set; }

        public int 副管据付工_内副管3_本管径CODE { get; set; }
        public int 副管据付工_内副管3_副管高CODE { get; set; }
        public string 副管据付工_内副管3_箇所 { get; set; }

        public int 副管撤去工_内副管1_副管高CODE { get; set; }
        public string 副管撤去工_内副管1_箇所 { get; set; }

        public int 副管撤去工_内副管2_副管高CODE { get; set; }
        public string 副管撤去工_内副管2_箇所 { get; set; }

        public int 副管撤去工_内副管3_副管高CODE { get; set; }
        public string 副管撤去工_内副管3_箇所 { get; set; }

        public int 特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE { get; set; }
        public string 特殊内副管取付工_内副管1_箇所 { get; set; }

        public int 特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE { get; set; }
        public string 特殊内副管取付工_内副管2_箇所 { get; set; }

        public int 特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE { get; set; }
        public string 特殊内副管取付工_内副管3_箇所 { get; set; }
    }
}
