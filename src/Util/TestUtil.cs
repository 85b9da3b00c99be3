/*
 * Checks that a written equation holds by evaluating both sides with DataTable.Compute, logging
 * any mismatch or error to the debug log and returning false for it.
 */
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Data;

namespace 精算システム_維持補修.Util
{
    public class TestUtil
    {
        /// <summary>
        /// 数式の確認（テスト実行時のみ）
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static bool EvaluateExpression(string expression)
        {
            try
            {
                // An empty or blank expression counts as passing.
                if (string.IsNullOrWhiteSpace(expression))
                {
                    return true;
                }

                // Full-width operators and brackets are mapped to ASCII first, so 1＋2＝3 becomes
                // 1+2=3.
                expression = expression.Replace("－", "-").Replace("×", "*").Replace("✕", "*").Replace("＋", "+").Replace("（", "(").Replace("）", ")").Replace("＝", "=");
                var expression_keys = expression.Split('=');
                // Exactly one equals sign is required; 1=1=1 splits into three parts and fails.
                if (expression_keys.Length != 2)
                {
                    LogService.OutputDebugLog("Error:計算式が正しくありません。[" + expression + "]");
                    return false;
                }

                string left = expression_keys[0];
                string right = expression_keys[1];

                decimal leftValue = ComputeExpression(left);
                decimal rightValue = ComputeExpression(right);
                // Only the left side passes through ConvertTo3DP_計算用 before the difference is
                // taken.
                decimal dif = System.Math.Abs(leftValue.ConvertTo3DP_計算用() - rightValue);

                // The tolerance absorbs tiny decimal differences; anything larger fails.
                if (dif < 0.0000000001m)
                {
                    return true;
                }
                else
                {
                    LogService.OutputDebugLog("Error:式の左辺と右辺が一致しません：" + expression + " ");
                    return false;
                }
            }
            catch(Exception ex)
            {
                LogService.OutputDebugLog("Error:" + expression + " " + Environment.NewLine + ex.Message);
                return false;
            }
        }

        private static decimal ComputeExpression(string expression)
        {
            DataTable dataTable = new DataTable();
            // DataTable.Compute evaluates the arithmetic string; a malformed or non-numeric side
            // throws and is caught by the caller, which returns false.
            return Convert.ToDecimal(dataTable.Compute(expression, string.Empty));
        }
    }
}
