using System.Drawing;

namespace 精算システム_維持補修.Const
{
    /// <summary>
    /// Shared colours for input fields and the rounding choices for quantities.
    /// </summary>
    public class ApplicationSettings
    {
        /// <summary>
        /// 入力フィールド　薄い黄
        /// </summary>
        public static readonly Color 薄黄 = Color.FromArgb(0xFF, 0xFF, 0xCC);

        /// <summary>
        /// 入力フィールド　薄い青
        /// </summary>
        public static readonly Color 薄青 = Color.FromArgb(0xCC, 0xFF, 0xFF);

        /// <summary>
        /// 数量の小数点の扱い
        /// </summary>
        public enum 小数の扱い
        {
            /// <summary>
            /// The option names cover only the fourth decimal place. For example, 1.23456 rounds to
            /// 1.235, truncates to 1.234 and rounds up to 1.235.
            /// </summary>
            小数点第4位四捨五入,
            小数点第4位以下切り捨て,
            小数点第4位以下切上げ
        }
    }
}
