/*
 * Builds the 舗装版切断工 rows for a 桝上部 calculation in the 即日仮復旧 service: one list for straight cuts,
 * and one for oblique cuts together with their asphalt disposal volume. Both methods first pick a
 * prefix ("As" or "Co"), a 計算Key and a cut thickness from the pavement build-up. They then choose
 * a length formula by 復旧方法: full restoration switches to the 本復旧 dimensions and the 舗装_ deduction
 * field. Each row carries the formula as text, as a filled-in expression and as a formatted
 * result, plus price data from 単価Util and 単価区分/施工区分 labels from the base class's 判定 methods.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Always returns the main pavement row. For 桝の種類CODE 1, 2, 8 or 9 with L形側溝_L形こわしCODE 1,
        /// it adds two non-editable header rows and an L形部 row, four rows in all.
        /// </summary>
        private List<舗装版切断工> 舗装版切断工List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            var list = new List<舗装版切断工>();
            string タイプ;
            decimal 切断厚;
            CommonConst.計算Key code;
            string メモ文 = "";
            string 清算値 = "";
            // When surface layer 1 contains ILB or 特B, the row is priced as a Co cut at the block
            // thickness. 清算値 is set to "0", and a memo saying it is not counted is later appended
            // to 式.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                タイプ = "Co";
                code = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                清算値 = "0";
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
                {
                    切断厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    メモ文 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    切断厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    メモ文 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                // Otherwise the surface-layer prefix decides. Anything other than "As" takes the
                // Co thickness and Co key.
                タイプ = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.舗装_復旧方法CODE);
                if (タイプ.Equals("As"))
                {
                    切断厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    code = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    切断厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    code = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            // Both deduction inputs are converted up front. The 舗装_ value is used only under 完全復旧,
            // and the other value under every other 復旧方法.
            var 舗装切断控除_数値 = item.舗装切断控除.ConvertToDecimal();
            var 舗装_舗装切断控除_数値 = item.舗装_舗装切断控除.ConvertToDecimal();

            // 舗装版切断工の数値作成
            var 数量 = 計算諸元.掘削幅 + (計算諸元.舗装部延長 * 2.0M) - 舗装切断控除_数値;

            var 計算前計算式 = "";
            var 計算前計算式数式 = "";
            // Stays 0 unless the L形部 row is built.
            decimal L形部幅;
            L形部幅 = 0;

            // マスター情報の取得
            var tani_data = 単価Util.単価情報の取得_舗装切断工(タイプ, 切断厚, item.単価区分CODE);

            // These 桝の種類 codes use width plus twice the pavement length. For example, 掘削幅 1.200,
            // 舗装部延長 0.500 and a deduction of 0.300 give 1.200 + 1.000 − 0.300 = 1.900. Other codes
            // fall to the else branch, which uses the perimeter.
            if (item.桝の種類CODE == 1 ||
                item.桝の種類CODE == 2 ||
                item.桝の種類CODE == 8 ||
                item.桝の種類CODE == 9)
            {
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    数量 = 計算諸元.本復旧_掘削幅 + (計算諸元.舗装部延長 * 2.0M) - 舗装_舗装切断控除_数値;
                    // The text formulas include the "－切断控除長" term only when the deduction input is
                    // non-blank. The numeric 数量 above always subtracts the converted value.
                    if (string.IsNullOrWhiteSpace(item.舗装_舗装切断控除))
                    {
                        計算前計算式 = "舗装版切断工＝本復旧掘削幅＋舗装部延長×2";
                        計算前計算式数式 = string.Format("{0}＋{1}×2＝{2}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        計算前計算式 = "舗装版切断工＝本復旧掘削幅＋舗装部延長×2－切断控除長";
                        計算前計算式数式 = string.Format("{0}＋{1}×2－{2}＝{3}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), item.舗装_舗装切断控除.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                }
                else
                {
                    数量 = 計算諸元.掘削幅 + (計算諸元.舗装部延長 * 2.0M) - 舗装切断控除_数値;
                    if (string.IsNullOrWhiteSpace(item.舗装切断控除))
                    {
                        計算前計算式 = "舗装版切断工＝掘削幅＋舗装部延長×2";
                        計算前計算式数式 = string.Format("{0}＋{1}×2＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        計算前計算式 = "舗装版切断工＝掘削幅＋舗装部延長×2－切断控除長";
                        計算前計算式数式 = string.Format("{0}＋{1}×2－{2}＝{3}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), item.舗装切断控除.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                }

                // When the L形 gutter is broken out (code 1), a non-editable "舗装部" header row goes
                // before the pavement row, and the L形部 header and row follow it.
                if (item.L形側溝_L形こわしCODE == 1)
                {
                    list.Add(new 舗装版切断工
                    {
                        式 = "舗装部",
                        変更不可行フラグ = true
                    });
                }
                // Inside this branch the key is remapped to its 舗装部 variant. A Co key becomes
                // Co_舗装部, and any other key, that is the As one, becomes As_舗装部.
                if (code == CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工)
                {
                    code = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工_舗装部;
                }
                else
                {
                    code = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工_舗装部;
                }
                // タイプ puts a newline between "<prefix>切断" and the work name. 式 joins the text
                // formula, a newline, the numeric formula and, after a space, the memo, so the
                // ILB/特B memo shows here.
                list.Add(new 舗装版切断工
                {
                    Key = code,
                    タイプ = タイプ + "切断" + Environment.NewLine + "舗装版切断工",
                    計算式_文字 = 計算前計算式,
                    計算式_数式 = 計算前計算式数式,
                    式 = $"{計算前計算式}{Environment.NewLine}{計算前計算式数式} {メモ文}",
                    計算値 = 数量.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    清算値 = 清算値,
                    単位 = tani_data.単位,
                    単価 = tani_data.単価コード,
                    単価名称 = tani_data.名称 + tani_data.形状,
                    CIVILコード = tani_data.CIVILコード
                });
                // L形撤去チェック
                if (item.L形側溝_L形こわしCODE == 1)
                {
                    list.Add(new 舗装版切断工
                    {
                        式 = "L形部",
                        変更不可行フラグ = true
                    });
                   // The L形部 is always priced as a Co cut. Its thickness combines the block
                   // thickness and the base Co thickness, both converted from input strings,
                   // through 計算Util.合算.
                   var 切断厚2 = 計算Util.合算(item.L形側溝_ブロック厚.ConvertToDecimal(), item.L形側溝_基礎Co厚.ConvertToDecimal());
                    var tani_data2 = 単価Util.単価情報の取得_舗装切断工("Co", 切断厚2, item.単価区分CODE);
                    // The length is twice the L形幅, e.g. 0.350 gives 0.700. The pavement row's メモ文
                    // and 清算値 are reused, so an ILB/特B pavement also gives this row "0".
                    L形部幅 = 計算諸元.L形幅 * 2.0M;

                    計算前計算式 = string.Format("舗装切断工＝L形部幅×2");
                    計算前計算式数式 = string.Format("{0}×2＝{1}", 計算諸元.L形幅.ConvertTo3DP_Str_計算用(), L形部幅.ConvertTo3DP_Str_計算用());
                    code = CommonConst.計算Key.桝上部_舗装版切断工_Co切断舗装版切断工_L形部;
                    list.Add(new 舗装版切断工
                    {
                        Key = code,
                        タイプ = "Co" + "切断" + Environment.NewLine + "舗装版切断工",
                        計算式_文字 = 計算前計算式,
                        計算式_数式 = 計算前計算式数式,
                        式 = $"{計算前計算式}{Environment.NewLine}{計算前計算式数式} {メモ文}",
                        計算値 = L形部幅.ConvertTo3DP_Str_計算用(),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        清算値 = 清算値,
                        単位 = tani_data2.単位,
                        単価 = tani_data2.単価コード,
                        単価名称 = tani_data2.名称 + tani_data2.形状,
                        CIVILコード = tani_data2.CIVILコード
                    });
                }
            }
            else
            {
                // All other 桝の種類 codes use (width + length) × 2 minus the deduction. For example,
                // (1.200 + 0.800) × 2 − 0 = 4.000.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    数量 = (計算諸元.本復旧_掘削幅 + 計算諸元.本復旧_掘削延長) * 2.0M - 舗装_舗装切断控除_数値;
                    if (string.IsNullOrWhiteSpace(item.舗装_舗装切断控除))
                    {
                        計算前計算式 = "舗装版切断工＝(本復旧掘削幅＋本復旧掘削延長)×2";
                        計算前計算式数式 = string.Format("({0}＋{1})×2＝{2}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        計算前計算式 = "舗装版切断工＝(本復旧掘削幅＋本復旧掘削延長)×2－切断控除長";
                        計算前計算式数式 = string.Format("({0}＋{1})×2－{2}＝{3}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(), item.舗装_舗装切断控除.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                }
                else
                {
                    数量 = (計算諸元.掘削幅 + 計算諸元.掘削延長) * 2.0M - 舗装切断控除_数値;
                    if (string.IsNullOrWhiteSpace(item.舗装切断控除))
                    {
                        計算前計算式 = "舗装版切断工＝(掘削幅＋掘削延長)×2";
                        計算前計算式数式 = string.Format("({0}＋{1})×2＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                    else
                    {
                        計算前計算式 = "舗装版切断工＝(掘削幅＋掘削延長)×2－切断控除長";
                        計算前計算式数式 = string.Format("({0}＋{1})×2－{2}＝{3}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), item.舗装切断控除.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 数量.ConvertTo3DP_Str_計算用());
                    }
                }
                // Only one row is added here. It uses the unremapped key from the prefix choice,
                // and no L形 rows are added whatever L形こわしCODE holds.
                list.Add(new 舗装版切断工
                {
                    Key = code,
                    タイプ = タイプ + "切断" + Environment.NewLine + "舗装版切断工",
                    計算式_文字 = 計算前計算式,
                    計算式_数式 = 計算前計算式数式,
                    式 = $"{計算前計算式}{Environment.NewLine}{計算前計算式数式} {メモ文}",
                    計算値 = 数量.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    清算値 = 清算値,
                    単位 = tani_data.単位,
                    単価 = tani_data.単価コード,
                    単価名称 = tani_data.名称 + tani_data.形状,
                    CIVILコード = tani_data.CIVILコード
                });
            }
            return list;
        }

        /// <summary>
        /// 舗装版切断工＿斜め
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Returns null here but an empty list when no type is chosen, which lets the two cases
            // be told apart.
            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.舗装_復旧方法CODE) == false)
            { return null; }

            // 入力情報がない場合はReturn
            var list = new List<舗装版切断工_斜め切断>();
            // 斜め切断タイプCODE 0 means no oblique cut. The check runs before any price lookup.
            if (item.斜め切断タイプCODE.Equals (0)) { return list; }

            // 処分単価データの取得
            var kijunmen_tani_data = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
            // Only the non-舗装_ deduction is converted here. The 完全復旧 branch converts 舗装_舗装切断控除
            // inline.
            var 切断控除長数値 = item.舗装切断控除.ConvertToDecimal();

            decimal 切断厚;
            decimal 切断延長;
            string 計算前計算式;
            string 計算前計算式数式;
            CommonConst.計算Key code;
            string prefix;
            var メモ文 = "";

            // Uses the same prefix choice as the straight-cut method, but the ILB/特B case takes
            // the As斜め切断工 key, while the other cases take the straight-cut As or Co keys. The memo
            // set here is appended to the first row's 式.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                prefix = "Co";
                code = CommonConst.計算Key.舗装版切断工_As斜め切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
                {
                    切断厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    メモ文 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    切断厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    メモ文 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.舗装_復旧方法CODE);
                if (prefix.Equals("As"))
                {
                    切断厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    code = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    切断厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    code = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }
            // The cut row's price depends only on 斜め切断タイプCODE and 単価区分CODE, not on the prefix or
            // the thickness.
            var tani_data = 単価Util.単価情報の取得_舗装切断工_斜め(item.斜め切断タイプCODE, item.単価区分CODE);
            // There is no 桝の種類 branch here, so the length is always width plus twice the pavement
            // length. Multiplication binds first: 1.200 + 0.500 × 2.0 = 2.200 before the
            // deduction.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                切断延長 = 計算諸元.本復旧_掘削幅 + 計算諸元.舗装部延長 * 2.0M - item.舗装_舗装切断控除.ConvertToDecimal();
                if (string.IsNullOrWhiteSpace(item.舗装_舗装切断控除))
                {
                    計算前計算式 = "舗装版切断工＝本復旧掘削幅＋舗装部延長×2";
                    計算前計算式数式 = string.Format("{0}＋{1}×2＝{2}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), 切断延長.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    計算前計算式 = "舗装版切断工＝本復旧掘削幅＋舗装部延長×2－切断控除長";
                    計算前計算式数式 = string.Format("{0}＋{1}×2－{2}＝{3}", 計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), item.舗装_舗装切断控除.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 切断延長.ConvertTo3DP_Str_計算用());
                }
            }
            else
            {
                切断延長 = 計算諸元.掘削幅 + 計算諸元.舗装部延長 * 2.0M - 切断控除長数値;
                if (string.IsNullOrWhiteSpace(item.舗装切断控除))
                {
                    計算前計算式 = "舗装版切断工＝掘削幅＋舗装部延長×2";
                    計算前計算式数式 = string.Format("{0}＋{1}×2＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), 切断延長.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    計算前計算式 = "舗装版切断工＝掘削幅＋舗装部延長×2－切断控除長";
                    計算前計算式数式 = string.Format("{0}＋{1}×2－{2}＝{3}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(), item.舗装切断控除.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 切断延長.ConvertTo3DP_Str_計算用());
                }
            }
            // The first row is the cut itself. Its 単価名称 is looked up from the CIVILコード rather than
            // built from name and shape.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = code,
                タイプ = prefix + "斜め切断",
                計算式_文字 = 計算前計算式,
                計算式_数式 = 計算前計算式数式,
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                式 = $"{計算前計算式}{Environment.NewLine}{計算前計算式数式} {メモ文}",
                単位 = tani_data.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = tani_data.単価コード,
                単価名称 = 単価Util.単価名称の取得(tani_data.CIVILコード),
                CIVILコード = tani_data.CIVILコード
            });
            decimal 斜め切断厚;
            // The default thickness is 0.15 for type 2 and 0.10 for any other non-zero type. A
            // non-blank 斜め切断厚 input overrides either value.
            if (item.斜め切断タイプCODE.Equals(2))
            {
                斜め切断厚 = 0.15M;
            }
            else
            {
                斜め切断厚 = 0.10M;
            }

            if (string.IsNullOrWhiteSpace(item.斜め切断厚) == false)
            {
                斜め切断厚 = item.斜め切断厚.ConvertToDecimal();
            }

            // The disposal volume reuses the cut length just computed, including any deduction.
            var li = 切断延長;

            // The formula text presents this as thickness × thickness × length, halved. With type
            // 2, no override and a length of 1.900, that gives 0.15 × 0.15 × 1.900 / 2 = 0.021375
            // before formatting.
            var 
                斜め切断量 = 計算Util.体積計算(斜め切断厚, 斜め切断厚, li) / 2M;

            var kijunmen_tani = kijunmen_tani_data.単位;
            var 斜め切断量計算式 = string.Format("As厚×As厚×切断延長/2");
            var 斜め切断量計算式数式 = string.Format("{0}×{1}×{2}/2＝{3}", 斜め切断厚.ConvertTo3DP_Str_計算用(), 斜め切断厚.ConvertTo3DP_Str_計算用(), li.ConvertTo3DP_Str_計算用(), 斜め切断量.ConvertTo3DP_Str_計算用());

            // The second row is the As disposal. It is priced from the "As" disposal data fetched
            // at the top, which also used 施工区分CODE, and its 式 carries no memo.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = 斜め切断量計算式,
                計算式_数式 = 斜め切断量計算式数式,
                計算値 = 斜め切断量.ConvertTo3DP_Str_計算用(),
                式 = $"{斜め切断量計算式}{Environment.NewLine}{斜め切断量計算式数式}",
                単位 = kijunmen_tani,
                単価 = kijunmen_tani_data.単価コード,
                単価名称 = 単価Util.単価名称の取得(kijunmen_tani_data.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = kijunmen_tani_data.CIVILコード
            });
            // Exactly two rows are returned once a non-zero type is chosen.
            return list;
        }
    }
}
