/*
 * Picks one of the pavement layer configurations stored on a 舗装構成ViewModel according to an integer
 * restoration-type code, and builds display strings for that view model. The view model carries
 * five configurations: 仮復旧_路盤先行なし, 仮復旧_路盤先行あり, 本復旧, 委託復旧 and 現況舗装. Several selector methods each
 * map codes 0–15 onto those five with their own table and their own default for unknown codes. The
 * thickness and content getters below are thin compositions: a selector picks the configuration,
 * then an extractor such as 路盤厚の取得 or Is表基層にAs含む reads it. Changing one selector's table therefore
 * changes every getter built on it.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Util
{
    public partial class 舗装Util
    {
        /// <summary>
        /// 舗装CODEから名称を取得する
        /// </summary>
        public static string 舗装名称の取得(string 舗装CODE)
        {
            // Takes the first entry in the cached 舗装List whose コード equals the given code; later
            // entries with a duplicate code are never reached.
            var rtn = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装CODE)).FirstOrDefault();
            if (rtn == null) return string.Empty;
            // The two name parts are joined with no separator, e.g. 名称1 "X" and 名称2 "Y" give "XY";
            // an unknown code gives an empty string rather than null.
            return rtn.名称1 + rtn.名称2;
        }

        /// <summary>
        /// Builds the long label for a pavement configuration; a null view model or a blank 地区名 or
        /// 舗装名称 yields an empty string.
        /// </summary>
        public static string 表示用名称の取得(舗装構成ViewModel 舗装構成vm)
        {
            if (舗装構成vm == null) return string.Empty;
            // 歩道 true selects "(歩)", anything else "(車)"; the marker is computed before the blank
            // check but is only used when both names are present.
            var 歩車道 = 舗装構成vm.歩車道区分_歩道 ? "(歩)" : "(車)";
            if (string.IsNullOrWhiteSpace(舗装構成vm.地区名) || string.IsNullOrWhiteSpace(舗装構成vm.舗装名称)) return string.Empty;
            // Example: 地区名 "A", 舗装識別番号 3, 歩道 true, 舗装名称 "X" gives "A: 3(歩) X"; 舗装識別番号 is not
            // checked for blank and is appended as is.
            return 舗装構成vm.地区名 + ": " + 舗装構成vm.舗装識別番号 + 歩車道 + " " + 舗装構成vm.舗装名称;
        }

        public static string 表示用短縮名称の取得(舗装構成ViewModel 舗装構成vm)
        {
            if (舗装構成vm == null) return string.Empty;
            if (string.IsNullOrWhiteSpace(舗装構成vm.地区名) || string.IsNullOrWhiteSpace(舗装構成vm.舗装名称)) return string.Empty;
            // Same blank rules as the long label but without the number and the sidewalk marker,
            // e.g. "A: X".
            return 舗装構成vm.地区名 + ": " + 舗装構成vm.舗装名称;
        }

        /// <summary>
        /// General selector; the flag chooses between a full per-code table and a two-way split on
        /// the code, and the flag defaults to false.
        /// </summary>
        public static 舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            try
            {
                // A null view model yields a fresh empty configuration, never null, so callers can
                // read its fields without a null check.
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // 本復旧参照
                if (is本復旧の舗装構成を参照する)
                {
                    // With the flag set, the table is the same one as 復旧タイプ別の舗装構成詳細の取得_新設舗装,
                    // including its default; both tables must be changed together to stay
                    // consistent.
                    switch (復旧タイプコード)
                    {
                        // 仮復旧工
                        case 0: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 0. 路盤先行なし
                        case 1: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 1. 路盤先行あり
                        case 2: return 舗装構成vm.舗装構成_本復旧;               // 2. 本復旧
                        case 3: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 3. 再掘削(路盤先行なし)
                        case 4: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 4. 再掘削(路盤先行あり)
                        case 5: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 5. (委託)仮復旧
                        case 6: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 6. (委託)仮復旧
                        case 7: return 舗装構成vm.舗装構成_委託復旧;            // 7. 委託 本復旧
                        // 人孔補修工
                        case 8: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 8. 仮復旧
                        case 9: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 9. 仮復旧
                        case 10: return 舗装構成vm.舗装構成_本復旧;             // 10. 本復旧
                        case 11: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 11. 再掘削（仮復旧）
                        case 12: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;// 12. 再掘削（仮復旧）
                        case 13: return 舗装構成vm.舗装構成_委託復旧;           // 13. 委託 本復旧
                        case 14: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 14. 再掘削（路盤先行なし）
                        case 15: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;// 15. 再掘削（路盤先行あり）
                        // Any code outside 0–15, including negative ones, falls back to
                        // 仮復旧_路盤先行なし.
                        default: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;                   // エラー
                    }
                }
                // 通常の場合
                else
                {
                    // Without the flag only the threshold counts: code 9 or 20 gives 現況舗装, while
                    // code 2 or -1 gives 本復旧.
                    if (復旧タイプコード >= 8)
                    {
                        is入力有(舗装構成vm.舗装構成_現況舗装);
                        return 舗装構成vm.舗装構成_現況舗装;
                    }
                    else
                    {
                        return 舗装構成vm.舗装構成_本復旧;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try reaches callers as a plain Exception with
                // this fixed message.
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// Returns the pavement that exists before the work: 本復旧 for codes 0–7 and 現況舗装 for codes
        /// 8–15.
        /// </summary>
        public static 舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得_既設舗装(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                switch (復旧タイプコード)
                {
                    // 仮復旧工
                    case 0: return 舗装構成vm.舗装構成_本復旧; // 0. 路盤先行なし
                    case 1: return 舗装構成vm.舗装構成_本復旧; // 1. 路盤先行あり
                    case 2: return 舗装構成vm.舗装構成_本復旧;               // 2. 本復旧
                    case 3: return 舗装構成vm.舗装構成_本復旧; // 3. 再掘削(路盤先行なし)
                    case 4: return 舗装構成vm.舗装構成_本復旧; // 4. 再掘削(路盤先行あり)
                    case 5: return 舗装構成vm.舗装構成_本復旧; // 5. (委託)仮復旧
                    case 6: return 舗装構成vm.舗装構成_本復旧; // 6. (委託)仮復旧
                    case 7: return 舗装構成vm.舗装構成_本復旧;            // 7. 委託 本復旧
                    // 人孔補修工
                    case 8: return 舗装構成vm.舗装構成_現況舗装; // 8. 仮復旧
                    case 9: return 舗装構成vm.舗装構成_現況舗装; // 9. 仮復旧
                    case 10: return 舗装構成vm.舗装構成_現況舗装;             // 10. 本復旧
                    case 11: return 舗装構成vm.舗装構成_現況舗装;// 11. 再掘削（仮復旧）
                    case 12: return 舗装構成vm.舗装構成_現況舗装;// 12. 再掘削（仮復旧）
                    case 13: return 舗装構成vm.舗装構成_現況舗装;           // 13. 委託 本復旧
                    case 14: return 舗装構成vm.舗装構成_現況舗装;// 14. 再掘削（路盤先行なし）
                    case 15: return 舗装構成vm.舗装構成_現況舗装;// 15. 再掘削（路盤先行あり）
                    // Codes above 15 land here and give 本復旧, whereas the unflagged branch of the
                    // general selector gives 現況舗装 for them.
                    default: return 舗装構成vm.舗装構成_本復旧;                   // エラー
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// Returns the pavement laid by the work for each code, alternating between the two
        /// temporary variants and using 本復旧 or 委託復旧 for codes 2, 7, 10 and 13.
        /// </summary>
        public static 舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得_新設舗装(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                switch (復旧タイプコード)
                {
                    // 仮復旧工
                    case 0: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 0. 路盤先行なし
                    case 1: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 1. 路盤先行あり
                    case 2: return 舗装構成vm.舗装構成_本復旧;               // 2. 本復旧
                    case 3: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 3. 再掘削(路盤先行なし)
                    case 4: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 4. 再掘削(路盤先行あり)
                    case 5: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 5. (委託)仮復旧
                    case 6: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 6. (委託)仮復旧
                    case 7: return 舗装構成vm.舗装構成_委託復旧;            // 7. （委託）本復旧
                    // 人孔補修工
                    case 8: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 8. 仮復旧
                    case 9: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 9. 仮復旧
                    case 10: return 舗装構成vm.舗装構成_本復旧;             // 10. 本復旧
                    case 11: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 11. 再掘削（仮復旧）
                    case 12: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;// 12. 再掘削（仮復旧）
                    case 13: return 舗装構成vm.舗装構成_委託復旧;           // 13. （委託）本復旧
                    case 14: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 14. 再掘削（路盤先行なし）
                    case 15: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;// 15. 再掘削（路盤先行あり）
                    // Unknown codes give 仮復旧_路盤先行なし, matching the flagged general selector.
                    default: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;                   // エラー
                }
            }
            catch (Exception ex)
            {
                // Unlike the other selectors, this catch keeps the caught exception as
                // InnerException, so its original type and stack trace remain available to
                // callers.
                throw new Exception("舗装構成詳細の取得に失敗しました。", ex);
            }
        }
        // 発生材プレビュー用
        public static 舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得_発生材用(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                // A null view model gives an empty configuration, as in the other selectors.
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // Per code this table matches the 新設舗装 table, only grouped by target; the one
                // difference is the default, which here is 本復旧 instead of 仮復旧_路盤先行なし.
                switch (復旧タイプコード)
                {
                    // 本復旧工
                    case 2: return 舗装構成vm.舗装構成_本復旧;               // 2. 本復旧
                    case 10: return 舗装構成vm.舗装構成_本復旧;             // 10. 本復旧
                    // 路盤先行なし
                    case 0: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 0. 路盤先行なし
                    case 3: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 3. 再掘削(路盤先行なし)
                    case 5: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 5. (委託)仮復旧
                    case 8: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし; // 8. 仮復旧
                    case 11: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 11. 再掘削（仮復旧）
                    case 14: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 14. 再掘削（路盤先行なし）
                    // 路盤先行あり
                    case 1: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 1. 路盤先行あり
                    case 4: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 4. 再掘削(路盤先行あり)
                    case 6: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 6. (委託)仮復旧
                    case 9: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 9. 仮復旧
                    case 12: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;// 12. 再掘削（仮復旧）
                    case 15: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;// 15. 再掘削（路盤先行あり）

                    case 7: return 舗装構成vm.舗装構成_委託復旧;            // 7. 委託 本復旧
                    case 13: return 舗装構成vm.舗装構成_委託復旧;           // 13. 委託 本復旧
                    // Codes outside 0–15 give 本復旧.
                    default: return 舗装構成vm.舗装構成_本復旧;                         // エラー
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        #region 本復旧要領計算
        /// <summary>
        /// （本復旧計算用)復旧タイプに適した、舗装構成を返す
        /// </summary>
        public static 舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧表基層(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // The code argument is not read; every code, valid or not, yields 仮復旧_路盤先行あり.
                return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// （本復旧計算用)復旧タイプに適した、舗装構成を返す
        /// </summary>
        public static 舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_本復旧表基層(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // Only codes 6 and 12 yield 委託復旧; cases 1 and 9 repeat the default, so every other
                // code, including unknown ones, yields 本復旧.
                switch (復旧タイプコード)
                {
                    // 仮復旧工
                    case 1: return 舗装構成vm.舗装構成_本復旧; // 1. 路盤先行あり
                    case 6: return 舗装構成vm.舗装構成_委託復旧; // 6. (委託)仮復旧
                    // 人孔補修工
                    case 9: return 舗装構成vm.舗装構成_本復旧; // 9. 仮復旧
                    case 12: return 舗装構成vm.舗装構成_委託復旧; // 12. 再掘削（仮復旧）
                    default: return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// （本復旧計算用)復旧タイプに適した、舗装構成を返す
        /// </summary>
        public static 舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // Codes 1, 6, 9 and 12 yield 仮復旧_路盤先行あり; every other code, including 2, 7 and
                // unknown values, yields 仮復旧_路盤先行なし.
                switch (復旧タイプコード)
                {
                    case 1: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;  // 1. 路盤先行あり
                    case 6: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;  // 6. (委託)仮復旧
                    case 9: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;  // 9. 仮復旧
                    case 12: return 舗装構成vm.舗装構成_仮復旧_路盤先行あり; // 12. 再掘削（仮復旧）
                    case 0: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 0. 路盤先行なし
                    case 5: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 5. (委託)仮復旧
                    case 8: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 8. 仮復旧
                    case 11: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;// 11. 再掘削（仮復旧）
                    default: return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// （本復旧計算用)復旧タイプに適した、舗装構成を返す
        /// </summary>
        public static 舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // Only codes 8, 9, 11 and 12 can reach 現況舗装; every other code yields 本復旧.
                switch (復旧タイプコード)
                {
                    // 0, 1, 5, 6
                    case 0: return 舗装構成vm.舗装構成_本復旧; // 0. 路盤先行なし
                    case 1: return 舗装構成vm.舗装構成_本復旧; // 1. 路盤先行あり
                    case 5: return 舗装構成vm.舗装構成_本復旧; // 5. (委託)仮復旧
                    case 6: return 舗装構成vm.舗装構成_本復旧; // 6. (委託)仮復旧
                    case 8:
                    case 9:
                    case 11:
                    case 12:
                        // 現況舗装 is used only when at least one of its layer name codes is filled
                        // in, e.g. code 9 with all ten codes blank gives 本復旧.
                        if (is入力有(舗装構成vm.舗装構成_現況舗装))
                            return 舗装構成vm.舗装構成_現況舗装;
                        return 舗装構成vm.舗装構成_本復旧;
                    default: return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// （本復旧計算用)復旧タイプに適した、舗装構成を返す
        /// </summary>
        public static 舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_舗装復旧(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) return new 舗装構成DataModel();

                // Codes 5, 6, 11 and 12 yield 委託復旧; all other codes, including those for the
                // 0,1,8,9 group and unknown values, yield 本復旧.
                switch (復旧タイプコード)
                {
                    // 0,1,8,9
                    case 0: return 舗装構成vm.舗装構成_本復旧;
                    case 1: return 舗装構成vm.舗装構成_本復旧;
                    case 8: return 舗装構成vm.舗装構成_本復旧;
                    case 9: return 舗装構成vm.舗装構成_本復旧;

                    // 5, 6, 11, 12
                    case 5: return 舗装構成vm.舗装構成_委託復旧;
                    case 6: return 舗装構成vm.舗装構成_委託復旧;
                    case 11: return 舗装構成vm.舗装構成_委託復旧;
                    case 12: return 舗装構成vm.舗装構成_委託復旧;
                    default: return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }
        #endregion

        #region 本復旧要領計算_取得用

        /// <summary>
        /// Composes the 本復旧表基層 selector with 表基層厚の取得; the extractor runs outside the selector's
        /// try, so its own exceptions are not rewrapped.
        /// </summary>
        public static decimal 本復旧計算用_本復旧表基厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_本復旧表基層(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// Because the 仮復旧表基層 selector ignores the code, this value is the same for every code.
        /// </summary>
        public static decimal 本復旧計算用_仮復旧表基厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧表基層(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// Chooses the pavement present when the work starts: codes 13–15 use 現況舗装, every other
        /// code, including 0, 5 and 6 and unknown ones, uses 本復旧.
        /// </summary>
        public static decimal 人孔補修工開削用_工事開始時_表基厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // The initial empty model is always overwritten, since every branch of the switch
            // assigns it.
            舗装構成DataModel dm舗装構成 = new 舗装構成DataModel();

            try
            {
                // There is no null check on the view model, so a null argument fails at the member
                // access and surfaces as the exception below.
                switch (復旧タイプコード)
                {
                    // 本復旧
                    case 1: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                    case 2: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                    case 3: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                    case 4: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                    case 7: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                    // 再掘削(工事開始時:現況、復旧時：仮復旧or委託復旧)
                    case 13: dm舗装構成 = 舗装構成vm.舗装構成_現況舗装; break;
                    case 14: dm舗装構成 = 舗装構成vm.舗装構成_現況舗装; break;
                    case 15: dm舗装構成 = 舗装構成vm.舗装構成_現況舗装; break;

                    default: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成の取得に失敗しました。"));
            }

            // The thickness is read after the try, so exceptions from 表基層厚の取得 reach callers
            // unchanged.
            return 表基層厚の取得(dm舗装構成);
        }

        /// <summary>
        /// Chooses the pavement laid at restoration; codes 0, 5, 6 and 8–12 are not listed and take
        /// the default.
        /// </summary>
        public static decimal 人孔補修工開削用_復旧時_表基厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            舗装構成DataModel dm舗装構成 = new 舗装構成DataModel();

            try
            {
                // Example: code 14 gives 仮復旧_路盤先行なし, code 13 gives 委託復旧, code 0 falls to the
                // default 仮復旧_路盤先行あり.
                switch (復旧タイプコード)
                {
                    // 本復旧
                    case 2: dm舗装構成 = 舗装構成vm.舗装構成_本復旧; break;
                    // 仮復旧_路盤あり
                    case 1: dm舗装構成 = 舗装構成vm.舗装構成_仮復旧_路盤先行あり; break;
                    case 4: dm舗装構成 = 舗装構成vm.舗装構成_仮復旧_路盤先行あり; break;
                    case 15: dm舗装構成 = 舗装構成vm.舗装構成_仮復旧_路盤先行あり; break;
                    // 仮復旧_路盤無し
                    case 3: dm舗装構成 = 舗装構成vm.舗装構成_仮復旧_路盤先行なし; break;
                    case 14: dm舗装構成 = 舗装構成vm.舗装構成_仮復旧_路盤先行なし; break;
                    // 委託
                    case 7: dm舗装構成 = 舗装構成vm.舗装構成_委託復旧; break;
                    case 13: dm舗装構成 = 舗装構成vm.舗装構成_委託復旧; break;

                    default: dm舗装構成 = 舗装構成vm.舗装構成_仮復旧_路盤先行あり; break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("舗装構成の取得に失敗しました。"));
            }

            // As in the start-of-work variant, the extractor runs outside the try.
            return 表基層厚の取得(dm舗装構成);
        }

        #endregion

        #region 本復旧要領計算_仮復旧部舗装
        /// <summary>
        /// 仮復旧部舗装(本復旧の路盤)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_路盤厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // This and the other 仮復旧部 getters all read the configuration chosen by the 仮復旧部舗装
            // selector, so e.g. code 6 reads 仮復旧_路盤先行あり and code 7 reads 仮復旧_路盤先行なし.
            return 路盤厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表基層厚。but As)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_As厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Each material getter below passes the same selected configuration to a different
            // extractor, so the values are consistent with one another for a given code.
            return 表基層のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表基層厚。but 無筋Co)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_無筋Co厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層の無筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表基層厚。but 有筋Co)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_有筋Co厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層の有筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表基層厚。but ILB)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_ILB厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層のILB厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表基層厚。but 特B)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_特B厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層の特B厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表層にAsかCo含む場合_職員精算要領No46)
        /// </summary>
        public static string 本復旧計算用_仮復旧部_表層にAsOrCoを含むPrefix(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Returns the string produced by 表層にAsOrCoを含むPrefix for the selected configuration.
            return 表層にAsOrCoを含むPrefix(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(Is本復旧の表基層に含むAs有無)
        /// </summary>
        public static bool 本復旧計算用_仮復旧部_Is表基層にAs含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // The boolean checks below test the same configuration as the thickness getters above
            // for the same code.
            return Is表基層にAs含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(Is本復旧の表基層に含むCo有無)
        /// </summary>
        public static bool 本復旧計算用_仮復旧部_Is表基層にCo含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層にCo含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(Is本復旧の表基層に含む無筋Co有無)
        /// </summary>
        public static bool 本復旧計算用_仮復旧部_Is表基層に無筋Co含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層に無筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(Is本復旧の表基層に含む有筋Co有無)
        /// </summary>
        public static bool 本復旧計算用_仮復旧部_Is表基層に有筋Co含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層に有筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(Is本復旧の表基層に含むILB有無)
        /// </summary>
        public static bool 本復旧計算用_仮復旧部_Is表基層にILB含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層にILB含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(Is本復旧の表基層に含む特B有無)
        /// </summary>
        public static bool 本復旧計算用_仮復旧部_Is表基層に特B含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層に特B含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表層１にAs記載が場合_職員精算要領No47)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_表層1のAs厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Reads only the 表層1 thickness through 表層1のAs厚の取得, unlike the 表基層 getters above.
            return 表層1のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部舗装(本復旧の表層１にCo記載が場合_職員精算要領No48)
        /// </summary>
        public static decimal 本復旧計算用_仮復旧部_表層1のCo厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表層1のCo厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        #endregion

        #region 本復旧要領計算_影響範囲部舗装
        /// <summary>
        /// 影響範囲部舗装(本復旧の路盤)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_路盤厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // This and the other 影響範囲部 getters use the 影響範囲部舗装 selector, so for codes 8, 9, 11 and
            // 12 they read 現況舗装 when it has any layer name code and 本復旧 otherwise.
            return 路盤厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表基層厚。but As)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_As厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表基層厚。but 無筋Co)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_無筋Co厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層の無筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表基層厚。but 有筋Co)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_有筋Co厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層の有筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表基層厚。but ILB)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_ILB厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層のILB厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表基層厚。but 特B)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_特B厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表基層の特B厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表層にAsかCo含む場合:基層のAs厚or無筋Co厚を取得)
        /// </summary>
        public static string 本復旧計算用_影響範囲部_表層にAsOrCoを含むPrefix(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Same extractor as the 仮復旧部 prefix getter, applied to the 影響範囲部 selection.
            return 表層にAsOrCoを含むPrefix(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// （影響範囲部舗装）本復旧の表基層にAsを含む場合：Is表基層にAs含む
        /// </summary>
        public static bool 本復旧計算用_影響範囲部_Is表基層にAs含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層にAs含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// （影響範囲部舗装）本復旧の表基層にCo無筋を含む場合：Is表基層に無筋Co含む
        /// </summary>
        public static bool 本復旧計算用_影響範囲部_Is表基層に無筋Co含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層に無筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// （影響範囲部舗装）本復旧の表基層にCo有筋を含む場合：Is表基層に有筋Co含む
        /// </summary>
        public static bool 本復旧計算用_影響範囲部_Is表基層に有筋Co含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層に有筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// （影響範囲部舗装）本復旧の表基層にILBを含む場合：Is表基層にILB含む
        /// </summary>
        public static bool 本復旧計算用_影響範囲部_Is表基層にILB含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層にILB含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// （影響範囲部舗装）本復旧の表基層に特Bを含む場合：Is表基層に特B含む
        /// </summary>
        public static bool 本復旧計算用_影響範囲部_Is表基層に特B含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return Is表基層に特B含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表層１にAs記載が場合_職員精算要領No47)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_表層1のAs厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            return 表層1のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(本復旧の表層１の下の基層にCo記載が場合)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_表基層のCo厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Uses 表基層の無筋有筋Co厚の取得, the combined concrete extractor, instead of the separate 無筋 and
            // 有筋 extractors.
            return 表基層の無筋有筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部舗装(影響範囲における遮断砂の本復旧表層に遮断砂記載場合)
        /// </summary>
        public static decimal 本復旧計算用_影響範囲部_遮断砂厚の取得(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Passes the 影響範囲部 selection to 遮断砂厚の取得.
            return 遮断砂厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        #endregion

        #region 汎用メソッド
        /// <summary>
        /// Reports whether a configuration has any layer entered; a null argument throws on the
        /// first field read.
        /// </summary>
        private static bool is入力有(舗装構成DataModel dm舗装構成称詳細)
        {
            // True as soon as any of the ten name codes (表層1–2, 基層1–4, 路盤1–4) holds a
            // non-whitespace value; all blank, empty or null gives false.
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.表層1_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.表層2_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層1_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層2_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層3_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層4_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤1_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤2_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤3_名称CODE)
                || !string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤4_名称CODE)
                )
                return true;

            return false;
        }

        /// <summary>
        /// Forwards the general selector's choice to the overload taking a 舗装構成DataModel; with the
        /// default flag, codes below 8 test 本復旧 and codes 8 and up test 現況舗装.
        /// </summary>
        public static bool Is表基層にAs含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return Is表基層にAs含む(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        /// <summary>
        /// Same forwarding as above for the 無筋Co check; setting the flag switches to the full
        /// per-code table.
        /// </summary>
        public static bool Is表基層に無筋Co含む(舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            return Is表基層に無筋Co含む(復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する));
        }

        #endregion
    }
}
