/*
 * Turns one paved 本管断面ViewModel into priced work-quantity rows for the 本管 estimate. Each row holds
 * a symbolic formula, the same formula with numbers, the computed value, and unit-price data from
 * 単価Util. 計算諸元作成 derives the widths, lengths, depths and areas once, and every list builder here
 * reads the resulting 舗装_計算諸元, so it must be built before them. 舗装Util classifies the pavement
 * layers from 舗装構成 and 復旧タイプCODE, and those results decide which cutting, breaking and disposal
 * rows appear. Excavation and backfill first hand their list to shared pipe-deduction helpers,
 * then insert their own main rows at the front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 計算Key = 精算システム_維持補修.Const.CommonConst.計算Key;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{

    /// <summary>
    /// 本管_舗装計算Serviceクラス
    /// </summary>
    public class 本管_舗装計算Service : 本管断面計算BaseService
    {
        /// <summary>
        /// 舗装技計算用計算諸元作成
        /// </summary>
        /// <param name="本管_掘削幅">本管診断書の掘削幅</param>
        /// <param name="本管断面vm"></param>
        /// <returns></returns>
        public 舗装_計算諸元 計算諸元作成(
            string 本管_掘削幅
            , 本管断面ViewModel 本管断面vm)
        {
            /*掘削幅*/
            var 掘削幅 = string.IsNullOrWhiteSpace(本管断面vm.掘削幅) ? 本管_掘削幅.ConvertTo3DP_計算用() : 本管断面vm.掘削幅.ConvertTo3DP_計算用();
            /*掘削延長*/
            var 掘削延長 = 本管断面vm.掘削延長.ConvertTo3DP_計算用();
            /*共通_掘削*/
            var common = 本管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            /*掘削面積*/
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            /*埋戻面積*/
            var 埋戻面積 = 計算Util.面積計算(掘削幅, 掘削延長) ;
            /*復旧面積*/
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - common;
            // The section's own 掘削幅 wins, and 本管_掘削幅 is used only when that value is null or
            // whitespace. 掘削面積 and 埋戻面積 come from identical calls, so they are equal, and 舗装版破砕面積
            // and 復旧面積 are both that area less 共通_掘削埋戻_舗装控除面積. As the formula text in 計算諸元List作成
            // reads, 掘削幅 0.800, 掘削延長 10.000 and 控除 1.500 give 0.800×10.000－1.500＝6.500 for both.
            // The three depths are copied from the Cal_ fields, not derived here.
            var 舗装版破砕面積 = (計算Util.面積計算(掘削幅, 掘削延長)) - common;

            /*計算諸元作成*/
            return new 舗装_計算諸元
            {
                掘削幅 = 掘削幅	
                , 掘削延長 = 掘削延長	
                , 上流側掘削深 = 本管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用()
                , 下流側掘削深 = 本管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用()
                , 平均掘削深 = 本管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用()
                , 舗装控除面積 = common
                , 舗装版破砕面積 = 舗装版破砕面積
                , 掘削面積 = 掘削面積
                , 埋戻面積 = 埋戻面積
                , 復旧面積 = 復旧面積
            };
        }


        /// <summary>
        /// 舗装計算用計算諸元List作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(
            本管断面ViewModel data
            ,舗装_計算諸元 計算諸元)
        {
            /*初期化*/
            var 計算諸元List = new List<計算諸元>();

            /*掘削幅、掘削延長*/
            計算諸元List.Add(new 計算諸元
            {
                式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}"
                , 単位 = Const.単位.長さm
            });
            /*平均掘削深*/
            計算諸元List.Add(new 計算諸元
            {
                式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + System.Environment.NewLine +
                $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}"
                , 単位 = Const.単位.長さm
            });
            /*舗装版破砕面積=掘削幅×掘削延長－舗装控除面積*/
            計算諸元List.Add(new 計算諸元
            {
                式 = $"舗装版破砕面積＝掘削幅×掘削延長－舗装控除面積" + System.Environment.NewLine +
                $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}"
                , 単位 = Const.単位.面積
            });
            /*掘削面積*/
            計算諸元List.Add(new 計算諸元
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}"
                , 単位 = Const.単位.面積
            });
            /*復旧面積*/
            計算諸元List.Add(new 計算諸元
            {
                Key = CommonConst.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積" + System.Environment.NewLine +
                $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}"
                , 単位 = Const.単位.面積
            });

            // Five rows in fixed order. Only the 復旧面積 row gets a Key and 計算諸元用_計算値, so it is the
            // one row other code can find by key. The 平均掘削深 row prints (上流側＋下流側)/2 but shows the
            // stored 計算諸元.平均掘削深 as its result; no average is computed in this method. The 掘削面積 row
            // prints 掘削面積＝埋戻面積, which holds because 計算諸元作成 computes both the same way.
            return 計算諸元List;
        }


        /// <summary>
        /// 舗装版切断工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管先頭断面flg"></param>
        /// <param name="is本管最終断面flg"></param>
        /// <param name="本管断面Count"></param>
        /// <returns></returns>
        public List<舗装版切断工> 舗装版切断工List作成(
            本管断面ViewModel item
            , 舗装_計算諸元 計算諸元
            , bool is本管先頭断面flg
            , bool is本管最終断面flg
            , int 本管断面Count
            )
        {
            // Exactly one 舗装版切断工 row is returned. The branches below only decide the cut length,
            // the formula texts, the surface タイプ, the thickness used for pricing and the row Key.
            var list = new List<舗装版切断工>();
            /*切断延長*/
            var 切断延長 = decimal.Zero;
            // 施工方法 and 数式 are filled by whichever position branch runs. They are later joined into
            // 式 with a newline, with 備考 appended after the numbers.
            var 施工方法 = string.Empty;
            var 数式 = string.Empty;

            /*共通_掘削*/
            var 共通_掘削 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            /*Co打設体切断の場合のタイプ指定とアイテムキーを取得*/
            decimal 厚;
            string 備考 = "";
            string タイプ;
            計算Key itemKey;

            // Block surfaces are checked first. When 表層1 holds ILB or 特B, the cut is priced as Co
            // with the Co key, the thickness comes from the block layer, and 備考 is appended to the
            // 式 text; 計算値 still carries the full 切断延長.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                タイプ = "Co";
                itemKey = 計算Key.舗装版切断工_Co切断舗装版切断工;

                // ILB is tested before 特B, so a structure matching both takes the ILB thickness
                // and the ILB note.
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                // Only the exact string "As" selects the As thickness and As key; any other prefix
                // falls through to the Co thickness and Co key.
                タイプ = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);

                if (タイプ.Equals("As"))
                {
                    厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    itemKey = 計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    itemKey = 計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }
            /*単単価情報取得*/
            var 単価 = 単価Util.単価情報の取得_舗装切断工(タイプ, 厚, item.単価区分CODE);

            /*本管断面数が1件*/
            if (本管断面Count == 1)
            {
                // A single section is cut on both long sides and both ends. With 掘削延長 10.000, 掘削幅
                // 0.800 and 控除長 0.500, the 数式 reads 10.000×2＋0.800×2－0.500＝21.100.
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) +
                    計算Util.延長計算(計算諸元.掘削幅, 2) -
                    共通_掘削;
                施工方法 = $"掘削延長×2＋掘削幅×2－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×2－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;
            }
            /*本管断面数が2件以上 且つ 現在の本管断面数が先頭断面または最終断面の場合*/
            else if (本管断面Count > 1 & is本管先頭断面flg
                || (本管断面Count > 1 && !is本管先頭断面flg) & is本管最終断面flg
                )
            {
                // Because & binds tighter than ||, the condition means 本管断面Count > 1 and (first or
                // last), so a section flagged both first and last also lands here. An end section
                // gets one transverse cut; with the numbers above, 10.000×2＋0.800－0.500＝20.300.
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) +
                    計算諸元.掘削幅 -
                    共通_掘削;
                施工方法 = $"掘削延長×2＋掘削幅－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;

            }
            /*本管断面数が2件以上 且つ 現在の本管断面数が先頭断面でない場合 且つ 現在の本管断面数が最終断面でない場合*/
            else if (本管断面Count > 1 && !is本管先頭断面flg && !is本管最終断面flg)
            {
                // A middle section shares both ends with its neighbours, so only the two long
                // sides are cut: 10.000×2－0.500＝19.500.
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) -
                    共通_掘削;
                施工方法 = $"掘削延長×2－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;
            }
            /*予期しない状態*/
            else
            {
                // Reached only when 本管断面Count is below 1, because a count of 1 and every flag
                // combination with a count above 1 are caught above. It uses the middle-section
                // formula.
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) -
                    共通_掘削;
                施工方法 = $"掘削延長×2－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;
            }

            /*舗装版切断工作成*/
            list.Add(new 舗装版切断工()
            {
                Key = itemKey,
                タイプ = タイプ + "切断" + System.Environment.NewLine + "舗装版切断工",
                計算式_文字 = 施工方法,
                計算式_数式 = 数式,
                式 = $"{施工方法}" + System.Environment.NewLine + $"{数式} {備考}",
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                CIVILコード = 単価.CIVILコード
            });

            // The single row takes 単位, 単価 and CIVILコード from the cut price chosen by タイプ, 厚 and
            // 単価区分CODE, and looks up 単価名称 again from that CIVILコード.
            return list;
        }

        /// <summary>
        /// Builds the oblique-cut variant. It produces the same cut row as 舗装版切断工List作成, using the
        /// same layer and position rules, followed by an As disposal row for the wedge the oblique
        /// cut removes. It expects 計算諸元 from 計算諸元作成.
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(
            本管断面ViewModel item
            , 舗装_計算諸元 計算諸元
            , bool is本管先頭断面flg
            , bool is本管最終断面flg
            , int 本管断面Count
            )
        {
            var list = new List<舗装版切断工_斜め切断>();

            // A 斜め切断タイプCODE of 0 yields an empty list, returned before any price lookup.
            if (item.斜め切断タイプCODE.Equals(0))
            {
                return list;
            }

            // The disposal price is always fetched with "As", even when the cut row below is
            // priced as Co.
            var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

            /*切断延長*/
            var 切断延長 = decimal.Zero;
            var 施工方法 = string.Empty;
            var 数式 = string.Empty;

            /*共通_掘削*/
            var 共通_掘削 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            /*Co打設体切断の場合のタイプ指定とアイテムキーを取得*/
            decimal 厚;
            string 備考 = "";
            string タイプ;
            計算Key itemKey;

            // From here to the cut row the logic matches 舗装版切断工List作成 step for step. A change to
            // the layer rules or position formulas there must be repeated here to keep both cut
            // rows in step.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                タイプ = "Co";
                itemKey = 計算Key.舗装版切断工_Co切断舗装版切断工;

                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                タイプ = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);

                if (タイプ.Equals("As"))
                {
                    厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    itemKey = 計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    itemKey = 計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }
            /*単単価情報取得*/
            var 単価 = 単価Util.単価情報の取得_舗装切断工(タイプ, 厚, item.単価区分CODE);

            /*本管断面数が1件*/
            if (本管断面Count == 1)
            {
                // Same single-section formula as the straight cut. The resulting 切断延長 is also the
                // wedge length used for the disposal volume below.
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) +
                    計算Util.延長計算(計算諸元.掘削幅, 2) -
                    共通_掘削;
                施工方法 = $"掘削延長×2＋掘削幅×2－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×2－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;
            }
            /*本管断面数が2件以上 且つ 現在の本管断面数が先頭断面または最終断面の場合*/
            else if (本管断面Count > 1 & is本管先頭断面flg
                || (本管断面Count > 1 && !is本管先頭断面flg) & is本管最終断面flg
                )
            {
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) +
                    計算諸元.掘削幅 -
                    共通_掘削;
                施工方法 = $"掘削延長×2＋掘削幅－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;

            }
            /*本管断面数が2件以上 且つ 現在の本管断面数が先頭断面でない場合 且つ 現在の本管断面数が最終断面でない場合*/
            else if (本管断面Count > 1 && !is本管先頭断面flg && !is本管最終断面flg)
            {
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) -
                    共通_掘削;
                施工方法 = $"掘削延長×2－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;
            }
            /*予期しない状態*/
            else
            {
                切断延長 =
                    計算Util.延長計算(計算諸元.掘削延長, 2) -
                    共通_掘削;
                施工方法 = $"掘削延長×2－控除長";
                数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{共通_掘削.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}"; ;
            }

            /*舗装版切断工作成*/
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = itemKey,
                タイプ = タイプ + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 施工方法,
                計算式_数式 = 数式,
                式 = $"{施工方法}" + Environment.NewLine + $"{数式} {備考}",
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                CIVILコード = 単価.CIVILコード
            });

            /*アスコン等処分工*/
            /* 斜め切断厚はヌルの場合が存在するためその場合はタイプ別の既定値とする */
            decimal 斜め切断厚 =
                item.斜め切断タイプCODE.Equals(1)
                ? decimal.Parse("0.10")
                : decimal.Parse("0.15");

            // The default comes from 斜め切断タイプCODE: 1 gives 0.10 and any other non-zero code gives
            // 0.15. A non-blank 斜め切断厚 string replaces it, so null, empty and whitespace-only input
            // all keep the default.
            if (!string.IsNullOrWhiteSpace(item.斜め切断厚))
            {
                斜め切断厚 = item.斜め切断厚.ConvertToDecimal();
            }

            // This reuses the cut length from the branch above, so the disposal follows the same
            // section-position rule.
            // The oblique cut takes out a triangular wedge: thickness × thickness × cut length /
            // 2. For example, 0.100 × 0.100 × 21.100 / 2 = 0.106 after 3-place rounding.
            var 容量 = 計算Util.体積計算(斜め切断厚, 斜め切断厚, 切断延長) / 2;
            // The symbolic text is fixed. 数式_添加 prints 斜め切断厚 twice, then 切断延長 and the halved 容量,
            // so the displayed numbers match 計算値.
            var 施工方法_添加 = $"As厚×As厚×切断延長/2";
            var 数式_添加 = $"{斜め切断厚.ConvertTo3DP_Str_計算用()}×{斜め切断厚.ConvertTo3DP_Str_計算用()}×{切断延長.ConvertTo3DP_Str_計算用()}/2＝{容量.ConvertTo3DP_Str_計算用()}"; ;

            // The disposal row uses the fixed As disposal key and the As disposal price fetched at
            // the start of the method, whatever タイプ the cut row received.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = 施工方法_添加,
                計算式_数式 = 数式_添加,
                式 = $"{施工方法_添加}" + Environment.NewLine + $"{数式_添加}",
                計算値 = 容量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_アスコン等処分工.単位,
                単価 = 単価_アスコン等処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_アスコン等処分工.CIVILコード
            });

            // When 斜め切断タイプCODE is non-zero, the list holds exactly two rows: the cut first, then
            // the disposal.
            return list;
        }


        /// <summary>
        /// 舗装版破砕工List取得_本管
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<舗装版破砕工> 舗装版破砕工List作成(
            本管断面ViewModel item
            , 舗装_計算諸元 計算諸元
            )
        {
            /*Return用のListを作成*/
            var 舗装版破砕工List = new List<舗装版破砕工>();

            /*初期化*/
            bool isAs = false;
            // 舗装Util sets each flag independently, so one structure can match several layer kinds
            // and get rows from several of the blocks below.
            bool isCo無筋 = false;
            bool isCo有筋 = false;
            bool isILB = false;
            bool is特B = false;

            // Thicknesses stay 0 unless their flag is set. Each later matching check overwrites
            // 砕石_表基層厚, so when several kinds match, the last one wins in the order As, 無筋Co, 有筋Co,
            // ILB, 特B. That value drives the 補助工法 prices.
            decimal AS厚 = new decimal();
            decimal Co厚 = new decimal();
            decimal CO有筋厚 = new decimal();
            decimal 砕石_表基層厚 = new decimal();

            /*As含むか判定*/
            isAs = 舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE);
            /*Co含むか判定*/
            isCo無筋 = 舗装Util.Is表基層に無筋Co含む(item.舗装構成, item.復旧タイプCODE);
            /*CO有筋含むか判定*/
            isCo有筋 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE);
            /*Coコンビブロック含むか判定*/
            isILB = 舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE);
            /*特殊ブロック含むか判定*/
            is特B = 舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE);

            /*表基層のAs厚*/
            if (isAs) { AS厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE); 砕石_表基層厚 = AS厚; }
            /*表基層の無筋Co厚*/
            if (isCo無筋) { Co厚 = 舗装Util.表基層の無筋Co厚の取得(item.舗装構成, item.復旧タイプCODE); 砕石_表基層厚 = Co厚; }
            /*表基層の有筋Co厚*/
            if (isCo有筋) { CO有筋厚 = 舗装Util.表基層の有筋Co厚の取得(item.舗装構成, item.復旧タイプCODE); 砕石_表基層厚 = CO有筋厚; }
            /*表基層のインターロッキング厚*/
            if (isILB) { 砕石_表基層厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE); }
            /*舗装構成の表基層から特B厚を検索*/
            if (is特B) { 砕石_表基層厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE); }

            // A setting read from the saved 工事情報. When it is false the whole 補助工法 block is
            // skipped, and only the per-material rows below are produced.
            var 維補確認値 = DataStore.工事情報_保存データ呼出().舗装版破砕工_仮復旧_本管補修工_補助工法;

            /*確認値がTrueのとき*/
            var 補助工法_Flag = false;
            if (維補確認値)
            {
                // Initial price for the 補助工法 breaking row, looked up as As with 砕石_表基層厚 and false
                // as the last argument. It may be replaced just below.
                var 単価_舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工("As"
                                                 , 砕石_表基層厚
                                                 , item.単価区分CODE
                                                 , item.施工区分CODE
                                                 , CommonConst.計算タイプ.本管補修工
                                                 , false);

                var 施工方法 =
                    $"舗装版破砕工＝" +
                    $"舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";

                var 数式 = string.Empty;
                // The label prefix comes from the surface layer. The thickness rule below
                // overwrites it with "As".
                var type = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
                // Block surfaces (ILB or 特B) get no 補助工法 breaking row and leave 補助工法_Flag false,
                // so any As or Co block below still adds its own breaking row.
                if (isILB == false && is特B == false)
                {
                    // Above 0.150 the row is labelled As and priced at a fixed 0.15 with true as
                    // the last argument. For a 無筋Co layer 0.200 thick, the row reads As舗装版破砕
                    // priced at 0.15, while its value stays 舗装版破砕面積.
                    if ((isAs || isCo無筋 || isCo有筋) && 砕石_表基層厚 > 0.150m)
                    {
                        type = "As";
                        単価_舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工(type
                                                 , 0.15m
                                                 , item.単価区分CODE
                                                 , item.施工区分CODE
                                                 , CommonConst.計算タイプ.本管補修工
                                                 , true);
                    }


                    // The breaking quantity is the plain 舗装版破砕面積. 計算式_数式 stays empty, and 式 shows
                    // only 施工方法, which already carries the number.
                    舗装版破砕工List.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.舗装版破砕工_As舗装版破砕工
                    , タイプ = $"{type}舗装版破砕"
                    , 計算式_文字 = 施工方法
                    , 計算式_数式 = 数式
                    , 式 = $"{施工方法}"
                    , 計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , 単位 = 単価_舗装版破砕工.単位
                    , 単価 = 単価_舗装版破砕工.単価コード
                    , 単価名称 = 単価Util.単価名称の取得(単価_舗装版破砕工.CIVILコード)
                    , CIVILコード = 単価_舗装版破砕工.CIVILコード
                    });

                    // Setting the flag suppresses the per-material breaking rows for As, 無筋Co and
                    // 有筋Co below, but not their disposal rows.
                    補助工法_Flag = true;
                }

                // The 3.8 factor appears here and as a literal in the formula texts below; both
                // must change together.
                decimal 補助工法係数 = 3.8m;

                // Each kind is tested with its own thickness, not 砕石_表基層厚, and ILB and 特B are not
                // excluded, so a block structure with a thick As or Co layer still gets this row.
                // For example, 舗装版破砕面積 6.500 gives 6.500×3.8＝24.700.
                if ((isAs && AS厚 > 0.150m)
                    || (isCo無筋 && Co厚 > 0.150m)
                    || (isCo有筋 && CO有筋厚 > 0.150m))
                {
                    var 容量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 補助工法係数);
                    var 施工方法_添加 = $"舗装版破砕工×3.8　※補助工法適用";
                    var 数式_添加 =
                        $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×3.8＝{容量.ConvertTo3DP_Str_計算用()}"; ;

                    // When isAs is true, the extra row is an As cut even if a Co layer also
                    // matched; otherwise it is a Co cut.
                    var 切断Key = isAs ? 計算Key.舗装版切断工_As切断舗装版切断工 : 計算Key.舗装版切断工_Co切断舗装版切断工;
                    var text = isAs ? "As" : "Co";

                    // The cut price uses 砕石_表基層厚, which can be a different layer's thickness from
                    // the one that passed the 0.150 test.
                    var 単価_舗装切断工 = 単価Util.単価情報の取得_舗装切断工(text, 砕石_表基層厚, item.単価区分CODE);

                    舗装版破砕工List.Add(new 舗装版破砕工()
                    {
                        Key = 切断Key
                    , タイプ = text + "切断" + Environment.NewLine + "舗装版切断工"
                    , 計算式_文字 = 施工方法_添加
                    , 計算式_数式 = 数式_添加
                    , 式 = $"{施工方法_添加}" + Environment.NewLine + $"{数式_添加}"
                    , 計算値 = 容量.ConvertTo3DP_Str_計算用()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , 単位 = 単価_舗装切断工.単位
                    , 単価 = 単価_舗装切断工.単価コード
                    , 単価名称 = 単価Util.単価名称の取得(単価_舗装切断工.CIVILコード)
                    , CIVILコード = 単価_舗装切断工.CIVILコード
                    });
                }
            }


            // The As block always adds its disposal row. Its breaking row is added only when no
            // 補助工法 breaking row was made.
            if (isAs)
            {
                /*As単価情報の取得*/
                var 単価_舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工("As"
                    , AS厚
                    , item.単価区分CODE
                    , item.施工区分CODE
                    , CommonConst.計算タイプ.本管補修工
                    , false
                    );

                var 施工方法 = $"舗装版破砕工＝" +
                    $"舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";

                var 数式 = string.Empty;
                if (補助工法_Flag == false)
                {
                    舗装版破砕工List.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.舗装版破砕工_As舗装版破砕工
                    , タイプ = "As舗装版破砕"
                    , 計算式_文字 = 施工方法
                    , 計算式_数式 = 数式
                    , 式 = $"{施工方法}"
                    , 計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , 単位 = 単価_舗装版破砕工.単位
                    , 単価 = 単価_舗装版破砕工.単価コード
                    , 単価名称 = 単価Util.単価名称の取得(単価_舗装版破砕工.CIVILコード)
                    , CIVILコード = 単価_舗装版破砕工.CIVILコード
                    });
                }


                /*アスコン等処分量*/
                var 処分量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, AS厚);

                /*取得単価*/
                var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

                /*As処分の計算式（文字）*/
                var 施工方法_処分 = $"舗装版破砕面積×As厚";
                /*As処分の計算式（数式）*/
                var 数式_処分 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{AS厚.ConvertTo3DP_Str_計算用()}＝{処分量.ConvertTo3DP_Str_計算用()}";

                // Disposal volume is 舗装版破砕面積 times AS厚 via 面積計算, for example 6.500×0.050＝0.325,
                // priced with the As disposal unit.
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_As処分アスコン等処分工
                , タイプ = "As処分" + Environment.NewLine + "アスコン等処分工"
                , 計算式_文字 = 施工方法_処分
                , 計算式_数式 = 数式_処分
                , 式 = $"{施工方法_処分}" + Environment.NewLine + $"{数式_処分}"
                , 計算値 = 処分量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_アスコン等処分工.単位
                , 単価 = 単価_アスコン等処分工.単価コード
                , 単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード)
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_アスコン等処分工.CIVILコード
                });
            }

            // Same shape as the As block, using the 無筋Co thickness: an optional breaking row and a
            // Co disposal row that is always added. Breaking rows from all three material blocks
            // share the key 舗装版破砕工_As舗装版破砕工 and differ only in タイプ.
            if (isCo無筋)
            {
                var 単価_舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工("Co",
                     Co厚
                    ,item.単価区分CODE
                    ,item.施工区分CODE
                    ,CommonConst.計算タイプ.本管補修工
                    ,false
                    );

                var 施工方法 = string.Format("舗装版破砕工＝舗装版破砕面積＝{0}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用());
                var 数式 = String.Empty;
                if (補助工法_Flag == false)
                {
                    舗装版破砕工List.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.舗装版破砕工_As舗装版破砕工
                    , タイプ = "Co舗装版破砕"
                    , 計算式_文字 = 施工方法
                    , 計算式_数式 = 数式
                    , 式 = 施工方法
                    , 計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , 単位 = 単価_舗装版破砕工.単位
                    , 単価 = 単価_舗装版破砕工.単価コード
                    , 単価名称 = 単価Util.単価名称の取得(単価_舗装版破砕工.CIVILコード)
                    , CIVILコード = 単価_舗装版破砕工.CIVILコード
                    });
                }


                var 処分量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, Co厚);
                var 施工方法_処分 = string.Format("舗装版破砕面積×Co厚");
                var 数式_処分 = string.Format("{0}×{1}＝{2}"
                                                , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                                                , Co厚.ConvertTo3DP_Str_計算用()
                                                , 処分量.ConvertTo3DP_Str_計算用()
                                                );

                // Priced with "Co" here, while the 有筋Co block asks for "Co有筋". Both disposal rows
                // share the Co disposal key.
                var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co",item.単価区分CODE,item.施工区分CODE);

                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工
                ,	タイプ = "Co処分"
                ,	計算式_文字 = 施工方法_処分
                ,	計算式_数式 = 数式_処分
                ,	式 = 施工方法_処分 + Environment.NewLine + 数式_処分
                ,	計算値 = 処分量.ConvertTo3DP_Str_計算用()
                ,	単位 = 単価_アスコン等処分工.単位
                ,	単価 = 単価_アスコン等処分工.単価コード
                ,	単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード)
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_アスコン等処分工.CIVILコード
                });
            }

            // Same as 無筋Co but using CO有筋厚. If both Co flags are set, the list gains two Co
            // disposal rows and, without 補助工法, two Co breaking rows.
            if (isCo有筋)
            {
                var 単価_舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工("Co"
                    , CO有筋厚
                    , item.単価区分CODE
                    , item.施工区分CODE
                    , CommonConst.計算タイプ.本管補修工
                    , false);

                var 施工方法 = string.Format("舗装版破砕工＝舗装版破砕面積＝{0}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用());
                var 数式 = String.Empty;
                if (補助工法_Flag == false)
                {
                    舗装版破砕工List.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.舗装版破砕工_As舗装版破砕工
                    , タイプ = "Co舗装版破砕"
                    , 計算式_文字 = 施工方法
                    , 計算式_数式 = 数式
                    , 式 = 施工方法
                    , 計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 単価区分 = 単価区分判定(item.単価区分CODE)
                    , 施工区分 = 施工区分判定(item.施工区分CODE)
                    , 単位 = 単価_舗装版破砕工.単位
                    , 単価 = 単価_舗装版破砕工.単価コード
                    , 単価名称 = 単価Util.単価名称の取得(単価_舗装版破砕工.CIVILコード)
                    , CIVILコード = 単価_舗装版破砕工.CIVILコード
                    });
                }

                var 処分量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, CO有筋厚);
                var 舗装版破砕面積_Str = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用();

                var 施工方法_処分 = string.Format("舗装版破砕面積×Co厚");
                var 数式_処分 = string.Format("{0}×{1}＝{2}", 舗装版破砕面積_Str
                                           , CO有筋厚.ConvertTo3DP_Str_計算用()
                                           , 処分量.ConvertTo3DP_Str_計算用()
                                           );

                var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.単価区分CODE, item.施工区分CODE);

                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工
                , タイプ = "Co処分"
                , 計算式_文字 = 施工方法_処分
                , 計算式_数式 = 数式_処分
                , 式 = $"{施工方法_処分}" + Environment.NewLine +
                $"{数式_処分}"
                , 計算値 = 処分量.ConvertTo3DP_Str_計算用()
                , 単位 = 単価_アスコン等処分工.単位
                , 単価 = 単価_アスコン等処分工.単価コード
                , 単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード)
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 単価_アスコン等処分工.CIVILコード
                });
            }

            /*ILBコ含む判定*/
            if (isILB)
            {
                /*コンクリートこわし工*/
                var 単価_コンクリートこわし工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                /*アスコン等処分工(Co)*/
                var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                /*舗装の構成の表基層からILB厚を検索*/
                var 厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                /*施工方法_添加*/
                var 施工方法_添加 = $"舗装版破砕面積×インターロッキング厚";
                /*数式_添加*/
                var 数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用()}"; ;

                // Block surfaces are broken as concrete: 舗装版破砕面積 times the ILB thickness via 体積計算,
                // recomputed at each use rather than stored. The disposal row below carries the
                // same volume, for example 6.500×0.080＝0.520 in both.
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工
                    , タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 施工方法_添加,
                    計算式_数式 = 数式,
                    式 = $"{施工方法_添加}" + Environment.NewLine +
                    $"{数式}"
                    , 計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用(),
                    単位 = 単価_コンクリートこわし工.単位,
                    単価 = 単価_コンクリートこわし工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_コンクリートこわし工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_コンクリートこわし工.CIVILコード
                });

                // The disposal row has no numeric formula text; 式 only states that it equals the
                // こわし quantity.
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_アスコン等処分工.単位,
                    単価 = 単価_アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                    CIVILコード = 単価_アスコン等処分工.CIVILコード
                });
            }

            /*表基層から特B厚の取得*/
            if (is特B)
            {
                /*コンクリートこわし工*/
                var 単価_コンクリートこわし工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                /*アスコン等処分工(Co)*/
                var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                // Adds the same two rows as the ILB block, using the 特B thickness and the 特B keys.
                // Like the ILB block, it runs regardless of 補助工法_Flag.
                var 厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);

                var 施工方法_添加 = $"舗装版破砕面積×特殊ブロック厚";

                var 数式_添加 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用()}"; ;

                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 施工方法_添加,
                    計算式_数式 = 数式_添加,
                    式 = $"{施工方法_添加}" + Environment.NewLine + $"{数式_添加}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_コンクリートこわし工.単位,
                    単価 = 単価_コンクリートこわし工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_コンクリートこわし工.CIVILコード),
                    CIVILコード = 単価_コンクリートこわし工.CIVILコード
                });

                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工 ,
                    タイプ = "Co処分",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_アスコン等処分工.単位,
                    単価 = 単価_アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                    CIVILコード = 単価_アスコン等処分工.CIVILコード
                });
            }

            /*return舗装版破砕工List*/
            return 舗装版破砕工List;
        }


        /// <summary>
        /// 掘削工路盤砕石List取得_本管
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(
            本管断面ViewModel item
            , 舗装_計算諸元 計算諸元
            )
        {
            // Passes 舗装版破砕面積 as the area, so the 路盤 rows cover the broken pavement footprint
            // rather than 掘削面積.
            return this.掘削工_路盤砕石List作成(item.単価区分CODE,
                                      item.施工区分CODE,
                                      item.発生土処分方法CODE,
                                      item.復旧タイプCODE,
                                      計算諸元.舗装版破砕面積,
                                      item.舗装構成);
        }


        /// <summary>
        /// 掘削工路盤遮断砂List取得
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(
            本管断面ViewModel item
            ,舗装_計算諸元 計算諸元
            )
        {

            /*Return用のListを作成*/
            var 掘削工名List = new List<掘削工_路盤掘削_遮断砂>();


            /*遮断砂厚の取得*/
            var 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);

            /*遮断砂厚がない場合は何も返さない*/
            if (遮断砂厚.Equals(decimal.Zero))
            {
                // A zero 遮断砂厚 produces no rows; otherwise exactly two rows follow.
                return 掘削工名List;
            }

            /*遮断砂掘削工量計*/
            var 遮断砂掘削工量計 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);

            /*遮断砂掘削工単価情報の取得*/
            var 遮断砂掘削工単価情報 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);

            /*遮断砂発生土処分工*/
            var 遮断砂発生土処分工 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            var 施工方法 =
                $"舗装版破砕面積×遮断砂厚";

            // The quantity is 舗装版破砕面積 times 遮断砂厚, for example 6.500×0.100＝0.650. The disposal row
            // reuses that value with the 遮断砂 soil-disposal price, which also depends on
            // 発生土処分方法CODE.
            var 数式 =
                $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{遮断砂掘削工量計.ConvertTo3DP_Str_計算用()}";

            /*遮断砂掘削工List作成*/
            掘削工名List.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = 計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = "遮断砂掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 施工方法,
                計算式_数式 = 数式,
                式 = $"{施工方法}" + Environment.NewLine + $"{数式}",
                計算値 = 遮断砂掘削工量計.ConvertTo3DP_Str_計算用(),
                単位 = 遮断砂掘削工単価情報.単位,
                単価 = 遮断砂掘削工単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(遮断砂掘削工単価情報.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 遮断砂掘削工単価情報.CIVILコード
            });

            /*遮断砂処分List作成*/
            掘削工名List.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = 計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝遮断砂掘削量",
                計算値 = 遮断砂掘削工量計.ConvertTo3DP_Str_計算用(),
                単位 = 遮断砂発生土処分工.単位,
                単価 = 遮断砂発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(遮断砂発生土処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 遮断砂発生土処分工.CIVILコード
            });

            /*return掘削工名List*/
            return 掘削工名List;
        }

        /// <summary>
        /// 掘削工路床List取得_本管
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="既設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(
            本管断面ViewModel item
            , bool is施工単価使用
            , int 既設取付管CODE
            , int 既設本管CODE
            , int 新設本管CODE
            , 舗装_計算諸元 計算諸元
            , bool is本管基礎掘削あり
            )
        {
            // list goes to 共通_路床掘削_管控除List作成 before the main rows exist, and that call returns the
            // pipe deduction total 管控除計. The two Insert calls later put the excavation and
            // disposal rows at positions 0 and 1, ahead of anything the helper placed in the list.
            var list = new List<掘削工_路床掘削>();

            /*Masterから新設本管を検索*/
            var master新設本管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);

            // An unknown 新設本管CODE gives a base thickness of 0, so the 基礎 subtraction then changes
            // nothing. Otherwise 基礎高Hmm passes through ConvertMMToM and ConvertTo3DP_計算用.
            var 本管基礎厚 = master新設本管 == null ? decimal.Zero : master新設本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            /*管控除List作成*/
            var 管控除計 = this.共通_路床掘削_管控除List作成(item
                ,is施工単価使用
                ,既設取付管CODE
                ,既設本管CODE
                ,計算諸元
                ,list
                ,is本管基礎掘削あり
                );

            /*既設舗装厚の取得*/
            var 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);

            /*掘削路床控除量*/
            var 掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            /*本管路床掘削工単価情報の取得*/
            var 本管路床掘削工単価情報 = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);

            /*発生土処分工*/
            var 発生土処分工INMIT = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // Both inserted rows carry this one computed quantity: the excavation row and the
            // soil-disposal row that follows it.
            string 掘削工名文字列;
            string 掘削工名計算式;
            decimal 掘削工名INT;
            if (is本管基礎掘削あり)
            {
                // Depth is taken below the existing pavement, minus the pipe base as well. With
                // 掘削面積 8.000, 平均掘削深 1.500, 既設舗装厚 0.300, 本管基礎厚 0.100, 管控除計 0.400 and 控除量 0.200:
                // 8.000×1.100－0.400－0.200＝8.200. No lower bound is applied to the result.
                掘削工名INT = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 既設舗装厚 - 本管基礎厚) - 管控除計 - 掘削路床控除量;

                掘削工名文字列 =
                    $"掘削面積×(平均掘削深－既設舗装厚－管基礎厚)－管控除－掘削控除量";

                掘削工名計算式 =
                    $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()}－{本管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除計.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{掘削工名INT.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                // Without base excavation, the same numbers give 8.000×1.200－0.400－0.200＝9.000.
                掘削工名INT = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 既設舗装厚) - 管控除計 - 掘削路床控除量;

                掘削工名文字列 =
                    $"掘削面積×(平均掘削深－既設舗装厚)－管控除－掘削控除量";
                掘削工名計算式 =
                    $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})－{管控除計.ConvertTo3DP_Str_計算用()}－{掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{掘削工名INT.ConvertTo3DP_Str_計算用()}";
            }
            /*掘削工List*/
            list.Insert(0, new 掘削工_路床掘削
            {
                Key = 計算Key.客土掘削_掘削工
                , タイプ = "路床掘削" + Environment.NewLine + "掘削工"
                , 計算式_文字 = 掘削工名文字列
                , 計算式_数式 = 掘削工名計算式
                , 式 = $"{掘削工名文字列}" + Environment.NewLine + $"{掘削工名計算式}"
                , 計算値 = 掘削工名INT.ConvertTo3DP_Str_計算用()
                , 単位 = 本管路床掘削工単価情報.単位
                , 単価 = 本管路床掘削工単価情報.単価コード
                , 単価名称 = 単価Util.単価名称の取得(本管路床掘削工単価情報.CIVILコード)
                , 単価区分 = 単価区分判定(item.単価区分CODE)
                , 施工区分 = 施工区分判定(item.施工区分CODE)
                , CIVILコード = 本管路床掘削工単価情報.CIVILコード
            });
            /*発生土処分List*/
            list.Insert(1, new 掘削工_路床掘削
            {
                Key = 計算Key.客土掘削_発生土処分工,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 掘削工名INT.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工INMIT.単位,
                単価 = 発生土処分工INMIT.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工INMIT.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工INMIT.CIVILコード
            });

            /*return掘削工List*/
            return list;
        }


        /// <summary>
        /// 埋戻工List取得
        /// </summary>
        /// <param name="item"></param>
        /// <param name="is複数断面"></param>
        /// <param name="合計掘削延長"></param>
        /// <param name="本管補修延長"></param>
        /// <param name="is施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="既設本管CODE"></param>
        /// <param name="新設本管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is本管基礎掘削あり"></param>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(
            本管断面ViewModel item
            ,bool is複数断面
            ,decimal 合計掘削延長
            ,string 本管補修延長
            ,bool is施工単価使用
            , int 新設取付管CODE
            , int 既設本管CODE
            , int 新設本管CODE
            ,舗装_計算諸元 計算諸元
            , bool is本管基礎掘削あり
            )
        {
            // Same pattern as the 路床 list: 共通_埋戻工_管控除List作成 receives the list and returns 管控除計,
            // and the backfill and transport rows are inserted at 0 and 1 afterwards. is複数断面,
            // 合計掘削延長 and 本管補修延長 are only passed through to that helper.
            var list = new List<埋戻工>();

            /*Masterから新設本管を検索*/
            var master新設本管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);

            var 本管基礎厚 = master新設本管 == null ? decimal.Zero : master新設本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            /*管控除List作成*/
            var 管控除計 = this.共通_埋戻工_管控除List作成(item
                ,is複数断面
                ,合計掘削延長
                ,本管補修延長
                ,is施工単価使用
                ,新設取付管CODE
                ,既設本管CODE
                ,新設本管CODE
                ,計算諸元
                ,list
                ,is本管基礎掘削あり
                );

            /*新設舗装厚の取得*/
            var 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);

            /*本管埋戻工単価情報の取得*/
            var 本管埋戻工単価情報 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);

            /*改良土運搬工*/
            var 改良土運搬工INMIT = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // The transport row inserted second carries the same quantity as the backfill row,
            // priced by 改良土運搬方法CODE, and has no タイプ set.
            string 埋戻工名文字列;
            string 埋戻工名計算式;
            decimal 埋戻工名INT;
            if (is本管基礎掘削あり)
            {
                // Backfill depth is measured below the new pavement (新設舗装厚), not the existing one
                // used for excavation. With 埋戻面積 8.000, 平均掘削深 1.500, 新設舗装厚 0.250, 基礎 0.100, 管控除
                // 0.400 and 埋戻控除量 0.200: 8.000×1.150－0.400－0.200＝8.600.
                埋戻工名INT = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 新設舗装厚 - 本管基礎厚) - 管控除計 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

                埋戻工名文字列 =
                    $"埋戻面積×(平均掘削深－新設舗装厚－管基礎厚)－管控除－埋戻控除量";

                // The deduction value is parsed with ConvertToDecimal, but the text is formatted
                // with StrConvertTo3DP_Str straight from the string.
                埋戻工名計算式 =
                    $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{新設舗装厚.ConvertTo3DP_Str_計算用()}－{本管基礎厚.ConvertTo3DP_Str_計算用()})－{管控除計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工名INT.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                // Without base excavation, the same numbers give 8.000×1.250－0.400－0.200＝9.400.
                埋戻工名INT = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 新設舗装厚) - 管控除計 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

                埋戻工名文字列 =
                    $"埋戻面積×(平均掘削深－新設舗装厚)－管控除－埋戻控除量";

                埋戻工名計算式 =
                    $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{新設舗装厚.ConvertTo3DP_Str_計算用()})－{管控除計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工名INT.ConvertTo3DP_Str_計算用()}";
            }

            /*埋戻工List*/
            list.Insert(0, new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 埋戻工名文字列,
                計算式_数式 = 埋戻工名計算式,
                式 = $"{埋戻工名文字列}" + Environment.NewLine + $"{埋戻工名計算式}" ,
                計算値 = 埋戻工名INT.ConvertTo3DP_Str_計算用(),
                単位 = 本管埋戻工単価情報.単位,
                単価 = 本管埋戻工単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(本管埋戻工単価情報.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 本管埋戻工単価情報.CIVILコード
            });
            /*埋戻運搬工List*/
            list.Insert(1, new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻工名INT.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工INMIT.単位,
                単価 = 改良土運搬工INMIT.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工INMIT.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工INMIT.CIVILコード
            });

            /*return埋戻工List*/
            return list;
        }

        /// <summary>
        /// 復旧List取得_本管_舗装
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<復旧> 復旧List作成(
            本管断面ViewModel item
            , 舗装_計算諸元 計算諸元
            )
        {
            // No restoration rows are produced for this section type; callers receive an empty
            // list, not null.
            return new List<復旧>();

        }
}
}
