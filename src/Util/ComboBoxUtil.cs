/*
 * Builds an int-to-string map for a combo box from the cached ComboBoxDataList rows whose KEY
 * equals the given key, converting CODE to int and NAME to string, and by default putting an empty
 * entry under -1 ahead of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_維持補修.Util
{
    public class ComboBoxUtil
    {
        /// <summary>
        /// キーよりコンボボックスのDictionaryを作成
        /// </summary>
        /// <param name="key">コンボボックスキー</param>
        /// <param name="blankData">空白行追加</param>
        /// <returns></returns>
        public static Dictionary<int, string> ListConvertToDic(string key, bool blankData = true)
        {
            //空行作成
            Dictionary<int, string> blankDic = new Dictionary<int, string>();
            if (blankData)
            {
                blankDic.Add(-1, string.Empty);
            }

            //データ整形
            Dictionary<int, string> dataDic = CacheDataStore.ComboBoxDataList.Where(a => a.KEY.Equals(key)).ToDictionary(
                    row => Convert.ToInt32(row.CODE),
                    row => Convert.ToString(row.NAME));

            // A cached row whose CODE converts to -1 collides with the blank entry here and
            // throws.
            return blankDic.Concat(dataDic).ToDictionary(each => each.Key, each => each.Value);
        }
    }
}
