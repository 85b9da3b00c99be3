using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    /// <summary>
    /// One row of the calculation grid, covering header rows, locked rows and editable calculation
    /// rows. The flags below decide how each row may be edited and how it is compared with the
    /// original data.
    /// </summary>
    public interface IRowData
    {
        string TypeName { get; set; }

        bool 選択フラグ { get; set; }

        /// <summary>
        /// 特に触らな値だと勝手作ったもの。
        /// </summary>
        bool デフォルト材料単価フラグ { get; set; }

        /// <summary>
        /// デフォルト材料単価フラグがTrueならnullは禁止
        /// CIVILTABLEのC002Key
        /// </summary>
        string デフォルト材料CIVILコード { get; set; }

        /// <summary>
        /// 見出しのセルだった時はtrue
        /// このフラグが建っている行は列順序が不定のため
        /// 設定が複雑なので使わない
        /// 設定が複雑なのは見出しの行は計算タイプによって値が入る列（入る数）がバラバラなため
        /// </summary>
        bool ヘッダー行フラグ { get; set; }

        /// <summary>
        /// このフラグが建っているセルは変更不可能
        /// </summary>
        bool 変更不可行フラグ { get; set; }

        /// <summary>
        /// デフォルト材料単価フラグがtrueなら、CIVIL材料表のkey C002が入る
        /// 差し替えられない材料は泣くこのCIVILCODEを見て差し替えを行う
        /// </summary>
        string CIVILコード { get; set; }

        /// <summary>
        /// 単価の変更フラグ
        /// 計算実行時
        /// 設計明細（原本）となる設計の情報が入ったデータとこの変更フラグ
        /// を参照して単価が変更されているか確認して変更されていたらフラグを立てる。
        /// </summary>
        bool 単価変更フラグ { get; set; }

        /// <summary>
        /// 計算式の変更をしたか
        /// </summary>
        bool 計算式変更フラグ { get; set; }

        /// <summary>
        /// 表示用計算式（文字）が原本と違っていたらこれも原本値にして変更できなくする
        /// </summary>
        bool Is原本文字式ReodOnly { get; set; }

        /// <summary>
        /// 表示用計算式（数値）が原本のデータと違っていたらこの列を変更できなくする。
        /// </summary>
        bool Is原本数式ReodOnly { get; set; }

        /// <summary>
        /// 原本の表示計算式（文字）
        /// </summary>
        string 計算式_文字_原本 { get; set; }

        /// <summary>
        /// 原本の表示計算式（数値）
        /// </summary>
        string 計算式_数式_原本 { get; set; }

        /// <summary>
        /// 計算式　日本語
        /// </summary>
        string 計算式_文字 { get; set; }

        /// <summary>
        /// 計算式 英語
        /// </summary>
        string 計算式_数式 { get; set; }

        /// <summary>
        /// This is the calculation key that identifies which formula or item the row represents.
        /// </summary>
        CommonConst.計算Key Key { get; set; }
        
        /// <summary>
        /// 備考欄　名称
        /// </summary>
        string タイプ { get; set; }

        /// <summary>
        /// 出力用式（出力時これを優先して出力する）
        /// </summary>
        string 式 { get; set; }

        /// <summary>
        /// 計算結果
        /// </summary>
        string 計算値 { get; set; }

        /// <summary>
        /// 清算値
        /// </summary>
        string 清算値 { get; set; }
        
        /// <summary>
        /// 単位, 単価 and the other values are held as strings for grid display. Parse them before any
        /// arithmetic, and allow for empty input.
        /// </summary>
        string 単位 { get; set; }

        string 単価区分 { get; set; }

        string 施工区分 { get; set; }

        string 単価 { get; set; }

        /// <summary>
        /// 単価の名称
        /// </summary>
        string 単価名称 { get; set; }

        /// <summary>
        /// dataNo
        /// </summary>
        int DataNo { get; set; }
    }
}
