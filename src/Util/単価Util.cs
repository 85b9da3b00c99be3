/*
 * Looks up unit-price records held in CacheDataStore by CIVILコード or 単価コード, and picks specific
 * records for several work types from fixed code tables. Most lookups go through 単価情報の取得, which
 * returns the first cached record whose CIVILコード matches, or else a placeholder from NotFound単価
 * whose codes are "?". The string helpers wrap that lookup and return "単価なし" when an exception
 * escapes. 計算実行用_区分の変更 maps a CIVILコード to its sibling code for another 単価区分 and 施工区分 through
 * CacheDataStore.単価区分List. The shown methods only read the shared cache lists and never modify
 * them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Util
{
    public static partial class 単価Util
    {
        /// <summary>
        /// 単価情報が見つからないとき返却用
        /// </summary>
        /// <returns></returns>
        private static 単価EntityDataModel NotFound単価()
        {
            // The "?" codes are the marker callers test for; is本復旧単独の単価 compares 単価コード with "?" to
            // detect a failed lookup, so changing the marker means changing those checks too.
            return new 単価EntityDataModel
            {
                単価コード = "?",
                CIVILコード = "?"
            };
        }

        /// <summary>
        /// CIVILコードから単価情報を取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得(string CIVILコード)
        {
            // First throws InvalidOperationException when no cached record matches; the catch
            // turns any exception into the placeholder, so this method returns a non-null record
            // instead of throwing.
            try
            {
                var result = from a in CacheDataStore.単価List
                             where a.CIVILコード.Equals(CIVILコード)
                             select a;
                return result.First();
            }
            catch (Exception ex)
            {
                /// 見つからない場合
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価コードからCIVILコードを取得
        /// </summary>
        /// <param name="単価コード"></param>
        /// <returns></returns>
        public static string CIVILコードの取得(this string 単価コード)
        {
            try
            {
                var result = from a in CacheDataStore.単価List
                             where a.単価コード.Equals(単価コード)
                             select a;
                // Unlike 単価情報の取得, a missing 単価コード yields the literal text "単価なし" rather than a
                // placeholder record.
                return result.First().CIVILコード;
            }
            catch (Exception ex)
            {
                return "単価なし";
            }

        }

        /// <summary>
        /// CIVILコードから単価コードを取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 単価コードの取得(this string CIVILコード)
        {
            try
            {
                // 単価情報の取得 falls back to the placeholder instead of throwing, so an unknown
                // CIVILコード returns "?" here; "単価なし" comes back only if some other exception is
                // raised.
                return 単価情報の取得(CIVILコード).単価コード;
            }
            catch (Exception ex)
            {
                return "単価なし";
            }

        }

        /// <summary>
        /// CIVILコードから単価名を取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 単価名称の取得(this string CIVILコード)
        {
            try
            {
                // A null code throws on StartsWith and ends in "単価なし"; a code that does not begin
                // with "CIVIL" returns an empty string without a cache lookup. The name is 名称
                // followed directly by 形状, with no separator.
                if (!CIVILコード.StartsWith("CIVIL")) return string.Empty;
                var result = 単価情報の取得(CIVILコード);
                return result.名称 + result.形状;
            }
            catch (Exception ex)
            {
                return "単価なし";
            }

        }

        /// <summary>
        /// CIVILコードから単価単位を取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 単位の取得(string CIVILコード)
        {
            try
            {
                // A CIVILコード that is not found yields the placeholder's 単位, not "単価なし"; 形状の取得
                // below behaves the same way.
                return 単価情報の取得(CIVILコード).単位;
            }
            catch (Exception ex)
            {
                return "単価なし";
            }

        }

        /// <summary>
        /// CIVILコードから単価形状を取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 形状の取得(string CIVILコード)
        {
            try
            {
                return 単価情報の取得(CIVILコード).形状;
            }
            catch (Exception ex)
            {
                return "単価なし";
            }

        }

        /// <summary>
        /// CIVILコードの単価種別を取得する
        /// ①CIVILコードで単価種別から単価区分を判別する
        /// ②CIVILコードから取った単価の形状に"本復旧単独"が含まれている場合は本復旧区分を当てはめる
        /// </summary>
        /// <param name="civilコード"></param>
        /// <returns></returns>
        public static bool is本復旧単独の単価(string civilコード)
        {

            // Blank or null input is rejected before the lookup, because Split below would throw
            // on null.
            if (string.IsNullOrWhiteSpace(civilコード)) return false;

            var result = 単価情報の取得(civilコード);


            // "?" is the NotFound単価 marker, so unknown codes count as not stand-alone without
            // consulting 単価種別List.
            if (result.単価コード.Equals("?")) return false;

            var cdArr = civilコード.Split('-');

            // Keeps the first two hyphen-separated parts, e.g. "CIVIL-02-001" becomes "CIVIL-02".
            // The code must contain at least one '-', and First below throws if no 単価種別 row has
            // this prefix; neither case is caught here.
            var prefix = cdArr[0] + "-" + cdArr[1];

            var result2 = CacheDataStore.単価種別List.First(a => a.コード.Equals(prefix));


            // The kind check comes first, so a kind of "本復旧単独" returns true whatever the record's
            // 形状 holds.
            if (result2.区分.Equals("本復旧単独")) return true;


            // Otherwise a record whose 形状 mentions "本復旧単独" also counts; every remaining path
            // returns false.
            if (result != null && result.形状 != null && result.形状.Contains("本復旧単独")) return true;
            if (result2.区分.Equals("共有"))
            {
                return false;
            }

            return false;

        }

        /// <summary>
        /// CIVILコードを元に単価区分と施工区分を変更したCIVILコードを返却
        /// </summary>
        /// <param name="CIVILコード">元のCIVILコード（単価区分を上書きしたい時：緊急工事 施工区分が昼の物。夜間割増をしたい時：緊急工事 施工区分が昼の物。）</param>
        /// <param name="new単価区分"></param>
        /// <param name="new施工区分"></param>
        /// <returns></returns>
        public static (string 単価区分, string 施工区分, 単価EntityDataModel 単価) 計算実行用_区分の変更(string CIVILコード, string new単価区分, string new施工区分)
        {

            try
            {
                // Used only to detect the traffic-guard records below; it may be null, in which
                // case the mapping-table path is taken.
                var tmpCivil = CacheDataStore.単価List.FirstOrDefault(a => a.CIVILコード == CIVILコード);

                // Any value other than "昼" is later treated as night, and night results are
                // labelled "夜".
                new施工区分 = String.IsNullOrWhiteSpace(new施工区分) ? "昼" : new施工区分;//施工区分が空なら"昼"

                //変更したい施工および単価区分から、CIVILコードを取得する。
                var 単価区分テーブル = CacheDataStore.単価区分List.Where(a => a.緊急昼 == CIVILコード || a.緊急深夜間 == CIVILコード || a.迅速昼 == CIVILコード || a.迅速深夜間 == CIVILコード || a.本復旧単独昼 == CIVILコード || a.本復旧単独深夜間 == CIVILコード
                ).FirstOrDefault();

                (string, string, 単価EntityDataModel) ret;
                string tmpCIVIL = "";


                //交通誘導警備員は14ブロックから単価区分と施工区分無関係に配置している。なので特別処理を行う

                if (tmpCivil != null && tmpCivil.形状 != null)
                {
                    // Guard records skip 単価区分List and map straight to fixed codes. Any 単価区分 other
                    // than "緊" or "迅" becomes "舗" here, and A is tested before B, so a 形状
                    // containing both uses the A codes.
                    if (tmpCivil.形状.Contains("交通誘導警備員A"))
                    {
                        if (new施工区分.Equals("昼"))
                        {
                            if (new単価区分 == "緊")
                            {
                                return ("緊", "昼", 単価情報の取得("CIVIL-02-001"));
                            }
                            else if (new単価区分 == "迅") { return ("迅", "昼", 単価情報の取得("CIVIL-02-003")); }
                            else { return ("舗", "昼", 単価情報の取得("CIVIL-02-005")); }
                        }
                        else
                        {
                            if (new単価区分 == "緊") { return ("緊", "夜", 単価情報の取得("CIVIL-02-002")); }
                            else if (new単価区分 == "迅") { return ("迅", "夜", 単価情報の取得("CIVIL-02-004")); }
                            else { return ("舗", "夜", 単価情報の取得("CIVIL-02-006")); }
                        }
                    }
                    else if (tmpCivil.形状.Contains("交通誘導警備員B"))
                    {
                        if (new施工区分.Equals("昼"))
                        {
                            if (new単価区分 == "緊") { return ("緊", "昼", 単価情報の取得("CIVIL-02-007")); }
                            else if (new単価区分 == "迅") { return ("迅", "昼", 単価情報の取得("CIVIL-02-009")); }
                            else { return ("舗", "昼", 単価情報の取得("CIVIL-02-011")); }
                        }
                        else
                        {
                            if (new単価区分 == "緊") { return ("緊", "夜", 単価情報の取得("CIVIL-02-008")); }
                            else if (new単価区分 == "迅") { return ("迅", "夜", 単価情報の取得("CIVIL-02-010")); }
                            else { return ("舗", "夜", 単価情報の取得("CIVIL-02-012")); }
                        }
                    }

                }

                // 単価区分テーブル is the first 単価区分List row where any of its six columns equals the
                // input, so the input can be any variant in that row. With no such row the method
                // returns an empty 単価区分, "昼" and the placeholder.
                if (単価区分テーブル == null) return (string.Empty, "昼", NotFound単価());

                // Picks the sibling column. For example, if the input is a row's 緊急昼 code, new単価区分
                // "迅" and new施工区分 "夜" select 迅速深夜間 and give ("迅", "夜", that record). A 単価区分 other
                // than 緊, 迅 or 舗 returns the not-found tuple.
                if (new施工区分.Equals("昼"))
                {
                    if (new単価区分 == "緊") { ret = ("緊", "昼", 単価情報の取得(単価区分テーブル.緊急昼)); tmpCIVIL = 単価区分テーブル.緊急昼; }
                    else if (new単価区分 == "迅") { ret = ("迅", "昼", 単価情報の取得(単価区分テーブル.迅速昼)); tmpCIVIL = 単価区分テーブル.迅速昼; }
                    else if (new単価区分 == "舗") { ret = ("舗", "昼", 単価情報の取得(単価区分テーブル.本復旧単独昼)); tmpCIVIL = 単価区分テーブル.本復旧単独昼; }
                    else { return (string.Empty, "昼", NotFound単価()); }
                }
                else
                {
                    if (new単価区分 == "緊") { ret = ("緊", "夜", 単価情報の取得(単価区分テーブル.緊急深夜間)); tmpCIVIL = 単価区分テーブル.緊急深夜間; }
                    else if (new単価区分 == "迅") { ret = ("迅", "夜", 単価情報の取得(単価区分テーブル.迅速深夜間)); tmpCIVIL = 単価区分テーブル.迅速深夜間; }
                    else if (new単価区分 == "舗") { ret = ("舗", "夜", 単価情報の取得(単価区分テーブル.本復旧単独深夜間)); tmpCIVIL = 単価区分テーブル.本復旧単独深夜間; }
                    else { return (string.Empty, "昼", NotFound単価()); }

                }

                // An empty column means the row has no variant for the requested combination.
                if (string.IsNullOrWhiteSpace(tmpCIVIL)) return (string.Empty, "昼", NotFound単価());
                // For codes beginning "改良土", the matching variant is looked up again in another
                // row, selected by district and time of day.
                if (tmpCIVIL.StartsWith("改良土"))
                {

                    // Matches a run of letters, optional whitespace and then "区". Because \p{L}+
                    // backtracks, a 形状 of "北区昼間" yields "北区".
                    Regex rgx = new Regex(@"[\p{L}]+\s*区");

                    MatchCollection rgx_ret = rgx.Matches(単価区分テーブル.形状);

                    // If 形状 holds no such district, indexing the empty collection throws and the
                    // outer catch returns the not-found tuple.
                    var 地区名 = rgx_ret[0].ToString();

                    //上書きしてきた情報を元に、テーブルから単価区分を検索し、指定の単価を求める。

                    var result = CacheDataStore.単価区分List.Where(a => a.名称 == 単価区分テーブル.名称 && a.形状.Contains(new施工区分) && a.形状.Contains(地区名)).FirstOrDefault();

                    // The second row must have the same 名称, and its 形状 must contain both the 施工区分
                    // text (e.g. "昼") and the district. If none is found the not-found tuple is
                    // returned.
                    if (result == null) return (string.Empty, "昼", NotFound単価());

                    // By this point new単価区分 has already been checked to be 緊, 迅 or 舗, so each
                    // final else branch handles only "舗".
                    if (new施工区分.Equals("昼"))
                    {
                        if (new単価区分 == "緊")
                        {
                            return ("緊", "昼", 単価情報の取得(result.緊急昼));
                        }
                        else if (new単価区分 == "迅")
                        {
                            return ("迅", "昼", 単価情報の取得(result.迅速昼));
                        }
                        else
                        {
                            return ("舗", "昼", 単価情報の取得(result.本復旧単独昼));
                        }
                    }
                    else
                    {
                        if (new単価区分 == "緊")
                        {
                            return ("緊", "夜", 単価情報の取得(result.緊急深夜間));
                        }
                        else if (new単価区分 == "迅")
                        {
                            return ("迅", "夜", 単価情報の取得(result.迅速深夜間));
                        }
                        else
                        {
                            return ("舗", "夜", 単価情報の取得(result.本復旧単独深夜間));
                        }
                    }
                }
                // For codes that do not start with "改良土", the column chosen above is the result.
                return ret;
            }
            catch (Exception)
            {
                // Any exception, including those from the regex indexing or a null argument,
                // collapses to an empty 単価区分, "昼" and the placeholder.
                return (string.Empty, "昼", NotFound単価());
            }
        }

        /// <summary>
        /// L形側溝設置工　ブロック別の単価情報取得
        /// </summary>
        /// <param name="ブロックCODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_L形側溝設置工(int ブロックCODE, int 単価区分CODE)
        {
            string tmpCode;
            // The block code is compared with each enum member's GetHashCode. 250B maps to
            // CIVIL-10-152, 300B to CIVIL-10-153, and every other value, including unknown codes,
            // to CIVIL-10-154.
            if (ブロックCODE == CommonConst.L形側溝ブロック.ブロック250B.GetHashCode())
            {
                tmpCode = "CIVIL-10-152";
            }
            else if (ブロックCODE == CommonConst.L形側溝ブロック.ブロック300B.GetHashCode())
            {
                tmpCode = "CIVIL-10-153";
            }
            else
            {
                tmpCode = "CIVIL-10-154";
            }
            // The series prefix is swapped according to 単価区分. For example, 300B with 迅速工事 turns
            // "CIVIL-10-153" into "CIVIL-25-153"; any other 単価区分 keeps the CIVIL-10 code.
            if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode() && tmpCode.StartsWith("CIVIL-10"))
            {
                tmpCode = tmpCode.Replace("CIVIL-10", "CIVIL-25");
            }
            if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode() && tmpCode.StartsWith("CIVIL-10"))
            {
                tmpCode = tmpCode.Replace("CIVIL-10", "CIVIL-35");
            }
            // Unlike 単価情報の取得, this does not fall back to NotFound単価, so callers get whatever Find
            // yields when no record matches.
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(tmpCode));
        }

        /// <summary>
        /// L形側溝設置工　材料に基づく単価情報の取得
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_L形側溝材料(int ブロックCode)
        {

            // Block codes 1 to 3 pick CIVIL-03-180 to 182. Any other value, including 0 or
            // negative values, gets the same record as 1.
            switch (ブロックCode)
            {
                case 1:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-180"));
                case 2:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-181"));
                case 3:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-182"));
                default:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-180"));
            }
        }

        /// <summary>
        /// コンクリートこわし工　施工区分に基づく単価情報の取得
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_コンクリートこわし工(int 単価区分CODE, int 施工区分CODE)
        {
            // 緊急工事 uses the CIVIL-11 codes and 迅速工事 the CIVIL-26 codes; every other 単価区分 falls
            // through to the CIVIL-36 codes. Within each, only 昼間 takes the -007 code, and any
            // other 施工区分 takes -008.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-007"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-008"));
                }
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-26-007"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-26-008"));
                }
            }
            else
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-36-007"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-36-008"));
                }
            }
        }

        /// <summary>
        /// アスコン等処分工　舗装タイプと施工区分に基づく単価情報の取得
        /// </summary>
        /// <param name="舗装タイプ"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_アスコン等処分工(string 舗装タイプ, int 単価区分CODE, int 施工区分CODE)
        {
            // Each 単価区分 has its own series (本復旧単独 CIVIL-38, 迅速工事 CIVIL-30, 緊急工事 CIVIL-15). Within
            // a series, As, Co and Co有筋 take the pairs 001/002, 003/004 and 005/006, with the odd
            // code for 昼間 and the even one otherwise.
            if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode())
            {
                // 舗装タイプ is compared by exact, case-sensitive string equality; a null value throws
                // here, since nothing in this method catches.
                if (舗装タイプ.Equals("As"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-001"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-002"));
                    }
                }
                else if (舗装タイプ.Equals("Co"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-003"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-004"));
                    }
                }
                else if (舗装タイプ.Equals("Co有筋"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-006"));
                    }
                }
                else
                {
                    // An unrecognised 舗装タイプ returns the "?" placeholder rather than null.
                    return NotFound単価();
                }
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                if (舗装タイプ.Equals("As"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-001"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-002"));
                    }
                }
                else if (舗装タイプ.Equals("Co"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-003"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-004"));
                    }
                }
                else if (舗装タイプ.Equals("Co有筋"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-006"));
                    }
                }
                else
                {
                    return NotFound単価();
                }
            }
            else if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                if (舗装タイプ.Equals("As"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-001"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-002"));
                    }
                }
                else if (舗装タイプ.Equals("Co"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-003"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-004"));
                    }
                }
                else if (舗装タイプ.Equals("Co有筋"))
                {
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-006"));
                    }
                }
                else
                {
                    return NotFound単価();
                }
            }
            else
            {
                // A 単価区分 outside the three handled kinds also returns the placeholder.
                return NotFound単価();
            }
        }

    }
}
