/*
 * Builds the ordered list of formula lines (計算諸元 entries) that show how the excavation-related
 * quantities were derived, for display alongside the calculation results. It reads dimensions and
 * results already stored in 人孔補修工開削計算_計算諸元 and only formats them into text; no value is computed
 * here. 補修範囲CODE, 復旧方法CODE, whether both 本復旧 dimensions are non-zero, the two 調整ブロック codes and the
 * cover codes select which lines appear and which labels they carry. Entries are appended in a
 * fixed order: dimensions, pavement breaking area, excavation areas, backfill areas, then
 * restoration areas.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// 計算式List作成
    /// </summary>
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 計算諸元List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<計算諸元> 計算諸元List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            // The order of the Add calls below is the order of the returned entries, so moving a
            // block changes the displayed sequence.
            List<計算諸元> myList = new List<計算諸元>();

            // The same three-part test (補修範囲CODE 0, 完全復旧, both 本復旧 dimensions non-zero) recurs at
            // each section; only when all hold is a second line with the 本復旧 dimensions added to
            // the dimension entry.
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"掘削縦＝{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()} 掘削横＝{計算諸元.掘削横.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}" + Environment.NewLine
                                + $"本復旧掘削縦＝{計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()} 本復旧掘削横＝{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                });
            }
            else
            {
                // Used for every other case, including 完全復旧 where one 本復旧 dimension is zero, so
                // only the basic excavation dimensions are listed.
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"掘削縦＝{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()} 掘削横＝{計算諸元.掘削横.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                });
            }

            // Picks only the label text for the existing cover deduction; the number printed
            // beside it is always 既設口環_鉄枠面積, whichever label is chosen.
            string hirukaisetsu_kanwaorTeppai = String.Empty;

            // 既設人孔蓋CODE 1 gives the 口環 label; any other value, including 0 or negatives, gives the
            // 鉄枠 label.
            if (item.既設人孔蓋CODE == 1)
            {
                hirukaisetsu_kanwaorTeppai = "既設口環面積";
            }
            else
            {
                hirukaisetsu_kanwaorTeppai = "既設鉄枠面積";
            }

            // In the full 完全復旧 case the breaking area starts from the 本復旧 dimensions and subtracts
            // both pavement deductions together in parentheses, e.g. 舗装面積控除 and 本復旧_舗装面積控除 shown
            // as (a+b).
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"舗装版破砕面積＝本復旧掘削縦×本復旧掘削横－{hirukaisetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－({item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}+{item.本復旧_舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()})＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"舗装版破砕面積＝本復旧掘削縦×本復旧掘削横－{hirukaisetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－({item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}+{item.本復旧_舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()})＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else
            {
                // Every other case builds the formula from 掘削縦×掘削横 and subtracts only 舗装面積控除_m2;
                // the 本復旧 deduction does not appear.
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"舗装版破砕面積＝掘削縦×掘削横－{hirukaisetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            // For the full 完全復旧 case the excavation area is split into two entries, 路盤 and 路床,
            // instead of the single 掘削面積 line used otherwise.
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"掘削面積(路盤)＝掘削縦×掘削横－{hirukaisetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                // Both 調整ブロック codes below 1 means no adjustment block, so the 路床 area subtracts
                // the existing cover area; otherwise the 調整ブロック面積 is subtracted instead. Unlike
                // 路盤, 路床 has no pavement deduction.
                if (item.調整ブロック1CODE < 1 && item.調整ブロック2CODE < 1)
                {
                    myList.Add(new 計算諸元()
                    {
                        タイプ = string.Empty,
                        式 = $@"掘削面積(路床)＝掘削縦×掘削横－{hirukaisetsu_kanwaorTeppai}" + Environment.NewLine
                                    + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積_路床.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
                else
                {
                    myList.Add(new 計算諸元()
                    {
                        タイプ = string.Empty,
                        式 = $"掘削面積(路床)＝掘削縦×掘削横－調整ブロック面積" + Environment.NewLine
                                    + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.調整ブロック面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積_路床.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }
            else
            {
                // Covers every case outside the full 完全復旧 test, including 補修範囲CODE 0 with another
                // 復旧方法.
                string hyoujikaisetsu_kanwaorTeppai = String.Empty;

                // A 補修範囲CODE of 0 or below is labelled plain 掘削面積; positive codes use the A suffix
                // because B and C entries may follow. The value printed is 掘削面積A either way.
                if (item.補修範囲CODE <= 0)
                {
                    hyoujikaisetsu_kanwaorTeppai = "掘削面積";
                }
                else
                {
                    hyoujikaisetsu_kanwaorTeppai = "掘削面積A";
                }

                // Same 調整ブロック rule as for 路床: only when both codes are below 1 is the existing
                // cover area subtracted.
                if (item.調整ブロック1CODE < 1 && item.調整ブロック2CODE < 1)
                {
                    myList.Add(new 計算諸元()
                    {
                        タイプ = string.Empty,
                        式 = $@"{hyoujikaisetsu_kanwaorTeppai}＝掘削縦×掘削横－{hirukaisetsu_kanwaorTeppai}" + Environment.NewLine
                                    + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
                else
                {
                    myList.Add(new 計算諸元()
                    {
                        タイプ = string.Empty,
                        式 = $"{hyoujikaisetsu_kanwaorTeppai}＝掘削縦×掘削横－調整ブロック面積" + Environment.NewLine
                                    + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.調整ブロック面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積A.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }

                // 補修範囲CODE 1 adds the B line and 2 adds both B and C, so code 2 yields three
                // excavation entries (A, B, C); any other code yields only the first.
                if (item.補修範囲CODE == 1 || item.補修範囲CODE == 2)
                {
                    myList.Add(new 計算諸元()
                    {
                        タイプ = string.Empty,
                        式 = $@"掘削面積B＝掘削縦×掘削横－既設側塊面積" + Environment.NewLine
                                    + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.既設側塊面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積B.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }

                if (item.補修範囲CODE == 2)
                {
                    myList.Add(new 計算諸元()
                    {
                        タイプ = string.Empty,
                        式 = $@"掘削面積C＝掘削縦×掘削横－床版面積" + Environment.NewLine
                                    + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.床版面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積C.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }

            // Same labelling rule as for the excavation area: 0 or below gives 埋戻面積, positive
            // codes give 埋戻面積A, while the value shown is always 埋戻面積A.
            string umemodoshi = String.Empty;

            if (item.補修範囲CODE <= 0)
            {
                umemodoshi = "埋戻面積";
            }
            else
            {
                umemodoshi = "埋戻面積A";
            }

            string shinsetsu_kanwaorTeppai = String.Empty;

            // The cover code that decides the label depends on 蓋枠_再利用_新品CODE: 0 or below reads
            // 既設人孔蓋CODE, positive reads 新設人孔蓋CODE. For example, 再利用CODE 0 with 既設 code 1 gives
            // 新設口環面積.
            if ((item.蓋枠_再利用_新品CODE <= 0 ? item.既設人孔蓋CODE : item.新設人孔蓋CODE) == 1)
            {
                shinsetsu_kanwaorTeppai = "新設口環面積";
            }
            else
            {
                shinsetsu_kanwaorTeppai = "新設鉄枠面積";
            }

            // Backfill subtracts the new cover area 新設口環_鉄枠面積 unless an adjustment block is
            // present, in which case 調整ブロック面積 replaces it.
            if (item.調整ブロック1CODE < 1 && item.調整ブロック2CODE < 1)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $@"{umemodoshi}＝掘削縦×掘削横－{shinsetsu_kanwaorTeppai}" + Environment.NewLine
                                + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"{umemodoshi}＝掘削縦×掘削横－調整ブロック面積" + Environment.NewLine
                                + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.調整ブロック面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.埋戻面積A.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            // B and C backfill lines follow the same 補修範囲CODE rule as the excavation B and C
            // lines, but B subtracts 新設側塊面積 rather than 既設側塊面積.
            if (item.補修範囲CODE == 1 || item.補修範囲CODE == 2)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $@"埋戻面積B＝掘削縦×掘削横－新設側塊面積" + Environment.NewLine
                                + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設側塊面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.埋戻面積B.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            if (item.補修範囲CODE == 2)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $@"埋戻面積C＝掘削縦×掘削横－床版面積" + Environment.NewLine
                                + $@"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.床版面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.埋戻面積C.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            // In the full 完全復旧 case restoration is split into 表基層, built from the 本復旧 dimensions
            // with both deductions, and 路盤, built from the basic dimensions with only 舗装面積控除_m2.
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"復旧面積(表基層)＝本復旧掘削縦×本復旧掘削横－{shinsetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－({item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}+{item.本復旧_舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()})＝{計算諸元.復旧面積_表基層.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"復旧面積(路盤)＝掘削縦×掘削横－{shinsetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積_路盤.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"復旧面積(表基層)＝本復旧掘削縦×本復旧掘削横－{shinsetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－({item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}+{item.本復旧_舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()})＝{計算諸元.復旧面積_表基層.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"復旧面積(路盤)＝掘削縦×掘削横－{shinsetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積_路盤.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            else
            {
                // All remaining cases produce a single 復旧面積 line from the basic dimensions.
                myList.Add(new 計算諸元()
                {
                    タイプ = string.Empty,
                    式 = $"復旧面積＝掘削縦×掘削横－{shinsetsu_kanwaorTeppai}－舗装控除面積" + Environment.NewLine
                                + $"{計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削横.ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }
            // The list holds between five and nine entries: five when 補修範囲CODE is 0 without 完全復旧,
            // seven for 補修範囲CODE 0 with 完全復旧, and nine when 補修範囲CODE is 2.
            return myList;
        }
    }
}
