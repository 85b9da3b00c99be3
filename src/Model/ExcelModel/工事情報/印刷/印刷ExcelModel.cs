/*
 * Holds the values for a printed work-information sheet: office and site text, the work period as
 * separate year, month and day ints, company details, two note groups, text quantities and nine
 * bool flags. All flags start false, so a sheet built without setting them has none marked.
 */
namespace 精算システム_維持補修.Model.ExcelModel.工事情報.印刷
{
    public class 印刷ExcelModel
    {
        public int 年度 { get; set; }
        public string 出張所 { get; set; }
        public string 公ます { get; set; }
        public string 施工場所 { get; set; }
        public int 工期_着手_年 { get; set; }
        public int 工期_着手_月 { get; set; }
        public int 工期_着手_日 { get; set; }
        public int 工期_完了_年 { get; set; }
        public int 工期_完了_月 { get; set; }
        public int 工期_完了_日 { get; set; }
        public string 単価区分 { get; set; }
        public string 施工区分 { get; set; }
        public string 施工会社 { get; set; }
        public string 会社住所 { get; set; }
        public string 代表名タイプ { get; set; }
        public string 代表者名 { get; set; }
        public string 電話番号 { get; set; }
        public string 担当者 { get; set; }
        /// <summary>
        /// There are seven notes here, while the 備考1_ group below has eight, the same count as the
        /// checkboxes, though nothing ties the two groups together.
        /// </summary>
        public string 備考1 { get; set; }
        public string 備考2 { get; set; }
        public string 備考3 { get; set; }
        public string 備考4 { get; set; }
        public string 備考5 { get; set; }
        public string 備考6 { get; set; }
        public string 備考7 { get; set; }
        /// <summary>
        /// Quantities such as 埋戻工 are strings, so they are written exactly as given, with no
        /// numeric formatting.
        /// </summary>
        public string 埋戻工 { get; set; }
        public string 発生土運搬工 { get; set; }
        public string 路床掘削 { get; set; }
        public string 路盤遮断砂掘削 { get; set; }
        public string 改良土運搬工 { get; set; }
        public string 舗装版破砕工 { get; set; }
        public string 路盤砕石掘削 { get; set; }
        public string 本管路床掘削 { get; set; }
        public string 本管埋戻工 { get; set; }

        public string 備考1_1 { get; set; }
        public string 備考1_2 { get; set; }
        public string 備考1_3 { get; set; }
        public string 備考1_4 { get; set; }
        public string 備考1_5 { get; set; }
        public string 備考1_6 { get; set; }
        public string 備考1_7 { get; set; }
        public string 備考1_8 { get; set; }

        public bool checkbox1 { get; set; } = false;
        public bool checkbox2 { get; set; } = false;
        public bool checkbox3 { get; set; } = false;
        public bool checkbox4 { get; set; } = false;
        public bool checkbox5 { get; set; } = false;
        public bool checkbox6 { get; set; } = false;
        public bool checkbox7 { get; set; } = false;
        public bool checkbox8 { get; set; } = false;

        /// <summary>
        /// Starts false like the checkboxes but is set separately from them.
        /// </summary>
        public bool 汚水上部ます打ち消し { get; set; } = false;
    }
}
