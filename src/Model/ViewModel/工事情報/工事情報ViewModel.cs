/*
 * Holds the header data of one construction job for editing, and converts it to and from
 * 工事情報EntityDataModel. The constructor that takes an entity copies every field across, turning
 * several integer flags into booleans and the single 報告書表示タイプ code into two booleans. ConvertToEdm
 * reverses this into a fresh entity. The two directions are matched field by field, so a property
 * added to only one of them is dropped on load or on save. Dates stay split into era year, month
 * and day strings and are neither parsed nor checked.
 */
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Model.ViewModel.工事情報
{
    /// <summary>
    /// All state lives in auto-properties; the only behaviour is the entity constructor and
    /// ConvertToEdm.
    /// </summary>
    public class 工事情報ViewModel:BaseViewModel
    {
        /// <summary>工事番号</summary>
        public int 工事番号 { get; set; } = -1;

        /// <summary>維補第号</summary>
        public string 維補第号 { get; set; }
        /// <summary>施工場所1</summary>
        public string 施工場所1 { get; set; }

        /// <summary>施工場所2</summary>
        public string 施工場所2 { get; set; }

        /// <summary>工期_着手_令和年</summary>
        public string 工期_着手_令和年 { get; set; }

        /// <summary>工期_着手_月</summary>
        public string 工期_着手_月 { get; set; }

        /// <summary>工期_着手_日</summary>
        public string 工期_着手_日 { get; set; }

        /// <summary>工期_完了_令和年</summary>
        public string 工期_完了_令和年 { get; set; }

        /// <summary>工期_完了_月</summary>
        public string 工期_完了_月 { get; set; }

        /// <summary>工期_完了_日</summary>
        public string 工期_完了_日 { get; set; }

        /// <summary>主たる単価区分</summary>
        public int 主たる単価区分 { get; set; }

        /// <summary>主たる施工区分</summary>
        public int 主たる施工区分 { get; set; }

        /// <summary>他企業復旧調整費を使用する</summary>
        public bool 他企業復旧調整費を使用する { get; set; }

        /// <summary>施工会社名</summary>
        public string 施工会社名 { get; set; }

        /// <summary>会社住所1</summary>
        public string 会社住所1 { get; set; }

        /// <summary>会社住所2</summary>
        public string 会社住所2 { get; set; }

        /// <summary>代表者名</summary>
        public string 代表者名 { get; set; }

        /// <summary>電話番号</summary>
        public string 電話番号 { get; set; }

        /// <summary>担当者</summary>
        public string 担当者 { get; set; }

        /// <summary>完了届一行目項目チェック1</summary>
        public bool 完了届一行目項目チェック1 { get; set; }

        /// <summary>完了届一行目項目チェック2</summary>
        public bool 完了届一行目項目チェック2 { get; set; }

        /// <summary>完了届一行目項目チェック3</summary>
        public bool 完了届一行目項目チェック3 { get; set; }

        /// <summary>完了届一行目項目チェック4</summary>
        public bool 完了届一行目項目チェック4 { get; set; }

        /// <summary>完了届一行目項目チェック5</summary>
        public bool 完了届一行目項目チェック5 { get; set; }

        /// <summary>完了届一行目項目チェック6</summary>
        public bool 完了届一行目項目チェック6 { get; set; }

        /// <summary>完了届一行目項目チェック7</summary>
        public bool 完了届一行目項目チェック7 { get; set; }

        /// <summary>完了届一行目項目チェック8</summary>
        public bool 完了届一行目項目チェック8 { get; set; }

        /// <summary>汚水上部ます_打ち消し</summary>
        public bool 汚水上部ます打ち消し { get; set; }

        /// <summary>完了届一行目項目名1</summary>
        public string 完了届一行目項目名1 { get; set; }

        /// <summary>完了届一行目項目名2</summary>
        public string 完了届一行目項目名2 { get; set; }

        /// <summary>完了届一行目項目名3</summary>
        public string 完了届一行目項目名3 { get; set; }

        /// <summary>完了届一行目項目名4</summary>
        public string 完了届一行目項目名4 { get; set; }

        /// <summary>完了届一行目項目名5</summary>
        public string 完了届一行目項目名5 { get; set; }

        /// <summary>完了届一行目項目名6</summary>
        public string 完了届一行目項目名6 { get; set; }

        /// <summary>完了届一行目項目名7</summary>
        public string 完了届一行目項目名7 { get; set; }

        /// <summary>完了届一行目項目名8</summary>
        public string 完了届一行目項目名8 { get; set; }

        /// <summary>完了届備考2</summary>
        public string 完了届備考2 { get; set; }

        /// <summary>完了届備考3</summary>
        public string 完了届備考3 { get; set; }

        /// <summary>完了届備考4</summary>
        public string 完了届備考4 { get; set; }

        /// <summary>完了届備考5</summary>
        public string 完了届備考5 { get; set; }

        /// <summary>完了届備考6</summary>
        public string 完了届備考6 { get; set; }

        /// <summary>完了届備考7</summary>
        public string 完了届備考7 { get; set; }

        /// <summary>埋戻工の選択</summary>
        public int 埋戻工の選択 { get; set; }

        /// <summary>本管埋戻工の選択</summary>
        public int 本管埋戻工の選択 { get; set; }

        /// <summary>改良土運搬工の選択</summary>
        public int 改良土運搬工の選択 { get; set; }

        /// <summary>改良土運搬工の選択_小菅不可平和島使用</summary>
        public bool 改良土運搬工の選択_小菅不可平和島使用 { get; set; }

        /// <summary>発生土運搬工の選択</summary>
        public int 発生土運搬工の選択 { get; set; }

        /// <summary>発生土運搬工の選択_小菅不可平和島使用</summary>
        public bool 発生土運搬工の選択_小菅不可平和島使用 { get; set; }

        /// <summary>路床掘削</summary>
        public int 路床掘削 { get; set; }
        /// <summary>
        /// Like 路床掘削, these excavation selections are integer codes that this class copies
        /// unchanged in both directions without interpreting them.
        /// </summary>
        public int 路盤砕石掘削 { get; set; }
        public int 路盤遮断砂掘削 { get; set; }
        /// <summary>本管路床掘削</summary>
        public int 本管路床掘削 { get; internal set; }
        /// <summary>舗装版破砕工取付管</summary>
        public int 舗装版破砕工_仮復旧CODE_ます補修工取付管補修 {get;set;}
        /// <summary>舗装版破砕工取付管_補助工法</summary>
        public bool 舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 {get;set;}
        /// <summary>舗装版破砕工本管</summary>
        public int 舗装版破砕工_仮復旧CODE_本管補修工 {get;set;}
        /// <summary>舗装版破砕工本管_補助工法</summary>
        public bool 舗装版破砕工_仮復旧_本管補修工_補助工法 {get;set;}
        /// <summary>舗装版破砕工人孔陥没調査</summary>
        public int 舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 {get;set; }
        /// <summary>舗装版破砕工人孔陥没調査_補助工法</summary>
        public bool 舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 {get;set;}
        /// <summary>
        /// 舗装版破砕工_仮復旧_ます上部補修_人孔補修機械
        /// </summary>
        public int 舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 {get;set;}
        /// <summary>舗装版破砕工本復旧</summary>
        public int 舗装版破砕工_本復旧CODE {get;set; }
        /// <summary>舗装版破砕工本復旧_補助工法</summary>
        public bool 舗装版破砕工_本復旧_補助工法 {get;set; }

        /// <summary>会社番号</summary>
        public string 会社番号 { get; set; }

        /// <summary>選任届_令和年</summary>
        public string 選任届_令和年 { get; set; }

        /// <summary>選任届_月</summary>
        public string 選任届_月 { get; set; }

        /// <summary>選任届_日</summary>
        public string 選任届_日 { get; set; }

        /// <summary>下水道事務所</summary>
        public string 下水道事務所 { get; set; }

        /// <summary>お客さまサービス課長</summary>
        public string お客さまサービス課長 { get; set; }

        /// <summary>メンテ代表理事 </summary>
        public string メンテ代表理事 { get; set; }

        /// <summary>現場管理者</summary>
        public string 現場管理者 { get; set; }

        /// <summary>選任届_維補</summary>
        public string 選任届_維補 { get; set; }

        /// <summary>報告書表示タイプ 代表取締役</summary>
        public bool 報告書表示タイプ_代表取締役 { get; set; }

        /// <summary>報告書表示タイプ 代表取締役社長</summary>
        public bool 報告書表示タイプ_代表取締役社長 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 工事情報ViewModel() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="edm"></param>
        public 工事情報ViewModel(Model.EntityDataModel.工事データ.工事情報EntityDataModel edm)
        {
            // Overwrites the -1 default, so a view model built from an entity carries the stored
            // number, while one made with the empty constructor keeps -1.
            this.工事番号 = edm.工事番号;
            this.維補第号 = edm.維補第号;
            this.施工場所1 = edm.施工場所1;
            this.施工場所2 = edm.施工場所2;
            // Start and finish dates are copied as separate era year, month and day strings;
            // nothing here combines them or compares them, so a finish earlier than the start
            // passes through unchanged.
            this.工期_着手_令和年 = edm.工期_着手_令和年;
            this.工期_着手_月 = edm.工期_着手_月;
            this.工期_着手_日 = edm.工期_着手_日;
            this.工期_完了_令和年 = edm.工期_完了_令和年;
            this.工期_完了_月 = edm.工期_完了_月;
            this.工期_完了_日 = edm.工期_完了_日;
            // Both 主たる codes are integers copied as they are; ConvertToEdm writes them back
            // unchanged.
            this.主たる単価区分 = edm.主たる単価区分;
            this.主たる施工区分 = edm.主たる施工区分;
            // Assigned directly, with no comparison against 1, unlike 汚水上部ます打ち消し below.
            this.他企業復旧調整費を使用する = edm.他企業復旧調整費を使用する;
            this.施工会社名 = edm.施工会社名;
            this.会社住所1 = edm.会社住所1;
            this.会社住所2 = edm.会社住所2;
            this.代表者名 = edm.代表者名;
            this.電話番号 = edm.電話番号;
            this.担当者 = edm.担当者;
            // The eight check flags are assigned directly, unlike the flags further down that are
            // compared with 1.
            this.完了届一行目項目チェック1 = edm.完了届一行目項目チェック1;
            this.完了届一行目項目チェック2 = edm.完了届一行目項目チェック2;
            this.完了届一行目項目チェック3 = edm.完了届一行目項目チェック3;
            this.完了届一行目項目チェック4 = edm.完了届一行目項目チェック4;
            this.完了届一行目項目チェック5 = edm.完了届一行目項目チェック5;
            this.完了届一行目項目チェック6 = edm.完了届一行目項目チェック6;
            this.完了届一行目項目チェック7 = edm.完了届一行目項目チェック7;
            this.完了届一行目項目チェック8 = edm.完了届一行目項目チェック8;
            this.完了届一行目項目名1 = edm.完了届一行目項目名1;
            this.完了届一行目項目名2 = edm.完了届一行目項目名2;
            this.完了届一行目項目名3 = edm.完了届一行目項目名3;
            this.完了届一行目項目名4 = edm.完了届一行目項目名4;
            this.完了届一行目項目名5 = edm.完了届一行目項目名5;
            this.完了届一行目項目名6 = edm.完了届一行目項目名6;
            this.完了届一行目項目名7 = edm.完了届一行目項目名7;
            this.完了届一行目項目名8 = edm.完了届一行目項目名8;
            this.完了届備考2 = edm.完了届備考2;
            this.完了届備考3 = edm.完了届備考3;
            this.完了届備考4 = edm.完了届備考4;
            this.完了届備考5 = edm.完了届備考5;
            this.完了届備考6 = edm.完了届備考6;
            this.完了届備考7 = edm.完了届備考7;
            // Integer-to-bool rule: only the value 1 gives true, so 0, 2 or -1 all read as false.
            // ConvertToEdm then writes false back as 0. For example, an entity value of 2 becomes
            // false here and is saved as 0.
            this.汚水上部ます打ち消し = edm.汚水上部ます_打ち消し == 1;
            this.埋戻工の選択 = edm.埋戻工の選択;
            this.本管埋戻工の選択 = edm.本管埋戻工の選択;
            this.改良土運搬工の選択 = edm.改良土運搬工の選択;
            // Same rule as 汚水上部ます打ち消し: only 1 becomes true.
            this.改良土運搬工の選択_小菅不可平和島使用 = edm.改良土運搬工の選択_小菅不可平和島使用 == 1;
            this.発生土運搬工の選択 = edm.発生土運搬工の選択;
            this.発生土運搬工の選択_小菅不可平和島使用 = edm.発生土運搬工の選択_小菅不可平和島使用 == 1;
            this.路床掘削 = edm.路床掘削;
            this.路盤砕石掘削 = edm.路盤砕石掘削;
            this.路盤遮断砂掘削 = edm.路盤遮断砂掘削;
            // This property has an internal setter, so code outside this assembly cannot assign
            // it; here it is filled from the entity like the others.
            this.本管路床掘削 = edm.本管路床掘削;
            this.舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = edm.舗装版破砕工_仮復旧CODE_ます補修工取付管補修;
            // The three 仮復旧 auxiliary-method flags are assigned without the == 1 test. Only
            // 舗装版破砕工_本復旧_補助工法 goes through the integer conversion.
            this.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 = edm.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法;
            this.舗装版破砕工_仮復旧CODE_本管補修工 = edm.舗装版破砕工_仮復旧CODE_本管補修工;
            this.舗装版破砕工_仮復旧_本管補修工_補助工法 = edm.舗装版破砕工_仮復旧_本管補修工_補助工法;
            this.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = edm.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査;
            this.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 = edm.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法;
            // This 仮復旧 code has no matching auxiliary-method flag, unlike the other three 仮復旧
            // codes.
            this.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = edm.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械;
            this.舗装版破砕工_本復旧CODE = edm.舗装版破砕工_本復旧CODE;
            // Only 1 maps to true. ConvertToEdm writes the flag back with GetHashCode, giving 1 or
            // 0.
            this.舗装版破砕工_本復旧_補助工法 = edm.舗装版破砕工_本復旧_補助工法 == 1;
            // 会社番号 is a string here, while 工事番号 is an int.
            this.会社番号 = edm.会社番号;
            // The 選任届 date is also kept as three unparsed strings.
            this.選任届_令和年 = edm.選任届_令和年;
            this.選任届_月 = edm.選任届_月;
            this.選任届_日 = edm.選任届_日;
            this.下水道事務所 = edm.下水道事務所;
            this.お客さまサービス課長 = edm.お客さまサービス課長;
            this.メンテ代表理事 = edm.メンテ代表理事;
            this.現場管理者 = edm.現場管理者;
            this.選任届_維補 = edm.選任届_維補;
            // Splits one code into two booleans that cannot both be true: 0 sets 代表取締役, 1 sets
            // 代表取締役社長, and any other value leaves both false. For example, 2 makes both false, and
            // ConvertToEdm then saves 1 because it looks only at 代表取締役.
            this.報告書表示タイプ_代表取締役 =  edm.報告書表示タイプ == 0;
            this.報告書表示タイプ_代表取締役社長 =  edm.報告書表示タイプ == 1;
        }

        /// <summary>
        /// 工事情報EDMへ変換
        /// </summary>
        /// <returns></returns>
        public Model.EntityDataModel.工事データ.工事情報EntityDataModel ConvertToEdm()
        {
            // Builds a new entity on each call and leaves this instance unchanged. Boolean flags
            // that the entity holds as integers are written with bool.GetHashCode, which is 1 for
            // true and 0 for false, mirroring the == 1 tests in the constructor. 報告書表示タイプ is
            // derived from 代表取締役 alone: true gives 0 and false gives 1. 代表取締役社長 is never read
            // here, so setting both booleans false still saves 1.
            var ret = new Model.EntityDataModel.工事データ.工事情報EntityDataModel()
            {
                工事番号 = this.工事番号,
                維補第号 = this.維補第号,
                施工場所1 = this.施工場所1,
                施工場所2 = this.施工場所2,
                工期_着手_令和年 = this.工期_着手_令和年,
                工期_着手_月 = this.工期_着手_月,
                工期_着手_日 = this.工期_着手_日,
                工期_完了_令和年 = this.工期_完了_令和年,
                工期_完了_月 = this.工期_完了_月,
                工期_完了_日 = this.工期_完了_日,
                主たる単価区分 = this.主たる単価区分,
                主たる施工区分 = this.主たる施工区分,
                他企業復旧調整費を使用する = this.他企業復旧調整費を使用する,
                施工会社名 = this.施工会社名,
                会社住所1 = this.会社住所1,
                会社住所2 = this.会社住所2,
                代表者名 = this.代表者名,
                電話番号 = this.電話番号,
                担当者 = this.担当者,
                完了届一行目項目チェック1 = this.完了届一行目項目チェック1,
                完了届一行目項目チェック2 = this.完了届一行目項目チェック2,
                完了届一行目項目チェック3 = this.完了届一行目項目チェック3,
                完了届一行目項目チェック4 = this.完了届一行目項目チェック4,
                完了届一行目項目チェック5 = this.完了届一行目項目チェック5,
                完了届一行目項目チェック6 = this.完了届一行目項目チェック6,
                完了届一行目項目チェック7 = this.完了届一行目項目チェック7,
                完了届一行目項目チェック8 = this.完了届一行目項目チェック8,
                完了届一行目項目名1 = this.完了届一行目項目名1,
                完了届一行目項目名2 = this.完了届一行目項目名2,
                完了届一行目項目名3 = this.完了届一行目項目名3,
                完了届一行目項目名4 = this.完了届一行目項目名4,
                完了届一行目項目名5 = this.完了届一行目項目名5,
                完了届一行目項目名6 = this.完了届一行目項目名6,
                完了届一行目項目名7 = this.完了届一行目項目名7,
                完了届一行目項目名8 = this.完了届一行目項目名8,
                完了届備考2 = this.完了届備考2,
                完了届備考3 = this.完了届備考3,
                完了届備考4 = this.完了届備考4,
                完了届備考5 = this.完了届備考5,
                完了届備考6 = this.完了届備考6,
                完了届備考7 = this.完了届備考7,
                汚水上部ます_打ち消し = this.汚水上部ます打ち消し.GetHashCode(),
                埋戻工の選択 = this.埋戻工の選択,
                本管埋戻工の選択 = this.本管埋戻工の選択,
                改良土運搬工の選択 = this.改良土運搬工の選択,
                改良土運搬工の選択_小菅不可平和島使用 = this.改良土運搬工の選択_小菅不可平和島使用.GetHashCode(),
                発生土運搬工の選択 = this.発生土運搬工の選択,
                発生土運搬工の選択_小菅不可平和島使用 = this.発生土運搬工の選択_小菅不可平和島使用.GetHashCode(),
                路床掘削 = this.路床掘削,
                路盤砕石掘削 = this.路盤砕石掘削,
                路盤遮断砂掘削 = this.路盤遮断砂掘削,
                本管路床掘削 = this.本管路床掘削,
                舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = this.舗装版破砕工_仮復旧CODE_ます補修工取付管補修,
                舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 = this.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法,
                舗装版破砕工_仮復旧CODE_本管補修工 = this.舗装版破砕工_仮復旧CODE_本管補修工,
                舗装版破砕工_仮復旧_本管補修工_補助工法 = this.舗装版破砕工_仮復旧_本管補修工_補助工法,
                舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = this.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査,
                舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 = this.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法,
                舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = this.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械,
                舗装版破砕工_本復旧CODE = this.舗装版破砕工_本復旧CODE,
                舗装版破砕工_本復旧_補助工法 = this.舗装版破砕工_本復旧_補助工法.GetHashCode(),
                会社番号 = this.会社番号,
                選任届_令和年 = this.選任届_令和年,
                選任届_月 = this.選任届_月,
                選任届_日 = this.選任届_日,
                下水道事務所 = this.下水道事務所,
                お客さまサービス課長 = this.お客さまサービス課長,
                メンテ代表理事 = this.メンテ代表理事,
                現場管理者 = this.現場管理者,
                選任届_維補 = this.選任届_維補,
                報告書表示タイプ = !this.報告書表示タイプ_代表取締役 ? 1 : 0,
            };
            // The returned entity is separate from this view model apart from sharing the same
            // immutable string instances.
            return ret;
        }
    }
}
