using System.Collections.Generic;

namespace 精算システム_維持補修.Util.UI
{
    /// <summary>
    /// Column settings for DataGridViewUitl; Visible defaults to true and Width to 100. Sortable is
    /// not read by the column builders.
    /// </summary>
    public class DgvColumnProperty
    {
        /// <summary>
        /// カラムの名前
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// カラムのタイトル
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 読み取り専用か
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// カラムの表示非表示
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// ヘッダの配置の縦横
        /// </summary>
        public HeaderAlignmentEnum HeaderAlignment { get; set; }

        /// <summary>
        /// ソートできるか
        /// </summary>
        public bool Sortable { get; set; }

        /// <summary>
        /// カラムの横幅
        /// </summary>
        public int Width { get; set; } = 100;

        /// <summary>
        /// None is handled as MiddleCenter.
        /// </summary>
        public enum HeaderAlignmentEnum
        {
            None,
            MiddleLeft,
            MiddleCenter,
            MiddleRight
        }

    }

    /// <summary>
    /// ComboBoxカラムのプロパティ
    /// </summary>
    public class DgvComboBoxColumnProperty : DgvColumnProperty
    {
        /// <summary>
        /// ComboBoxカラムのコンボ作成用データ
        /// </summary>
        public Dictionary<int, string> DataSouceNumKey { get; set; }
        /// <summary>
        /// Used only when DataSouceNumKey is null.
        /// </summary>
        public Dictionary<string, string> DataSouceStringKey { get; set; }
    }

    /// <summary>
    /// TextBoxカラムのプロパティ
    /// </summary>
    public class DgvTextBoxColumnProperty : DgvColumnProperty
    {

    }
}
