/*
 * Holds the header data for one 工事: the int 工事番号, place and period, the main 単価区分 and 施工区分 codes,
 * company details, eight 完了届 first-line items with their 備考 lines, work-method selection codes,
 * 選任届 details, 報告書表示タイプ and timestamps. Strings default to null, ints to 0 and bools to false, so
 * an unset selection cannot be told apart from code 0.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 工事情報EntityDataModel
    {
        public int 工事番号 { get; set; }
        public string 維補第号 { get; set; }
        public string 施工場所1 { get; set; }
        public string 施工場所2 { get; set; }
        /// <summary>
        /// Each date is split into separate 令和年, 月 and 日 strings, and this class neither joins nor
        /// validates them, so building a date from them is left to callers.
        /// </summary>
        public string 工期_着手_令和年 { get; set; }
        public string 工期_着手_月 { get; set; }
        public string 工期_着手_日 { get; set; }
        public string 工期_完了_令和年 { get; set; }
        public string 工期_完了_月 { get; set; }
        public string 工期_完了_日 { get; set; }
        public int 主たる単価区分 { get; set; }
        public int 主たる施工区分 { get; set; }
        public bool 他企業復旧調整費を使用する { get; set; }
        public string 施工会社名 { get; set; }
        public string 会社住所1 { get; set; }
        public string 会社住所2 { get; set; }
        public string 代表者名 { get; set; }
        public string 電話番号 { get; set; }
        public string 担当者 { get; set; }
        /// <summary>
        /// Eight bool checks and eight 項目名 strings share the numbers 1 to 8; nothing in this class
        /// ties a check to its name.
        /// </summary>
        public bool 完了届一行目項目チェック1 { get; set; }
        public bool 完了届一行目項目チェック2 { get; set; }
        public bool 完了届一行目項目チェック3 { get; set; }
        public bool 完了届一行目項目チェック4 { get; set; }
        public bool 完了届一行目項目チェック5 { get; set; }
        public bool 完了届一行目項目チェック6 { get; set; }
        public bool 完了届一行目項目チェック7 { get; set; }
        public bool 完了届一行目項目チェック8 { get; set; }
        public string 完了届一行目項目名1 { get; set; }
        public string 完了届一行目項目名2 { get; set; }
        public string 完了届一行目項目名3 { get; set; }
        public string 完了届一行目項目名4 { get; set; }
        public string 完了届一行目項目名5 { get; set; }
        public string 完了届一行目項目名6 { get; set; }
        public string 完了届一行目項目名7 { get; set; }
        public string 完了届一行目項目名8 { get; set; }
        /// <summary>
        /// 完了届備考 lines are numbered 2 through 7 only.
        /// </summary>
        public string 完了届備考2 { get; set; }
        public string 完了届備考3 { get; set; }
        public string 完了届備考4 { get; set; }
        public string 完了届備考5 { get; set; }
        public string 完了届備考6 { get; set; }
        public string 完了届備考7 { get; set; }
        public int 埋戻工の選択 { get; set; }
        public int 本管埋戻工の選択 { get; set; }
        public int 改良土運搬工の選択 { get; set; }
        public int 改良土運搬工の選択_小菅不可平和島使用 { get; set; }
        public int 発生土運搬工の選択 { get; set; }
        public int 発生土運搬工の選択_小菅不可平和島使用 { get; set; }
        /// <summary>
        /// There are four 仮復旧CODE ints, each covering the work kinds named in its suffix. Only
        /// three have a matching bool 補助工法 flag, as the ます上部補修_人孔補修機械 group has none, while
        /// 本復旧_補助工法 is an int rather than a bool.
        /// </summary>
        public int 舗装版破砕工_仮復旧CODE_ます補修工取付管補修 { get; set; }
        public int 舗装版破砕工_仮復旧CODE_本管補修工 { get; set; }
        public int 舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 { get; set; }
        public int 舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 { get; set; }
        public bool 舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 { get; set; }
        public bool 舗装版破砕工_仮復旧_本管補修工_補助工法 { get; set; }
        public bool 舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 { get; set; }
        public int 舗装版破砕工_本復旧CODE { get; set; }
        public int 舗装版破砕工_本復旧_補助工法 { get; set; }
        public int 路床掘削 { get; set; }
        public int 路盤砕石掘削 { get; set; }
        public int 路盤遮断砂掘削 { get; set; }
        public int 本管路床掘削 { get; set; }
        /// <summary>
        /// 会社番号 is a string, while 工事番号 above is an int.
        /// </summary>
        public string 会社番号 { get; set; }
        public string 選任届_令和年 { get; set; }
        public string 選任届_月 { get; set; }
        public string 選任届_日 { get; set; }
        public string 下水道事務所 { get; set; }
        public string お客さまサービス課長 { get; set; }
        public string メンテ代表理事 { get; set; }
        public string 現場管理者 { get; set; }
        public string 選任届_維補 { get; set; }
        public int 報告書表示タイプ { get; set; }
        public string 作成日時 { get; set; }
        public string 更新日時 { get; set; }
        public int 汚水上部ます_打ち消し { get; set; }
    }
}
