/*
 * Base for validation classes; the only helper strips every non-digit character from a string.
 */
using System.Text.RegularExpressions;

namespace 精算システム_維持補修.Validation
{
    public class BaseValidation
    {

        private static readonly Regex regex = new Regex(@"[^0-9]");

        /// <summary>
        /// 入力許容を数値のみにし、入力不可の文字列をString.Emptyで置き換える
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected static string IntOnlyValidation(string str)
        {
            // Example: "R 5年" becomes "5"; a string with no digits becomes empty.
            return regex.Replace(str, string.Empty);
        }
    }
}
