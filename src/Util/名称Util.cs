/*
 * Turns numeric and string codes into display labels for screens and drawings. Some labels come
 * from cached lookup lists, some from fixed switch tables, and the titles come from searching the
 * saved input data. Cached-list lookups return an empty string when nothing matches. The title
 * lookups return null when nothing matches. None of the methods keep state of their own; they only
 * read CacheDataStore and DataStore.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using System;
using System.Linq;

namespace 精算システム_維持補修.Util
{
    public static class 名称Util
    {
        /// <summary>
        /// コンボボックスの選択された名称を取得する
        /// </summary>
        /// <param name="key"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string ComboBox名称取得(string key, int code)
        {
            // Any failure is swallowed, including no matching row, which makes First throw, so
            // callers always get a string back and never an exception.
            try
            {
                // Both the key and the code must match, and when several rows match, the first one
                // in list order wins.
                return CacheDataStore.ComboBoxDataList.Where(a => a.KEY.Equals(key)).Where(a => a.CODE.Equals(code)).Select(a => a.NAME).First();
            }
            catch (Exception e)
            {
                return "";
            }
        }

        private static string 舗装名称取得(string code)
        {
            try
            {
                // A blank code returns the empty string at once, without searching the list.
                if (string.IsNullOrWhiteSpace(code))
                {
                    return string.Empty;
                }
                // The displayed name is 名称1 followed directly by 名称2 with no separator. For
                // example, "A" and "B" become "AB".
                return CacheDataStore.舗装List.Where(a => a.コード.Equals(code)).Select(a => a.名称1 + a.名称2).First();
            }
            catch (Exception e)
            {
                return "";
            }
        }

        private static string 舗装コード取得(string 舗装名称)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(舗装名称))
                {
                    return string.Empty;
                }
                // This is the reverse of 舗装名称取得: the search text must equal the full concatenation
                // of 名称1 and 名称2, so passing only the first part finds nothing and returns "".
                return CacheDataStore.舗装List.Where(a => (a.名称1 + a.名称2).Equals(舗装名称)).Select(a => a.コード).First();
            }
            catch (Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// 工事番号選択ラベルの取得
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 工事番号名称(int code)
        {
            // Each public wrapper below fixes the list key and forwards the code. A code that is
            // missing from that key's list yields "".
            return ComboBox名称取得("C001", code);
        }
        public static string 桝路面状況名称(int code)
        {
            return ComboBox名称取得("C003", code);
        }
        public static string 取付管路面状況名称(int code)
        {
            return ComboBox名称取得("C004", code);
        }
        public static string 復旧タイプ名称(int code)
        {
            return ComboBox名称取得("C010", code);
        }
        public static string 施工区分名称(int code)
        {
            return ComboBox名称取得("C027", code);
        }
        public static string 公ます_境界ブロック名称(int code)
        {
            return ComboBox名称取得("C015", code);
        }
        public static string 取付管_L形側溝ブロック名称(int code)
        {
            return ComboBox名称取得("C017", code);
        }
        public static string 取付管_街渠ブロック名称(int code)
        {
            return ComboBox名称取得("C020", code);
        }
        public static string 取付管_植栽ブロック名称(int code)
        {
            return ComboBox名称取得("C023", code);
        }
        public static string 取付管_歩道止石ブロック名称(int code)
        {
            return ComboBox名称取得("C025", code);
        }

        public static string 舗装名称(string 舗装code)
        {
            // Blank or unknown paving codes give the empty string, as in 舗装名称取得.
            return 舗装名称取得(舗装code);
        }

        /// <summary>
        /// This is an extension on int. -1 and any unlisted value both give the same label, so 5 or
        /// 99 returns "舗装(歩)", the same as -1.
        /// </summary>
        public static string 桝路面状況名称の取得(this int 路面状況コード)
        {
            switch (路面状況コード)
            {
                case -1:
                    return "舗装(歩)";
                case 0:
                    return "桝";
                case 1:
                    return "境界ブロック";
                case 2:
                    return "特殊堀";
                case 3:
                    return "セットバック";
                case 4:
                    return "セットバック舗装";
                default:
                    return "舗装(歩)";
            }
        }

        public static string 取付管路面状況名称の取得(this int 路面状況コード)
        {
            // Codes 0 to 10 are listed. Anything else, including negative values, falls back to
            // the label for 0.
            switch (路面状況コード)
            {
                case 0:
                    return "舗装(歩)";
                case 1:
                    return "舗装(車)";
                case 2:
                    return "街渠";
                case 3:
                    return "L形側溝";
                case 4:
                    return "境界ブロック";
                case 5:
                    return "歩道止石";
                case 6:
                    return "植栽ブロック";
                case 7:
                    return "U字溝";
                case 8:
                    return "植樹帯";
                case 9:
                    return "土砂堀";
                case 10:
                    return "特殊堀";
                default:
                    return "舗装(歩)";
            }
        }

        public static string 本管路面状況名称の取得(this int 路面状況コード)
        {
            // This table is identical to the lateral pipe table, with the same fallback to the
            // code 0 label.
            switch (路面状況コード)
            {
                case 0:
                    return "舗装(歩)";
                case 1:
                    return "舗装(車)";
                case 2:
                    return "街渠";
                case 3:
                    return "L形側溝";
                case 4:
                    return "境界ブロック";
                case 5:
                    return "歩道止石";
                case 6:
                    return "植栽ブロック";
                case 7:
                    return "U字溝";
                case 8:
                    return "植樹帯";
                case 9:
                    return "土砂堀";
                case 10:
                    return "特殊堀";
                default:
                    return "舗装(歩)";
            }
        }

        public static string 図面作成用_復旧名称の取得(int 復旧タイプコード)
        {
            // Only codes 0 to 15 are mapped. Any other value drops out of the switch and gets the
            // empty string below.
            switch (復旧タイプコード)
            {
                case 0: return "仮復旧+本復旧";
                case 1: return "仮復旧（路盤先行）+本復旧";
                case 2: return "即日復旧";
                case 3: return "仮復旧止";
                case 4: return "仮復旧止+仮復旧（路盤先行）";
                case 5: return "仮復旧止+委託復旧";
                case 6: return "仮復旧止+仮復旧（路盤先行）+委託復旧";
                case 7: return "委託復旧";
                case 8: return "現況舗装+仮復旧+本復旧";
                case 9: return "現況舗装+仮復旧（路盤先行）+本復旧";
                case 10: return "現況舗装+本復旧";
                case 11: return "現況舗装+仮復旧+委託復旧";
                case 12: return "現況舗装+仮復旧（路盤先行）+委託復旧";
                case 13: return "現況舗装+委託復旧";
                case 14: return "現況舗装+仮復旧止";
                case 15: return "現況舗装+仮復旧止+仮復旧（路盤先行）";
            }
            return "";
        }

        public static string 図面作成用_舗装材名称の取得(string 舗装コード)
        {
            // The full paving name is reduced to a short drawing label by checking prefixes in
            // order, and the first match wins.
            string 舗装名称 = 舗装Util.舗装名称の取得(舗装コード);

            if (舗装名称.StartsWith("敷砂")) {
                return "敷砂";
            }
            if (舗装名称.StartsWith("特殊ﾌﾞﾛｯｸ")) {
                return "特殊ﾌﾞﾛｯｸ";
            }
            if (舗装名称.StartsWith("Co有筋")) {
                return "有筋ｺﾝｸﾘｰﾄ";
            }
            if (舗装名称.StartsWith("Co無筋")) {
                return "無筋ｺﾝｸﾘｰﾄ";
            }
            if (舗装名称.StartsWith("密粒ｱｽｺﾝ")) {
                return "密粒";
            }
            if (舗装名称.StartsWith("敷ﾓﾙﾀﾙ")) {
                return "敷ﾓﾙﾀﾙ";
            }
            if (舗装名称.StartsWith("半たわみ性As")) {
                return "半たわみ性As";
            }
            if (舗装名称.StartsWith("発生材使用")) {
                return "発生材";
            }
            // Both spellings of the modified coarse-grade name map to the same label. Neither
            // begins with "粗粒ｱｽｺﾝ", so the checks after them do not catch these names.
            if (舗装名称.StartsWith("粗粒度ｱｽｺﾝ改質Ⅱ号")) {
                return "粗粒改質Ⅱ";
            }
            if (舗装名称.StartsWith("粗粒土ｱｽｺﾝ改質Ⅱ号")) {
                return "粗粒改質Ⅱ";
            }
            if (舗装名称.StartsWith("粗粒ｱｽｺﾝ")) {
                return "粗粒";
            }
            if (舗装名称.StartsWith("ｾﾒﾝﾄ処理混合物")) {
                return "セメ処理";
            }
            if (舗装名称.StartsWith("ｾﾒﾝﾄ処理混合物")) {
                return "セメ処理";
            }
            if (舗装名称.StartsWith("しゃ断層用砂")) {
                return "しゃ断砂";
            }
            if (舗装名称.StartsWith("細粒ｱｽｺﾝ")) {
                return "細粒";
            }
            // The recycled asphalt names are checked by their own prefixes, because a name
            // beginning with "再生" never matches the plain prefixes checked earlier.
            if (舗装名称.StartsWith("再生密粒ｱｽｺﾝ")) {
                return "再生密粒";
            }
            if (舗装名称.StartsWith("再生粗粒ｱｽｺﾝ")) {
                return "再生粗粒";
            }
            if (舗装名称.StartsWith("再生細粒ｱｽｺﾝ")) {
                return "再生細粒";
            }
            if (舗装名称.StartsWith("再生安定処理路盤材")) {
                return "再生ｱｽ処理";
            }
            if (舗装名称.StartsWith("高粘土改質As")) {
                return "高粘土改質ｱｽ";
            }
            if (舗装名称.StartsWith("開粒2号")) {
                return "開粒2号";
            }
            if (舗装名称.StartsWith("開粒1号")) {
                return "開粒1号";
            }
            if (舗装名称.StartsWith("安定処理路盤材")) {
                return "ｱｽ処理";
            }
            // The crushed-stone prefixes include the size, so "再生粒調砕石 RM40…" maps to "RM-40" and
            // the RM30 variant maps to "RM-30".
            if (舗装名称.StartsWith("再生粒調砕石 RM40")) {
                return "RM-40";
            }
            if (舗装名称.StartsWith("再生粒調砕石 RM30")) {
                return "RM-30";
            }
            if (舗装名称.StartsWith("再生ｸﾗｯｼｬﾗﾝ砕石 RC40")) {
                return "RC-40";
            }
            if (舗装名称.StartsWith("再生ｸﾗｯｼｬﾗﾝ砕石 RC30")) {
                return "RC-30";
            }
            if (舗装名称.StartsWith("粒調砕石 M40")) {
                return "M-40";
            }
            if (舗装名称.StartsWith("粒調砕石 M30")) {
                return "M-30";
            }
            if (舗装名称.StartsWith("ｸﾗｯｼｬﾗﾝ砕石 C40")) {
                return "C-40";
            }
            if (舗装名称.StartsWith("ｸﾗｯｼｬﾗﾝ砕石 C30")) {
                return "C-30";
            }
            if (舗装名称.StartsWith("ｲﾝﾀｰﾛｯｷﾝｸﾞ")) {
                return "ILB";
            }

            // A name that matches none of the prefixes gets an empty label.
            return string.Empty;
        }



        /// <summary>
        /// 単価区分の略称を返す。
        /// </summary>
        /// <param name="単価区分コード"></param>
        /// <returns></returns>
        public static string 単価区分略称の取得(int 単価区分コード) {
            // Only 0, 1 and 2 have one-character abbreviations, and every other code gives "".
            switch (単価区分コード) {
                case 0:
                    return "緊";
                case 1:
                    return "迅";
                case 2:
                    return "舗";
            }
            return "";
        }

        /// <summary>
        /// 単価区分の名称を返す
        /// </summary>
        /// <param name="単価区分コード"></param>
        /// <returns></returns>
        public static string 単価区分名の取得(int 単価区分コード)
        {
            // The codes are the same as in 単価区分略称の取得, but the full names are returned, with the
            // same empty-string fallback.
            switch (単価区分コード) {
                case 0:
                    return "緊急";
                case 1:
                    return "迅速";
                case 2:
                    return "本復旧単独";
            }
            return "";
        }

        /// <summary>
        /// 陥没調査IDからタイトルを返す
        /// </summary>
        /// <param name="陥没調査ID"></param>
        /// <returns></returns>
        public static string 陥没調査の取得(string 陥没調査ID)
        {
            // Only saved entries whose calculation type is cave-in survey are searched. Their
            // survey rows are flattened into one sequence, and the title of the first row with an
            // equal ID is returned. When no row matches, FirstOrDefault gives null, not the empty
            // string the combo lookups return.
            return DataStore.入力情報_保存データ呼出().Values
                .Where(a => a.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                .SelectMany(a => a.陥没調査入力.陥没調査入力DataModel)
                .Where(a => a.陥没調査ID == 陥没調査ID)
                .Select(a => a.タイトル)
                .FirstOrDefault();
        }

        /// <summary>
        /// 桝上部IDからタイトルを返す
        /// </summary>
        /// <param name="桝上部ID"></param>
        /// <returns></returns>
        public static string 桝上部の取得(string 桝上部ID)
        {
            // This works the same way as 陥没調査の取得, but searches saved entries of the manhole-top
            // repair type and their 桝上部入力DataModel rows. It returns null when no ID matches.
            return DataStore.入力情報_保存データ呼出().Values
                .Where(a => a.計算タイプ == CommonConst.計算タイプ.ます上部補修工)
                .SelectMany(a => a.桝上部入力.桝上部入力DataModel)
                .Where(a => a.桝上部ID == 桝上部ID)
                .Select(a => a.タイトル)
                .FirstOrDefault();
        }

    }
}
