/*
 * Loads default settings for a construction-record view model from a tab-separated Shift_JIS text
 * file. デフォルトデータファイル読み込み turns the file into a key-to-value dictionary. デフォルトデータからViewモデル作成 copies
 * each recognised key onto an existing view model. デフォルトデータから下水道事務所を取得 reads the same file again
 * and returns its raw lines for one key prefix. Every call reads the file from disk afresh;
 * nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using 精算システム_維持補修.Util.Extension;
using System.Windows.Forms;
using unvell.ReoGrid.DataFormat;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using 精算システム_維持補修.Model.ViewModel.工事情報;

namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        /// <summary>
        /// デフォルト設定ファイルから情報読み出し
        /// </summary>
        private static 工事情報ViewModel デフォルトデータからViewModel作成(工事情報ViewModel viewModel)
        {
            // The dictionary is rebuilt from the file on every call, and this method does not
            // check that the file exists first. Each setting is assigned only when its key is
            // present, so an absent key leaves the value already on the passed-in view model. The
            // same object is returned.
            Dictionary<string, string> item = デフォルトデータファイル読み込み();
            if (item.ContainsKey("主たる施工区分")) viewModel.主たる施工区分 = item["主たる施工区分"].ConvertToInt();
            if (item.ContainsKey("主たる単価区分")) viewModel.主たる単価区分 = item["主たる単価区分"].ConvertToInt();
            if (item.ContainsKey("会社番号")) viewModel.会社番号 = item["会社番号"];
            if (item.ContainsKey("施工会社名")) viewModel.施工会社名 = item["施工会社名"];
            if (item.ContainsKey("会社住所")) viewModel.会社住所1 = item["会社住所"];
            if (item.ContainsKey("会社住所２")) viewModel.会社住所2 = item["会社住所２"];
            if (item.ContainsKey("代表者名")) viewModel.代表者名 = item["代表者名"];
            if (item.ContainsKey("電話番号")) viewModel.電話番号 = item["電話番号"];
            if (item.ContainsKey("担当者")) viewModel.担当者 = item["担当者"];
            if (item.ContainsKey("埋戻工")) viewModel.埋戻工の選択 = item["埋戻工"].ConvertToInt();
            if (item.ContainsKey("本管埋戻工")) viewModel.本管埋戻工の選択 = item["本管埋戻工"].ConvertToInt();
            if (item.ContainsKey("改良土運搬工")) viewModel.改良土運搬工の選択 = item["改良土運搬工"].ConvertToInt();
            if (item.ContainsKey("発生土運搬工")) viewModel.発生土運搬工の選択 = item["発生土運搬工"].ConvertToInt();
            if (item.ContainsKey("舗装版破砕工1")) viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = item["舗装版破砕工1"].ConvertToInt();
            if (item.ContainsKey("舗装版破砕工2")) viewModel.舗装版破砕工_仮復旧CODE_本管補修工 = item["舗装版破砕工2"].ConvertToInt();
            if (item.ContainsKey("舗装版破砕工3")) viewModel.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = item["舗装版破砕工3"].ConvertToInt();
            if (item.ContainsKey("舗装版破砕工4")) viewModel.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = item["舗装版破砕工4"].ConvertToInt();
            if (item.ContainsKey("舗装版破砕工5")) viewModel.舗装版破砕工_本復旧CODE = item["舗装版破砕工5"].ConvertToInt();
            // These check flags become true only when the converted value equals 1. For example,
            // "1" gives true, while "0" or any other integer gives false.
            if (item.ContainsKey("舗装版破砕工2_CK")) viewModel.舗装版破砕工_仮復旧_本管補修工_補助工法 = item["舗装版破砕工2_CK"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("舗装版破砕工3_CK")) viewModel.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 = item["舗装版破砕工3_CK"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("舗装版破砕工4_CK")) viewModel.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 = item["舗装版破砕工4_CK"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("舗装版破砕工5_CK")) viewModel.舗装版破砕工_本復旧_補助工法 = item["舗装版破砕工5_CK"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("路床掘削")) viewModel.路床掘削 = item["路床掘削"].ConvertToInt();
            if (item.ContainsKey("路盤砕石掘削")) viewModel.路盤砕石掘削 = item["路盤砕石掘削"].ConvertToInt();
            if (item.ContainsKey("路盤遮断砂掘削")) viewModel.路盤遮断砂掘削 = item["路盤遮断砂掘削"].ConvertToInt();
            if (item.ContainsKey("本管路床掘削")) viewModel.本管路床掘削 = item["本管路床掘削"].ConvertToInt();
            if (item.ContainsKey("完了届備考2")) viewModel.完了届備考2 = item["完了届備考2"];
            if (item.ContainsKey("完了届備考3")) viewModel.完了届備考3 = item["完了届備考3"];
            if (item.ContainsKey("完了届備考4")) viewModel.完了届備考4 = item["完了届備考4"];
            if (item.ContainsKey("完了届備考5")) viewModel.完了届備考5 = item["完了届備考5"];
            if (item.ContainsKey("完了届備考6")) viewModel.完了届備考6 = item["完了届備考6"];
            if (item.ContainsKey("完了届備考7")) viewModel.完了届備考7 = item["完了届備考7"];
            if (item.ContainsKey("完了届丸付1")) viewModel.完了届一行目項目名1 = item["完了届丸付1"].ConvertToString();
            if (item.ContainsKey("完了届丸付2")) viewModel.完了届一行目項目名2 = item["完了届丸付2"].ConvertToString();
            if (item.ContainsKey("完了届丸付3")) viewModel.完了届一行目項目名3 = item["完了届丸付3"].ConvertToString();
            if (item.ContainsKey("完了届丸付4")) viewModel.完了届一行目項目名4 = item["完了届丸付4"].ConvertToString();
            if (item.ContainsKey("完了届丸付5")) viewModel.完了届一行目項目名5 = item["完了届丸付5"].ConvertToString();
            if (item.ContainsKey("完了届丸付6")) viewModel.完了届一行目項目名6 = item["完了届丸付6"].ConvertToString();
            if (item.ContainsKey("完了届丸付check1")) viewModel.完了届一行目項目チェック1 = item["完了届丸付check1"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check2")) viewModel.完了届一行目項目チェック2 = item["完了届丸付check2"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check3")) viewModel.完了届一行目項目チェック3 = item["完了届丸付check3"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check4")) viewModel.完了届一行目項目チェック4 = item["完了届丸付check4"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check5")) viewModel.完了届一行目項目チェック5 = item["完了届丸付check5"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check6")) viewModel.完了届一行目項目チェック6 = item["完了届丸付check6"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check7")) viewModel.完了届一行目項目チェック7 = item["完了届丸付check7"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("完了届丸付check8")) viewModel.完了届一行目項目チェック8 = item["完了届丸付check8"].ConvertToInt() == 1 ? true : false;
            if (item.ContainsKey("メンテの代表理事")) viewModel.メンテ代表理事 = item["メンテの代表理事"];
            if (item.ContainsKey("現場管理者")) viewModel.現場管理者 = item["現場管理者"];
            // The switch compares the raw stored string, not a converted number.
            if (item.ContainsKey("内訳書の代表取締役タイプ"))
            {
                switch (item["内訳書の代表取締役タイプ"])
                {
                    // "0" and every unlisted value select the 代表取締役 form, and only "1" selects
                    // 代表取締役社長. Neither branch clears the other flag, so a flag that is already
                    // true on the incoming view model stays true.
                    case "0":
                        viewModel.報告書表示タイプ_代表取締役 = true;
                        break;
                    case "1":
                        viewModel.報告書表示タイプ_代表取締役社長 = true;
                        break;
                    default:
                        viewModel.報告書表示タイプ_代表取締役 = true;
                        break;
                }
            }
            // Convert.ToBoolean(int) treats any nonzero value as true. So a stored "2" gives true
            // here, whereas the "== 1" checks above would give false for it.
            if (item.ContainsKey("改良土運搬工小菅は使用が不可")) viewModel.改良土運搬工の選択_小菅不可平和島使用 = Convert.ToBoolean(item["改良土運搬工小菅は使用が不可"].ConvertToInt());
            if (item.ContainsKey("発生土運搬工小菅は使用が不可")) viewModel.発生土運搬工の選択_小菅不可平和島使用 = Convert.ToBoolean(item["発生土運搬工小菅は使用が不可"].ConvertToInt());
            if (item.ContainsKey("汚水上部ます打ち消し")) viewModel.汚水上部ます打ち消し = Convert.ToBoolean(item["汚水上部ます打ち消し"].ConvertToInt());
            return viewModel;
        }
        /// <summary>
        /// デフォルト設定読み出し
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> デフォルトデータファイル読み込み()
        {
            // Each entry is keyed by the text before a line's first tab.
            Dictionary<string, string> item = new Dictionary<string, string>();
            {
                // The whole file is read at once with Shift_JIS decoding. If the file is missing,
                // File.ReadAllLines throws and no dictionary is returned.
                var csvItems = File.ReadAllLines(デフォルト設定のファイルパス, Encoding.GetEncoding("Shift_JIS")).ToList();
                foreach (var row in csvItems)
                {
                    string[] commaSplit = row.Split('\t');
                    if (commaSplit.Length < 2) continue;
                    if (commaSplit.Length < 3)
                    {
                        // A line with only two tab-separated fields stores its second field as the
                        // value. A line with no tab is skipped above, and a key repeated on
                        // two-field lines makes Add throw, so the whole read fails.
                        item.Add(commaSplit[0], commaSplit[1]);
                    }
                    else
                    {
                        // A line with three or more fields stores the entire raw line as the
                        // value, including the key and all tabs, so a caller needing the later
                        // fields must split it again. Only the first such line for a key is kept
                        // and later ones are dropped. A two-field line that comes after it with
                        // the same key still reaches Add and throws.
                        if (!item.ContainsKey(commaSplit[0]))
                            item.Add(commaSplit[0], row);
                    }
                }
            }
            // An empty file, or one with no tabbed lines, yields an empty dictionary.
            return item;
        }
        public static List<string> デフォルトデータから下水道事務所を取得()
        {
            // When the default file is absent, this returns an empty list instead of throwing.
            if (デフォルトファイルの存在チェック())
            {
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                デフォルトデータファイル読み込み();
                // The file is read again and every raw line whose text starts with 下水道事務所 is
                // returned in file order. This includes lines whose key only begins with that
                // prefix. Unlike the dictionary, which keeps one line per key, repeated lines all
                // appear in the result.
                return File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList().Where(a => a.StartsWith("下水道事務所")).ToList();
            }
            return new List<string>();
        }
 
    }
}
