/*
 * Builds the pavement-work quantity rows for one 取付管断面ViewModel: pavement cutting, sloped cutting
 * and its disposal, breaking and disposal, 路盤 and 遮断砂 excavation, 路床 excavation, and backfill.
 * 計算諸元作成 runs first and derives the shared 舗装_計算諸元 (width, length, depths and areas), which every
 * list builder below takes as input. The builders do not read each other's output; each returns
 * its own rows holding the formula in words, the same formula with numbers, the result string, and
 * price data from 単価Util. The cut-length builders choose one formula from the section's position
 * and count and from whether 桝 and 本管 sections exist. Helpers such as 単価区分判定, 施工区分判定, 管控除の計算 and
 * 掘削工_路盤砕石List作成 come from 取付管断面計算BaseService.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    public class 舗装計算Service : 取付管断面計算BaseService
    {
        /// <summary>
        /// Derives the shared 舗装_計算諸元 that the list builders read. It returns a new object on every
        /// call and keeps no state in the service.
        /// </summary>
        public 舗装_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // The section's own 掘削幅 wins when it is non-blank. Otherwise the caller-supplied
            // 取付管_掘削幅 is used, so a blank section value silently falls back to that argument.
            var 掘削幅 = !string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) ? 取付管断面vm.掘削幅.ConvertTo3DP_計算用(): 取付管_掘削幅.ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // The breaking and restoration areas are the trench area minus 舗装控除面積, while the
            // excavation and backfill areas keep the full trench area. For example, width 0.8 and
            // length 2.0 give 1.6 per the formula text; a deduction of 0.3 leaves 1.3 for 破砕 and
            // 復旧, and 1.6 for 掘削 and 埋戻.
            var 舗装版破砕面積 = (計算Util.面積計算(掘削幅, 掘削延長)) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // 埋戻面積 is always the same value as 掘削面積. Backfill volume therefore follows the
            // excavated area, not the area net of 舗装控除面積.
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            // The three depths are copied from the view model's Cal_ fields after conversion and
            // are not recomputed here. 平均掘削深 is taken as given, even though the formula rows show
            // it as an average.
            var 計算諸元 = new 舗装_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 舗装版破砕面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
            };
            return 計算諸元;
        }
        /// <summary>
        /// Produces five display rows describing the 舗装_計算諸元. Only the last row (復旧面積) gets a Key
        /// and a 計算諸元用_計算値; the others carry text and a unit only. The data argument is not read.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 舗装_計算諸元 計算諸元)
        {
            var list = new List<計算諸元>();
            list.Add(new 計算諸元() { 式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}", 単位 = 単位.長さm });
            // The numeric line shows the two converted depths and the stored 平均掘削深 side by side.
            // If Cal_平均掘削深 disagrees with their average, the row shows that mismatch as is.
            list.Add(new 計算諸元() { 式 = "平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine + $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}", 単位 = 単位.長さm });
            list.Add(new 計算諸元() { 式 = "舗装版破砕面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 });
            list.Add(new 計算諸元() { 式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 });
            // 計算諸元用_計算値 holds the same converted string that appears at the end of the numeric
            // formula.
            list.Add(new 計算諸元() { Key = CommonConst.計算Key.計算諸元_復旧面積, 計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(), 式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 });

            return list;
        }
        /// <summary>
        /// Returns a one-row list with the total cut length for this section. The flags and counts
        /// describe where the section sits among the 取付管 sections and whether 桝 or 本管 sections
        /// exist; they only choose the formula. 桝_掘削幅 is parsed here and compared with this
        /// section's 掘削幅.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元, bool is取付管先頭断面flg, bool is取付管最終断面flg, string 桝_掘削幅, bool has桝断面, int 取付管断面Count, bool has本管断面, bool isL桝, bool is舗装切断延長Zero)
        {
            var list = new List<舗装版切断工>();
            // 控除長 is subtracted in every branch below, so a positive value always shortens the
            // result by the same amount.
            var 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            var 桝部掘削幅 = 桝_掘削幅.ConvertToDecimal();
            decimal 厚;
            decimal 切断延長;
            string 計算式_文字;
            string 計算式_数式;
            string 切断注記文言 = "";
            string 切断Prefix;
            CommonConst.計算Key 計算Key;
            // A first surface layer of ILB or 特B forces the "Co" prefix and key, and takes the
            // thickness from that block. It also sets a note that is appended to 式. The row is
            // still built with its computed length; only the text carries the note.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                切断Prefix = "Co";
                計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    切断注記文言 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    切断注記文言 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                // Otherwise the prefix comes from the surface layer. Exactly "As" selects the As
                // thickness and key; any other returned value falls to the Co thickness and key.
                切断Prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
                if (切断Prefix.Equals("As"))
                {
                    厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    計算Key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }else
                {
                    厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }

            }
            // The cutting price depends on the prefix, the thickness and 単価区分CODE only; 施工区分CODE
            // is used for the row's 施工区分 text, not for this lookup.
            var 単価 = 単価Util.単価情報の取得_舗装切断工(切断Prefix, 厚, item.単価区分CODE);

            // The conditions are tested in order and the first match decides. A lone section with
            // no 桝 and no 本管 is cut on all four sides.
            if (!has桝断面 && 取付管断面Count == 1 && !has本管断面)
            {
                // 延長計算(x, 2) is written in the formula text as ×2. For example, length 2.0, width
                // 0.8 and 控除長 0.1 give 4.0 + 1.6 − 0.1 = 5.5.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算Util.延長計算(計算諸元.掘削幅, 2) - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅×2－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";

            }
            else if ((!has桝断面 && 取付管断面Count == 1 && !has本管断面) ||
                    (!has桝断面 && 取付管断面Count  > 1 && !is取付管先頭断面flg && is取付管最終断面flg && !has本管断面) ||
                    (has桝断面 && 取付管断面Count == 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && has桝断面 && !has本管断面) ||
                    (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg && !has本管断面) ||
                    (!has桝断面 && 取付管断面Count == 1 && has本管断面) ||
                    (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && has本管断面))
            {
                // Adds the width once, for one closed end. This branch is reached by a last,
                // non-first section with no 本管. It is also reached by a single section whose 桝 is
                // at least as wide as the trench and no 本管, and by a single or non-first section
                // with a 本管 but no 桝. Example: 4.0 + 0.8 − 0.1 = 4.7.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
            }
            else if ((!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && !has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && has桝断面 && !has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && !has本管断面) ||
                     (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && has本管断面) ||
                     (has桝断面 && 取付管断面Count == 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && is取付管先頭断面flg && !is取付管最終断面flg && has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg && has本管断面))
            {
                // Only the two long sides are cut. This covers middle sections (neither first nor
                // last) in every setup. It also covers sections beside a 桝 at least as wide as the
                // trench in the listed combinations, and a non-first last section when both 桝 and
                // 本管 exist. Example: 4.0 − 0.1 = 3.9.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
            }else if(has桝断面 && 取付管断面Count > 1 && 桝部掘削幅 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                // Reached by the first of several sections when the 桝 is narrower than this
                // trench. When isL桝 and is舗装切断延長Zero are both true, the extra strip is not added.
                if(isL桝 && is舗装切断延長Zero)
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                    計算式_文字 = "掘削延長×2－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // The end is cut only over the part of the trench wider than the 桝. With width
                    // 0.8 and 桝 width 0.6: 4.0 + 0.2 − 0.1 = 4.1.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + (計算諸元.掘削幅 - 桝部掘削幅) - 控除長;
                    計算式_文字 = "掘削延長×2＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{桝部掘削幅.ConvertTo3DP_Str_計算用()})－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
            }
            else if (has桝断面 && 取付管断面Count == 1 && 桝部掘削幅 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                // The single-section variant of the previous case: a narrower 桝 and the only,
                // first section. Its L桝 fallback still adds one full width, unlike the
                // multi-section case.
                if (isL桝 && is舗装切断延長Zero)
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // Adds a full width for the far end plus the overhang beside the 桝. Example:
                    // 4.0 + 0.8 + 0.2 − 0.1 = 4.9.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 + (計算諸元.掘削幅 - 桝部掘削幅) - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}＋({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{桝部掘削幅.ConvertTo3DP_Str_計算用()})－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
            }
            else
            {
                // Fallback: only the long sides are cut. For example, the first of several
                // sections with no 桝 matches none of the branches above and lands here, with or
                // without a 本管.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
            }
            // 式 joins the word formula, a line break, the numeric formula and the note. The note
            // is empty unless the ILB/特B path set it, so a trailing space remains in that case.
            list.Add(new 舗装版切断工()
            {
                Key = 計算Key,
                タイプ = 切断Prefix + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + Environment.NewLine+$"{計算式_数式} {切断注記文言}",
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                CIVILコード = 単価.CIVILコード,
            });
            // Always returns exactly one row.
            return list;
        }

        /// <summary>
        /// Builds the cutting row and an As disposal row for sloped cutting. It uses the same
        /// prefix selection and the same branch chain as 舗装版切断工List作成, so a change to either chain
        /// has to be mirrored here to keep the two lengths in step.
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元, bool is取付管先頭断面flg, bool is取付管最終断面flg, string 桝_掘削幅, bool has桝断面, int 取付管断面Count, bool has本管断面, bool isL桝, bool is舗装切断延長Zero)
        {
            var list = new List<舗装版切断工_斜め切断>();
            // 斜め切断タイプCODE=0:なし 0以外はあり
            if (item.斜め切断タイプCODE.Equals(0))
            {
                // No price lookups are made when there is no sloped cut; callers get an empty
                // list, not null.
                return list;
            }
            // 本管最終　最晩で計上なし
            if (is取付管最終断面flg && has本管断面)
            {
                // Both rows are skipped here, including the disposal row, because it depends on
                // the cut length computed later.
                return list;
            }

            // The disposal price is always looked up with "As", whatever cut prefix is chosen
            // below. Unlike the cutting lookup, it also uses 施工区分CODE.
            var アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
            var 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            var 桝部掘削幅 = 桝_掘削幅.ConvertToDecimal();
            decimal 厚;
            decimal 切断延長;
            string 計算式_文字;
            string 計算式_数式;
            string 切断注記文言 = "";
            string 切断Prefix;
            CommonConst.計算Key 計算Key;
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                切断Prefix = "Co";
                計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    切断注記文言 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    切断注記文言 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                切断Prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
                if (切断Prefix.Equals("As"))
                {
                    厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    計算Key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }

            }
            var 単価 = 単価Util.単価情報の取得_舗装切断工(切断Prefix, 厚, item.単価区分CODE);

            // The conditions and formulas are the same as in 舗装版切断工List作成; the resulting 切断延長 also
            // drives the disposal quantity below.
            if (!has桝断面 && 取付管断面Count == 1 && !has本管断面)
            {
                // Example: length 2.0, width 0.8 and 控除長 0.1 give 4.0 + 1.6 − 0.1 = 5.5.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算Util.延長計算(計算諸元.掘削幅, 2) - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅×2－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";

            }
            else if ((!has桝断面 && 取付管断面Count == 1 && !has本管断面) ||
                    (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg && !has本管断面) ||
                    (has桝断面 && 取付管断面Count == 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && has桝断面 && !has本管断面) ||
                    (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg && !has本管断面) ||
                    (!has桝断面 && 取付管断面Count == 1 && has本管断面) ||
                    (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && has本管断面))
            {
                // The width is added once for a single closed end. The cases are identical to the
                // matching branch in 舗装版切断工List作成.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
            }
            else if ((!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && !has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && has桝断面 && !has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && !has本管断面) ||
                     (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && has本管断面) ||
                     (has桝断面 && 取付管断面Count == 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && 桝部掘削幅 >= 計算諸元.掘削幅 && is取付管先頭断面flg && !is取付管最終断面flg && has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg && has本管断面) ||
                     (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg && has本管断面))
            {
                // Only the long sides are cut: middle sections and the listed wide-桝 and 本管
                // combinations.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
            }
            else if (has桝断面 && 取付管断面Count > 1 && 桝部掘削幅 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                // This is the first of several sections with a 桝 narrower than the trench. The L桝
                // / zero-length pair drops the overhang strip.
                if (isL桝 && is舗装切断延長Zero)
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                    計算式_文字 = "掘削延長×2－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // Only the trench width beyond the 桝 width is added. Example: 4.0 + (0.8 −
                    // 0.6) − 0.1 = 4.1.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + (計算諸元.掘削幅 - 桝部掘削幅) - 控除長;
                    計算式_文字 = "掘削延長×2＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{桝部掘削幅.ConvertTo3DP_Str_計算用()})－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
            }
            else if (has桝断面 && 取付管断面Count == 1 && 桝部掘削幅 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                if (isL桝 && is舗装切断延長Zero)
                {
                    // The single-section L桝 fallback still counts one full width.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // Example: 4.0 + 0.8 + 0.2 − 0.1 = 4.9.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 + (計算諸元.掘削幅 - 桝部掘削幅) - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}＋({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{桝部掘削幅.ConvertTo3DP_Str_計算用()})－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
                }
            }
            else
            {
                // Fallback for every combination not matched above, such as the first of several
                // sections with no 桝.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";
            }
            // This cutting row is built exactly as in 舗装版切断工List作成, including the ILB/特B note in
            // 式.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 計算Key,
                タイプ = 切断Prefix + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + Environment.NewLine + $"{計算式_数式} {切断注記文言}",
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                CIVILコード = 単価.CIVILコード,
            });

            // The default thickness depends only on the type code: 1 gives 0.10, and any other
            // non-zero code gives 0.15 (0 has already returned).
            var 斜め切断厚 = item.斜め切断タイプCODE.Equals(1) ? decimal.Parse("0.10") : decimal.Parse("0.15");
            // A non-blank 斜め切断厚 on the section overrides the type default, so an explicit entry
            // always wins.
            if (!string.IsNullOrWhiteSpace(item.斜め切断厚))
            {
                斜め切断厚 = item.斜め切断厚.ConvertToDecimal();
            }
            // Despite its name, 断面積 is the cut length from the branch above; the formula text
            // labels it 切断延長.
            var 断面積 = 切断延長;
            // Shown as As厚×As厚×切断延長/2. With thickness 0.10 and length 5.5: 0.10 × 0.10 × 5.5 / 2 =
            // 0.0275.
            var 処分工数量 = 計算Util.体積計算(斜め切断厚, 斜め切断厚, 断面積) / 2;
            string 処分計算式_文字 = "As厚×As厚×切断延長/2";
            string 処分計算式_数式 = $"{斜め切断厚.ConvertTo3DP_Str_計算用()}×{斜め切断厚.ConvertTo3DP_Str_計算用()}×{断面積.ConvertTo3DP_Str_計算用()}/2＝{処分工数量.ConvertTo3DP_Str_計算用()}";
            // The disposal row always uses the As disposal key and type label, and the price
            // fetched before the branches.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = 処分計算式_文字,
                計算式_数式 = 処分計算式_数式,
                式 = 処分計算式_文字 + Environment.NewLine + $"{処分計算式_数式}",
                計算値 = 処分工数量.ConvertTo3DP_Str_計算用(),
                単位 = アスコン等処分工単価.単位,
                単価 = アスコン等処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスコン等処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = アスコン等処分工単価.CIVILコード,
            });

            // Returns either nothing or exactly two rows: the cut, then its disposal.
            return list;
        }
        /// <summary>
        /// Adds a pair of rows (work and disposal) for each material found in the surface and base
        /// layers. The four checks are independent, so a composition with several materials gets
        /// several pairs, in the order As, Co, 特B, ILB. A composition with none gives an empty
        /// list.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            var list = new List<舗装版破砕工>();

            // As
            var As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
            // Both thicknesses and quantities are computed before the material checks. They only
            // reach the output inside the matching branch.
            var As量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, As厚);
            // Co
            var Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
            var Co量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Co厚);

            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE))
            {
                // The As breaking price is keyed by prefix and thickness with the fixed 計算タイプ
                // 桝_取付管_本管補修工 and a false flag.
                var 単価 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.桝_取付管_本管補修工, false);
                var アスコン処分単価 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
                // The breaking row's value is the breaking area itself. Its numeric formula is
                // empty, so 式 shows only the word line.
                var 計算式_文字 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = "As舗装版破砕",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}",
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価.CIVILコード,
                });

                // The disposal volume is area times As thickness. For example, 1.3 × 0.05 = 0.065.
                var 処分_計算式_文字 = "舗装版破砕面積×As厚";
                var 処分_計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{As量.ConvertTo3DP_Str_計算用()}";
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = 処分_計算式_文字,
                    計算式_数式 = 処分_計算式_数式,
                    式 = $"{処分_計算式_文字}" + Environment.NewLine + $"{処分_計算式_数式}",
                    計算値 = As量.ConvertTo3DP_Str_計算用(),
                    単位 = アスコン処分単価.単位,
                    単価 = アスコン処分単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン処分単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アスコン処分単価.CIVILコード,
                });
            }

            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE))
            {
                // Reinforced concrete switches both the breaking and the disposal lookups to the
                // "Co有筋" prefix; otherwise plain "Co" is used.
                var 鉄筋有舗装版Prefix = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE) ? "Co有筋" : "Co";
                var 単価 = 単価Util.単価情報の取得_舗装版破砕工(鉄筋有舗装版Prefix, Co厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.桝_取付管_本管補修工, false);
                var 処分単価 = 単価Util.単価情報の取得_アスコン等処分工(鉄筋有舗装版Prefix, item.単価区分CODE, item.施工区分CODE);
                var 計算式_文字 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}",
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価.CIVILコード,
                });

                // Example: area 1.3 and Co thickness 0.15 give 0.195.
                var 処分_計算式_文字 = "舗装版破砕面積×Co厚";
                var 処分_計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{Co厚.ConvertTo3DP_Str_計算用()}＝{Co量.ConvertTo3DP_Str_計算用()}";
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = 処分_計算式_文字,
                    計算式_数式 = 処分_計算式_数式,
                    式 = $"{処分_計算式_文字}" + Environment.NewLine + $"{処分_計算式_数式}",
                    計算値 = Co量.ConvertTo3DP_Str_計算用(),
                    単位 = 処分単価.単位,
                    単価 = 処分単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 処分単価.CIVILコード,
                });
            }

            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                // The 特B breaking price comes from the concrete-demolition lookup without a
                // thickness. Its disposal price is fixed to "Co".
                var 単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var 処分単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                var 特B厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);

                var 計算式_文字 = "舗装版破砕面積×特殊ブロック厚";
                // Unlike the As and Co breaking rows, the 特B work value is a volume (area × 特B厚).
                // The same product is recomputed for the formula and for both rows.
                var 計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{特B厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用()}";
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価.CIVILコード,
                });
                // The disposal quantity equals the demolition volume. Only the word formula is
                // shown, and the numeric formula is empty.
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = string.Format($"アスコン等処分工＝Coこわし量"),
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 処分単価.単位,
                    単価 = 処分単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分単価.CIVILコード),
                    CIVILコード = 処分単価.CIVILコード,
                });
            }

            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE))
            {
                // ILB follows the same pattern as 特B: a concrete-demolition price with no
                // thickness, and "Co" disposal.
                var 単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var 処分単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                var ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);

                var 計算式_文字 = "舗装版破砕面積×インターロッキング厚";
                // Example: area 1.3 and ILB thickness 0.06 give 0.078. That volume is used for
                // both the demolition and the disposal rows.
                var 計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{ILB厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, ILB厚).ConvertTo3DP_Str_計算用()}";
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価.CIVILコード,
                });
                list.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = string.Format($"アスコン等処分工＝Coこわし量"),
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 処分単価.単位,
                    単価 = 処分単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分単価.CIVILコード),
                    CIVILコード = 処分単価.CIVILコード,
                });
            }

            return list;
        }

        /// <summary>
        /// Delegates to the base class, passing the section's codes, the breaking area and the
        /// pavement composition.
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            return 掘削工_路盤砕石List作成(item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE, item.復旧タイプCODE, 計算諸元.舗装版破砕面積, item.舗装構成);
        }

        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            var list = new List<掘削工_路盤掘削_遮断砂>();

            // A zero 遮断砂 thickness means there is no such layer. The method returns an empty list
            // before any price lookup.
            var 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
            if (遮断砂厚.Equals(decimal.Zero))
            {
                return list;
            }
            // The excavated volume is breaking area times 遮断砂厚. For example, 1.3 × 0.10 = 0.13.
            var 掘削量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);
            var 遮断砂Tan砕石の掘削工単価 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
            // Disposal pricing uses the "遮断砂" label together with 発生土処分方法CODE, so the disposal
            // method changes the price but not the quantity.
            var 発生土処分工単価 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            var 計算式_文字 = $"舗装版破砕面積×遮断砂厚";
            var 計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            list.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = "遮断砂掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 遮断砂Tan砕石の掘削工単価.単位,
                単価 = 遮断砂Tan砕石の掘削工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(遮断砂Tan砕石の掘削工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 遮断砂Tan砕石の掘削工単価.CIVILコード,
            });
            // The disposal row repeats the excavation volume and shows only the word formula.
            list.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = $"発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = string.Format($"発生土処分工＝遮断砂掘削量"),
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工単価.単位,
                単価 = 発生土処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価.CIVILコード,
            });

            return list;
        }

        /// <summary>
        /// Returns four rows: 路床 excavation, soil disposal, a "管控除" heading, and the pipe-deduction
        /// detail. The per-metre deduction depends on 既設取付管CODE and 施工単価使用.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, bool 施工単価使用, int 既設取付管CODE, 舗装_計算諸元 計算諸元)
        {
            var list = new List<掘削工_路床掘削>();

            var m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, 施工単価使用);
            // 管控除 is computed from item.掘削延長 as a string. The detail row shows it as m当り控除量×掘削延長.
            var 管控除 = 管控除の計算(m当り掘削埋戻控除量, item.掘削延長);

            var 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // The depth excludes 既設舗装厚, and both deductions are subtracted. For example: 1.6 ×
            // (1.2 − 0.1) = 1.76, and subtracting a 管控除 of 0.05 and a 掘削控除量 of 0 leaves 1.71.
            // Nothing clamps the result, so large deductions can make it negative.
            var 掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 既設舗装厚) - 管控除 - 掘削控除量;

            var 路床掘削の掘削工単価 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            var 発生土処分工単価 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            var 計算式_文字 = $"掘削面積×(平均掘削深－既設舗装厚)－管控除－掘削控除量";
            var 計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            list.Add(new 掘削工_路床掘削()
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削の掘削工単価.単位,
                単価 = 路床掘削の掘削工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削の掘削工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削の掘削工単価.CIVILコード,
            });
            // The disposal quantity equals the 路床 excavation volume. The price depends on
            // 発生土処分方法CODE.
            list.Add(new 掘削工_路床掘削()
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = $"発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = string.Format($"発生土処分工＝路床掘削量"),
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工単価.単位,
                単価 = 発生土処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価.CIVILコード,
            });

            // A non-editable heading row that has only 式 set. It precedes the deduction detail
            // that follows.
            list.Add(new 掘削工_路床掘削 { 変更不可行フラグ = true, 式 = "管控除" });
            var 計算式_管控除_文字 = $"m当り控除量×掘削延長＝{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            var 計算式_管控除_数式 = string.Empty;
            // The detail row has no 計算値 or price. It carries the key, the text and the volume
            // unit, and is marked non-editable.
            list.Add(new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.既設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "既設取付管",
                計算式_文字 = 計算式_管控除_文字,
                計算式_数式 = 計算式_管控除_数式,
                式 = $"{計算式_管控除_文字}",
                単位 = 精算システム_維持補修.Const.単位.体積,
            });

            return list;
        }

        /// <summary>
        /// Mirrors 路床掘削 for backfill. It uses 新設取付管CODE, passes an extra true to the deduction
        /// lookup, uses 新設舗装厚 instead of 既設舗装厚, and uses 埋戻面積.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item,bool 施工単価使用, int 新設取付管CODE, 舗装_計算諸元 計算諸元)
        {
            var list = new List<埋戻工>();

            var m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用, true);
            var 管控除 = 管控除の計算(m当り掘削埋戻控除量,item.掘削延長);

            var 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            // Example: 1.6 × (1.2 − 0.15) = 1.68, and subtracting a 管控除 of 0.05 and a 埋戻控除量 of 0
            // gives 1.63.
            var 埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 新設舗装厚) - 管控除 - 埋戻控除量;

            var 埋戻工単価 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // The transport price depends on 改良土運搬方法CODE and 施工区分CODE as well as 単価区分CODE.
            var 改良土運搬工単価 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            var 計算式_文字 = $"埋戻面積×(平均掘削深－新設舗装厚)－管控除－埋戻控除量";
            // The 埋戻控除量 in the numeric text is formatted from the raw string with
            // StrConvertTo3DP_Str, while the calculation uses the decimal from ConvertToDecimal.
            var 計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{新設舗装厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";

            list.Add(new 埋戻工()
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工単価.CIVILコード,
            });
            // The transport quantity equals the backfill volume. This row sets no タイプ.
            list.Add(new 埋戻工()
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = string.Format($"埋戻運搬工＝埋戻工"),
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工単価.単位,
                単価 = 改良土運搬工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工単価.CIVILコード,
            });

            // Non-editable heading, followed by the new-pipe deduction detail, which has no value
            // or price.
            list.Add(new 埋戻工 { 変更不可行フラグ = true, 式 = "管控除" });
            var 計算式_管控除_文字 = $"m当り控除量×掘削延長＝{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            var 計算式_管控除_数式 = string.Empty;
            list.Add(new 埋戻工
            {
                Key = CommonConst.計算Key.新設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = 計算式_管控除_文字,
                計算式_数式 = 計算式_管控除_数式,
                式 = $"{計算式_管控除_文字}",
                単位 = Const.単位.体積,
            });

            return list;
        }

        public List<復旧> 復旧List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            return new List<復旧>();
        }
    }
}
