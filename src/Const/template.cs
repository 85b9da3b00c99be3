/*
 * Holds the program's shared fixed values: window and dialog titles, message texts with
 * string.Format slots, ReoGrid cell colors, number formats and font settings, an enum of
 * input-screen output documents, unit labels, and attachment-file text templates. The types keep
 * no state beyond these static values and are linked only by shared names. Each template marks its
 * value slots as <-name->. The 工事情報 template holds a standalone <-ます本復旧情報-> slot, and each
 * repeatable block (ます, 陥没調査, ます上部 and others) carries its own Num slot in its heading.
 */
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Const
{
    public class FormTitle
    {
        public const string バージョン情報 = "バージョン情報";
        public const string 計算タイプ = "計算タイプ";
        public const string 計算タイプの追加 = "維持補修計算タイプの追加";
        public const string 計算式の編集 = "計算式の編集";
        public const string 舗装集計入力 = "舗装集計";
        public const string 舗装集計入力計算実行 = "舗装集計";
        public const string 舗装集計先の選択 = "舗装集計先の選択";
        public const string 維持補修計算パターンの追加 = "維持補修計算パターンの追加";
        public const string 工事情報報 = "―工事情報";
        public const string お客様サービス課長登録 = "下水道事務所のお客さまサービス課長";
        public const string お客様サービス課長変更 = " 下水道事務所";
        public const string 登録されている舗装構成 = "登録されている舗装構成";
        public const string 登録されている舗装構成データ呼出 = "登録されているデータ呼出";
        public const string 集計表作成 = "集計表作成";
        public const string 図面出力 = " 図面出力";
        public const string 添付ファイル作成 = " 添付ファイル作成";

        //以下はボタン連動
        public static string 保存選択 = "保存";
        /// <summary>
        /// These button-linked titles, like 保存選択 above, are static fields rather than const. They
        /// are read at run time and can be reassigned, whereas the const titles above are copied
        /// into each calling assembly when it compiles.
        /// </summary>
        public static string 計算実行 = "計算実行";
        public static string 集計 = "集計";
        public static string 単価の選択 = "単価の選択";
        //主に計算タイプの追加で使用
        public static string 数量入力 = "数量入力";
    }

    /// <summary>
    /// Every member is static, so the public constructor is not needed to reach any of them. The
    /// three-argument Color.FromArgb gives fully opaque colors.
    /// </summary>
    public class ReoGridSttings
    {
        public ReoGridSttings() { }
        public static readonly System.Drawing.Color 白 = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF);
        public static readonly System.Drawing.Color グレー = System.Drawing.Color.FromArgb(0xE6, 0xE6, 0xE6);
        public static readonly System.Drawing.Color 薄紫 = System.Drawing.Color.FromArgb(0xcc, 0xcc, 0xff);
        public static readonly System.Drawing.Color 薄黄 = System.Drawing.Color.FromArgb(0xff, 0xff, 0xcc);
        public static readonly System.Drawing.Color 薄青 = System.Drawing.Color.FromArgb(0xcc, 0xff, 0xff);
        public static readonly System.Drawing.Color 赤 = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00);
        public static readonly System.Drawing.Color 青 = System.Drawing.Color.FromArgb(0x00, 0x00, 0xFF);
        public static readonly System.Drawing.Color 薄ピンク = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xfd);
        public static readonly System.Drawing.Color ピンク = System.Drawing.Color.FromArgb(0xff, 0xce, 0xff);
        public static readonly System.Drawing.Color 薄緑 = System.Drawing.Color.FromArgb(0xcc, 0xff, 0xcc);
        public static readonly System.Drawing.Color 緑 = System.Drawing.Color.FromArgb(0x00, 0x80, 0x00);

        public static readonly System.Drawing.Color 黒 = System.Drawing.Color.FromArgb(0x00, 0x00, 0x00);

        public static readonly System.Drawing.Color 内面背景 = System.Drawing.Color.FromArgb(0xFF, 0xEE, 0xEE);

        /// <summary>
        /// The reference is readonly but the object's properties stay settable. Changing
        /// UseSeparator or DecimalPlaces on it would change every cell that shares it. With these
        /// settings 1234.5 shows as 1,234.500.
        /// </summary>
        public static readonly global::unvell.ReoGrid.DataFormat.NumberDataFormatter.NumberFormatArgs 小数セル用フォーマット
            = new unvell.ReoGrid.DataFormat.
                        NumberDataFormatter.NumberFormatArgs() { UseSeparator = true, DecimalPlaces = 3 };

        /// <summary>
        /// Same shape with zero decimal places, so 12345 shows as 12,345.
        /// </summary>
        public static readonly global::unvell.ReoGrid.DataFormat.NumberDataFormatter.NumberFormatArgs 整数セル用フォーマット
            = new unvell.ReoGrid.DataFormat.
                        NumberDataFormatter.NumberFormatArgs() { UseSeparator = true, DecimalPlaces = 0 };

        public static readonly float FontSize = 12f;
        public static readonly float 舗装集計入力TitleFontSize = 9f;
        public static readonly string FontName = "MS UI Gothic";
    }

    public class SystemMessage
    {
        /// <summary>
        /// {0} and {1} are string.Format slots. For example, string.Format(ErrMsg, "舗装集計", 3) gives
        /// "舗装集計 3行目でエラーが発生しました。入力内容を見直して下さい。".
        /// </summary>
        public const string ErrMsg = "{0} {1}行目でエラーが発生しました。入力内容を見直して下さい。";
        public const string ErrMsg2 = "{0} 路線番号：{1} 枝番：{1}でエラーが発生しました。入力内容を見直して下さい。";
        public const string ErrMsgDBUpdate = "DB更新でエラーが発生しました。";
        public const string ErrMsgUpdate = "{0} 更新 No{1}でエラーが発生しました。";

        /// <summary>
        /// The embedded \r\n puts the second sentence on its own line in a message box.
        /// </summary>
        public const string ErrMsgSelectRow = "行が選択されていません\r\nコピーしたい行の左端をクリックして下さい。";
        public const string ErrMsgNoData = "計算するデータがありません。";
        public const string ErrMsgNoData2 = "データがありません。";
        public const string ErrMsgSelect出張所 = "出張所を選んでください。";
        public const string ErrMsgNoSaveData = "工事データを保存してから実行してください。";
        public const string ErrMsgValidStartDate = "着手日エラー";
        public const string ErrMsgValidEndDate = "完了日エラー";

        public const string ConfirmMsgExit = "終了してもよろしいでしょうか？";

        public const string ConfirmMsgNewData = "新規作成してもよろしいでしょうか？";
        public const string ConfirmMsgNotSave = "保存せず終了してもよろしいでしょうか？\r\n（入力した内容は削除されます。）";
        public const string ConfirmMsgDelete = "データをデータベースから削除します。\r\nよろしいでしょうか？";
        public const string ConfirmMsgAdd舗装集計 = "舗装集計を新しく追加してデータを登録します。";
        /// <summary>
        /// string.Format places {0} inside the full-width parentheses, so the value needs no
        /// brackets of its own.
        /// </summary>
        public const string ConfirmMsgAdd舗装集計2 = "データを舗装集計({0}) に追加します。";
        public const string ConfirmMsgOverWrite = "データを上書きします。";

        public const string ConfirmMsgOverWrite舗装構成 = "同じ識別番号があります。上書きしてもよろしいですか？";
        public const string ConfirmMsgAdd舗装構成 = "追加して保存してもよろしいですか？";
        public const string ConfirmMsgDelete舗装構成 = "このデータを削除してもよろしいですか？";

        public const string InfoMsgSave = "保存しました";
        public const string InfoMsgDelete = "削除しました";
        public const string InfoMsgSort = "データを挿入したい行を選択し、「並び替え」ボタンを押して下さい。\r\n(選択した行の上にデータが移動します。)";
        public const string InfoMsg本復旧上書き完了 = "本復旧へデータを上書きしました。";
        public const string InfoMsgSave舗装構成 = "元データに保存しました。";
        public const string InfoMsgSave今回データ = "今回データに保存しました。";

        public const string TitleMsgBoxSelectFolder = "フォルダを選択してください";
        public const string TitleMsgBoxCopy = "コピー追加";
        public const string TitleMsgBoxDelete = "削除";
        public const string TitleMsgBoxDelete2 = "選択データを削除します";
        public const string TitleMsgBoxDelete3 = "データを削除";
        public const string TitleMsgBoxSort = "並び替え";
        public const string TitleMsgBoxSave = "ファイルを保存";
    }

    public class 入力画面出力帳票
    {
        public 入力画面出力帳票() { }
        /// <summary>
        /// Members take the default values 0 to 5 in declared order, with 計算表 as 0 and 分配用 as 5.
        /// Inserting or reordering members changes the number behind any stored or compared value.
        /// </summary>
        public enum 種類
        {
            計算表,
            集計表,
            完了届_内訳書,
            図化計算,
            図面配置,
            分配用
        }
    }

    /// <summary>
    /// All labels are static readonly strings, so callers read them at run time instead of having
    /// them copied in at compile time.
    /// </summary>
    public class 単位
    {
        public 単位() { }
        public static readonly string 長さmm = "mm";
        public static readonly string 長さcm = "cm";
        public static readonly string 長さm = "m";
        public static readonly string 面積 = "m2";
        public static readonly string 体積 = "m3";
        public static readonly string 人 = "人";
        public static readonly string 個 = "個";
        public static readonly string 率 = "%";
    }

    public class 添付ファイルテキスト
    {
        public 添付ファイルテキスト() { }

        /// <summary>
        /// The verbatim string keeps its literal tabs and line breaks. Each data line is a
        /// bracketed label, a tab, then a &lt;-name-&gt; slot. Lines without a slot, such as [金額]
        /// and [金額END], open and close a section. The &lt;-ます本復旧情報-&gt; line is a slot with no
        /// label of its own.
        /// </summary>
        public static readonly string 工事情報 =
@"[維持補修]
[送付日付]	<-送付日付-> <-送付時間->
[年度]	<-年度->
[工事情報]
[出張所]	<-出張所->
[工事番号]	<-工事番号->
[施工場所Ⅰ]	<-施工場所1->
[施工場所Ⅱ]	<-施工場所2->
[選任届年月日]	<-選任届年月日->
[着手年月日]	<-着手年月日->
[完了年月日]	<-完了年月日->
[主たる単価区分]	<-主たる単価区分->
[主たる施工分]	<-主たる施工分->
[他企業復旧調整費を使用する]	<-他企業復旧調整費を使用する->
[施工会社名]	<-施工会社名->
[会社番号]	<-会社番号->
[会社住所Ⅰ]	<-会社住所1->
[会社住所Ⅱ]	<-会社住所2->
[代表者名]	<-代表者名->
[電話番号]	<-電話番号->
[担当者]	<-担当者->
[現場管理者]	<-現場管理者->
[金額]
共通仮設費を除く金額	<-共通仮設費を除く金額->
共通仮設費金額	<-共通仮設費金額->
消費税相当額	<-消費税相当額->
合計金額	<-合計金額->
[金額END]
[工事情報END]
[元ファイル名]	<-元ファイル名->
[データ]
[工事内容①]	<-工事内容1->
[工事内容②]	<-工事内容2->
[交通誘導員A]	<-交通誘導員A->
[交通誘導員B]	<-交通誘導員B->
<-ます本復旧情報->
[データEND]";
        /// <summary>
        /// The heading is numbered through &lt;-ますNum-&gt;. Each depth and length line ends with a
        /// further tab and the unit m, giving a third column after the value.
        /// </summary>
        public static readonly string ます情報
            =
@"＜ます<-ますNum->＞
[ます種類]	<-ます種類->
[ます掘削深]	<-ます掘削深->	m
＜取付管＞
[取付管種類]	<-取付管種類->
[取付管平均掘削深]	<-取付管平均掘削深->	m
[取付管延長]	<-取付管延長->	m
＜本管＞
[本管種類]	<-本管種類->
[本管平均掘削深]	<-本管平均掘削深->	m
[本管延長]	<-本管延長->	m";
        public static readonly string 陥没調査情報
            =
@"＜陥没調査<-陥没調査Num->＞
[陥没調査掘削面積]	<-陥没調査掘削面積->	㎡
[陥没調査掘削深]	<-陥没調査掘削深->	m";
        public static readonly string 桝上部情報
            =
@"＜ ます上部<-桝上部Num->＞
[ます上部ます種類]	<-桝上部桝種類->	
[ます上部掘削深]	<-桝上部掘削深->	m
[ます上部掘削面積]	<-桝上部掘削面積->	㎡";
        /// <summary>
        /// Here the label itself is the slot &lt;-内面被覆工法-&gt;, and the heading ＜内面被覆＞ is kept apart
        /// in 内面被覆情報_見出し rather than inside the block.
        /// </summary>
        public static readonly string 内面被覆情報
            =
@"[<-内面被覆工法->]
[総延長]	<-総延長->	m
[準備工]	<-準備工->	回";
        public static readonly string 内面被覆情報_見出し = "＜内面被覆＞";
        public static readonly string 人孔補修工開削情報
            =
@"＜人孔上部(開削)<-人孔補修工開削Num->＞
[人孔開削掘削深]	<-人孔開削掘削深->	m
[人孔開削掘削面積]	<-人孔開削掘削面積->	㎡";
        public static readonly string 人孔補修工機械情報
            =
@"＜人孔上部(機械)<-人孔補修工機械Num->＞
[人孔機械施工径]	<-人孔機械施工径->	m";
        /// <summary>
        /// The 舗装番号 line packs three slots into one value: the number, a full-width space, 地区名, a
        /// full-width colon, then 舗装名称.
        /// </summary>
        public static readonly string 本復旧情報
            =
@"＜本復旧＞
[舗装番号]	<-舗装番号->　<-地区名->：<-舗装名称->
[仮復旧面積]	<-仮復旧面積->	㎡
[本復旧面積]	<-本復旧面積->	㎡";
        /// <summary>
        /// Unlike 工事情報, this template has a tab-separated column header row under [単価コード] and a
        /// single &lt;-単価コード-&gt; slot for the rows. Labeled subtotal, total and tax lines follow
        /// it, and the whole is closed by [単価コードEND].
        /// </summary>
        public static readonly string 単価情報
            =
@"[維持補修]
[年度]	<-年度->
[出張所]	<-出張所->
[工事番号]	<-工事番号->
[単価コード]
単価コード	単位	数量	単価	金額	単価区分	施工区分	名称	形状
<-単価コード->
[小計1]	<-小計1->
[小計2]	<-小計2->
[計]	<-計->
[消費税相当額]	<-消費税相当額->
[合計]	<-合計->
[単価コードEND]";
    }
}
