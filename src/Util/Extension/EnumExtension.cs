/*
 * Adds IntValue, which turns any enum value into an int through Convert.ToInt32.
 */
using System;

namespace 精算システム_維持補修.Util.Extension
{
    public static class EnumExtension
    {
        /// <summary>
        /// 列挙値の数値 (グリッドの行・列番号など)
        /// </summary>
        public static int IntValue(this Enum value)
        {
            return Convert.ToInt32(value);
        }
    }
}
