/*
 * Builds the list of formula lines for one input record of the 即日仮復旧 calculation, turning figures
 * already held in 計算諸元 into readable formula strings. Nothing is computed here: each string lays
 * out the operands and the stored result of one quantity, and every number goes through
 * ConvertTo3DP_Str_計算用 before it is placed. The record's 桝の種類CODE, 補修範囲CODE and 舗装_復旧方法CODE pick
 * the variant and number of lines for each quantity. Lines are appended in a fixed order:
 * dimensions, then 舗装版破砕面積, 掘削面積, 埋戻面積 and 復旧面積.
 */
using Dapper;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Util.Extension;


namespace 精算システム_維持補修.Service.桝上部計算実行
{
    /// <summary>
    /// 桝上部_即日仮復旧計算を実行するクラスです。
    /// </summary>
    public partial class 桝上部_即日仮復旧_計算実行Service : Service.計算実行.計算BaseService
    {
        #region 計算諸元実行


        /// <summary>
        /// 式リストを作成します
        /// </summary>
        /// <param name="item">現在実行対象のレコード</param>
        /// <param name="計算諸元">計算結果の値</param>
        private List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List作成(
            桝上部計算_計算諸元 計算諸元,
            桝上部入力DataModel item
            )
        {


            //式リストを作成
            List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List = new List<Model.ViewModel.計算実行.タイプ.計算諸元>();
            // The dimensions line comes first and is always added. Under 完全復旧 it also carries the
            // 本復旧 width and length, because every 完全復旧 formula further down uses those two values
            // in place of the plain excavation size.
            if( item.舗装_復旧方法CODE==(int)CommonConst.舗装_復旧方法.完全復旧)
            {
                // The verbatim format text is joined to "\r\n" before string.Format runs, so the
                // entry holds two lines of text. It is the only place in the method that uses
                // 単位.長さm; every later entry uses 単位.面積.
                計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"掘削幅＝{0} 掘削延長＝{1} 掘削深＝{2}"+"\r\n" + "本復旧掘削幅＝{3} 本復旧掘削延長＝{4}",
                                     計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                     計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                     計算諸元.掘削深.ConvertTo3DP_Str_計算用(),
                                     計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                                     計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用()),
                                 単位=単位.長さm
                });
            }
            else
            {
                // Outside 完全復旧 only the three plain dimensions are shown, since no later formula
                // on this path refers to the 本復旧 values.
                計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"掘削幅＝{0} 掘削延長＝{1} 掘削深＝{2}",
                                  計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                  計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                  計算諸元.掘削深.ConvertTo3DP_Str_計算用()),
                                 単位=単位.長さm
                });
            }
           
            // 舗装版破砕面積の式
            if (item.桝の種類CODE == 7)
            {
                // For kind 7 the formula label says 蓋面積. Kinds 3/5 say Co蓋面積 and kinds 4/6 say
                // 鉄蓋面積, but all three read the same 計算諸元.蓋控除面積, so only the label text differs. A
                // kind outside 3 to 7 gets no 舗装版破砕面積 line.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // Under 完全復旧 the label names one 舗装控除面積, but the numbers subtract 舗装面積控除 and
                    // 本復旧_舗装面積控除 together, in parentheses. For example, 1.2, 1.5, 0.36, 0.1 and
                    // 0.05 read "1.2×1.5－0.36－(0.1＋0.05)＝" followed by the stored 舗装版破砕面積, each
                    // number in the formatter's own form.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"舗装版破砕面積＝本復旧掘削幅×本復旧掘削延長－蓋面積－舗装控除面積"+ "\r\n" +"{0}×{1}－{2}－({3}＋{4})＝{5}",
                                  計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                                  計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(),
                                  計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // Outside 完全復旧 the breaking area uses the plain 掘削幅 and 掘削延長 and subtracts
                    // 舗装面積控除 alone. The right-hand side is the stored 舗装版破砕面積, not a product
                    // worked out here.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"舗装版破砕面積＝掘削幅×掘削延長－蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                 計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                 計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                    
            }
            else if (item.桝の種類CODE == 3|| item.桝の種類CODE == 5)
            {
                // Kinds 3 and 5 share this branch. It matches the kind-7 layout except that the
                // label says Co蓋面積.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // This is the same six-value 完全復旧 layout as kind 7: 本復旧 size, then the cover
                    // area, then the two pavement deductions grouped in parentheses.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"舗装版破砕面積＝本復旧掘削幅×本復旧掘削延長－Co蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－({3}＋{4})＝{5}",
                                  計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                                  計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(),
                                  計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // The four-operand form is used when the restoration method is not 完全復旧.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"舗装版破砕面積＝掘削幅×掘削延長－Co蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                 計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                 計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                    
            }
            else if (item.桝の種類CODE == 4|| item.桝の種類CODE == 6)
            {
                // Kinds 4 and 6 share this branch. Only the 鉄蓋面積 label sets it apart from the
                // other kinds.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // This is the 完全復旧 variant. Like the other kinds, its numbers show both 舗装面積控除
                    // and 本復旧_舗装面積控除 in parentheses.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"舗装版破砕面積＝本復旧掘削幅×本復旧掘削延長－鉄蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－({3}＋{4})＝{5}",
                                  計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                                  計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(),
                                  計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // This is the plain variant. Its figures come from the same 計算諸元 fields as the
                    // kind-3/5 and kind-7 plain lines.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元 { タイプ = "", 式 = string.Format(@"舗装版破砕面積＝掘削幅×掘削延長－鉄蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                 計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                 計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                    
            }


            // 掘削面積 の式
            if (item.桝の種類CODE == 7)
            {
                // Kind 7 is tested before 補修範囲CODE in the 掘削面積 section, so kind 7 never reaches
                // the 補修範囲 branches below. Under 完全復旧 the excavation area is split into a 路盤 line
                // and a 路床 line. Otherwise it is a single line.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // This entry leaves タイプ unset, so it keeps whatever the model gives by
                    // default. The neighbouring entries set タイプ to "" instead. The 路盤 figure
                    // subtracts 舗装面積控除 and shows the stored 掘削面積_路盤.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        式 = string.Format(@"掘削面積(路盤)＝掘削幅×掘削延長－蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                    計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                    計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                    // The 路床 line subtracts only the cover area and shows the general 掘削面積 field.
                    // As a result, 路盤 and 路床 differ by the 舗装面積控除 term, as the formulas are
                    // written.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        式 = string.Format(@"掘削面積(路床)＝掘削幅×掘削延長－蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                    計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // Outside 完全復旧 kind 7 gets a single 掘削面積 line with no pavement deduction.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        式 = string.Format(@"掘削面積＝掘削幅×掘削延長－蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                    計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                    計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                   
            }
            else if (item.補修範囲CODE == 1)
            {
                // With 補修範囲CODE 1, only kinds 3/5 and 4/6 add a line. Any other kind on this path
                // gets no 掘削面積 entry at all.
                if (item.桝の種類CODE == 3 || item.桝の種類CODE == 5)
                {
                    // As with kind 7, 完全復旧 yields two lines here (路盤, then 路床) and any other
                    // method yields one.
                    if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        // The 路盤 excavation area subtracts the Co cover and 舗装面積控除, and shows the
                        // stored 掘削面積_路盤.
                        計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                        {
                            タイプ = "",
                            式 = string.Format(@"掘削面積(路盤)＝掘削幅×掘削延長－Co蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                        計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                        計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()),
                            単位 = 単位.面積
                        });
                        // The 路床 line drops the pavement deduction and reports 掘削面積 rather than a
                        // 路床-specific field.
                        計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                        {
                            タイプ = "",
                            式 = string.Format(@"掘削面積(路床)＝掘削幅×掘削延長－Co蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                        計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                            単位 = 単位.面積
                        });
                    }
                    else
                    {
                        // The single-line form is used outside 完全復旧. It has the same operands as
                        // the 路床 line but no suffix in the label.
                        計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                        {
                            タイプ = "",
                            式 = string.Format(@"掘削面積＝掘削幅×掘削延長－Co蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                        計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                            単位 = 単位.面積
                        });
                    }
                       
                }
                else if (item.桝の種類CODE == 4 || item.桝の種類CODE == 6)
                {
                    // This mirrors the kind-3/5 branch above, with 鉄蓋面積 in the labels.
                    if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        // This is the 路盤 line for kinds 4 and 6 under 完全復旧, showing 掘削面積_路盤.
                        計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                        {
                            タイプ = "",
                            式 = string.Format(@"掘削面積(路盤)＝掘削幅×掘削延長－鉄蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                        計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                        計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()),
                            単位 = 単位.面積
                        });
                        // This is the 路床 line for kinds 4 and 6. It subtracts only the cover area
                        // and shows 掘削面積.
                        計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                        {
                            タイプ = "",
                            式 = string.Format(@"掘削面積(路床)＝掘削幅×掘削延長－鉄蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                        計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                            単位 = 単位.面積
                        });
                    }
                    else
                    {
                        // This is the single 掘削面積 line for kinds 4 and 6 when the method is not
                        // 完全復旧.
                        計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                        {
                            タイプ = "",
                            式 = string.Format(@"掘削面積＝掘削幅×掘削延長－鉄蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                        計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                        計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                            単位 = 単位.面積
                        });
                    }
                       
                }
            }
            else
            {
                // Any record that is not kind 7 and whose 補修範囲CODE is not 1 lands here, whatever
                // its kind, including kinds 3 to 6. It subtracts 異形塊控除面積 instead of the cover area
                // and ignores the restoration method.
                計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = string.Format(@"掘削面積＝掘削幅×掘削延長－異形塊面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                計算諸元.異形塊控除面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                    単位 = 単位.面積
                });
            }

            //　埋戻面積
            if (item.桝の種類CODE == 7)
            {
                // 埋戻面積 follows the same branch order as 掘削面積: kind 7 first, then 補修範囲CODE 1, then
                // everything else. It always yields one line and never depends on the restoration
                // method. For kind 7 it subtracts only the cover area.
                計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = string.Format(@"埋戻面積＝掘削幅×掘削延長－蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()),
                    単位 = 単位.面積
                });
            }
            else if (item.補修範囲CODE == 1)
            {
                // Under 補修範囲CODE 1, a kind other than 3, 4, 5 or 6 adds no 埋戻面積 line, the same as
                // in the 掘削面積 section.
                if (item.桝の種類CODE == 3 || item.桝の種類CODE == 5)
                {
                    // For kinds 3 and 5 this subtracts 蓋控除面積 under the Co蓋面積 label and shows the
                    // stored 埋戻面積.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"埋戻面積＝掘削幅×掘削延長－Co蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else if (item.桝の種類CODE == 4 || item.桝の種類CODE == 6)
                {
                    // For kinds 4 and 6 the operands are the same as for 3/5, with 鉄蓋面積 as the
                    // label.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"埋戻面積＝掘削幅×掘削延長－鉄蓋面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
            }
            else
            {
                // As with 掘削面積, a 補修範囲CODE other than 1 uses 異形塊控除面積 for every kind except 7.
                計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = string.Format(@"埋戻面積＝掘削幅×掘削延長－異形塊面積" + "\r\n" + "{0}×{1}－{2}＝{3}",
                               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                               計算諸元.異形塊控除面積.ConvertTo3DP_Str_計算用(),
                               計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()),
                    単位 = 単位.面積
                });
            }

            //　復旧面積
            if (item.桝の種類CODE == 7)
            {
                // 復旧面積 branches only on kind and method; 補修範囲CODE plays no part. A kind outside 3
                // to 7 gets no line. Under 完全復旧 there are two lines (表基層 on the 本復旧 size, 路盤 on
                // the plain size), otherwise one. A kind-7 record under 完全復旧 therefore ends with
                // seven entries in total: 1+1+2+1+2.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // The 表基層 line repeats the breaking-area layout. It has 本復旧 width and length,
                    // the cover area, both pavement deductions in parentheses, and the stored
                    // 復旧面積_表基層 as its result.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積(表基層)＝本復旧掘削幅×本復旧掘削延長－蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－({3}＋{4})＝{5}",
                               計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                               計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(),
                               計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                               計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                               計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用(),
                               計算諸元.復旧面積_表基層.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                    // The 路盤 restoration line goes back to the plain 掘削幅 and 掘削延長 with a single
                    // 舗装面積控除. It shows the general 復旧面積 field, not a 路盤-specific one.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積(路盤)＝掘削幅×掘削延長－蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                  計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                  計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                  計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                  計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                  計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // Outside 完全復旧 kind 7 gets one line, so that record's list totals five
                    // entries. Here the pavement deduction is still subtracted, unlike the 掘削面積
                    // and 埋戻面積 lines for the same case.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積＝掘削幅×掘削延長－蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                               計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                               計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                               計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                    
            }
            else if (item.桝の種類CODE == 3 || item.桝の種類CODE == 5)
            {
                // Kinds 3 and 5 follow the kind-7 pattern for restoration area with Co蓋面積 in the
                // labels.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // This is the 表基層 line, built from the 本復旧 size and the combined pavement
                    // deductions in parentheses.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積(表基層)＝本復旧掘削幅×本復旧掘削延長－Co蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－({3}＋{4})＝{5}",
                              計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                              計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(),
                              計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                              計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                              計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用(),
                              計算諸元.復旧面積_表基層.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                    // This is the 路盤 line, built from the plain excavation size. It reports 復旧面積.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積(路盤)＝掘削幅×掘削延長－Co蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // This is the single line used outside 完全復旧. It has four operands and shows
                    // 復旧面積.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積＝掘削幅×掘削延長－Co蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                               計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                               計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                               計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                    
            }
            else if (item.桝の種類CODE == 4 || item.桝の種類CODE == 6)
            {
                // Kinds 4 and 6 follow the same two-way split as the other kinds, with 鉄蓋面積 in the
                // labels.
                if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // The 表基層 line uses the six-value layout, with 本復旧 width and length first.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積(表基層)＝本復旧掘削幅×本復旧掘削延長－鉄蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－({3}＋{4})＝{5}",
                              計算諸元.本復旧_掘削幅.ConvertTo3DP_Str_計算用(),
                              計算諸元.本復旧_掘削延長.ConvertTo3DP_Str_計算用(),
                              計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                              計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                              計算諸元.本復旧_舗装面積控除.ConvertTo3DP_Str_計算用(),
                              計算諸元.復旧面積_表基層.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                    // The 路盤 line uses the plain width and length and reports 復旧面積.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積(路盤)＝掘削幅×掘削延長－鉄蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                                計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // The single restoration line is used when the method is not 完全復旧.
                    計算諸元List.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = string.Format(@"復旧面積＝掘削幅×掘削延長－鉄蓋面積－舗装控除面積" + "\r\n" + "{0}×{1}－{2}－{3}＝{4}",
                               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                               計算諸元.蓋控除面積.ConvertTo3DP_Str_計算用(),
                               計算諸元.舗装面積控除.ConvertTo3DP_Str_計算用(),
                               計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                        単位 = 単位.面積
                    });
                }
                    
            }
            // The list is returned in the order the entries were appended. Its length depends on
            // the branches taken and can be as low as one line, for a kind outside 3 to 7 with
            // 補修範囲CODE 1.
            return 計算諸元List;
        }

        #endregion


        
    }
}
