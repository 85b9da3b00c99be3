/*
 * Builds the quantity basis for one basin-top repair entry and turns it into rows of formula text.
 * 計算諸元作成 reads the entered dimensions from 桝上部入力DataModel, looks up per-type deduction areas and
 * concrete break quantities in the CacheDataStore lists, and derives lengths and areas into one
 * 桝上部計算_計算諸元. 計算諸元List作成_L形 takes that object together with the same input item and formats each
 * derived value as a 計算諸元 row, showing its formula, its operands and its result through
 * ConvertTo3DP_Str_計算用. Many branches in both methods test whether 舗装_復旧方法CODE is 完全復旧, which
 * moves several rows onto the 本復旧 width and length and adds the 本復旧 paving deduction.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using unvell.ReoGrid;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Expects the 計算諸元 that 計算諸元作成 built for the same item. It computes nothing itself, so
        /// each result it shows is the value that method stored. Rows are appended in a fixed
        /// order, and each 式 joins a label, its operands and its result.
        /// </summary>
        private List<計算諸元> 計算諸元List作成_L形(桝上部計算_計算諸元 計算諸元,桝上部入力DataModel item)
        {
            var rt = new List<計算諸元>();

            // Under 完全復旧 the first row gets a second line with the 本復旧 width and length, because
            // several later rows for that method use them.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}{Environment.NewLine}" +
                    $"本復旧掘削幅＝{計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用()} 本復旧掘削延長＝{計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用()}",
                    単位 = Const.単位.長さm
                });
            else
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = Const.単位.長さm
                });

            // Matches how 計算諸元作成 chose the operand: L形幅 is taken from the 本復旧 length under 完全復旧
            // and from the excavation length otherwise.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部延長＝本復旧掘削延長－L形幅＝{計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                });
            }
            else
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部延長＝掘削延長－L形幅＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                });
            }
            // Added whether or not a type match supplied the lid size. With no match both factors
            // are 0, so it reads 0×0＝0.
            rt.Add(new 計算諸元
            {
                タイプ = "",
                式 = $"L桝蓋面積＝L桝蓋幅×L桝蓋長{Environment.NewLine}{計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()}×{計算諸元.L桝蓋長.ConvertTo3DP_Str_計算用()}＝{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });

            //L形判定L形幅を入力してなかったら表示しない
            if (!String.IsNullOrWhiteSpace(item.L形側溝_幅) && 計算諸元.L形幅 > 0)
            {
                // Shown only when L形幅 was entered and is above zero. The 完全復旧 text uses 本復旧掘削幅,
                // the same width 計算諸元作成 used for L形面積.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    rt.Add(new 計算諸元
                    {
                        タイプ = "",
                        式 = $"L形面積＝(本復旧掘削幅－L桝蓋幅)×L形幅{Environment.NewLine}({計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()})×{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
                else
                {
                    rt.Add(new 計算諸元
                    {
                        タイプ = "",
                        式 = $"L形面積＝(掘削幅－L桝蓋幅)×L形幅{Environment.NewLine}({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋幅.ConvertTo3DP_Str_計算用()})×{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }

            // Under 完全復旧 both paving deductions are grouped in parentheses and subtracted
            // together, e.g. 1.2×2.0－0.3－0.21－(0.1＋0.05)＝1.74.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装版破砕面積＝本復旧掘削幅×本復旧掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}－({計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用()}＋{計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用()})＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装版破砕面積＝掘削幅×掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            // Under 完全復旧 the excavation area is split into two rows. The 路盤 row also subtracts
            // 舗装面積控除 and the 路床 row does not. Both use the plain excavation width and length, not
            // the 本復旧 ones.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部掘削面積(路盤)＝掘削幅×掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部掘削面積_路盤.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                // Prints 舗装部掘削面積, which 計算諸元作成 also copies into 舗装部掘削面積_路床, so the two carry the
                // same number.
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部掘削面積(路床)＝掘削幅×掘削延長－L桝蓋面積－L形面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部掘削面積＝掘削幅×掘削延長－L桝蓋面積－L形面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            // Same in both methods, and repeats the excavation formula without the paving
            // deduction.
            rt.Add(new 計算諸元
            {
                タイプ = "",
                式 = $"舗装部埋戻面積＝掘削幅×掘削延長－L桝蓋面積－L形面積{Environment.NewLine}" +
                $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部埋戻面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });

            // The 表基層 row uses 本復旧 dimensions with both deductions. The following 路盤 row uses
            // excavation dimensions with only 舗装面積控除 and prints 舗装部復旧面積.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部復旧面積(表基層)＝本復旧掘削幅×本復旧掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}－({計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用()}＋{計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用()})＝{計算諸元.舗装部復旧面積_表基層.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部復旧面積(路盤)＝掘削幅×掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"舗装部復旧面積＝掘削幅×掘削延長－L桝蓋面積－L形面積－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            // L形こわしCODE 1 adds three rows: breaking/excavation, backfill and restoration, each
            // equal to L形面積. They do not check L形幅, so with a blank width they show 0.
            if (item.L形側溝_L形こわしCODE == 1)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"L形部破砕面積＝L形部掘削面積＝L形面積＝{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            if (item.L形側溝_L形こわしCODE == 1)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"L形部埋戻面積＝L形面積＝{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            if (item.L形側溝_L形こわしCODE == 1)
            {
                rt.Add(new 計算諸元
                {
                    タイプ = "",
                    式 = $"L形部復旧面積＝L形面積＝{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            //ブロック厚、共通管理基礎厚、砕石厚まで入力済なら
            if (!String.IsNullOrWhiteSpace(item.L形側溝_ブロック厚) && !String.IsNullOrWhiteSpace(item.L形側溝_基礎Co厚) && !String.IsNullOrWhiteSpace(item.L形側溝_砕石厚))
            {
                // Both checks must pass: the strings must be non-blank and each parsed thickness
                // must be non-zero, so one missing layer hides the row. 総厚 is their sum, e.g.
                // 0.15＋0.10＋0.10＝0.35.
                if (計算諸元.L形側溝_ブロック厚 != 0 && 計算諸元.L形側溝_基礎Co厚 != 0 && 計算諸元.L形側溝_砕石厚 != 0)
                {
                    rt.Add(new 計算諸元
                    {
                        タイプ = "",
                        式 = $"L形側溝 ブロック厚＝{計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()} 基礎Co厚＝{計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{計算諸元.L形側溝_砕石厚.ConvertTo3DP_Str_計算用()}{Environment.NewLine}総厚＝{計算諸元.L形側溝_総厚.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.長さm
                    });
                }
            }

            // The list always holds at least seven rows. Only the L形面積, L形こわし and thickness rows
            // are conditional.
            return rt;
        }

        //計算諸元作成
        private 桝上部計算_計算諸元 計算諸元作成(桝上部入力DataModel item)
        {
            var 補修範囲 = 0;

            // 補修範囲 in the master list is one less than the entered code, and codes of 0 or below
            // map to 0. For example, CODE 3 looks up 補修範囲 2, while CODE 1 and CODE 0 both look up
            // 0.
            if (item.補修範囲CODE > 0)
            {
                補修範囲 = item.補修範囲CODE - 1;
            }
            else
            {
                補修範囲 = 0;
            }

            //選択した桝種類と名称の紐づくレコードを取得
            var masterData = CacheDataStore.桝上部補修桝一覧List
                .Where(a => a.桝種類_code.Equals(item.桝の種類CODE))
                .FirstOrDefault();

            // 桝種類_code_補修範囲
            var 桝種類_code_補修範囲 = CacheDataStore.桝上部補修桝List
                .Where(a => a.桝種類_code == item.桝の種類CODE && a.補修範囲 == 補修範囲)
                .FirstOrDefault();

            // Both lookups above are dereferenced without a null check. The cache must hold a row
            // for the selected 桝の種類CODE, and a row for that code with the derived 補修範囲, or these
            // lines throw NullReferenceException.
            var 丸桝蓋外径 = masterData.丸桝蓋外径;
            var 蓋控除面積 = masterData.蓋控除面積;
            var 異形塊控除面積 = masterData.異形塊控除面積;
            // The break quantities come from the range-specific row and are only passed through to
            // the result; this method does no arithmetic with them.
            var 蓋Coこわし量 = Convert.ToDecimal(桝種類_code_補修範囲.蓋Coこわし量);
            var 縁塊_口環Coこわし量 = Convert.ToDecimal(桝種類_code_補修範囲.縁塊_口環Coこわし量);
            var 異形塊Coこわし量 = Convert.ToDecimal(桝種類_code_補修範囲.異形塊Coこわし量);
            var 底板Coこわし量 = Convert.ToDecimal(桝種類_code_補修範囲.底板Coこわし量);
            var Coこわし量合計 = Convert.ToDecimal(桝種類_code_補修範囲.Coこわし量合計);

            // Every area below is built from these parsed entries.
            var 掘削幅 = item.掘削幅.ConvertToDecimal();
            var 掘削延長 = item.掘削延長.ConvertToDecimal();
            var 掘削深 = item.掘削深.ConvertToDecimal();
            var 本復旧_掘削幅 = item.舗装_掘削幅.ConvertToDecimal();
            var 本復旧_掘削延長 = item.舗装_掘削延長.ConvertToDecimal();
            var 掘削埋戻控除 = item.掘削埋戻控除.ConvertToDecimal();

            // A missing match here is tolerated, unlike the two lookups above: L桝蓋長 and L桝蓋幅 fall
            // back to 0, which makes L桝蓋面積 0 as well.
            var 桝の種類 = CacheDataStore.桝List
                    .Where(a => a.タイプ == masterData.タイプ)
                    .FirstOrDefault();

            //L形幅
            var L形幅 = item.L形側溝_幅.ConvertToDecimal();
            //L桝蓋長
            var L桝蓋長 = 桝の種類 == null ? 0 : 桝の種類.L桝蓋長;

            //L桝蓋幅
            var L桝蓋幅 = 桝の種類 == null ? 0 : 桝の種類.L桝蓋幅; ;

            //L桝蓋幅 X L桝蓋長
            var L桝蓋面積 = L桝蓋幅 * L桝蓋長;

            //L形面積
            decimal L形面積 = default;

            //舗装部延長
            decimal 舗装部延長 = default;

            // Example under 完全復旧: 本復旧_掘削延長 2.0 and L形幅 0.5 give 2.0－0.5＝1.5.
            if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                舗装部延長 = 本復旧_掘削延長 - L形幅;
            }
            else
            {
                舗装部延長 = 掘削延長 - L形幅;
            }


            // A blank L形側溝_幅 forces L形面積 to 0, whatever ConvertToDecimal returns. The last two
            // branches are complements, so one of the three always sets the value.
            if (String.IsNullOrWhiteSpace(item.L形側溝_幅))
            {
                L形面積 = 0;
            }
            else if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                // Example: (1.2－0.5)×0.3＝0.21.
                L形面積 = (本復旧_掘削幅 - L桝蓋幅) * L形幅;
            }
            else if (item.舗装_復旧方法CODE != (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                L形面積 = (掘削幅 - L桝蓋幅) * L形幅;
            }

            var 舗装面積控除 = item.舗装面積控除.ConvertToDecimal();
            // The 舗装部 areas below deduct the L-type lid and gutter areas, while 復旧面積 and 復旧面積_表基層
            // deduct the master 蓋控除面積 instead. 舗装部埋戻面積 uses the same formula as 舗装部掘削面積.
            // 本復旧_舗装面積控除 enters only the 表基層 areas and the 完全復旧 breaking area.
            var 本復旧_舗装面積控除 = item.舗装_舗装面積控除.ConvertToDecimal();

            //舗装部掘削面積
            var 舗装部掘削面積 = 掘削幅 * 掘削延長 - L桝蓋面積 - L形面積;

            //舗装部掘削面積(路盤)
            var 舗装部掘削面積_路盤 = 掘削幅 * 掘削延長 - L桝蓋面積 - L形面積 - 舗装面積控除;

            //舗装部埋戻面積
            var 舗装部埋戻面積 = 掘削幅 * 掘削延長 - L桝蓋面積 - L形面積;

            //舗装部復旧面積
            var 舗装部復旧面積 = 掘削幅 * 掘削延長 - L桝蓋面積 - L形面積 - 舗装面積控除;

            //舗装部復旧面積(表基層)
            var 舗装部復旧面積_表基層 = 本復旧_掘削幅 * 本復旧_掘削延長 - L桝蓋面積 - L形面積 - 舗装面積控除 - 本復旧_舗装面積控除;

            //復旧面積
            var 復旧面積 = 掘削幅 * 掘削延長 - 蓋控除面積 - 舗装面積控除;

            //復旧面積_表基層
            var 復旧面積_表基層 = 本復旧_掘削幅 * 本復旧_掘削延長 - 蓋控除面積 - 舗装面積控除 - 本復旧_舗装面積控除;

            //L形側溝_ブロック厚
            var L形側溝_ブロック厚 = item.L形側溝_ブロック厚.ConvertToDecimal();

            //L形側溝_基礎Co厚
            var L形側溝_基礎Co厚 = item.L形側溝_基礎Co厚.ConvertToDecimal();

            //L形側溝_砕石厚
            var L形側溝_砕石厚 = item.L形側溝_砕石厚.ConvertToDecimal();

            //L形側溝_総厚
            var L形側溝_総厚 = L形側溝_ブロック厚 + L形側溝_基礎Co厚 + L形側溝_砕石厚;

            //掘削面積
            decimal 掘削面積 = default;

            //掘削面積_路盤
            decimal 掘削面積_路盤 = default;

            //埋戻面積
            decimal 埋戻面積 = default;

            // Tests the raw 補修範囲CODE, not the shifted 補修範囲. Codes 0 and 1 deduct 蓋控除面積, code 2
            // deducts 異形塊控除面積, and any other code leaves all three areas at 0. 掘削面積_路盤 is set only
            // under 完全復旧 and stays 0 otherwise.
            if (item.補修範囲CODE <= 1)
            {
                掘削面積 = 掘削幅 * 掘削延長 - 蓋控除面積;
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    掘削面積_路盤 = 掘削幅 * 掘削延長 - 蓋控除面積 - 舗装面積控除;
                }
                埋戻面積 = 掘削幅 * 掘削延長 - 蓋控除面積;
            }
            else if (item.補修範囲CODE == 2)
            {
                掘削面積 = 掘削幅 * 掘削延長 - 異形塊控除面積;
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    掘削面積_路盤 = 掘削幅 * 掘削延長 - 異形塊控除面積 - 舗装面積控除;
                }
                埋戻面積 = 掘削幅 * 掘削延長 - 異形塊控除面積;
            }

            //舗装版破砕面積
            decimal 舗装版破砕面積 = default;

            //桝の種類判定
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                // Codes 1, 2, 8 and 9 deduct the L-type lid and gutter areas, and every other type
                // deducts the master 蓋控除面積. 完全復旧 also switches to 本復旧 dimensions and subtracts
                // 本復旧_舗装面積控除.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    舗装版破砕面積 = 本復旧_掘削幅 * 本復旧_掘削延長 - L桝蓋面積 - L形面積 - 舗装面積控除 - 本復旧_舗装面積控除;
                }
                else
                {
                    舗装版破砕面積 = 掘削幅 * 掘削延長 - L桝蓋面積 - L形面積 - 舗装面積控除;
                }
            }
            else
            {
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // Example: 1.2×2.0－0.25－0.1－0.05＝2.0.
                    舗装版破砕面積 = 本復旧_掘削幅 * 本復旧_掘削延長 - 蓋控除面積 - 舗装面積控除 - 本復旧_舗装面積控除;
                }
                else
                {
                    舗装版破砕面積 = 掘削幅 * 掘削延長 - 蓋控除面積 - 舗装面積控除;
                }
            }

            // 舗装部掘削面積_路床 receives the same value as 舗装部掘削面積. The master and range values are
            // copied through unchanged, so callers can read them beside the derived areas.
            return new 桝上部計算_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                掘削深 = 掘削深,
                本復旧_掘削幅 = 本復旧_掘削幅,
                本復旧_掘削延長 = 本復旧_掘削延長,
                掘削面積 = 掘削面積,
                掘削面積_路盤 = 掘削面積_路盤,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                復旧面積_表基層 = 復旧面積_表基層,
                舗装面積控除 = 舗装面積控除,
                本復旧_舗装面積控除 = 本復旧_舗装面積控除,
                舗装版破砕面積 = 舗装版破砕面積,
                舗装部延長 = 舗装部延長,
                舗装部掘削面積 = 舗装部掘削面積,
                舗装部掘削面積_路盤 = 舗装部掘削面積_路盤,
                舗装部掘削面積_路床 = 舗装部掘削面積,
                舗装部埋戻面積 = 舗装部埋戻面積,
                舗装部復旧面積 = 舗装部復旧面積,
                舗装部復旧面積_表基層 = 舗装部復旧面積_表基層,
                L形側溝_ブロック厚 = L形側溝_ブロック厚,
                L形側溝_基礎Co厚 = L形側溝_基礎Co厚,
                L形側溝_砕石厚 = L形側溝_砕石厚,
                L形側溝_総厚 = L形側溝_総厚,

                丸桝蓋外径 = 丸桝蓋外径,
                L形幅 = L形幅,
                L桝蓋長 = L桝蓋長,
                L桝蓋幅 = L桝蓋幅,
                L桝蓋面積 = L桝蓋面積,
                L形面積 = L形面積,
                蓋控除面積 = 蓋控除面積,
                異形塊控除面積 = 異形塊控除面積,

                蓋Coこわし量 = 蓋Coこわし量,
                縁塊_口環Coこわし量 = 縁塊_口環Coこわし量,
                異形塊Coこわし量 = 異形塊Coこわし量,
                底板Coこわし量 = 底板Coこわし量,
                Coこわし量合計 = Coこわし量合計,
                掘削埋戻控除 = 掘削埋戻控除
            };
        }
    }
}
